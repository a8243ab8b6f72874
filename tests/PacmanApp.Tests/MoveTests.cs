/*
 * Each case builds a one-row, two-cell map through GameGridTests.Map with 5 energy and the goal on
 * the second cell. It takes one step and checks the position, the energy and the target cell.
 */
using Microsoft.Xna.Framework;
using PacmanApp.Src.Main;
using Xunit;

namespace PacmanApp.Tests
{
    // pravidla BasePlayer.Move: hráč stojí na prvním políčku a jde doprava
    public class MoveTests
    {
        static readonly Point Right = new Point(1, 0);

        /// <summary>
        /// The grid is returned as well, so tests can inspect the target cell grid[1, 0] after the
        /// move.
        /// </summary>
        static (GameGrid grid, BasePlayer player) Step(string target, bool safeMode = false)
        {
            var grid = GameGridTests.Map(5, 2, "V, " + target);
            var player = (BasePlayer) grid.Player;
            player.SafeMode = safeMode;
            player.Move(grid, Right);
            return (grid, player);
        }

        [Fact]
        public void StepOnBlankCostsOne()
        {
            // Every step costs 1, so 5 - 1 = 4.
            var (_, player) = Step("V");
            Assert.Equal(Right, player.Position);
            Assert.Equal(4, player.Energy);
        }

        [Fact]
        public void FoodAddsItsValueAndIsEaten()
        {
            // A step onto food costs 1 and adds 3: 5 - 1 + 3 = 7.
            var (grid, player) = Step("J3");
            Assert.Equal(7, player.Energy);
            Assert.Equal(CellType.Blank, grid[1, 0].Type);
        }

        [Theory]
        [InlineData("B2", CellType.Blank)]
        [InlineData("Z2", CellType.Wall)]
        public void BombOrWallTakesItsValue(string cell, CellType after)
        {
            // The step and the value are both paid: 5 - 1 - 2 = 2. The bomb is spent to Blank,
            // while the wall stays a Wall.
            var (grid, player) = Step(cell);
            Assert.Equal(2, player.Energy);
            Assert.Equal(after, grid[1, 0].Type);
        }

        [Theory]
        [InlineData("B")]
        [InlineData("Z")]
        public void BareBombOrWallKills(string cell)
        {
            // The player still enters the cell, and energy -1 marks death.
            var (_, player) = Step(cell);
            Assert.Equal(Right, player.Position);
            Assert.Equal(-1, player.Energy);
        }

        [Fact]
        public void MoveOffTheMapDoesNothing()
        {
            var grid = GameGridTests.Map(5, 2, "V, V");
            ((BasePlayer) grid.Player).Move(grid, new Point(-1, 0));
            Assert.Equal(new Point(0, 0), grid.Player.Position);
            Assert.Equal(5, grid.Player.Energy);
        }

        [Fact]
        public void SafeModeUndoesDeadlyMove()
        {
            // With SafeMode on, a step that would kill is rolled back: position, energy and the
            // bomb stay as they were.
            var (grid, player) = Step("B", safeMode: true);
            Assert.Equal(new Point(0, 0), player.Position);
            Assert.Equal(5, player.Energy);
            Assert.Equal(CellType.Bomb, grid[1, 0].Type);
        }
    }
}
