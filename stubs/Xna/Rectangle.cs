// Stand-in for XNA 3.1's Rectangle: only the members the game calls.
namespace Microsoft.Xna.Framework
{
    public struct Rectangle
    {
        public int X, Y, Width, Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public override string ToString()
        {
            return string.Format("({0}, {1}) {2}x{3}", X, Y, Width, Height);
        }
    }
}
