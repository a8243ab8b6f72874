namespace PacmanApp
{
#if WINDOWS || XBOX
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using System.IO;
    using Src.Main;
    using System.Windows.Forms;
    using Src.AI;
    using Src.Resources;
    using Keys = Microsoft.Xna.Framework.Input.Keys;
    public class Main : Game
    {
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        private string path;
        private GameGrid grid;
        private AutoModule amod;
        public Main() : base()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            Content.RootDirectory = "Content";
        }
        protected override void Initialize()
        {
            var fOpen = new OpenFileDialog();
            fOpen.Multiselect = false;
            fOpen.InitialDirectory = "C:\\Users\\app\\Desktop\\Soutez";
            if(fOpen.ShowDialog() != DialogResult.OK)
            {
                Exit();
                return;
            }
            path = fOpen.FileName;
            SetupUser(path);
            base.Initialize();
        }
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            SpritePage.Init(Content.Load<Texture2D>("texture-page"));
        }
        protected override void UnloadContent() { }
        KeyboardState last;
        bool autoMode = false;
        bool autoEnergyMode = false;
        protected override void Update(GameTime gameTime)
        {
            var ks = Keyboard.GetState();
            if(GetPress(ks, Keys.Escape))
                Exit();
            if(GetPress(ks, Keys.O))
            {
                while(true)
                {
                    try
                    {
                        var fOpen = new OpenFileDialog();
                        fOpen.Multiselect = false;
                        fOpen.InitialDirectory = Directory.GetCurrentDirectory();
                        if(fOpen.ShowDialog() != DialogResult.OK)
                            break;
                        path = fOpen.FileName;
                        if(autoMode)
                            SetupAuto(path);
                        else
                            SetupUser(path);
                        break;
                    }
                    catch(Exception) { }
                }
            }
            if(GetPress(ks, Keys.A))
            {
                autoMode = !autoMode;
                if(autoMode)
                {
                    SetupAuto(path);
                }
                else
                {
                    SetupUser(path);
                }
            }
            if(!autoMode && GetPress(ks, Keys.S))
            {
                (grid.Player as BasePlayer).SafeMode = !(grid.Player as BasePlayer).SafeMode;
            }
            if(!autoMode && GetPress(ks, Keys.R))
            {
                SetupUser(path);
            }
            if(autoMode && GetPress(ks, Keys.E))
            {
                autoEnergyMode = !autoEnergyMode;
                amod.Find(autoEnergyMode);
            }
            if(!autoMode && grid.Player.Energy > 0)
                (grid.Player as UserPlayer).Update(grid);
            base.Update(gameTime);
            last = ks;
        }
        private void SetupUser(string path)
        {
            grid = new GameGrid(File.ReadAllText(path));
        }
        private void SetupAuto(string path)
        {
            grid = new GameGrid(File.ReadAllText(path));
            amod = new AutoModule(grid);
            amod.Find(autoEnergyMode);
        }
        private bool GetPress(KeyboardState s, Keys k)
        {
            return s.IsKeyDown(k) && !last.IsKeyDown(k);
        }
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);
            spriteBatch.Begin();
            if(autoMode)
                amod.Draw(spriteBatch, 0, 0);
            else
                grid.Draw(spriteBatch, 0, 0);
            spriteBatch.End();
            if(!autoMode)
                Window.Title = $"{(grid.Player.Position == grid.Goal ? "CONGRATULATIONS" : (grid.Player.Energy > 0 ? $"Energy: {grid.Player.Energy}" : "GAME OVER"))} | S = safe mode ({(grid.Player as UserPlayer).SafeMode}) | R = restart | A = ai mode | O = open map";
            else
                Window.Title = $"AI MODE: {(amod.Winner == null ? "NO PATH FOUND" : $"Energy: {amod.Winner.Energy} Turns: {amod.Winner.Path.Count}")} | A = exit ai mode | E = toggle top energy search ({autoEnergyMode}) | O = open map";
            base.Draw(gameTime);
        }
    }
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            using(var game = new Main())
            {
                game.Run();
            }
        }
    }
#endif
}
