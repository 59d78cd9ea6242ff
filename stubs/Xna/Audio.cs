// Stand-in for XNA 3.1's audio: every sound is silent.
namespace Microsoft.Xna.Framework.Audio
{
    public class SoundEffect
    {
        public bool Play()
        {
            // XNA returns false when too many sounds already play; this always returns true.
            return true;
        }

        public SoundEffectInstance CreateInstance()
        {
            return new SoundEffectInstance();
        }
    }

    public class SoundEffectInstance
    {
        public float Volume { get; set; }
        public bool IsLooped { get; set; }

        public void Play() { }
        public void Stop() { }
    }
}
