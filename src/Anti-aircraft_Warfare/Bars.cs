/*
 * Draws a red bar whose width scales with Valor: the full 300 pixels at 1000, proportionally less
 * below it. LoadContent must run before the first Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// The level's bar: drawn at Posicion, as long as Valor is of 1000.
    /// </summary>
    public class Bars : DrawableGameComponent
    {
        const int WIDTH = 300;
        const int HEIGHT = 20;

        SpriteBatch spriteBatch;
        Texture2D texture;

        public Bars(Game game)
            : base(game)
        {
            Valor = 1000;
        }

        public Vector2 Posicion { get; set; }
        public int Valor { get; set; }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            texture = Game.Content.Load<Texture2D>("Textures/Barra");
        }

        public override void Draw(GameTime gameTime)
        {
            spriteBatch.Begin();
            // The multiply comes before the divide so integer division keeps precision: Valor 250
            // gives 300 * 250 / 1000 = 75 pixels, while 250 / 1000 first would give 0.
            spriteBatch.Draw(texture, new Rectangle((int)Posicion.X, (int)Posicion.Y, WIDTH * Valor / 1000, HEIGHT), Color.Red);
            spriteBatch.End();
        }
    }
}
