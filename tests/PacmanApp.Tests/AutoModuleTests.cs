/*
 * Tests AutoModule's route search on a two-row detour map, with fewest turns, top energy and an
 * unreachable goal.
 */
using PacmanApp.Src.AI;
using PacmanApp.Src.Main;
using Xunit;

namespace PacmanApp.Tests
{
    public class AutoModuleTests
    {
        // nejkratší cesta vede rovně doprava, nejvíc energie dá odbočka pro J9
        static GameGrid Detour() => GameGridTests.Map(5, 4, "V, V, V, V", "J9, Z, Z, Z");

        [Fact]
        public void FindsFewestTurns()
        {
            var amod = new AutoModule(Detour());
            amod.Find(false);
            // Going straight right takes three steps at one energy each, so 5 - 3 = 2.
            Assert.Equal(3, amod.Winner.Path.Count);
            Assert.Equal(2, amod.Winner.Energy);
        }

        [Fact]
        public void FindsTopEnergyAndLeavesTheGridAsItWas()
        {
            var grid = Detour();
            var amod = new AutoModule(grid);
            amod.Find(true);
            // Step down onto J9 (5 - 1 + 9 = 13), back up, then three steps right: 13 - 4 = 9
            // after five moves.
            Assert.Equal(9, amod.Winner.Energy);
            Assert.Equal(5, amod.Winner.Path.Count);
            // The search has to put the eaten food and the start energy back.
            Assert.Equal(new Cell(CellType.Food, 9), grid[0, 1]);
            Assert.Equal(5, grid.Player.Energy);
        }

        [Fact]
        public void UnreachableGoalHasNoWinner()
        {
            // A bare wall Z blocks the only row, so nothing reaches the goal in column 3.
            var amod = new AutoModule(GameGridTests.Map(5, 3, "V, Z, V"));
            amod.Find(false);
            Assert.Null(amod.Winner);
        }
    }
}
