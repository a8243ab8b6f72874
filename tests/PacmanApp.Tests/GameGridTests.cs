/*
 * Tests GameGrid's JSON parsing. SIRKA and VYSKA give the size. START and CIL give 1-based
 * positions, which are stored 0-based. Each PLAN row lists comma-separated cell codes.
 */
using System;
using Microsoft.Xna.Framework;
using PacmanApp.Src.Main;
using Xunit;

namespace PacmanApp.Tests
{
    public class GameGridTests
    {
        // mapa ve formátu souboru; start i cíl se počítají od 1
        internal static GameGrid Map(int energy, int goalX, params string[] rows) =>
            new GameGrid($"{{\"SIRKA\": {rows[0].Split(',').Length}, \"VYSKA\": {rows.Length}, \"START\": {{\"X\": 1, \"Y\": 1, \"E\": {energy}}}, " +
                $"\"CIL\": {{\"X\": {goalX}, \"Y\": 1}}, \"PLAN\": [\"{string.Join("\", \"", rows)}\"]}}");

        [Fact]
        public void LoadsSizeStartGoalAndCells()
        {
            var grid = new GameGrid("{\"SIRKA\": 3, \"VYSKA\": 2, \"START\": {\"X\": 2, \"Y\": 1, \"E\": 7}, \"CIL\": {\"X\": 3, \"Y\": 2}, \"PLAN\": [\"V, J3, Z\", \"Z2, B, B2\"]}");
            Assert.Equal(3, grid.Width);
            Assert.Equal(2, grid.Height);
            // START X 2, Y 1 becomes (1, 0).
            Assert.Equal(new Point(1, 0), grid.Player.Position);
            Assert.Equal(7, grid.Player.Energy);
            Assert.Equal(new Point(2, 1), grid.Goal);
            // The indexer takes the column first, so grid[1, 0] is "J3". The letter picks the
            // type, and the digits give the value, which defaults to 0.
            Assert.Equal(new Cell(CellType.Blank, 0), grid[0, 0]);
            Assert.Equal(new Cell(CellType.Food, 3), grid[1, 0]);
            Assert.Equal(new Cell(CellType.Wall, 0), grid[2, 0]);
            Assert.Equal(new Cell(CellType.Wall, 2), grid[0, 1]);
            Assert.Equal(new Cell(CellType.Bomb, 0), grid[1, 1]);
            Assert.Equal(new Cell(CellType.Bomb, 2), grid[2, 1]);
        }

        [Fact]
        public void UnknownCellCodeThrows()
        {
            Assert.Throws<ArgumentException>(() => Map(5, 2, "V, X"));
        }
    }
}
