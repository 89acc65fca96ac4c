/*
 * Copies text to and reads text from the system clipboard through two static methods that forward
 * to a wrapper chosen once per process. The first call to either method builds the wrapper for the
 * current platform and caches it in a static field. The Android wrapper reaches the Java
 * ClipboardManager through JNI and re-checks its handles before every operation. The other wrapper
 * reads and writes GUIUtility.systemCopyBuffer. On the Android read path, each failed check
 * returns an empty string rather than null.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public static class ClipboardUtility
    {
        #region Warpper

        /// <summary>
        /// Null until the Wrapper getter first runs; after that it holds the same instance for the
        /// rest of the process.
        /// </summary>
        private static ClipboardWrapper m_Wrapper;

        /// <summary>
        /// Picks the implementation once, on first access, from Application.platform at that
        /// moment.
        /// </summary>
        private static ClipboardWrapper Wrapper
        {
            get
            {
                if (m_Wrapper == null)
                {
                    // Only an Android player gets the Android JNI wrapper; every other platform,
                    // including editors, iOS and desktop builds, gets the GUIUtility buffer.
                    if (Application.platform != RuntimePlatform.Android)
                    {
                        m_Wrapper = new ClipboardWrapper_Editor();
                    }
                    else
                    {
                        m_Wrapper = new ClipboardWrapper_Android();
                    }
                }

                return m_Wrapper;
            }
        }

        private abstract class ClipboardWrapper
        {
            public abstract void CopyTextToClipboard(string text);
            public abstract string GetTextFromClipboard();
        }

        private class ClipboardWrapper_Editor : ClipboardWrapper
        {
            public override void CopyTextToClipboard(string text)
            {
                GUIUtility.systemCopyBuffer = text;
            }

            public override string GetTextFromClipboard()
            {
                return GUIUtility.systemCopyBuffer;
            }
        }

        private class ClipboardWrapper_Android : ClipboardWrapper
        {
            /// <summary>
            /// Stays null if currentActivity was null or getSystemService returned null, and that
            /// makes IsValid false.
            /// </summary>
            private AndroidJavaObject m_ClipboardManager;
            private AndroidJavaClass m_ClipData;

            public ClipboardWrapper_Android()
            {
                OnPrepare();
            }

            /// <summary>
            /// Returns true at once when both handles already exist. Otherwise it asks the current
            /// Unity activity for the clipboard service and loads the ClipData class, then logs an
            /// error and returns false if either is still missing. Each public operation calls it
            /// first, so a setup that failed in the constructor is tried again on the next copy or
            /// paste.
            /// </summary>
            private bool OnPrepare()
            {
                if (IsValid())
                {
                    return true;
                }

                var unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                var unityActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
                if (unityActivity != null)
                {
                    m_ClipboardManager =
                        unityActivity.Call<AndroidJavaObject>("getSystemService", "clipboard");
                }
                m_ClipData = new AndroidJavaClass("android.content.ClipData");

                if (!IsValid())
                {
                    MMLogger.LogError("CliboardImpl 初始化失败");
                    return false;
                }

                return true;
            }

            private bool IsValid()
            {
                return m_ClipboardManager != null && m_ClipData != null;
            }

            public override void CopyTextToClipboard(string text)
            {
                if (!OnPrepare())
                {
                    return;
                }

                // The first argument of newPlainText is the clip label; it is passed as null, so
                // the clip carries only the text.
                var clip = m_ClipData.CallStatic<AndroidJavaObject>("newPlainText", null, text);
                if (clip == null)
                {
                    return;
                }
                m_ClipboardManager.Call("setPrimaryClip", clip);
            }

            public override string GetTextFromClipboard()
            {
                if (!OnPrepare())
                {
                    return string.Empty;
                }

                // The checks run in order: a primary clip must exist, its description must list
                // text/plain, and both the clip and its first item must be non-null.
                if (m_ClipboardManager.Call<bool>("hasPrimaryClip"))
                {
                    var description = m_ClipboardManager.Call<AndroidJavaObject>("getPrimaryClipDescription");
                    if (description == null)
                    {
                        return string.Empty;
                    }

                    if (!description.Call<bool>("hasMimeType", "text/plain"))
                    {
                        return string.Empty;
                    }

                    var clipData = m_ClipboardManager.Call<AndroidJavaObject>("getPrimaryClip");
                    if (clipData == null)
                    {
                        return string.Empty;
                    }
                    // Only the first item is read; any further items in the clip are ignored.
                    var clipItem = clipData.Call<AndroidJavaObject>("getItemAt", 0);
                    if (clipItem == null)
                    {
                        return string.Empty;
                    }

                    return clipItem.Call<AndroidJavaObject>("getText").Call<string>("toString");
                }

                return string.Empty;
            }
        }

        #endregion

        public static void CopyTextToClipboard(string text)
        {
            Wrapper.CopyTextToClipboard(text);
        }

        public static string GetTextFromClipboard()
        {
            return Wrapper.GetTextFromClipboard();
        }
    }
}
