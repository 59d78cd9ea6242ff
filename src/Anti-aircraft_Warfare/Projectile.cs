namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// A projectile; Game1 only keeps a list of them.
    /// </summary>
    class Projectile
    {
    }
}
