/*
 * Sets up the base particle system with the smoke texture, a 4-second lifetime and at most 200
 * live particles; further additions are ignored.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// Smoke that an explosion leaves.
    /// </summary>
    public class ExplosionSmokeParticleSystem : ParticleSystem
    {
        public ExplosionSmokeParticleSystem(Game game, ContentManager content)
            : base(game, content, "Textures/smoke", TimeSpan.FromSeconds(4), 200)
        {
        }
    }
}
