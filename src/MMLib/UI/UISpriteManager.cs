/*
 * Looks up sprites by atlas and sprite name, caching loaded sprites per atlas in UISpriteAtlas
 * objects and loading through ResourceManager on a miss. The other two getters load by path
 * without caching.
 */
using System.Collections.Generic;

namespace MMLib.UI
{
    public class UISpriteManager : MMSingleton<UISpriteManager>
    {
        private string _baseAtlasPath = "Assets/Contents/UI/{0}/{1}.png";
        private string _baseLocalImagePath = "Assets/Contents/UI/LocalTexture/{0}/{1}.png";

        private Dictionary<string, UISpriteAtlas> _atlasDic = new Dictionary<string, UISpriteAtlas>();

        public UnityEngine.Sprite GetSprite(string atlasName, string spriteName)
        {
            UnityEngine.Sprite result = null;

            if (_atlasDic.ContainsKey(atlasName))
            {
                result = _atlasDic[atlasName].GetSprite(spriteName);
            }
            else
            {
                // An atlas name seen for the first time gets an empty atlas, so the add after a
                // successful load always finds an entry.
                _atlasDic.Add(atlasName, new UISpriteAtlas());
            }

            if (result == null)
            {
                // Example: atlas "Common" and sprite "Close" load
                // "Assets/Contents/UI/Common/Close.png"; a null result is not cached, so the next
                // call tries again.
                result = ResourceManager.Instance.Load<UnityEngine.Sprite>(string.Format(_baseAtlasPath, atlasName, spriteName),EUnloadResType.UnloadUnusedResource,300);
                if (result != null)
                {
                    _atlasDic[atlasName].AddSprite(spriteName, result);
                }
            }

            return result;
        }

        public UnityEngine.Sprite GetSpriteByPath(string path)
        {
            UnityEngine.Sprite result = ResourceManager.Instance.Load<UnityEngine.Sprite>(path, EUnloadResType.UnloadUnusedResource,300);
            return result;
        }

        public UnityEngine.Sprite GetLocalSpriteByPath(string imageName)
        {
            // The current language's enum name fills the folder: if CurLanguage prints as
            // "English", image "Logo" loads "Assets/Contents/UI/LocalTexture/English/Logo.png".
            string path = string.Format(_baseLocalImagePath, LocalizationHelper.Instance.CurLanguage.ToString(), imageName);
            UnityEngine.Sprite result = ResourceManager.Instance.Load<UnityEngine.Sprite>(path,EUnloadResType.UnloadUnusedResource,300);
            return result;
        }

    }
}
