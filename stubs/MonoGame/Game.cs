// Náhrada za MonoGame: žádná verze MonoGame, kterou lze získat, neběží na net48 pod Mono.
// Prosté okno Windows Forms, jen se členy, které PacmanApp volá.
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// GameTime carries no timing here, unlike MonoGame's GameTime, which reports elapsed and total
    /// game time. Each tick here passes a fresh empty one.
    /// </summary>
    public class Game : IDisposable
    {
        class GameForm : Form
        {
            public GameForm() { DoubleBuffered = true; }
            protected override bool IsInputKey(System.Windows.Forms.Keys keyData) => true;
        }
        GameForm form;
        bool exited, updating;
        internal int BackBufferWidth = 800, BackBufferHeight = 480;
        public ContentManager Content { get; } = new ContentManager();
        public GraphicsDevice GraphicsDevice { get; private set; }
        public GameWindow Window { get; } = new GameWindow();

        public void Run()
        {
            Initialize();
            if(exited)
                return;
            form = new GameForm { ClientSize = new System.Drawing.Size(BackBufferWidth, BackBufferHeight), Text = Window.Title };
            Window.Form = form;
            Keyboard.Listen(form);
            form.Paint += (s, e) => e.Graphics.DrawImageUnscaled(GraphicsDevice.Target, 0, 0);
            using(var timer = new Timer { Interval = 16 })
            {
                timer.Tick += (s, e) => Tick();
                timer.Start();
                Application.Run(form);
            }
            UnloadContent();
        }
        // Update se znovu nespustí, dokud je otevřený dialog, který Update otevřel
        void Tick()
        {
            if(updating || exited)
                return;
            updating = true;
            Update(new GameTime());
            Keyboard.EndFrame();
            updating = false;
            if(exited)
                return;
            // dialog otevřený z Update vzal oknu fokus
            if(!form.Focused)
                form.Focus();
            Draw(new GameTime());
            form.Invalidate();
        }
        public void Exit()
        {
            exited = true;
            form?.Close();
        }
        public void Dispose() => form?.Dispose();
        protected virtual void Initialize()
        {
            GraphicsDevice = new GraphicsDevice(BackBufferWidth, BackBufferHeight);
            LoadContent();
        }
        protected virtual void LoadContent() { }
        protected virtual void UnloadContent() { }
        protected virtual void Update(GameTime gameTime) { }
        protected virtual void Draw(GameTime gameTime) { }
    }

    public class GraphicsDeviceManager
    {
        readonly Game game;
        public GraphicsDeviceManager(Game game) { this.game = game; }
        /// <summary>
        /// These properties have only setters here, unlike MonoGame, where they can also be read.
        /// </summary>
        public int PreferredBackBufferWidth { set => game.BackBufferWidth = value; }
        public int PreferredBackBufferHeight { set => game.BackBufferHeight = value; }
    }

    public class GameTime { }

    public class GameWindow
    {
        string title = "";
        internal Form Form;
        public string Title
        {
            get => title;
            set
            {
                if(title == value)
                    return;
                title = value;
                if(Form != null)
                    Form.Text = value;
            }
        }
    }

    public struct Point
    {
        public int X, Y;
        public Point(int x, int y) { X = x; Y = y; }
        public static Point operator +(Point a, Point b) => new Point(a.X + b.X, a.Y + b.Y);
        public static bool operator ==(Point a, Point b) => a.X == b.X && a.Y == b.Y;
        public static bool operator !=(Point a, Point b) => !(a == b);
        public override bool Equals(object obj) => obj is Point p && p == this;
        public override int GetHashCode() => X * 397 ^ Y;
    }

    public struct Vector2
    {
        public float X, Y;
        public Vector2(float x, float y) { X = x; Y = y; }
        public static Vector2 Zero => default(Vector2);
    }

    public struct Rectangle
    {
        public int X, Y, Width, Height;
        public Rectangle(int x, int y, int width, int height) { X = x; Y = y; Width = width; Height = height; }
    }

    public struct Color
    {
        internal readonly System.Drawing.Color Value;
        Color(System.Drawing.Color value) { Value = value; }
        public static Color White => new Color(System.Drawing.Color.White);
        public static Color CornflowerBlue => new Color(System.Drawing.Color.CornflowerBlue);
    }
}

namespace Microsoft.Xna.Framework.Content
{
    /// <summary>
    /// Load reads a PNG that sits beside the program and makes a new Texture2D on every call.
    /// MonoGame instead loads built .xnb content and caches each asset by name.
    /// </summary>
    public class ContentManager
    {
        public string RootDirectory { get; set; } = "";
        // čte RootDirectory/name.png vedle programu
        public T Load<T>(string assetName) =>
            (T) (object) new Texture2D(new System.Drawing.Bitmap(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, RootDirectory, assetName + ".png")));
    }
}
