/*
 * Keeps a capped list of point particles that callers feed through AddParticle. Each Update moves
 * them by velocity times the frame's seconds, ages them and drops those that have reached the
 * lifetime. Each Draw projects them with the matrices last passed to SetCamera. Subclasses only
 * choose texture, lifetime and cap. Before the first SetCamera both matrices are all zeros, so w
 * is 0 and nothing is drawn.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// Particles that move by their velocity (units per second) until their time is up,
    /// each drawn with the system's texture where the camera puts it on the screen.
    /// </summary>
    public class ParticleSystem : DrawableGameComponent
    {
        class Particle
        {
            public Vector3 Position;
            public Vector3 Velocity;
            public TimeSpan Age;
        }

        readonly ContentManager content;
        readonly string textureName;
        readonly TimeSpan duration;
        /// <summary>
        /// Once the list holds this many particles, AddParticle ignores new ones instead of
        /// replacing old ones.
        /// </summary>
        readonly int maxParticles;
        readonly List<Particle> particles = new List<Particle>();
        Texture2D texture;
        SpriteBatch spriteBatch;
        Matrix view;
        Matrix projection;

        protected ParticleSystem(Game game, ContentManager content, string textureName, TimeSpan duration, int maxParticles)
            : base(game)
        {
            this.content = content;
            this.textureName = textureName;
            this.duration = duration;
            this.maxParticles = maxParticles;
        }

        protected override void LoadContent()
        {
            texture = content.Load<Texture2D>(textureName);
            spriteBatch = new SpriteBatch(GraphicsDevice);
        }

        public void AddParticle(Vector3 position, Vector3 velocity)
        {
            if (particles.Count < maxParticles)
                particles.Add(new Particle { Position = position, Velocity = velocity });
        }

        public void SetCamera(Matrix view, Matrix projection)
        {
            this.view = view;
            this.projection = projection;
        }

        public override void Update(GameTime gameTime)
        {
            foreach (Particle particle in particles)
            {
                // Velocity is per second: at 60 frames per second a velocity of (0, 6, 0) moves a
                // particle 0.1 units a frame.
                particle.Position += particle.Velocity * (float)gameTime.ElapsedGameTime.TotalSeconds;
                particle.Age += gameTime.ElapsedGameTime;
            }
            // Removal happens after the loop because changing the list inside foreach would throw.
            // A particle whose age equals the lifetime is removed.
            particles.RemoveAll(particle => particle.Age >= duration);
        }

        public override void Draw(GameTime gameTime)
        {
            Matrix viewProjection = view * projection;
            Viewport viewport = GraphicsDevice.Viewport;
            spriteBatch.Begin();
            foreach (Particle particle in particles)
            {
                Vector3 clip = Vector3.Transform(particle.Position, viewProjection);
                // This is the fourth column of the same product, which Vector3.Transform leaves
                // out. Dividing clip X and Y by it gives device coordinates from -1 to 1.
                float w = particle.Position.X * viewProjection.M14 + particle.Position.Y * viewProjection.M24 +
                    particle.Position.Z * viewProjection.M34 + viewProjection.M44;
                // Only what is in front of the camera reaches the screen.
                if (w > 0)
                {
                    // The Y axis is flipped because screen rows grow downward. In an 800x600
                    // viewport, (0, 0) lands at (400, 300) and (1, 1) at (800, 0).
                    Vector2 screen = new Vector2(
                        (clip.X / w + 1) * 0.5f * viewport.Width,
                        (1 - clip.Y / w) * 0.5f * viewport.Height);
                    // The texture's top-left corner, not its centre, sits on the projected point,
                    // and its size does not change with distance.
                    spriteBatch.Draw(texture, screen, Color.White);
                }
            }
            spriteBatch.End();
        }
    }
}
