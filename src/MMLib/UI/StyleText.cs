/*
 * Each style name is looked up in one static table of colours, and UpdateColor writes the result
 * into the colour this Text inherits from Graphic. Styles that have no entry in the table fall
 * back to white. UpdateSize leaves the size as it is.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MMLib.UI
{
    /// <summary>
    /// A Text whose colour comes from a named style. Setting FontColorStyle alone changes nothing;
    /// UpdateColor applies it.
    /// </summary>
    public class StyleText : Text
    {
        /// <summary>
        /// Unity stores an enum field as its numeric value, so a style saved on a prefab is kept by
        /// its position in this list. Inserting or reordering names here changes which style
        /// existing prefabs show.
        /// </summary>
        public enum ColorStyle
        {
            White, WhiteText, WhiteBlue, Yellow, Red, Red2, RedDark, DarkRed, RedStroke, red_01, HeroCampRed,
            Green, LvGreen, green_01, COMMON_GREEN_TEXT, Cyan, DarkBlue, Gray2, Disable, TextBrown, DarkBrown, BrownStroke,
            ButtonYellowText, ButtonBlueText, OrangeGold, QualityGold, Resonance, ResonanceSpecial, Status1, Status2,
            NormalText1, NormalText3, UNSUB_TITLE_COLOR, 共鸣金色, 替换色01, 特殊,
        }

        /// <summary>
        /// White, WhiteText and NormalText1 have no key here and so come out white. Some keys share
        /// one colour: Red2, red_01 and Status2 all give (0.9, 0.25, 0.2).
        /// </summary>
        private static readonly Dictionary<ColorStyle, Color> _colors = new Dictionary<ColorStyle, Color>
        {
            { ColorStyle.Yellow, new Color(1f, 0.85f, 0.3f) }, { ColorStyle.Red, Color.red }, { ColorStyle.Red2, new Color(0.9f, 0.25f, 0.2f) },
            { ColorStyle.RedDark, new Color(0.6f, 0.1f, 0.1f) }, { ColorStyle.DarkRed, new Color(0.6f, 0.1f, 0.1f) }, { ColorStyle.RedStroke, new Color(0.8f, 0.2f, 0.2f) },
            { ColorStyle.red_01, new Color(0.9f, 0.25f, 0.2f) }, { ColorStyle.HeroCampRed, new Color(0.8f, 0.2f, 0.2f) },
            { ColorStyle.Green, Color.green }, { ColorStyle.LvGreen, new Color(0.4f, 0.9f, 0.3f) }, { ColorStyle.green_01, new Color(0.3f, 0.8f, 0.3f) },
            { ColorStyle.COMMON_GREEN_TEXT, new Color(0.3f, 0.8f, 0.3f) }, { ColorStyle.Cyan, new Color(0.3f, 0.9f, 0.9f) }, { ColorStyle.DarkBlue, new Color(0.1f, 0.2f, 0.5f) },
            { ColorStyle.WhiteBlue, new Color(0.8f, 0.9f, 1f) }, { ColorStyle.Gray2, Color.gray }, { ColorStyle.Disable, Color.gray },
            { ColorStyle.TextBrown, new Color(0.5f, 0.35f, 0.2f) }, { ColorStyle.DarkBrown, new Color(0.35f, 0.2f, 0.1f) }, { ColorStyle.BrownStroke, new Color(0.4f, 0.25f, 0.15f) },
            { ColorStyle.ButtonYellowText, new Color(0.45f, 0.3f, 0.1f) }, { ColorStyle.ButtonBlueText, new Color(0.1f, 0.25f, 0.45f) },
            { ColorStyle.OrangeGold, new Color(1f, 0.7f, 0.2f) }, { ColorStyle.QualityGold, new Color(1f, 0.8f, 0.2f) }, { ColorStyle.共鸣金色, new Color(1f, 0.8f, 0.2f) },
            { ColorStyle.Resonance, new Color(0.3f, 0.9f, 0.9f) }, { ColorStyle.ResonanceSpecial, new Color(1f, 0.8f, 0.2f) },
            { ColorStyle.Status1, new Color(0.3f, 0.8f, 0.3f) }, { ColorStyle.Status2, new Color(0.9f, 0.25f, 0.2f) },
            { ColorStyle.NormalText3, new Color(0.5f, 0.35f, 0.2f) }, { ColorStyle.UNSUB_TITLE_COLOR, new Color(0.7f, 0.6f, 0.5f) },
            { ColorStyle.替换色01, new Color(1f, 0.85f, 0.3f) }, { ColorStyle.特殊, new Color(1f, 0.95f, 0.8f) },
        };

        public ColorStyle FontColorStyle;

        public void UpdateColor()
        {
            Color styleColor;
            // TryGetValue leaves styleColor at default(Color), transparent black, when the key is
            // absent. The fallback to Color.white keeps unlisted styles visible.
            color = _colors.TryGetValue(FontColorStyle, out styleColor) ? styleColor : Color.white;
        }

        // The style names colours only; the size stays the one the prefab gives.
        public void UpdateSize()
        {
        }
    }
}
