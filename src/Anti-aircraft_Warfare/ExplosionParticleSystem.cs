using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// Fire and flashes where something blows up.
    /// </summary>
    public class ExplosionParticleSystem : ParticleSystem
    {
        public ExplosionParticleSystem(Game game, ContentManager content)
            : base(game, content, "Textures/explosion", TimeSpan.FromSeconds(2), 100)
        {
        }
    }
}
