/*
 * Maps cells, the player and the goal to 32-pixel tiles of one texture page, which Init must set
 * before any sprite is built.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Windows.Forms;
using PacmanApp.Src.Main;

namespace PacmanApp.Src.Resources
{
    internal struct Sprite
    {
        public Texture2D Page { get; }
        public Rectangle Area { get; }
        public Sprite(Texture2D page, Rectangle area)
        {
            Page = page;
            Area = area;
        }
    }
    internal static class SpritePage
    {
        static Texture2D page;
        public static void Init(Texture2D page)
        {
            SpritePage.page = page;
        }
        public static Sprite GetCellSprite(Cell cell)
        {
            // The column is the cell value and the row is the type's ordinal: food of value 3 is
            // at (96, 0).
            return new Sprite(page, new Rectangle(cell.Value * 32, ((int) cell.Type) * 32, 32, 32));
        }
        public static Sprite PlayerSprite => new Sprite(page, new Rectangle(32, 96, 32, 32));
        public static Sprite GoalSprite => new Sprite(page, new Rectangle(64, 96, 32, 32));
    }
}
