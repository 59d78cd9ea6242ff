// Stand-in for XNA 3.1's video: the blank video has no frames, so it has stopped as soon as it plays.
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Media
{
    public enum MediaState { Stopped, Playing }

    public class Video
    {
    }

    public class VideoPlayer
    {
        public MediaState State { get { return MediaState.Stopped; } }

        public void Play(Video video) { }

        public Texture2D GetTexture()
        {
            return null;
        }
    }
}
