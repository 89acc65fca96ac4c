/*
 * Event arguments sent when the level-up button is pressed; they carry the hero and are tagged
 * with the press-down type on the UI2UI channel.
 */
using MMLib;
using UnityEngine;
using DG.Tweening;

namespace BELVOLOR
{
    public class UIHeroLevelUpBtnDownEvent : MMMessageEventArgs
    {
        public HeroInfo heroData;
        public UIHeroLevelUpBtnDownEvent() : base(MESSAGE_TYPE_UI2UI.ATTRIBUTEDETAIL_LEVELUP_POINTDOWN, "UI2UI")
        {

        }
    }
}
