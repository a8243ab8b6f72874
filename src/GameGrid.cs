using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Newtonsoft.Json.Linq;
using PacmanApp.Src.Resources;
using System;

namespace PacmanApp.Src.Main
{
    /// <summary>
    /// mřížka, která obsahuje hlavní logiku hry
    /// </summary>
    internal class GameGrid
    {
        /// <summary>
        /// Indexed as [x, y], so the first dimension is the width.
        /// </summary>
        private Cell[,] cells;
        /// <summary>
        /// počet políček na šířku
        /// </summary>
        public int Width => cells.GetLength(0);
        /// <summary>
        /// počet políček na výšku
        /// </summary>
        public int Height => cells.GetLength(1);
        /// <summary>
        /// hráč
        /// </summary>
        public IPlayer Player { get; }
        /// <summary>
        /// konečný cíl
        /// </summary>
        public Point Goal { get; }
        /// <summary>
        /// vytvoří instanci této grid pomocí JSON reprezentace
        /// </summary>
        /// <param name="json">JSON reprezentace</param>
        public GameGrid(string json)
        {
            var o = JObject.Parse(json);
            var width = (int) o.GetValue("SIRKA");
            var height = (int) o.GetValue("VYSKA");
            var start = (JObject) o.GetValue("START");
            var stop = (JObject) o.GetValue("CIL");
            var plan = (JArray) o.GetValue("PLAN");
            cells = new Cell[width, height];
            // Map coordinates are 1-based and stored zero-based. For example, X=1, Y=1 becomes
            // (0,0).
            Player = new UserPlayer(new Point((int) start.GetValue("X") - 1, (int) start.GetValue("Y") - 1), (int) start.GetValue("E"));
            Goal = new Point((int) stop.GetValue("X") - 1, (int) stop.GetValue("Y") - 1);
            int i = 0;
            int j = 0;
            // Each PLAN entry is one row, y. Its comma-separated tokens fill x from left to right
            // after spaces are removed. More tokens than the width throw an exception. Fewer
            // tokens leave default cells, which are food of value 0 because Food is the first enum
            // member.
            foreach(var r in plan)
            {
                var s = (string) r;
                var cs = s.Replace(" ", "").Split(',');
                foreach(var c in cs)
                {
                    cells[i, j] = new Cell(c);
                    i++;
                }
                i = 0;
                j++;
            }
        }
        /// <summary>
        /// slouží ke klonování této instance
        /// </summary>
        /// <param name="cells">buňky, které mají být použity pro vytvoření mřížky</param>
        private GameGrid(Cell[,] cells)
        {
            // Cell is a struct, so a shallow array clone copies every cell and edits on the copy
            // stay separate. Player stays null and Goal stays (0,0).
            this.cells = (Cell[,]) cells.Clone();
        }
        /// <summary>
        /// vrací mřížku hracího pole bez hráče
        /// </summary>
        /// <returns>hrací pole</returns>
        public GameGrid CloneWithoutPlayer()
        {
            return new GameGrid(cells);
        }
        /// <summary>
        /// vykreslí hrací pole a jednotlivé prvky v něm obsažené
        /// </summary>
        /// <param name="sb">SpriteBatch, ve kterém bude vykreslení prováděno</param>
        /// <param name="x">X</param>
        /// <param name="y">Y</param>
        public void Draw(SpriteBatch sb, int x, int y)
        {
            // Tiles are 32 pixels. The player and the goal are drawn after the cells so they
            // appear on top.
            for(int i = 0; i < cells.GetLength(0); i++)
            {
                for(int j = 0; j < cells.GetLength(1); j++)
                {
                    var area = SpritePage.GetCellSprite(cells[i, j]);
                    sb.Draw(area.Page, new Vector2(x + i * 32, y + j * 32), area.Area, Color.White);
                }
            }
            var ps = SpritePage.PlayerSprite;
            sb.Draw(ps.Page, new Vector2(x + Player.Position.X * 32, y + Player.Position.Y * 32), ps.Area, Color.White);
            var gs = SpritePage.GoalSprite;
            sb.Draw(gs.Page, new Vector2(x + Goal.X * 32, y + Goal.Y * 32), gs.Area, Color.White);
        }
        /// <summary>
        /// indexer pro větší rychlost při práci s touto třídou
        /// </summary>
        /// <param name="x">X</param>
        /// <param name="y">Y</param>
        public Cell this[int x, int y]
        {
            // There is no bounds check, so callers must keep x below Width and y below Height.
            get => cells[x, y];
            set => cells[x, y] = value;
        }
    }
}
