/*
 * Displays one artifact attribute as a name and a signed value. ArtiItem carries the attribute
 * type and its raw value; UIArtifactAttriItem finds its two labels on first refresh and formats
 * the value according to the type's position in the enum.
 */
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    public class ArtiItem
    {
        public BonusAttriType attriType;
        public float attriValue;
    }

    /// <summary>
    /// 神器属性项
    /// </summary>
    public class UIArtifactAttriItem : DecorateMono
    {
        Text _attriName;
        Text _attriValue;

        bool _isInit = false;
        ArtiItem _itemInfo;

        void Init()
        {
            LoadContent();

            _isInit = true;
        }

        void LoadContent()
        {
            _attriName = UIUtil.FindComponent<Text>(transform,"AttriName");
            _attriValue = UIUtil.FindComponent<Text>(transform,"AttriValue");
        }

        /// <summary>
        /// Initializes lazily, so the first call also looks up the two labels.
        /// </summary>
        public void RefreshUI(ArtiItem info)
        {
            if (!_isInit)
            {
                Init();
            }
            _itemInfo = info;

            _attriName.text = UITransUtil.GetAttriNameByBonusAttriType(_itemInfo.attriType);

            // Types at or after Pdef in enum order are shown as percentages, so a value of 0.25
            // becomes "+25%"; earlier types print the raw value, so 120 becomes "+120".
            if ((int)_itemInfo.attriType >= (int)BonusAttriType.Pdef)
            {
                _attriName.text = UITransUtil.GetAttriNameByBonusAttriType(_itemInfo.attriType);
                _attriValue.text = string.Format("+{0}%", _itemInfo.attriValue * 100);
                return;
            }
            
            _attriValue.text = string.Format("+{0}", _itemInfo.attriValue);
        }
    }
}
