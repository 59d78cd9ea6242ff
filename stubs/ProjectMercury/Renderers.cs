// Stand-in for the Mercury particle engine's renderers: rendering shows nothing.
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ProjectMercury.Renderers
{
    public abstract class Renderer
    {
        public void LoadContent(ContentManager content) { }
        /// <summary>
        /// Draws nothing, unlike Mercury.
        /// </summary>
        public void RenderEffect(ParticleEffect effect) { }
    }

    public class SpriteBatchRenderer : Renderer
    {
        public IGraphicsDeviceService GraphicsDeviceService { get; set; }
    }
}
