using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// A plume of smoke rising from a fire.
    /// </summary>
    public class SmokePlumeParticleSystem : ParticleSystem
    {
        public SmokePlumeParticleSystem(Game game, ContentManager content)
            : base(game, content, "Textures/smoke", TimeSpan.FromSeconds(10), 600)
        {
        }
    }
}
