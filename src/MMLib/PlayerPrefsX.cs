/*
 * Static wrapper over Unity's PlayerPrefs that stores types PlayerPrefs lacks by encoding them
 * into its int, float and string slots. A bool is stored as 1 or 0, a double or DateTime as its
 * ToString text, a Vector3 as a three-entry float array, and an array as one string joined by a
 * separator. Most getters check HasKey first, so a missing key gives false, an empty array, a
 * marker such as double.MinValue or DateTime.MinValue, or a caller-supplied default. Save flushes
 * everything written here through PlayerPrefs.Save.
 */
using UnityEngine;
using System.Text;
using System;

namespace MMLib
{
    /// <summary>
	/// PlayerPrefs扩展存取
	/// </summary>
    public static class PlayerPrefsX
    {
        #region 特殊的存储数据类型

        /// <summary>
        /// Writes pending PlayerPrefs changes to disk; none of the setters here call it themselves.
        /// </summary>
        public static void Save()
        {
            PlayerPrefs.Save();
        }

        /// <summary>
        /// 清除所有数据
        /// </summary>
        public static void ResetAllData()
        {
            PlayerPrefs.DeleteAll();
        }

        public static bool HasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }

        public static void DeleteKey(string key)
        {
            PlayerPrefs.DeleteKey(key);
        }

        /// <summary>
        /// 特殊关照一下bool类型
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="value">If set to <c>true</c> value.</param>
        public static bool SetBool(string key, bool value)
        {
            // Stored as int 1 or 0; the result is always true because nothing here reports
            // failure.
            if (value)
                PlayerPrefs.SetInt(key, 1);
            else
                PlayerPrefs.SetInt(key, 0);
            return true;
        }

        /// <summary>
        /// A missing key gives false, and any stored int other than 1 also reads as false, so a
        /// value of 2 written through SetInt is false here.
        /// </summary>
        public static bool GetBool(string key)
        {
            if (PlayerPrefs.HasKey(key))
                return PlayerPrefs.GetInt(key) == 1 ? true : false;
            else
                return false;
        }

        // Int types
        public static void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }
        /// <summary>
        /// Unlike the two-argument overload there is no HasKey check; PlayerPrefs returns 0 for a
        /// missing key.
        /// </summary>
        public static int GetInt(string key)
        {
            return PlayerPrefs.GetInt(key);
        }
        // specialized method for getting chosen default value if key doesn't exist
        public static int GetInt(string key, int defaultValue)
        {
            return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) : defaultValue;
        }


        // float types
        public static void SetFloat(string key, float value)
        {
            PlayerPrefs.SetFloat(key, value);
        }
        public static float GetFloat(string key)
        {
            return PlayerPrefs.GetFloat(key);
        }


        // string types
        public static void SetString(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
        }
        public static string GetString(string key)
        {
            return PlayerPrefs.GetString(key);
        }
        public static string GetString(string key, string defaultValue)
        {
            // Returns defaultValue only when the key is absent; a stored value is returned as is,
            // whatever its content.
            return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key) : defaultValue;
        }


        //deal with double
        public static void SetDouble(string key, double value)
        {
            // Kept as text because PlayerPrefs has no double slot; ToString uses the current
            // culture, and GetDouble parses the text back under that culture.
            string str = value.ToString();
            PlayerPrefs.SetString(key, str);
        }
        public static double GetDouble(string key)
        {
            if (PlayerPrefs.HasKey(key))
            {
                // double.Parse throws if the stored text is not a number, for example when the key
                // was written by SetString with other content.
                return double.Parse(PlayerPrefs.GetString(key));
            }
            else
            {
                UnityEngine.Debug.Log("key: " + key + "not found when get double");
                // double.MinValue marks a missing key, so callers must compare against it rather
                // than against 0.
                return double.MinValue;
            }
        }

        public static double GetDouble(string key, double defaultValue)
        {
            if (PlayerPrefs.HasKey(key))
            {
                return double.Parse(PlayerPrefs.GetString(key));
            }
            else
            {
                UnityEngine.Debug.Log("key: " + key + "not found when get double, return default value :" + defaultValue);
                return defaultValue;
            }
        }

        #region Vector3
        public static bool SetVector3(string key, Vector3 vector)
        {
            // Example: (1, 2, -3) is stored through SetFloatArray as the string "1|2|-3".
            float[] dataArray = new float[3];
            dataArray[0] = vector.x;
            dataArray[1] = vector.y;
            dataArray[2] = vector.z;
            return SetFloatArray(key, dataArray);
        }

        public static Vector3 GetVector3(string key)
        {
            float[] tempArray = GetFloatArray(key);
            // Covers a missing key, which yields an empty array; any entries beyond the third are
            // ignored.
            if (tempArray.Length < 3)
            {
                return Vector3.zero;
            }
            else
            {
                Vector3 rsl = new Vector3(tempArray[0], tempArray[1], tempArray[2]);
                return rsl;
            }
        }
        #endregion

        #region bool array types


        public static bool SetBoolArray(string key, params bool[] boolArray)
        {
            // An empty array stores nothing and returns false, leaving any earlier value under the
            // key untouched.
            if (boolArray.Length == 0)
            {
                return false;
            }
            StringBuilder data = new StringBuilder();
            // Appends every element but the last followed by '|', then the last one alone, so
            // [true, false, true] becomes "True|False|True" with no trailing separator.
            for (int i = 0; i < boolArray.Length - 1; ++i)
            {
                data.Append(boolArray[i]).Append("|");
            }
            data.Append(boolArray[boolArray.Length - 1]);
            // Any exception thrown by SetString becomes a false return instead of propagating.
            try
            {
                PlayerPrefs.SetString(key, data.ToString());
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        public static bool[] GetBoolArray(string key)
        {
            if (PlayerPrefs.HasKey(key))
            {
                // The entry count is the number of '|' characters plus one; Convert.ToBoolean
                // accepts "True" or "False" in any letter case and throws on other text.
                string[] tmpArray = PlayerPrefs.GetString(key).Split("|"[0]);
                bool[] boolArray = new bool[tmpArray.Length];
                for (int i = 0; i < tmpArray.Length; ++i)
                {
                    boolArray[i] = Convert.ToBoolean(tmpArray[i]);
                }
                return boolArray;
            }
            else
            {
                return new bool[0];
            }
        }
        /// <summary>
		/// 获取BOOL类型数组
		/// </summary>
		/// <returns>BOOL类型数组.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <param name="defaultSize">Default size.</param>
        public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize)
        {
            // When the key exists, the stored length wins and defaultSize is ignored; otherwise
            // defaultSize copies of defaultValue are returned, so (false, 3) gives [false, false,
            // false].
            if (PlayerPrefs.HasKey(key))
            {
                return GetBoolArray(key);
            }
            bool[] tmpArray = new bool[defaultSize];
            for (int i = 0; i < defaultSize; ++i)
            {
                tmpArray[i] = defaultValue;
            }
            return tmpArray;
        }
        #endregion

        #region int array types


        public static bool SetIntArray(string key, params int[] intArray)
        {
            if (intArray.Length == 0)
            {
                return false;
            }
            // Same encoding as SetBoolArray: [3, -1, 20] is stored as "3|-1|20".
            StringBuilder data = new StringBuilder();
            for (int i = 0; i < intArray.Length - 1; ++i)
            {
                data.Append(intArray[i]).Append("|");
            }
            data.Append(intArray[intArray.Length - 1]);
            try
            {
                PlayerPrefs.SetString(key, data.ToString());
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        public static int[] GetIntArray(string key)
        {
            if (PlayerPrefs.HasKey(key))
            {
                string[] tmpArray = PlayerPrefs.GetString(key).Split("|"[0]);
                int[] intArray = new int[tmpArray.Length];
                for (int i = 0; i < tmpArray.Length; ++i)
                {
                    // Convert.ToInt32 throws on non-numeric or out-of-range text, so the key must
                    // hold a string written by SetIntArray.
                    intArray[i] = Convert.ToInt32(tmpArray[i]);
                }
                return intArray;
            }
            else
            {
                // Unlike the bool and float array getters, a missing key is logged here; it still
                // gives an empty array.
                UnityEngine.Debug.Log("key not found when get int array");
                return new int[0];
            }
        }
        /// <summary>
		/// 获取INT类型数组.
		/// </summary>
		/// <returns>INT类型数组.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <param name="defaultSize">Default size.</param>
        public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
        {
            if (PlayerPrefs.HasKey(key))
            {
                // Delegates to GetIntArray, so a stored value keeps its own length regardless of
                // defaultSize.
                return GetIntArray(key);
            }
            int[] tmpArray = new int[defaultSize];
            for (int i = 0; i < defaultSize; ++i)
            {
                tmpArray[i] = defaultValue;
            }
            return tmpArray;
        }
        #endregion

        #region float array types


        public static bool SetFloatArray(string key, params float[] floatArray)
        {
            if (floatArray.Length == 0)
            {
                return false;
            }
            StringBuilder data = new StringBuilder();
            for (int i = 0; i < floatArray.Length - 1; ++i)
            {
                // Each float is appended as its current-culture text, which GetFloatArray parses
                // back with Convert.ToSingle under the same culture.
                data.Append(floatArray[i]).Append("|");
            }
            data.Append(floatArray[floatArray.Length - 1]);
            try
            {
                PlayerPrefs.SetString(key, data.ToString());
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        public static float[] GetFloatArray(string key)
        {
            if (PlayerPrefs.HasKey(key))
            {
                string[] tmpArray = PlayerPrefs.GetString(key).Split("|"[0]);
                float[] floatArray = new float[tmpArray.Length];
                for (int i = 0; i < tmpArray.Length; ++i)
                {
                    floatArray[i] = Convert.ToSingle(tmpArray[i]);
                }
                return floatArray;
            }
            else
            {
                return new float[0];
            }
        }
        /// <summary>
		/// 获取Float类型数组
		/// </summary>
		/// <returns>Float类型数组.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <param name="defaultSize">Default size.</param>
        public static float[] GetFloatArray(string key, float defaultValue, int defaultSize)
        {
            if (PlayerPrefs.HasKey(key))
            {
                return GetFloatArray(key);
            }
            // With no key, builds defaultSize entries of defaultValue; GetVector3 does not use
            // this overload, so a missing Vector3 reads as zero rather than as a default.
            float[] tmpArray = new float[defaultSize];
            for (int i = 0; i < defaultSize; ++i)
            {
                tmpArray[i] = defaultValue;
            }
            return tmpArray;
        }
        #endregion

        #region string array types


        public static bool SetStringArray(string key, char separator, params string[] stringArray)
        {
            if (stringArray.Length == 0)
            {
                return false;
            }
            try
            {
                // Elements must not contain the separator, or reading back splits them into more
                // entries; for example ["a,b", "c"] joined with ',' reads back as three items.
                PlayerPrefs.SetString(key, string.Join(separator.ToString(), stringArray));
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Uses '\n' so the getters without a separator argument can read the value back; a value
        /// written with a custom separator must be read with that same separator.
        /// </summary>
        public static bool SetStringArray(string key, params string[] stringArray)
        {
            // 使用 '\n' 进行分割
            return SetStringArray(key, "\n"[0], stringArray) ? true : false;
        }

        public static string[] GetStringArray(string key, char separator)
        {
            if (PlayerPrefs.HasKey(key))
            {
                // string.Split keeps empty entries, so "a||b" split on '|' yields three items, the
                // middle one empty.
                return PlayerPrefs.GetString(key).Split(separator);
            }
            else
            {
                return new string[0];
            }
        }
        public static string[] GetStringArray(string key)
        {
            if (PlayerPrefs.HasKey(key))
            {
                // Reads the '\n' encoding written by the SetStringArray overload that takes no
                // separator.
                return PlayerPrefs.GetString(key).Split("\n"[0]);
            }
            else
            {
                return new string[0];
            }
        }
        /// <summary>
		/// 获取String类型数组.
		/// </summary>
		/// <returns>String类型数组.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <param name="defaultSize">Default size.</param>
        public static string[] GetStringArray(string key, char separator, string defaultValue, int defaultSize)
        {
            if (PlayerPrefs.HasKey(key))
            {
                // Splits the same way as the two-argument overload; defaultSize applies only when
                // the key is absent.
                return PlayerPrefs.GetString(key).Split(separator);
            }
            string[] tmpArray = new string[defaultSize];
            for (int i = 0; i < defaultSize; ++i)
            {
                tmpArray[i] = defaultValue;
            }
            return tmpArray;
        }
        public static string[] GetStringArray(string key, string defaultValue, int defaultSize)
        {
            return GetStringArray(key, "\n"[0], defaultValue, defaultSize);
        }
        #endregion

        #region DateTime types


        public static void SetDateTime(string key, DateTime value)
        {
            // DateTime.ToString uses the current culture's general format, which keeps seconds but
            // not fractions, so the value read back can be up to a second earlier.
            string str = value.ToString();
            PlayerPrefs.SetString(key, str);
        }

        public static DateTime GetDateTime(string key)
        {
            if (PlayerPrefs.HasKey(key))
            {
                DateTime result;
                // TryParse also uses the current culture, so text written under a different
                // culture can fail to parse and fall through to DateTime.MinValue.
                if (DateTime.TryParse(PlayerPrefs.GetString(key), out result))
                {
                    return result;
                }
                UnityEngine.Debug.Log("Fail to get datetime by key : " + key);

                return DateTime.MinValue;
            }
            else
            {
                UnityEngine.Debug.Log("key:" + key + " not found when get datetime");
                // DateTime.MinValue is the shared marker for both a missing key and text that
                // could not be parsed.
                return DateTime.MinValue;
            }
        }
        #endregion
        #endregion
    }
}
