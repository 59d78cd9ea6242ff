// Stand-in for XNA 3.1's renderer: nothing is rendered; what a frame draws is kept as lines of text
// (Screen), in drawing order, and GraphicsDevice.Clear drops what the frame drew before it.
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Graphics
{
    public enum ShaderProfile { PS_2_0, VS_1_1 }
    public enum SpriteBlendMode { AlphaBlend, Additive }
    public enum SpriteSortMode { Deferred, FrontToBack }
    public enum SaveStateMode { SaveState }
    public enum SpriteEffects { None }
    public enum TextureAddressMode { Wrap, Border }

    internal static class Screen
    {
        internal static readonly List<string> Lines = new List<string>();
    }

    public interface IGraphicsDeviceService
    {
        GraphicsDevice GraphicsDevice { get; }
    }

    public struct Viewport
    {
        public int Width;
        public int Height;
    }

    public class RenderState
    {
        public bool AlphaBlendEnable { get; set; }
        public bool AlphaTestEnable { get; set; }
        public bool DepthBufferEnable { get; set; }
        public bool DepthBufferWriteEnable { get; set; }
    }

    public class SamplerState
    {
        public TextureAddressMode AddressU { get; set; }
        public TextureAddressMode AddressV { get; set; }
        public TextureAddressMode AddressW { get; set; }
    }

    public class GraphicsDevice
    {
        public GraphicsDevice()
        {
            RenderState = new RenderState();
            SamplerStates = new[] { new SamplerState() };
            Viewport = new Viewport { Width = 800, Height = 600 };
        }

        public RenderState RenderState { get; private set; }
        public SamplerState[] SamplerStates { get; private set; }
        public Viewport Viewport { get; set; }

        public void Clear(Color color)
        {
            Screen.Lines.Clear();
        }
    }

    public class Texture2D
    {
        internal Texture2D(string name, int width, int height)
        {
            Name = name;
            Width = width;
            Height = height;
        }

        public string Name { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
    }

    public class SpriteFont
    {
    }

    public class SpriteBatch
    {
        public SpriteBatch(GraphicsDevice graphicsDevice) { }

        public void Begin() { }
        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode) { }
        public void End() { }

        /// <summary>
        /// Only the texture name and rectangle are recorded. The colour is ignored, so a red sprite
        /// and a white one print alike.
        /// </summary>
        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
        {
            Screen.Lines.Add("sprite " + texture.Name + " " + destinationRectangle);
        }

        public void Draw(Texture2D texture, Vector2 position, Color color)
        {
            Screen.Lines.Add("sprite " + texture.Name + " at " + position);
        }

        /// <summary>
        /// Source rectangle, rotation, origin, scale, effects and depth are dropped here, and only
        /// the texture and position are recorded; XNA applies them all.
        /// </summary>
        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation,
            Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            Draw(texture, position, color);
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
        {
            Screen.Lines.Add("text \"" + text + "\" " + color + " at " + position);
        }
    }

    public class Effect
    {
    }

    public class BasicEffect : Effect
    {
        public Matrix World { get; set; }
        public Matrix View { get; set; }
        public Matrix Projection { get; set; }
        public bool TextureEnabled { get; set; }
        public bool PreferPerPixelLighting { get; set; }

        public void EnableDefaultLighting() { }
    }

    public class ModelBone
    {
        public int Index { get; internal set; }
    }

    public class ModelMesh
    {
        readonly string modelName;

        internal ModelMesh(string modelName, ModelBone parentBone)
        {
            this.modelName = modelName;
            ParentBone = parentBone;
            Effects = new List<Effect> { new BasicEffect() };
        }

        public ModelBone ParentBone { get; private set; }
        public List<Effect> Effects { get; private set; }

        /// <summary>
        /// Records one line per effect holding its World translation. Rotation, scale, view and
        /// projection leave no trace.
        /// </summary>
        public void Draw()
        {
            foreach (BasicEffect effect in Effects)
                Screen.Lines.Add("model " + modelName + " at " + effect.World.Translation);
        }
    }

    // A blank model: one bone and one empty mesh with one BasicEffect.
    public class Model
    {
        internal Model(string name)
        {
            ModelBone root = new ModelBone();
            Bones = new List<ModelBone> { root };
            Meshes = new List<ModelMesh> { new ModelMesh(name, root) };
        }

        public List<ModelBone> Bones { get; private set; }
        public List<ModelMesh> Meshes { get; private set; }

        /// <summary>
        /// Every bone gets the identity here, where XNA composes each bone's transform with its
        /// parents'.
        /// </summary>
        public void CopyAbsoluteBoneTransformsTo(Matrix[] destinationBoneTransforms)
        {
            for (int i = 0; i < Bones.Count; i++)
                destinationBoneTransforms[i] = Matrix.Identity;
        }
    }
}
