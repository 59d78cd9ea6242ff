// Stand-in for the Mercury particle engine's emitter: keeps what the game sets.
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Modifiers;

namespace ProjectMercury.Emitters
{
    public class Emitter
    {
        public string Name { get; set; }
        public int Budget { get; set; }
        public float Term { get; set; }
        public bool Enabled { get; set; }
        public BlendMode BlendMode { get; set; }
        public VariableFloat ReleaseSpeed { get; set; }
        public VariableFloat3 ReleaseColour { get; set; }
        public VariableFloat ReleaseOpacity { get; set; }
        public int ReleaseQuantity { get; set; }
        public VariableFloat ReleaseScale { get; set; }
        public VariableFloat ReleaseRotation { get; set; }
        public float MinimumTriggerPeriod { get; set; }
        public string ParticleTextureAssetName { get; set; }
        public Texture2D ParticleTexture { get; set; }
        public ModifierCollection Modifiers { get; set; }
    }
}
