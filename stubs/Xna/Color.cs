// Stand-in for XNA 3.1's Color: RGBA bytes; the text screen prints the colours by name.
namespace Microsoft.Xna.Framework
{
    public struct Color
    {
        public byte R, G, B, A;

        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public static Color Black { get { return new Color(0, 0, 0, 255); } }
        public static Color White { get { return new Color(255, 255, 255, 255); } }
        public static Color Red { get { return new Color(255, 0, 0, 255); } }
        public static Color Green { get { return new Color(0, 128, 0, 255); } }
        public static Color Blue { get { return new Color(0, 0, 255, 255); } }
        public static Color LightBlue { get { return new Color(173, 216, 230, 255); } }
        public static Color Gold { get { return new Color(255, 215, 0, 255); } }
        public static Color AliceBlue { get { return new Color(240, 248, 255, 255); } }
        public static Color Aquamarine { get { return new Color(127, 255, 212, 255); } }
        public static Color DarkGray { get { return new Color(169, 169, 169, 255); } }

        /// <summary>
        /// Returns the name of the first listed colour with equal channels, such as "Red", and
        /// falls back to the {R:.. G:.. B:.. A:..} form otherwise; XNA always gives that form.
        /// </summary>
        public override string ToString()
        {
            foreach (System.Reflection.PropertyInfo named in typeof(Color).GetProperties())
            {
                if (named.GetValue(null).Equals(this))
                    return named.Name;
            }
            return string.Format("{{R:{0} G:{1} B:{2} A:{3}}}", R, G, B, A);
        }
    }
}
