/*
 * Draws the dome model centred on the camera each frame, so the sky moves with the viewer and
 * never gets nearer, turned about the vertical axis by Theta radians.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// The sky: a dome model drawn around the camera, turned by the sun's angle Theta.
    /// </summary>
    public class SkyDome : DrawableGameComponent
    {
        FirstPersonCamera camera;
        Model domeModel;

        public SkyDome(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
        }

        public float Theta { get; set; }

        protected override void LoadContent()
        {
            domeModel = Game.Content.Load<Model>("Models/dome");
        }

        public override void Draw(GameTime gameTime)
        {
            foreach (ModelMesh mesh in domeModel.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    // Rotation comes before translation, so the dome spins about its own origin
                    // and is then moved to the camera. The reverse order would swing it around the
                    // world origin.
                    effect.World = Matrix.CreateRotationY(Theta) * Matrix.CreateTranslation(camera.Position);
                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;
                }
                mesh.Draw();
            }
        }
    }
}
