/*
 * Fills a panel describing one equipment suit: its name and its two-, four- and six-piece bonuses.
 * Components are cached on the first RefreshSuitUI call. Each refresh first resets every bonus
 * text to Gray2. When isShowLight is set, each tier whose piece count is reached by the given
 * equipment is colored Red2.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// 套装UI基类
    /// </summary>
    public class UISuitPanel : DecorateMono
    {
        //套装的名称
        StyleText _suitName;

        //二件套的名称、属性
        StyleText _twoPieceTitle;
        StyleText _twoPieceAttri;
        StyleText _twoPieceAttriValue;

        //四件套的名称、属性
        StyleText _fourPieceTitle;
        StyleText _fourPieceAttri;
        StyleText _fourPieceAttriValue;

        //六件套的名称、属性
        StyleText _sixPieceAttri;

        /// <summary>
        /// Guards LoadContent so the children are looked up only on the first refresh.
        /// </summary>
        bool _isInit = false;

        void Init()
        {
            LoadContent();
            _isInit = true;
        }

        void LoadContent()
        {
            _suitName = UIUtil.FindComponent<StyleText>(transform, "suitName");
            _twoPieceTitle = UIUtil.FindComponent<StyleText>(transform, "twoPieceSuit/title");
            _twoPieceAttri = UIUtil.FindComponent<StyleText>(transform, "twoPieceSuit/attri");
            _twoPieceAttriValue = UIUtil.FindComponent<StyleText>(transform, "twoPieceSuit/value");
            _fourPieceTitle = UIUtil.FindComponent<StyleText>(transform, "fourPieceSuit/title");
            _fourPieceAttri = UIUtil.FindComponent<StyleText>(transform, "fourPieceSuit/attri");
            _fourPieceAttriValue = UIUtil.FindComponent<StyleText>(transform, "fourPieceSuit/value");
            _sixPieceAttri = UIUtil.FindComponent<StyleText>(transform, "sixPieceSuit/attri");
        }

        /// <summary>
        /// 刷新界面
        /// 两种使用方式
        ///     1. 使用基础数据 suitId 初始化界面
        ///     2. 使用基础数据 + 套装中包含的武将信息 初始化界面
        /// </summary>
        public void RefreshSuitUI(int suitId, EquipInfo[] equipArray = null, bool isShowLight = false)
        {
            if (!_isInit)
            {
                Init();
            }
            // For an unknown suit id the texts keep what they showed before, but the colors are
            // still reset below.
            EquipSuitInfo suitInfo = HUSingleton<EquipManager>.Instance.GetSuit(suitId);
            if (suitInfo != null)
            {
                _suitName.text = suitInfo.LocalName;
                _twoPieceTitle.text = LocalizationHelper.FormatString("Local_CS_ZYY_151", UITransUtil.GetAttriNameByBonusAttriType(suitInfo.TwoSuitAttriType));
                // The attri texts are blanked; the attribute name goes into the title and the
                // amount into the value text.
                _twoPieceAttri.text = "";
                _twoPieceAttriValue.text = UIUtil.GetBonusAttriDisplay(suitInfo.TwoSuitAttriType, suitInfo.TwoSuitAttriValue);
                _fourPieceTitle.text = LocalizationHelper.FormatString("Local_CS_ZYY_152", UITransUtil.GetAttriNameByBonusAttriType(suitInfo.FourSuitAttriType));
                _fourPieceAttri.text = "";
                _fourPieceAttriValue.text = UIUtil.GetBonusAttriDisplay(suitInfo.FourSuitAttriType, suitInfo.FourSuitAttriValue);
                // The six-piece tier has no numeric value; only its description is formatted into
                // one text.
                _sixPieceAttri.text = LocalizationHelper.FormatString("Local_CS_ZYY_135", suitInfo.SixSuitLocalDes);
            }
            ResetSuitAttriColor();
            // When isShowLight is true, equipArray is counted, so it must be non-null in that
            // case.
            if (isShowLight)
            {
                // Tiers are cumulative. For example, 5 matching pieces light the two- and
                // four-piece tiers and leave the six-piece tier gray.
                int count = GetEquipSuitCount(equipArray, suitId);
                if (count >= 2)
                {
                    _twoPieceTitle.FontColorStyle = StyleText.ColorStyle.Red2;
                    _twoPieceAttri.FontColorStyle = StyleText.ColorStyle.Red2;
                    _twoPieceAttriValue.FontColorStyle = StyleText.ColorStyle.Red2;
                }
                if (count >= 4)
                {
                    _fourPieceTitle.FontColorStyle = StyleText.ColorStyle.Red2;
                    _fourPieceAttri.FontColorStyle = StyleText.ColorStyle.Red2;
                    _fourPieceAttriValue.FontColorStyle = StyleText.ColorStyle.Red2;
                }
                if (count >= 6)
                {
                    _sixPieceAttri.FontColorStyle = StyleText.ColorStyle.Red2;
                }
                // Applies the new Red2 styles through the same UpdateColor and UpdateSize calls
                // the reset used.
                updateColor();
            }
        }

        /// <summary>
        /// Sets every bonus text back to Gray2, so a reused panel shows no highlight from a
        /// previous suit or equipment set.
        /// </summary>
        void ResetSuitAttriColor()
        {
            _twoPieceTitle.FontColorStyle = StyleText.ColorStyle.Gray2;
            _twoPieceAttri.FontColorStyle = StyleText.ColorStyle.Gray2;
            _twoPieceAttriValue.FontColorStyle = StyleText.ColorStyle.Gray2;
            _fourPieceTitle.FontColorStyle = StyleText.ColorStyle.Gray2;
            _fourPieceAttri.FontColorStyle = StyleText.ColorStyle.Gray2;
            _fourPieceAttriValue.FontColorStyle = StyleText.ColorStyle.Gray2;
            _sixPieceAttri.FontColorStyle = StyleText.ColorStyle.Gray2;
            updateColor();
        }

        /// <summary>
        /// Pushes each bonus text's current style to the display with UpdateColor and UpdateSize.
        /// _suitName is not included.
        /// </summary>
        void updateColor()
        {
            _twoPieceTitle.UpdateColor();
            _twoPieceTitle.UpdateSize();
            _twoPieceAttri.UpdateColor();
            _twoPieceAttri.UpdateSize();
            _twoPieceAttriValue.UpdateColor();
            _twoPieceAttriValue.UpdateSize();

            _fourPieceTitle.UpdateColor();
            _fourPieceTitle.UpdateSize();
            _fourPieceAttri.UpdateColor();
            _fourPieceAttri.UpdateSize();
            _fourPieceAttriValue.UpdateColor();
            _fourPieceAttriValue.UpdateSize();

            _sixPieceAttri.UpdateColor();
            _sixPieceAttri.UpdateSize();
        }

        /// <summary>
        /// Counts entries whose template suit id matches and skips null slots. An array of 6 with 2
        /// empty slots and 4 matches returns 4.
        /// </summary>
        int GetEquipSuitCount(EquipInfo[] equipArray, int equipSuitId)
        {
            int count = 0;
            for (int i = 0; i < equipArray.Length; i++)
            {
                EquipInfo equip = equipArray[i];
                if (equip == null)
                    continue;
                if (equip.EquipTemplate.SuitId == equipSuitId)
                    count++;
            }
            return count;
        }
	}
}
