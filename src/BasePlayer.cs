/*
 * Applies one step of game rules to a player: bounds check, energy cost, cell effects, and removal
 * of eaten food and bombs.
 */
using Microsoft.Xna.Framework;
using System;

namespace PacmanApp.Src.Main
{
    internal class BasePlayer : IPlayer
    {
        public Point Position { get; set; }
        public int Energy { get; set; }
        public bool SafeMode { get; set; }
        public BasePlayer(Point pos, int energy)
        {
            Position = pos;
            Energy = energy;
        }
        public virtual void Move(GameGrid grid, Point direction)
        {
            var old = Position;
            var oldEnergy = Energy;
            var pos = Position + direction;
            // A step off the grid changes nothing and costs no energy.
            if(!(pos.X < 0 || pos.Y < 0 || pos.X >= grid.Width || pos.Y >= grid.Height))
                Position = pos;
            else
                return;
            Energy -= 1;
            var cell = grid[Position.X, Position.Y];
            switch(cell.Type)
            {
                case CellType.Bomb:
                    // A zero-valued bomb or wall is fatal; otherwise its value is subtracted after
                    // the step cost, e.g. energy 5 onto a wall of value 2 gives 5-1-2=2.
                    if(cell.Value == 0)
                        Energy = -1;
                    else
                        Energy -= cell.Value;
                    break;
                case CellType.Wall:
                    if(cell.Value == 0)
                        Energy = -1;
                    else
                        Energy -= cell.Value;
                    break;
                case CellType.Food:
                    Energy += cell.Value;
                    break;
            }
            // Safe mode undoes only steps that end below zero and then leaves the grid untouched;
            // energy of exactly zero is accepted.
            if(Energy < 0 && SafeMode)
            {
                Position = old;
                Energy = oldEnergy;
            }
            else
            {
                // Walls stay in place; food and bombs become blank once entered.
                if(grid[Position.X, Position.Y].Type == CellType.Food || grid[Position.X, Position.Y].Type == CellType.Bomb)
                {
                    grid[Position.X, Position.Y] = new Cell("V");
                }
            }
        }
    }
}
