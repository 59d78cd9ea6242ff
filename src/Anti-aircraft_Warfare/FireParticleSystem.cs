/*
 * Sets up the base particle system with the fire texture, a 2-second lifetime and room for 2400
 * live particles at once.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// Flames.
    /// </summary>
    public class FireParticleSystem : ParticleSystem
    {
        public FireParticleSystem(Game game, ContentManager content)
            : base(game, content, "Textures/fire", TimeSpan.FromSeconds(2), 2400)
        {
        }
    }
}
