/*
 * Finds and draws a route from the player's start to the goal. Find runs a breadth-first search
 * over AutoPlayer states. Each state carries its own grid copy, energy and path. For each cell,
 * the search keeps only the state with the highest energy seen so far. Draw and the window title
 * then read Winner.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PacmanApp.Src.Main;
using PacmanApp.Src.Resources;
using System.Collections.Generic;

namespace PacmanApp.Src.AI
{
    internal class AutoModule
    {
        public GameGrid Grid { get; }
        /// <summary>
        /// Best state reached for each cell, cleared at the start of every Find.
        /// </summary>
        AutoPlayer[,] Players { get; }
        AutoPlayer Start { get; }
        public AutoPlayer Winner { get; private set; }
        public AutoModule(GameGrid grid)
        {
            Grid = grid;
            Players = new AutoPlayer[Grid.Width, Grid.Height];
            Start = new AutoPlayer(Grid.Player.Position, Grid.Player.Energy, grid);
        }
        public void Draw(SpriteBatch sb, int x, int y)
        {
            Grid.Draw(sb, x, y);
            var sprite = SpritePage.PlayerSprite;
            if(Winner != null)
                foreach(var cell in Winner.Path)
                    sb.Draw(sprite.Page, new Vector2(x + cell.X * 32 + 8, y + cell.Y * 32 + 8), sprite.Area, Color.White, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0.5f);
        }
        /// <summary>
        /// With topEnergy false, stops at the first state dequeued on the goal, which has the
        /// fewest moves among the states kept; otherwise it empties the queue and takes the goal
        /// cell's highest-energy state, or null when the goal was never reached.
        /// </summary>
        public void Find(bool topEnergy)
        {
            for(int i = 0; i < Players.GetLength(0); i++)
                for(int j = 0; j < Players.GetLength(1); j++)
                    Players[i, j] = null;
            Queue<AutoPlayer> queue = new Queue<AutoPlayer>();
            queue.Enqueue(Start);
            while(queue.Count != 0)
            {
                AutoPlayer pl = queue.Dequeue();
                if(pl.Position == Grid.Goal && !topEnergy)
                {
                    Winner = pl;
                    return;
                }
                void TryMove(Point dir)
                {
                    AutoPlayer n = pl.MoveAndClone(dir);
                    // An empty cell counts as -50, so any successor MoveAndClone returns is kept
                    // there.
                    if(n != null && (Players[n.Position.X, n.Position.Y]?.Energy ?? -50) < n.Energy)
                    {
                        Players[n.Position.X, n.Position.Y] = n;
                        queue.Enqueue(n);
                    }
                }
                TryMove(new Point(1, 0));
                TryMove(new Point(-1, 0));
                TryMove(new Point(0, -1));
                TryMove(new Point(0, 1));
            }
            Winner = Players[Grid.Goal.X, Grid.Goal.Y];
        }
    }
}
