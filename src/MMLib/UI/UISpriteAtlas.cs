using System.Collections.Generic;
using UnityEngine;

namespace MMLib.UI
{
    /// <summary>
    /// The sprites of one atlas loaded so far, by name.
    /// </summary>
    public class UISpriteAtlas
    {
        private Dictionary<string, Sprite> _sprites = new Dictionary<string, Sprite>();

        public Sprite GetSprite(string spriteName)
        {
            Sprite sprite;
            _sprites.TryGetValue(spriteName, out sprite);
            return sprite;
        }

        public void AddSprite(string spriteName, Sprite sprite)
        {
            _sprites[spriteName] = sprite;
        }
    }
}
