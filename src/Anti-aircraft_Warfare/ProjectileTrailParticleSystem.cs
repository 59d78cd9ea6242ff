/*
 * Sets up the base particle system with the smoke texture, a 3-second lifetime and at most 1000
 * live particles; extra additions are dropped.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// Smoke trailing behind a projectile.
    /// </summary>
    public class ProjectileTrailParticleSystem : ParticleSystem
    {
        public ProjectileTrailParticleSystem(Game game, ContentManager content)
            : base(game, content, "Textures/smoke", TimeSpan.FromSeconds(3), 1000)
        {
        }
    }
}
