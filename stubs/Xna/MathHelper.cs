// Stand-in for XNA 3.1's MathHelper: only the members the game calls.
namespace Microsoft.Xna.Framework
{
    public static class MathHelper
    {
        public const float Pi = (float)System.Math.PI;
        public const float PiOver2 = (float)(System.Math.PI / 2);

        public static float Lerp(float value1, float value2, float amount)
        {
            return value1 + (value2 - value1) * amount;
        }

        public static float ToRadians(float degrees)
        {
            return degrees * Pi / 180;
        }
    }
}
