// Stand-in for XNA 3.1's content pipeline: the game's art is missing, so Load gives a blank asset
// of the asked type that keeps its name; like XNA, one asset name gives the same object every time.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        readonly Dictionary<string, object> loaded = new Dictionary<string, object>();

        public string RootDirectory { get; set; }

        /// <summary>
        /// RootDirectory is ignored here, while XNA loads assets from beneath it.
        /// </summary>
        public T Load<T>(string assetName)
        {
            string name = assetName.Replace('\\', '/');
            object asset;
            if (!loaded.TryGetValue(name, out asset))
            {
                if (typeof(T) == typeof(Texture2D))
                    asset = new Texture2D(name, 4, 4);
                else if (typeof(T) == typeof(Model))
                    asset = new Model(name);
                else if (typeof(T) == typeof(SpriteFont))
                    asset = new SpriteFont();
                else if (typeof(T) == typeof(SoundEffect))
                    asset = new SoundEffect();
                else if (typeof(T) == typeof(Video))
                    asset = new Video();
                else
                    throw new NotSupportedException("no blank asset of type " + typeof(T).Name);
                loaded[name] = asset;
            }
            return (T)asset;
        }
    }
}
