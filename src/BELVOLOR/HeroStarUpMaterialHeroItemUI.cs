/*
 * Draws one cell of the star-up material list and turns a tap on its icon into a selection
 * request. A single static instance serves every cell. ReloadContent points its fields at a cell's
 * children, InitButtonEvents wires that cell's icon and Refresh paints it, so the three must run
 * in that order for each cell. Taps that pass every team and lock check are sent as message 22 for
 * the popup to toggle.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class HeroStarUpMaterialHeroItemUI: LoopMonoBase
    {
        /// <summary>
        /// Shared by all cells; its component fields belong to whichever cell last went through
        /// ReloadContent.
        /// </summary>
        public static HeroStarUpMaterialHeroItemUI Instance = new HeroStarUpMaterialHeroItemUI();
        private GameObject _mask;
        private Image _icon;
        private Text _heroName;
        private Text _heroLevel;
        private Image _nationIcon;
        private Image _chosenTag;
        private Image _lockTag;
        private RectTransform _starsRect;
        private Image _stars;
        private Image _frame;

        private DG.Tweening.Tweener clickAni;
        private AnimationCurve bounceCurve;

        /// <summary>
        /// The handlers capture this cell's HeroInfo in a local, so they keep acting on this hero
        /// after the shared fields move on to another cell.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            StarUpMaterialHeroItemLoopData dataItem = data[index] as StarUpMaterialHeroItemLoopData;
            HeroInfo _uiHeroData = dataItem.HeroData;

            UIEventListener.Get(_icon.gameObject).OnDown =(GameObject obj, PointerEventData pData) => { obj.transform.GetComponentInParent<UIButtonBounce>().OnDown(); };
            UIEventListener.Get(_icon.gameObject).OnUp =(GameObject obj, PointerEventData pData) =>
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
                // Checks run in order and the first match ends the tap. A locked UserData raises
                // event 6 on the TextPopup channel, while membership in the attack, arena or guild
                // team, or a locked hero, each show their own message. Only a hero passing all of
                // them reaches the popup, which then selects or deselects it.
                if (_uiHeroData.UserData.IsLocked)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(6, "TextPopup");
                    return;
                }
                if (_uiHeroData.CheckIsInTeam(TeamPosType.ATTACK))
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_67"));
                    return;
                }
                //不能是竞技场队伍英雄
                if (_uiHeroData.CheckIsInTeam(TeamPosType.ARENA))
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_68"));
                    return;
                }
                //不能是公会战队伍英雄
                if (_uiHeroData.CheckIsInTeam(TeamPosType.GUILD))
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_216"));
                    return;
                }
                if (_uiHeroData.IsLocked)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_284"));
                    return;
                }
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseStarUpMaterialHeroEventArgs(22, _uiHeroData));
            };

            
        }


        public override void ReloadContent(Transform transform)
        {
            bounceCurve = MMLib.MMSingleton<ResourceManager>.Instance.Load<MMLib.UIAnimationCurveObject>("Assets/Contents/Prefab/UI/iconBounceCurve.asset", EUnloadResType.None, 300f).AnimationCurve;
            _mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            _icon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
            _heroName = UIUtil.FindComponent<Text>(transform, "heroName");
            _heroLevel = UIUtil.FindComponent<Text>(transform, "lvlBg/lvlText");
            _nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _chosenTag = UIUtil.FindComponent<Image>(transform, "mask/chosenTag");
            _lockTag = UIUtil.FindComponent<Image>(transform, "mask/lockTag");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
        }

        /// <summary>
        /// The mask starts hidden and a chosen hero shows it with the chosen tag. A locked hero
        /// then overrides this with the lock tag, because that check runs second, so a hero both
        /// chosen and locked shows only the lock tag.
        /// </summary>
        public override void Refresh(LoopScrollBaseData data)
        {
            StarUpMaterialHeroItemLoopData dataItem = data as StarUpMaterialHeroItemLoopData;
            HeroInfo _uiHeroData = dataItem.HeroData;
            bool chosen = dataItem.IsChosen;

            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiHeroData.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(_uiHeroData.HeroTemplate.Rarity);
            // The name label is hidden in this list whatever the data holds.
            _heroName.gameObject.SetActive(false);
            _heroLevel.text = _uiHeroData.UserData.Level.ToString();
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_uiHeroData.HeroTemplate.CountryType));

            _mask.gameObject.SetActive(false);
            if (chosen)
            {
                _mask.gameObject.SetActive(true);
                _lockTag.gameObject.SetActive(false);
                _chosenTag.gameObject.SetActive(true);
            }
            //根据锁定的状态确定蒙板是否覆盖
            if (_uiHeroData.IsLocked)
            {
                _mask.gameObject.SetActive(true);
                _lockTag.gameObject.SetActive(true);
                _chosenTag.gameObject.SetActive(false);
            }
            _stars.sprite = _uiHeroData.HeroTemplate.StarImage;
            // The width comes from the template, so the star strip is sized to match its star
            // image.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _uiHeroData.HeroTemplate.StarImageWidth);
        }
    }
}
