// Náhrada za MonoGame: žádná verze MonoGame, kterou lze získat, neběží na net48 pod Mono.
// Klávesy držené v okně hry (Windows Forms).
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Input
{
    // hodnoty jsou kódy kláves Windows
    public enum Keys { Escape = 27, Left = 37, Up = 38, Right = 39, Down = 40, A = 65, E = 69, O = 79, R = 82, S = 83 }

    public struct KeyboardState
    {
        readonly HashSet<Keys> keys;
        internal KeyboardState(HashSet<Keys> keys) { this.keys = keys; }
        public bool IsKeyDown(Keys key) => keys != null && keys.Contains(key);
    }

    public static class Keyboard
    {
        static readonly HashSet<Keys> held = new HashSet<Keys>(), released = new HashSet<Keys>();
        public static KeyboardState GetState() => new KeyboardState(new HashSet<Keys>(held));
        internal static void Listen(Form form)
        {
            form.KeyDown += (s, e) => { held.Add((Keys) e.KeyCode); released.Remove((Keys) e.KeyCode); };
            form.KeyUp += (s, e) => released.Add((Keys) e.KeyCode);
            // klávesy se pustí, když okno ztratí fokus (např. kvůli dialogu)
            form.LostFocus += (s, e) => held.Clear();
        }
        // klávesa puštěná během snímku platí za drženou až do jeho konce
        internal static void EndFrame()
        {
            held.ExceptWith(released);
            released.Clear();
        }
    }
}
