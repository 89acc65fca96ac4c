/*
 * Carries a chosen language and its list index as a LanguageListInfo message on the UI2UI channel,
 * all set in the constructor.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    public class LanguageInfoEventArgs : MMMessageEventArgs
    {
        public Int32 selectedIndex;
        public global::Language language;

        public LanguageInfoEventArgs(Int32 index, global::Language myLanguage) : base((int)UIMsgID.LanguageListInfo, "UI2UI")
        {
            selectedIndex = index;
            language = myLanguage;
        }
    }
}
