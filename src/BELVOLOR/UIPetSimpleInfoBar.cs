/*
 * Fills one row of the pet scroll list. One static instance serves every row. For each cell the
 * caller runs ReloadContent on that cell's transform, then InitButtonEvents, then Refresh, so the
 * cached widget fields always point at the cell being filled. Refresh picks one of three states
 * (max star, active, or not yet active), toggles the fragment bar and buttons, and greys icons
 * with a shared material. The buttons request a star-up or open the pet detail window.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIPetSimpleInfoBar : LoopMonoBase
    {
        /// <summary>
        /// This instance is shared by all rows; its fields are valid only for the cell most
        /// recently passed to ReloadContent.
        /// </summary>
        public static UIPetSimpleInfoBar Instance = new UIPetSimpleInfoBar();

        #region UI数据
        // 头像
        private Image petIcon;
        // 星星
        private Image petStar;
        private RectTransform petStarRect;

        // 名字
        private Text petNameLabel;

        // 碎片
        private Text fragLabel;
        private Image fragProgress;
        private GameObject fragBar;

        // 技能信息
        private PetSkillItemUI petSkill;

        // 光环信息
        private Transform petHalosParent;
        private PetHaloItemUI[] petHalos;

        // 按钮
        private GameObject maxStarTag;
        private GameObject activateButton;
        private GameObject starUpButton;
        private GameObject detailButton;

        private Material grey;
        #endregion
        
        #region 接口方法
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The pet is held in a local so each lambda below keeps this row's pet, even after the
            // shared fields are rebound to another cell.
            PetInfo pet = ((data[index] as PetSimpleInfoBarLoopData).PetData);
            
            // 激活按钮和升星按钮的点击处理
            UIEventListener.BasePointerDelegate activeOrStarUpAction = (a, b) =>
            {
                // Activation and star-up share one handler. The fragment cost comes from the
                // star-up data for the pet's current star, and the request is sent only when the
                // player holds enough fragments; otherwise the click does nothing.
                var data2 = HUSingleton<PetManager>.Instance.GetPetStarUpData(pet.UserData.Star);
                bool isEnough = User.Me.IsPetFragEnough(pet.Template.BaseId, data2.ConsumeAmount);
                if (isEnough)
                {
                    // 请求激活宠物
                    CS2GSHandler_Pet.ReqPetStarUp(pet.Template.BaseId);
                }
            };

            UIEventListener.Get(activateButton.gameObject).OnClick = activeOrStarUpAction;
            UIEventListener.Get(starUpButton.gameObject).OnClick = activeOrStarUpAction;

            // 打开宠物详细界面
            UIEventListener.BasePointerDelegate detailAction = (a, b) =>
            {
                PetDetailWindowData data2 = new PetDetailWindowData();
                data2.CurrentPet = pet;
                data2.CurrentPageTag = PetDetailPageTag.光环;
                data2.CurrentHaloIndex = 0;
                // The detail window opens on the halo page at halo 0, with the first talent's UId
                // preselected, or -1 when the pet has no talents.
                data2.CurrentTalentUId = pet.PetTalents.Count > 0 ? pet.PetTalents[0].UserData.UId : -1;
                DQWindowManager.Instance.OpenWindow<UIPetDetailWindow>(data2);
            };

            UIEventListener.Get(detailButton.gameObject).OnClick = detailAction;
            UIEventListener.Get(petIcon.gameObject).OnClick = detailAction;
        }

        public override void ReloadContent(Transform transform)
        {
            // The grey material is loaded each time a cell is filled. It is applied to icons and
            // buttons in locked states and removed by setting the material to null.
            grey = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.UI_WINDOW, 300f);
            
            petIcon = UIUtil.FindComponent<Image>(transform, "PetIcon");
            petStar = UIUtil.FindComponent<Image>(transform, "PetIcon/PetStar");
            petStarRect = UIUtil.FindComponent<RectTransform>(transform, "PetIcon/PetStar");
            petNameLabel = UIUtil.FindComponent<Text>(transform, "nameBg/nameLabel");
            fragLabel = UIUtil.FindComponent<Text>(transform, "countBar/progressLabel");
            fragProgress = UIUtil.FindComponent<Image>(transform, "countBar/progress");
            fragBar = UIUtil.FindComponent<Transform>(transform, "countBar").gameObject;
            petSkill = UIUtil.SetComponent<PetSkillItemUI>(transform, "infoPart/PetSkillIcon");
            petHalosParent = UIUtil.FindComponent<Transform>(transform, "infoPart/PetHalos");
            petHalos = UIUtil.SetComponentsInChildren<PetHaloItemUI>(petHalosParent);
            maxStarTag = UIUtil.FindComponent<Transform>(transform, "maxStarTag").gameObject;
            activateButton = UIUtil.FindComponent<Transform>(transform, "activateButton").gameObject;
            starUpButton = UIUtil.FindComponent<Transform>(transform, "starUpButton").gameObject;
            detailButton = UIUtil.FindComponent<Transform>(transform, "detailButton").gameObject;
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            PetInfo info = ((data as PetSimpleInfoBarLoopData).PetData);
            // A max-star pet shows the max-star tag and only the detail button, with no fragment
            // bar, and its skill and portrait stay in colour.
            if (info.IsMaxStar)
            {
                // 已经满星了，则隐藏碎片，显示满星提示
                maxStarTag.SetActive(true);
                fragBar.SetActive(false);
                activateButton.SetActive(false);
                starUpButton.SetActive(false);
                detailButton.SetActive(true);

                // 彩色
                petSkill.transform.GetComponent<Image>().material = null;
                petIcon.transform.GetComponent<Image>().material = null;
            }
            else
            {
                maxStarTag.SetActive(false);
                fragBar.SetActive(true);
                int currentHaveFragAmount = User.Me.GetPetFragNum(info.Template.BaseId);
                // Needed fragments come from the star-up data for the pet's current star, the same
                // lookup the activate and star-up handler uses.
                int needFragAmount = HUSingleton<PetManager>.Instance.GetPetStarUpData(info.UserData.Star).ConsumeAmount;
                RefreshProgressBar(needFragAmount, currentHaveFragAmount);

                if (info.IsActived)
                {
                    // 激活了，显示详细按钮和升星按钮
                    detailButton.SetActive(true);
                    starUpButton.SetActive(true);
                    activateButton.SetActive(false);

                    // 彩色
                    petSkill.transform.GetComponent<Image>().material = null;
                    petIcon.transform.GetComponent<Image>().material = null;
                }
                else
                {
                    // 未激活，显示激活按钮
                    detailButton.SetActive(false);
                    starUpButton.SetActive(false);
                    activateButton.SetActive(true);

                    // 灰色
                    petSkill.transform.GetComponent<Image>().material = grey;
                    petIcon.transform.GetComponent<Image>().material = grey;
                }
            }
            
            petIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Pet", info.IconName);
            petNameLabel.text = info.LocalName;

            // 技能部分
            petSkill.RefreshUI(info);

            SetStar(info.UserData.Star);

            // The loop runs over the UI slots, not the pet's list, so PetHalos must hold at least
            // as many entries as there are slots. Each halo is coloured when active and grey
            // otherwise.
            PetHaloInfo[] petHaloList = info.PetHalos;
            // 光环部分
            for (int i = 0; i < petHalos.Length; i++)
            {
                PetHaloItemUI haloUI = petHalos[i];
                haloUI.RefreshUI(petHaloList[i]);
                if (petHaloList[i].IsActived)
                {
                    // 彩色
                    haloUI.transform.GetComponent<Image>().material = null;
                }
                else
                {
                    // 灰色
                    haloUI.transform.GetComponent<Image>().material = grey;
                }
            }
        }
        #endregion

        #region 局部方法
        private void RefreshProgressBar(int need, int current)
        {
            // The activate button is greyed while fragments fall short; its click handler checks
            // the count again anyway.
            if (current >= need)
            {
                activateButton.transform.GetComponent<Image>().material = null;
            }
            else
            {
                activateButton.transform.GetComponent<Image>().material = grey;
            }
            fragLabel.text = string.Format("{0}/{1}", current, need);
            // For example, 3 of 10 fragments gives the label 3/10 and a fill of 0.3. Unity clamps
            // fillAmount to 0..1, so 15 of 10 shows 15/10 with a full bar.
            fragProgress.fillAmount = (float)current / (float)need;
        }

        private void SetStar(int star)
        {
            // Star 0 hides the star image. Otherwise both the sprite and the width of the star
            // strip come from UIUtil for that star count.
            if (star == 0)
            {
                petStar.gameObject.SetActive(false);
                return;
            }

            petStar.gameObject.SetActive(true);
            petStar.sprite = UIUtil.GetStarLevelSprite(star);
            petStarRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, (float)UIUtil.GetStarImageWidth(star));
        }
        #endregion
    }
}
