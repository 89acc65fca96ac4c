/*
 * Popup data holding the language entries and their loop-scroll wrappers; the wrapper list starts
 * empty.
 */
using System.Collections.Generic;
using UnityEngine;
using MMLib.UI;

namespace BELVOLOR
{
    public class UILanguageListPopupData : UIBaseData
    {
        //语言列表数据
        public List<UILanguageItemData> languageInfoList;

        public List<UILanguageItemLoopData> languageInfoListLoopData = new List<UILanguageItemLoopData>();
    }
}
