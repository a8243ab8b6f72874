/*
 * Search state that clones itself and its grid for every trial step, so eaten food and bombs stay
 * private to each branch, and records each position it moves to.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PacmanApp.Src.Main;
using System.Collections.Generic;

namespace PacmanApp.Src.AI
{
    internal class AutoPlayer : BasePlayer
    {
        public GameGrid grid;
        public List<Point> Path { get; }
        public AutoPlayer(Point pos, int energy, GameGrid grid) : base(pos, energy)
        {
            this.grid = grid;
            Path = new List<Point>();
        }
        /// <summary>
        /// Path is copied here because the chained constructor has already created an empty list.
        /// </summary>
        public AutoPlayer(AutoPlayer old) : this(old.Position, old.Energy, old.grid.CloneWithoutPlayer())
        {
            Path = new List<Point>(old.Path);
        }
        public override void Move(GameGrid grid, Point direction)
        {
            base.Move(grid, direction);
            Path.Add(Position);
        }
        public AutoPlayer MoveAndClone(Point direction)
        {
            var ap = new AutoPlayer(this);
            var old = ap.Position;
            ap.Move(ap.grid, direction);
            // Rejects steps that did not move, such as steps off the grid, and steps that leave
            // energy at zero or below.
            if(ap.Position == old || ap.Energy <= 0)
                return null;
            return ap;
        }
    }
}
