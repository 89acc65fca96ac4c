/*
 * Shows one bonus attribute row: its name, icon and current value, plus an arrow and the next
 * level's value unless the attribute is at max level. Child components are looked up on the first
 * RefreshUI call and cached for later calls.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// UI组件 备战2界面 卡牌铭刻的界面的 属性文本 item
    /// </summary>
    public class UIHeroEngravingAttriItem : DecorateMono
    {
        Image _attriIcon; //属性icon
        Text _attriValue; // 属性值
        GameObject _arrow; //箭头指向的gameObject
        Text _nextLevelAttriValue; //下一级数值

        Text _attriName; //属性名

        /// <summary>
        /// Guards the lookup so the transform is searched only once.
        /// </summary>
        bool _isInit = false;

        void Init()
        {
            LoadContent();
            _isInit = true;
        }

        void LoadContent()
        {
            _attriIcon = UIUtil.FindComponent<Image>(this.transform, "attriIcon");
            _attriValue = UIUtil.FindComponent<Text>(this.transform, "oldValue");
            _nextLevelAttriValue = UIUtil.FindComponent<Text>(this.transform, "newValue");
            _arrow = UIUtil.FindComponent<Transform>(this.transform, "arrow").gameObject;
            _attriName = UIUtil.FindComponent<Text>(this.transform, "attriName");
        }

        /// <summary>
        /// bonusAttriType 加成属性的类型
        /// curValue 当前的属性的值
        /// nextValue 下一级的属性的值
        /// 是否已经满级
        /// </summary>
        public void RefreshUI(BonusAttriType type, float curValue, float nextValue,bool isMax=false)
        {
            if (!_isInit)
                Init();

            //显示当前的数值
            _attriName.text = UITransUtil.GetAttriNameByBonusAttriType(type);
            _attriIcon.sprite = UIUtil.GeAttriShowSpriteByBonusAttriType(type);
            _attriValue.text = UIUtil.GetBonusAttriDisplay(type, curValue);

            // At max level the arrow and the next value are hidden and nextValue is ignored.
            // Otherwise the next value is formatted for the same attribute type as the current
            // one.
            _arrow.SetActive(!isMax);
            _nextLevelAttriValue.gameObject.SetActive(!isMax);

            if (!isMax)
            {
                _nextLevelAttriValue.text = UIUtil.GetBonusAttriDisplay(type, nextValue);
            }
        }
    }
}
