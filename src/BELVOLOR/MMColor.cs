/*
 * Defines shared read-only Unity colors for hurt, heal, status, miss and critical cases. Each
 * channel is written as a 0–255 count divided by 255, which puts it in Unity's 0..1 range.
 */
using UnityEngine;

namespace BELVOLOR
{
    public class MMColor
    {
        public static readonly Color COLOR_ATTACK_HURT = Color.white;
        public static readonly Color COLOR_MAGIC_HURT = new Color(99f / 255, 165f / 255, 1);
        public static readonly Color COLOR_ADD_HP = new Color(96f / 255, 1, 103f / 255);
        public static readonly Color COLOR_STATUS = new Color(1f, 1f, 1f);

        public static readonly Color COLOR_MISSING = new Color(242f / 255, 231f / 255, 158f / 255, 1f);
        public static readonly Color COLOR_CRTICAL = new Color(1f, 39f / 255, 39f / 255, 1f);
    }
}
