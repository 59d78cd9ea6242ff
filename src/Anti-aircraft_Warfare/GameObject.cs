using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// A plane, house, bomb or missile of the game: its model and where it is.
    /// </summary>
    class GameObject
    {
        public Model model;
        public Vector3 position = Vector3.Zero;
        public Vector3 velocity = Vector3.Zero;
        public Vector3 rotation = Vector3.Zero;
        public float scale = 1.0f;
        public bool alive = false;
    }
}
