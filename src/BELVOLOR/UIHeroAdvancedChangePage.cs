/*
 * Drives a hero change page where the player picks a source hero, a target hero and material
 * heroes, then sends the change request. HeroAdvancedChangePageData carries that state. Refresh
 * redraws both sides from it, finding child components and wiring the buttons on its first call
 * only. Each side shows either a placeholder or the hero's name, nation icon, level, star image
 * and a newly spawned model, with earlier models under that parent released first. Only the target
 * side adds the material item and the change button with its item cost. The add button sends a
 * message, the choose-target button opens a popup, and the change button sends a server request.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Page state passed to Refresh. A null sourceHeroInfo or a targetHeroID of 0 marks that side
    /// as not chosen.
    /// </summary>
    public class HeroAdvancedChangePageData
    {
        public HeroInfo sourceHeroInfo;

        public int targetHeroID;

        /// <summary>
        /// starInfo and poolInfo are read only when a target is set: the item cost comes from
        /// starInfo, and the needed hero and count come from poolInfo.
        /// </summary>
        public AdvancedHeroChangeStarInfo starInfo;

        public AdvancedHeroChangePoolInfo poolInfo;

        /// <summary>
        /// User hero IDs picked as material. The change button compares their count with
        /// poolInfo.Value before sending.
        /// </summary>
        public List<int> SelectedMaterialUserHeroIDList = new List<int>();
    }

    public class UIHeroAdvancedChangePage : DecorateMono
    {
        private HeroAdvancedChangePageData thisPageData;

        private Image titleIcon;

        private GameObject leftHeroInfoPart;

        private GameObject rightHeroInfoPart;

        private Text preHeroNameLabel;

        private Image preHeroNationIcon;

        private Text preHeroLevelLabel;

        private Image preHeroStar;

        private Text afterHeroNameLabel;

        private Image afterHeroNationIcon;

        private Text afterHeroLevelLabel;

        private Image afterHeroStar;

        private GameObject leftUnselectPart;

        private GameObject rightUnselectPart;



        private Image addHeroButton;

        private Image chooseTargetButton;

        private GameObject preHeroParent;

        private GameObject afterHeroParent;

        private Button changeButton;

        private Text changeItemCostLabel;

        private AdvancedHeroChangeMaterialItemPrefab materialPrefab;

        /// <summary>
        /// Set after the first Refresh, so component lookup and button wiring happen only once per
        /// page.
        /// </summary>
        private bool _isInit;

        private void Init()
        {
            LoadContent();
            UIEventListener.Get(addHeroButton.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                // Sends 0 when no source hero is chosen yet and the chosen hero's user ID
                // otherwise, in message 58.
                int sourceHeroUserHeroId = 0;
                if (thisPageData.sourceHeroInfo != null)
                {
                    sourceHeroUserHeroId = thisPageData.sourceHeroInfo.UserData.UserHeroId;
                }
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectHeroToChangeEventArgs(58, sourceHeroUserHeroId, ChooseChangeHeroType.高级置换原英雄));
            };
            UIEventListener.Get(chooseTargetButton.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                // A target can only be chosen after a source hero, because the target pool is
                // picked from the source hero's star.
                if (thisPageData.sourceHeroInfo == null)
                {
                    return;
                }
                ChooseAdvancedHeroChangeTargetPopupUIData popupData = new ChooseAdvancedHeroChangeTargetPopupUIData();
                // Candidates are the heroes in that pool other than the source hero's own
                // template; for example, a pool of A, B and C with source A offers B and C.
                int targetPoolID = HUSingleton<AdvancedHeroChangeManager>.Instance.GetTargetPoolID(thisPageData.sourceHeroInfo.HeroTemplate.Star);
                var allPoolInfoByPoolID = HUSingleton<AdvancedHeroChangeManager>.Instance.GetAllPoolInfoByPoolID(targetPoolID);
                foreach (var info in allPoolInfoByPoolID)
                {
                    if (info.HeroID != thisPageData.sourceHeroInfo.HeroTemplate.HeroId)
                    {
                        popupData.allValidHero.Add(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(info.HeroID));
                    }
                }
                DQWindowManager.Instance.OpenWindow<UIChooseAdvancedHeroChangeTargetPopup>(popupData);
            };
            UIEventListener.Get(changeButton.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                // At least poolInfo.Value materials are required. With Value 2 and one selected, a
                // localized message is shown and nothing is sent.
                if (thisPageData.SelectedMaterialUserHeroIDList.Count < thisPageData.poolInfo.Value)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_22"));
                    return;
                }
                // The page does not update itself here; the request carries the source user hero
                // ID, the material list and the target template ID.
                CS2GSHandler.ReqAdvancedHeroChange(thisPageData.sourceHeroInfo.UserData.UserHeroId, thisPageData.SelectedMaterialUserHeroIDList, thisPageData.targetHeroID);
            };
        }

        private void LoadContent()
        {
            this.titleIcon = UIUtil.FindComponent<Image>(this.transform, "sceneBg/titleImage", null);
            this.leftHeroInfoPart = UIUtil.FindComponent<Transform>(this.transform, "sceneBg/preHeroInfo", null).gameObject;
            this.rightHeroInfoPart = UIUtil.FindComponent<Transform>(this.transform, "sceneBg/afterHeroInfo", null).gameObject;

            this.preHeroNameLabel = UIUtil.FindComponent<Text>(this.transform, "sceneBg/preHeroInfo/preNameLabel", null);
            this.preHeroNationIcon = UIUtil.FindComponent<Image>(this.transform, "sceneBg/preHeroInfo/preCountryIcon", null);
            this.preHeroLevelLabel = UIUtil.FindComponent<Text>(this.transform, "sceneBg/preHeroInfo/preLevelLabel", null);
            this.preHeroStar = UIUtil.FindComponent<Image>(this.transform, "sceneBg/preHeroInfo/preStars", null);

            this.afterHeroNameLabel = UIUtil.FindComponent<Text>(this.transform, "sceneBg/afterHeroInfo/afterNameLabel", null);
            this.afterHeroNationIcon = UIUtil.FindComponent<Image>(this.transform, "sceneBg/afterHeroInfo/afterCountryIcon", null);
            this.afterHeroLevelLabel = UIUtil.FindComponent<Text>(this.transform, "sceneBg/afterHeroInfo/afterLevelLabel", null);
            this.afterHeroStar = UIUtil.FindComponent<Image>(this.transform, "sceneBg/afterHeroInfo/afterStars", null);

            this.leftUnselectPart = UIUtil.FindComponent<Transform>(this.transform, "unSelectState", null).gameObject;
            this.rightUnselectPart = UIUtil.FindComponent<Transform>(this.transform, "waitState", null).gameObject;

            this.addHeroButton = UIUtil.FindComponent<Image>(this.transform, "addHeroButton", null);
            this.chooseTargetButton = UIUtil.FindComponent<Image>(this.transform, "chooseTargetButton", null);

            this.preHeroParent = UIUtil.FindComponent<Transform>(this.transform, "sceneBg/preHeroParent", null).gameObject;
            this.afterHeroParent = UIUtil.FindComponent<Transform>(this.transform, "sceneBg/afterHeroParent", null).gameObject;
            this.changeButton = UIUtil.FindComponent<Button>(this.transform, "changeHeroButton", null);
            this.changeItemCostLabel = UIUtil.FindComponent<Text>(this.transform, "changeHeroButton/ticketNumBg/changeCostLabel", null);

            // The material item stays hidden until a target is set, when RefreshMaterialPrefab
            // shows it.
            this.materialPrefab = UIUtil.SetComponent<AdvancedHeroChangeMaterialItemPrefab>(this.transform, "material");

        }
        public void Refresh(HeroAdvancedChangePageData data)
        {
            // The first Refresh performs the component lookup and button wiring, so Refresh must
            // run before any button can respond.
            if(!_isInit)
            {
                Init();
                _isInit = true;
            }
            this.titleIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.5.2_15_1");
            this.thisPageData = data;
            // No source hero: the placeholder is shown, the info and material item are hidden, and
            // any model left from an earlier source is released.
            if (this.thisPageData.sourceHeroInfo == null)
            {
                this.leftUnselectPart.gameObject.SetActive(true);
                this.leftHeroInfoPart.gameObject.SetActive(false);
                this.materialPrefab.gameObject.SetActive(false);
                if (preHeroParent.transform.childCount > 0)
                {
                    for (int i = 0; i < preHeroParent.transform.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(preHeroParent.transform.GetChild(i).gameObject);
                    }
                }
            }
            else
            {
                this.leftUnselectPart.gameObject.SetActive(false);
                this.leftHeroInfoPart.gameObject.SetActive(true);
                this.preHeroStar.sprite = this.thisPageData.sourceHeroInfo.HeroTemplate.StarImage;
                // The star image's horizontal size is set from the template's StarImageWidth,
                // keeping the current anchors.
                preHeroStar.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, thisPageData.sourceHeroInfo.HeroTemplate.StarImageWidth);
                this.preHeroNameLabel.text = this.thisPageData.sourceHeroInfo.HeroTemplate.LocalTitle;
                this.preHeroNationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(thisPageData.sourceHeroInfo.HeroTemplate.CountryType));
                this.preHeroLevelLabel.text = thisPageData.sourceHeroInfo.UserData.Level.ToString();

                // The previous model is released before spawning, so a new source does not stack a
                // second model under preHeroParent.
                if (preHeroParent.transform.childCount > 0)
                {
                    for (int i = 0; i < preHeroParent.transform.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(preHeroParent.transform.GetChild(i).gameObject);
                    }
                }

                // The model path comes from the template looked up by the source hero's template
                // ID, and the object manager instantiates it under preHeroParent.
                GameObject gameObject = MMSingleton<ObjectManager>.Instance.Instantiate(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(thisPageData.sourceHeroInfo.HeroTemplate.HeroId).BaseConfigInfo.ShowModelPath, preHeroParent.transform, 300);
                // Fixed local scale, offset and a 180-degree Y rotation; the target side uses the
                // same values, so both models sit alike.
                gameObject.transform.localScale = new Vector3(150, 150, 150);
                gameObject.transform.localPosition = new Vector3(0, -20, -500);
                gameObject.transform.localRotation = Quaternion.Euler(0, 180f, 0);
                gameObject.layer = LayerMask.NameToLayer("UI"); ;
                var animationCom = gameObject.GetComponent<UIModelShowAniamtion>();
                // Adds the show animation component only if the spawned model lacks one, then
                // plays it.
                if (animationCom == null)
                {
                    animationCom = gameObject.AddComponent<UIModelShowAniamtion>();
                }
                animationCom.Play();
                // GetComponentsInChildren includes the root and every descendant, so all parts of
                // the model end up on the UI layer.
                foreach (var t in gameObject.GetComponentsInChildren<Transform>())
                {
                    t.gameObject.layer = LayerMask.NameToLayer("UI");
                }
            }


            // With no target, the change button is hidden as well, so no change can be requested
            // without a target.
            if (thisPageData.targetHeroID == 0)
            {
                this.rightUnselectPart.gameObject.SetActive(true);
                this.rightHeroInfoPart.gameObject.SetActive(false);
                this.materialPrefab.gameObject.SetActive(false);
                this.changeButton.gameObject.SetActive(false);

                if (afterHeroParent.transform.childCount > 0)
                {
                    for (int i = 0; i < afterHeroParent.transform.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(afterHeroParent.transform.GetChild(i).gameObject);
                    }
                }
            }
            else
            {
                this.rightUnselectPart.gameObject.SetActive(false);
                this.rightHeroInfoPart.gameObject.SetActive(true);
                HeroInfoTemplate heroInfoTemplate = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(thisPageData.targetHeroID);
                afterHeroStar.sprite = heroInfoTemplate.StarImage;
                afterHeroStar.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, heroInfoTemplate.StarImageWidth);
                afterHeroNameLabel.text = heroInfoTemplate.LocalTitle;
                afterHeroNationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(heroInfoTemplate.CountryType));
                // The level shown for the target is the source hero's level, so this branch
                // expects sourceHeroInfo to be set.
                afterHeroLevelLabel.text = thisPageData.sourceHeroInfo.UserData.Level.ToString();
                if (this.afterHeroParent.transform.childCount > 0)
                {
                    for (int i = 0; i < this.afterHeroParent.transform.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(this.afterHeroParent.transform.GetChild(i).gameObject);
                    }
                }

                GameObject gameObject = MMSingleton<ObjectManager>.Instance.Instantiate(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(heroInfoTemplate.HeroId).BaseConfigInfo.ShowModelPath, this.afterHeroParent.transform, 300);
                gameObject.transform.localScale = new Vector3(150, 150, 150);
                gameObject.transform.localPosition = new Vector3(0, -20, -500);
                gameObject.transform.localRotation = Quaternion.Euler(0, 180f, 0);
                gameObject.layer = LayerMask.NameToLayer("UI"); ;
                var animationCom = gameObject.GetComponent<UIModelShowAniamtion>();
                if(animationCom== null)
                {
                    animationCom = gameObject.AddComponent<UIModelShowAniamtion>();
                }
                animationCom.Play();
                foreach (var t in gameObject.GetComponentsInChildren<Transform>())
                {
                    t.gameObject.layer = LayerMask.NameToLayer("UI");
                }
                // The material item, the change button and its cost from starInfo are shown only
                // on this branch.
                this.RefreshMaterialPrefab();
                this.changeButton.gameObject.SetActive(true);
                this.changeItemCostLabel.text = this.thisPageData.starInfo.ItemCost.ToString();
            }
        }

        public void RefreshMaterialPrefab()
        {
            this.materialPrefab.gameObject.SetActive(true);
            // This holds a template hero ID, compared with HeroTemplate.HeroId below, not a user
            // hero ID.
            int userHeroID = this.thisPageData.poolInfo.NeedHeroID;
            int num = 0;
            // Counts every owned hero of that template. For example, owning three copies with
            // Value 2 gives num 3, and true is passed below.
            foreach (HeroInfo heroInfo in User.Me.GetHeroes())
            {
                if (heroInfo.HeroTemplate.HeroId == userHeroID)
                {
                    num++;
                }
            }
            // Passes the selected ID list itself, together with whether the player owns enough
            // copies of the needed hero.
            this.materialPrefab.RefreshItem(thisPageData.poolInfo, thisPageData.SelectedMaterialUserHeroIDList, (num >= thisPageData.poolInfo.Value));
        }
    }
}
