using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace MMLib
{
    /// <summary>
    /// Localised text by key. Each localisation file is a JSON array of rows such as
    /// {"Key": "Local_CS_JG_1", "CN": "...", "TW": "..."}: one column per language, named as the
    /// Language value prints. A row without the current language's column falls back to CN.
    /// </summary>
    public class LocalizationHelper : HUSingleton<LocalizationHelper>
    {
        private const string LanguagePrefsKey = "Language";

        private Dictionary<string, string> _texts = new Dictionary<string, string>();
        private List<string> _localDataPaths = new List<string>();

        public Language CurLanguage { get; private set; }

        public LocalizationHelper()
        {
            CurLanguage = (Language)PlayerPrefs.GetInt(LanguagePrefsKey, (int)Language.CN);
        }

        /// <summary>
        /// Loads the files in list order; a key found in a later file replaces the earlier text.
        /// </summary>
        public void InitLocalData(List<string> paths)
        {
            _localDataPaths = new List<string>(paths);
            LoadTexts();
        }

        /// <summary>
        /// The choice is kept in PlayerPrefs, so it also holds after a restart; the texts are
        /// reloaded at once.
        /// </summary>
        public void ChangeLanguage(Language language)
        {
            CurLanguage = language;
            PlayerPrefs.SetInt(LanguagePrefsKey, (int)language);
            PlayerPrefs.Save();
            LoadTexts();
        }

        /// <summary>
        /// An unknown key gives the key itself; with args the text is a string.Format pattern, e.g.
        /// "{0} 级" with 5 gives "5 级".
        /// </summary>
        public static string FormatString(string key, params object[] args)
        {
            string text = Instance.GetText(key) ?? key;
            if (args == null || args.Length == 0)
            {
                return text;
            }
            return string.Format(text, args);
        }

        /// <summary>
        /// Returns defaultText when the key has no text.
        /// </summary>
        public static string GetStaticString(string key, string defaultText)
        {
            return Instance.GetText(key) ?? defaultText;
        }

        private string GetText(string key)
        {
            string text;
            if (key != null && _texts.TryGetValue(key, out text))
            {
                return text;
            }
            return null;
        }

        private void LoadTexts()
        {
            _texts.Clear();
            string column = CurLanguage.ToString();
            string fallback = Language.CN.ToString();
            for (int i = 0; i < _localDataPaths.Count; i++)
            {
                // a missing file is logged by LoadConfig and skipped
                TextAsset asset = ResourceManager.Instance.LoadConfig(_localDataPaths[i]);
                if (asset == null)
                {
                    continue;
                }

                JsonData rows = JsonMapper.ToObject(asset.text);
                for (int j = 0; j < rows.Count; j++)
                {
                    JsonData row = rows[j];
                    string name = row.ContainsKey(column) ? column : fallback;
                    if (!row.ContainsKey("Key") || !row.ContainsKey(name))
                    {
                        continue;
                    }
                    _texts[(string)row["Key"]] = (string)row[name];
                }
            }
        }
    }
}
