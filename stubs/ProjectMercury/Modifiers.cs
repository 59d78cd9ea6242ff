// Stand-in for the Mercury particle engine's modifiers: they keep what the game sets.
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;

namespace ProjectMercury.Modifiers
{
    /// <summary>
    /// Empty here, unlike Mercury's Modifier, which processes particles as an effect updates; these
    /// stubs change no particle.
    /// </summary>
    public abstract class Modifier
    {
    }

    public class ModifierCollection : Collection<Modifier>
    {
    }

    public class OpacityModifier : Modifier
    {
        public float Initial { get; set; }
        public float Ultimate { get; set; }
    }

    public class ScaleModifier : Modifier
    {
        public float InitialScale { get; set; }
        public float UltimateScale { get; set; }
    }

    public class DampingModifier : Modifier
    {
        public float DampingCoefficient { get; set; }
    }

    public class RotationRateModifier : Modifier
    {
        public float InitialRate { get; set; }
        public float FinalRate { get; set; }
    }

    public class OpacityInterpolatorModifier : Modifier
    {
        public float InitialOpacity { get; set; }
        public float MiddleOpacity { get; set; }
        public float MiddlePosition { get; set; }
        public float FinalOpacity { get; set; }
    }

    public class LinearGravityModifier : Modifier
    {
        public Vector2 Gravity { get; set; }
    }
}
