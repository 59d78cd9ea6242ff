/*
 * Aims a camera that stays at Position by heading and pitch, and builds view, projection and
 * weapon matrices from those two angles. Update turns the angles from the thumbsticks and DPad of
 * the pad Game1 names in usuarioconectado, scaled by elapsed time, and only while the gates it
 * checks first are open. Orientation is rebuilt on every read, so each matrix follows the latest
 * turn, but ProjectionMatrix holds nothing useful until Perspective sets it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// The gun's eye: it stands still at Position and aims by heading and pitch, turned with
    /// the connected player's thumbsticks and DPad.
    /// </summary>
    public class FirstPersonCamera : GameComponent
    {
        // How fast the aim turns, in degrees per second, with a stick pushed all the way.
        const float ROTATION_SPEED = 60.0f;

        /// <summary>
        /// Update turns the aim only while this is 200, so at its starting 100 the camera holds
        /// still until something sets it.
        /// </summary>
        public int controlgamepad = 100;
        /// <summary>
        /// At 100 Update negates the vertical input; the pause menu's AXIS INVERTED is tested to
        /// set this field to 100.
        /// </summary>
        public int controlaxis = 200;
        public int controleje;

        public FirstPersonCamera(Game game)
            : base(game)
        {
        }

        public Vector3 Position { get; set; }
        public float EyeHeightStanding { get; set; }
        public Vector3 Acceleration { get; set; }
        public Vector3 VelocityWalking { get; set; }
        public Vector3 VelocityRunning { get; set; }
        public float HeadingDegrees { get; private set; }
        public float PitchDegrees { get; private set; }
        public Matrix ProjectionMatrix { get; private set; }

        Matrix Orientation
        {
            get
            {
                return Matrix.CreateFromYawPitchRoll(
                    MathHelper.ToRadians(HeadingDegrees), MathHelper.ToRadians(PitchDegrees), 0f);
            }
        }

        public Matrix ViewMatrix
        {
            get { return Matrix.CreateLookAt(Position, Position + Vector3.Transform(Vector3.Forward, Orientation), Vector3.Up); }
        }

        public Matrix ViewProjectionMatrix
        {
            get { return ViewMatrix * ProjectionMatrix; }
        }

        public void Perspective(float fovx, float aspect, float znear, float zfar)
        {
            // Perspective takes a horizontal field of view and derives the vertical one: fovx 90
            // at aspect 16/9 gives tan 45° = 1, 1 / 1.78 = 0.5625, atan 29.4°, so fovy is about
            // 58.7°.
            float fovy = 2.0f * (float)Math.Atan(Math.Tan(MathHelper.ToRadians(fovx) / 2.0f) / aspect);
            ProjectionMatrix = Matrix.CreatePerspectiveFieldOfView(fovy, aspect, znear, zfar);
        }

        public void Rotate(float headingDegrees, float pitchDegrees)
        {
            HeadingDegrees = headingDegrees;
            PitchDegrees = pitchDegrees;
        }

        public Matrix WeaponWorldMatrix(float xOffset, float yOffset, float zOffset, float scale)
        {
            Matrix orientation = Orientation;
            // Offsets are in camera space, x right, y up and zOffset ahead (negated because
            // forward is -Z), so the weapon keeps its place in view as the aim turns.
            Vector3 offset = Vector3.Transform(new Vector3(xOffset, yOffset, -zOffset), orientation);
            return Matrix.CreateScale(scale) * orientation * Matrix.CreateTranslation(Position + offset);
        }

        public override void Update(GameTime gameTime)
        {
            Game1 game = (Game1)Game;
            if (controlgamepad != 200 || controleje > 0 || game.controlpause9 == 200)
                return;

            GamePadState pad = GamePad.GetState(game.usuarioconectado);
            float right = pad.ThumbSticks.Left.X + pad.ThumbSticks.Right.X;
            float up = pad.ThumbSticks.Left.Y + pad.ThumbSticks.Right.Y;
            if (pad.DPad.Right == ButtonState.Pressed)
                right += 1;
            if (pad.DPad.Left == ButtonState.Pressed)
                right -= 1;
            if (pad.DPad.Up == ButtonState.Pressed)
                up += 1;
            if (pad.DPad.Down == ButtonState.Pressed)
                up -= 1;
            if (controlaxis == 100)
                up = -up;

            // Input sums both sticks and the DPad, so full right on all three gives 3, and at 60
            // frames a second one frame turns 3 × 60 × 1/60 = 3 degrees.
            float degrees = ROTATION_SPEED * (float)gameTime.ElapsedGameTime.TotalSeconds;
            HeadingDegrees -= right * degrees;
            // Short of straight up or down, where the view has no up.
            PitchDegrees = Math.Clamp(PitchDegrees + up * degrees, -89.0f, 89.0f);
        }
    }
}
