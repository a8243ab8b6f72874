/*
 * Turns arrow-key input into grid moves, one per press, with repeat while a key is held.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace PacmanApp.Src.Main
{
    internal class UserPlayer : BasePlayer
    {
        KeyboardState lastState;
        /// <summary>
        /// Counts down once per Update; each move resets it to 20, so a held key repeats after
        /// about 20 updates.
        /// </summary>
        int inputCounter = 0;
        public UserPlayer(Point pos, int energy) : base(pos, energy)
        {
        }
        public void Update(GameGrid gr)
        {
            inputCounter--;
            var state = Keyboard.GetState();
            if(IsPressed(state, Keys.Up))
            {
                Move(gr, new Point(0, -1));
                inputCounter = 20;
            }
            if(IsPressed(state, Keys.Down))
            {
                Move(gr, new Point(0, 1));
                inputCounter = 20;
            }
            if(IsPressed(state, Keys.Left))
            {
                Move(gr, new Point(-1, 0));
                inputCounter = 20;
            }
            if(IsPressed(state, Keys.Right))
            {
                Move(gr, new Point(1, 0));
                inputCounter = 20;
            }
            lastState = state;
        }
        private bool IsPressed(KeyboardState s, Keys k)
        {
            // Fires on a new press, or on a held key once the counter has run out; several arrows
            // held in one update each make a move.
            return s.IsKeyDown(k) && (!lastState.IsKeyDown(k) || inputCounter <= 0);
        }
    }
}
