/*
 * Position and energy of a player, both readable and settable through the grid.
 */
using Microsoft.Xna.Framework;

namespace PacmanApp.Src.Main
{
    interface IPlayer
    {
        Point Position
        {
            get;
            set;
        }
        int Energy
        {
            get;
            set;
        }
    }
}
