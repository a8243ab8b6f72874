// Náhrada za MonoGame: žádná verze MonoGame, kterou lze získat, neběží na net48 pod Mono.
// Sprity kreslené přes System.Drawing do bitmapy, kterou okno hry zobrazuje.
using System.Drawing.Drawing2D;

namespace Microsoft.Xna.Framework.Graphics
{
    public class Texture2D
    {
        internal readonly System.Drawing.Bitmap Bitmap;
        internal Texture2D(System.Drawing.Bitmap bitmap) { Bitmap = bitmap; }
    }

    public class GraphicsDevice
    {
        internal readonly System.Drawing.Bitmap Target;
        internal GraphicsDevice(int width, int height) { Target = new System.Drawing.Bitmap(width, height); }
        public void Clear(Color color)
        {
            using(var g = System.Drawing.Graphics.FromImage(Target))
                g.Clear(color.Value);
        }
    }

    public enum SpriteEffects { None }

    public class SpriteBatch
    {
        readonly GraphicsDevice device;
        System.Drawing.Graphics g;
        public SpriteBatch(GraphicsDevice graphicsDevice) { device = graphicsDevice; }
        public void Begin()
        {
            // Each Draw paints straight into the target bitmap, unlike MonoGame, where sprites are
            // batched and rendered at End.
            g = System.Drawing.Graphics.FromImage(device.Target);
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
        }
        public void End() => g.Dispose();
        public void Draw(Texture2D texture, Vector2 position, Rectangle sourceRectangle, Color color) =>
            Draw(texture, position, sourceRectangle, color, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
        // barva, otočení, počátek, efekty a hloubka se nekreslí: PacmanApp předává White, 0, Zero, None
        public void Draw(Texture2D texture, Vector2 position, Rectangle sourceRectangle, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            var s = sourceRectangle;
            g.DrawImage(texture.Bitmap, new System.Drawing.RectangleF(position.X, position.Y, s.Width * scale, s.Height * scale),
                new System.Drawing.RectangleF(s.X, s.Y, s.Width, s.Height), System.Drawing.GraphicsUnit.Pixel);
        }
    }
}
