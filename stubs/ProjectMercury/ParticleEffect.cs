// Stand-in for the Mercury particle engine: effects keep the emitters the game sets up and load
// their textures; triggering, updating and rendering show nothing.
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

namespace ProjectMercury
{
    public enum BlendMode { Additive, NonPremultiplied }

    public struct VariableFloat
    {
        public float Value;
        public float Variation;

        public static implicit operator VariableFloat(float value)
        {
            return new VariableFloat { Value = value };
        }
    }

    public struct VariableFloat3
    {
        public Vector3 Value;
        public Vector3 Variation;
    }

    public class ParticleEffect : Collection<Emitter>
    {
        public void LoadContent(ContentManager content)
        {
            foreach (Emitter emitter in this)
                emitter.ParticleTexture = content.Load<Texture2D>(emitter.ParticleTextureAssetName);
        }

        public void Initialise() { }
        public void Update(float deltaSeconds) { }
        /// <summary>
        /// Releases no particles here, unlike Mercury's Trigger.
        /// </summary>
        public void Trigger(Vector2 position) { }
    }
}
