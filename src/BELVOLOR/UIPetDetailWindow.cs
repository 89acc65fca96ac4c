/*
 * Pet detail screen: a scrolling list of active pets, a top part for the chosen pet, and one of
 * three bottom panels (skill, halo, talent) picked by a tab. All selection state lives in
 * PetDetailWindowData, which Open receives and which must carry CurrentPet; the halo index and
 * talent UId pick what the halo and talent panels show. Tab clicks change CurrentPageTag and
 * redraw the bottom, Pet_U2U messages change the selected pet, halo or talent, and Pet_L2U
 * messages only redraw. List cells are drawn through one shared PetBaseItem that is rebound to
 * each cell.
 */
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Selection state for the detail window; the window keeps this object and updates it in place
    /// as the user picks pets, tabs, halos and talents.
    /// </summary>
    public class PetDetailWindowData : UIBaseData
    {
        /// <summary>
        /// Null until RefreshPetBars builds it from the active pets; once set it is reused, so the
        /// list is not rebuilt from MyPetList while this object lives.
        /// </summary>
        public PetIconLoopItemData[] PetLoopArray;
        public PetInfo CurrentPet;
        /// <summary>
        /// Index into CurrentPet.PetHalos; reset to 0 when another pet is chosen, and it must be in
        /// range whenever the halo tab is shown.
        /// </summary>
        public int CurrentHaloIndex;
        /// <summary>
        /// UId of the talent shown in the talent panel, or -1 after choosing a pet that has no
        /// talents.
        /// </summary>
        public int CurrentTalentUId;
        public PetDetailPageTag CurrentPageTag;
    }


    [UIWindow("PetWindow/PetDetailWindow", UIWindowType.Normal, -900)]
    public class UIPetDetailWindow : UIBaseWindow
    {

        PetDetailWindowData _windowData;

        //tag
        Image skillTag;
        Image haloTag;
        Image talentTag;
        GameObject backButton;
        GameObject currentItemBar;
        Image currentItemIcon;
        Text currentItemNum;
        Text currentItemName;
        /// <summary>
        /// Second item bar, shown only on the talent tab.
        /// </summary>
        GameObject washItemBar;
        Text washItemNum;
        Text washItemName;

        UnityEngine.UI.LoopScrollRect petScroll;

        PetDetailTopPart topPart;
        PetDetailSkillBottom skillBottom;
        PetDetailHaloBottom haloBottom;
        PetDetailTalentBottom talentBottom;

        protected override void LoadContent()
        {
            base.LoadContent();
            skillTag = UIUtil.FindComponent<Image>(transform, "content/topPanel/skillButton");
            haloTag = UIUtil.FindComponent<Image>(transform, "content/topPanel/haloButton");
            talentTag = UIUtil.FindComponent<Image>(transform, "content/topPanel/talentButton");
            backButton = UIUtil.FindComponent<Image>(transform, "content/returnButton").gameObject;
            currentItemBar = UIUtil.FindComponent<Image>(transform, "content/itemNumButton").gameObject;
            currentItemIcon = UIUtil.FindComponent<Image>(transform, "content/itemNumButton/itemNumBg/itemIcon");
            currentItemNum = UIUtil.FindComponent<Text>(transform, "content/itemNumButton/itemNumBg/itemNumLabel");
            currentItemName = UIUtil.FindComponent<Text>(transform, "content/itemNumButton/itemNameLabel");
            petScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "content/contentPanel/PetList/PetScroll");
            washItemBar = UIUtil.FindComponent<Image>(transform, "content/washItemNumButton").gameObject;
            washItemNum = UIUtil.FindComponent<Text>(transform, "content/washItemNumButton/itemNumBg/itemNumLabel");
            washItemName = UIUtil.FindComponent<Text>(transform, "content/washItemNumButton/itemNameLabel");
            topPart = UIUtil.SetComponent<PetDetailTopPart>(transform, "content/contentPanel/TopHalf");
            skillBottom = UIUtil.SetComponent<PetDetailSkillBottom>(transform, "content/contentPanel/BottomHalf/skillBottom");
            haloBottom = UIUtil.SetComponent<PetDetailHaloBottom>(transform, "content/contentPanel/BottomHalf/haloBottom");
            talentBottom = UIUtil.SetComponent<PetDetailTalentBottom>(transform, "content/contentPanel/BottomHalf/talentBottom");
        }

        protected override void Init()
        {
            base.Init();
            // Each tab handler redraws only when the tag actually changes, so clicking the tab
            // that is already active does nothing.
            UIEventListener.Get(skillTag.gameObject).OnClick = (a, b) =>
            {
                if (_windowData.CurrentPageTag != PetDetailPageTag.技能)
                {
                    _windowData.CurrentPageTag = PetDetailPageTag.技能;
                    RefreshBottomUI();
                }
            };

            UIEventListener.Get(haloTag.gameObject).OnClick = (a, b) =>
            {
                if (_windowData.CurrentPageTag != PetDetailPageTag.光环)
                {
                    _windowData.CurrentPageTag = PetDetailPageTag.光环;
                    RefreshBottomUI();
                }
            };

            UIEventListener.Get(talentTag.gameObject).OnClick = (a, b) =>
            {
                if (_windowData.CurrentPageTag != PetDetailPageTag.天赋)
                {
                    _windowData.CurrentPageTag = PetDetailPageTag.天赋;
                    RefreshBottomUI();
                }
            };

            // Opens the pet window with fresh data; this handler does not close the detail window
            // itself.
            UIEventListener.Get(backButton).OnClick = (a, b) =>
            {
                DQWindowManager.Instance.OpenWindow<UIPetWindow>(new UIPetWindowData());
            };
        }


        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // CurrentPet must be set in the data, because the list, the bottom panel and the top
            // part all read it. RefreshPetBars(true) refills the list from its first item on each
            // open.
            _windowData = baseData as PetDetailWindowData;
            RefreshPetBars(true);
            RefreshBottomUI();
            RefreshUpUI();
        }

        void RefreshUpUI()
        {
            // Text first, then the model; message 2 below refreshes only the text.
            topPart.RefreshUI(_windowData.CurrentPet);
            topPart.RefreshModel();
        }

        /// <summary>
        /// Resets all three tabs to the inactive sprite and hides all bottom panels first, so the
        /// switch only turns on the current one; without the reset the previously active tab would
        /// stay highlighted.
        /// </summary>
        void RefreshBottomUI()
        {
            skillTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_1_1");
            haloTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_1_1");
            talentTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_1_1");

            skillBottom.gameObject.SetActive(false);
            haloBottom.gameObject.SetActive(false);
            talentBottom.gameObject.SetActive(false);

            // Both bars start with item 28's name and the PetTalentWashItem count. The wash bar
            // keeps these, while the halo and talent cases overwrite the current bar.
            washItemName.text = currentItemName.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo(28).LocalName; //"天赋点";
            washItemNum.text = currentItemNum.text = User.Me.PetTalentWashItem.ToString();

            // Skill hides both item bars, halo shows only the current bar with the PetHaloUpItem
            // count, and talent shows both bars.
            switch (_windowData.CurrentPageTag)
            {
                case PetDetailPageTag.技能:
                    washItemBar.SetActive(false);
                    skillBottom.gameObject.SetActive(true);
                    skillBottom.RefreshUI(_windowData.CurrentPet);
                    currentItemBar.gameObject.SetActive(false);
                    skillTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_1_2");
                    break;
                case PetDetailPageTag.光环:
                    washItemBar.SetActive(false);
                    haloBottom.gameObject.SetActive(true);
                    // CurrentHaloIndex must be a valid index into PetHalos here.
                    haloBottom.RefreshUI(_windowData.CurrentPet.PetHalos[_windowData.CurrentHaloIndex]);
                    haloTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_1_2");
                    currentItemBar.gameObject.SetActive(true);
                    currentItemIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_ico_29");
                    currentItemName.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo(26).LocalName; //"光环升级卷轴";
                    currentItemNum.text = User.Me.PetHaloUpItem.ToString();
                    break;
                case PetDetailPageTag.天赋:
                    currentItemBar.gameObject.SetActive(true);
                    currentItemIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_ico_30");
                    currentItemName.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo(27).LocalName; //"天赋升级书";
                    currentItemNum.text = User.Me.PetTalentUpItem.ToString();
                    washItemBar.SetActive(true);
                    talentTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_1_2");
                    talentBottom.gameObject.SetActive(true);
                    // Looks up the talent by CurrentTalentUId, which is -1 for a pet with no
                    // talents.
                    talentBottom.RefreshUI(_windowData.CurrentPet.GetTalentByUId(_windowData.CurrentTalentUId));
                    break;
            }
        }

        /// <summary>
        /// Builds the list data once from MyPetList's active pets, marking the entry that matches
        /// CurrentPet: with four active pets and the second one current, the array has length 4 and
        /// only index 1 is selected. needRefresh true calls RefillCells(0), rebuilding from the
        /// first item as on Open; the default redraws the existing cells with RefreshCells, as
        /// after a selection change.
        /// </summary>
        void RefreshPetBars(bool needRefresh = false)
        {
            if (_windowData.PetLoopArray == null)
            {
                var petList = User.Me.MyPetList.FindAllInternal(p => p.IsActived);
                _windowData.PetLoopArray = new PetIconLoopItemData[petList.Count];
                for (int i = 0; i < _windowData.PetLoopArray.Length; i++)
                {
                    _windowData.PetLoopArray[i] = new PetIconLoopItemData(petList[i], petList[i] == _windowData.CurrentPet);
                }
            }

            petScroll.PrepareData(_windowData.PetLoopArray);
            petScroll.SetDataHandler(PetDataHandler);
            if (needRefresh)
            {
                petScroll.RefillCells(0);
            }
            else
            {
                petScroll.RefreshCells();
            }
        }

        /// <summary>
        /// A single shared PetBaseItem serves every cell: it is first pointed at trans, then given
        /// click events for data[index], then filled with that entry's contents.
        /// </summary>
        void PetDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            PetBaseItem.Instance.ReloadContent(trans);
            PetBaseItem.Instance.InitButtonEvents(data, index);
            PetBaseItem.Instance.Refresh(data[index]);
        }

        protected override void InitEventListener()
        {
            MMMessageSystem.Instance.AddListener(HandlePetL2UMessage, "Pet_L2U");
            MMMessageSystem.Instance.AddListener(HandlePetU2UMessage, "Pet_U2U");
        }

        protected override void RemoveEventListener()
        {
            MMMessageSystem.Instance.RemoveListener(HandlePetL2UMessage, "Pet_L2U");
            MMMessageSystem.Instance.RemoveListener(HandlePetU2UMessage, "Pet_U2U");
        }

        /// <summary>
        /// Message 2 also refreshes the top part's text (not its model); 3, 4 and 5 redraw only the
        /// bottom panel, which also rereads the item counts from User.Me.
        /// </summary>
        private void HandlePetL2UMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case 2:
                    topPart.RefreshUI(_windowData.CurrentPet);
                    RefreshBottomUI();
                    break;
                case 3:
                case 5:
                    RefreshBottomUI();
                    break;
                case 4:
                    RefreshBottomUI();
                    break;
            }
        }

        private void HandlePetU2UMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case 0:
                    // Message 0 is expected to carry PetChooseScrollItemEventArgs; `as` yields
                    // null for any other type.
                    var petData = e as PetChooseScrollItemEventArgs;
                    _windowData.CurrentPet = petData.SelectPet;
                    // Choosing a pet resets the halo to the first one and the talent to the first
                    // talent's UId, or -1 if there are none: talents with UIds 12 and 15 give 12.
                    _windowData.CurrentHaloIndex = 0;
                    _windowData.CurrentTalentUId = _windowData.CurrentPet.PetTalents.Count > 0 ? _windowData.CurrentPet.PetTalents[0].UserData.UId : -1;

                    // Selects only the entries matching the new pet and clears the rest, so the
                    // previous pet's highlight is dropped.
                    for (int i = 0; i < _windowData.PetLoopArray.Length; i++)
                    {
                        if (_windowData.PetLoopArray[i].petData == _windowData.CurrentPet)
                        {
                            _windowData.PetLoopArray[i].IsSelect = true;
                        }
                        else
                        {
                            _windowData.PetLoopArray[i].IsSelect = false;
                        }
                    }

                    // Redraws without refilling, so the list is not rebuilt from its first item.
                    RefreshPetBars();
                    RefreshBottomUI();
                    RefreshUpUI();
                    break;
                case 1:
                    var haloData = e as PetChooseHaloItemEventArgs;
                    // Halo and talent picks redraw only their own panel, leaving the tabs, the
                    // list and the top part as they are.
                    _windowData.CurrentHaloIndex = haloData.HaloIndex;
                    haloBottom.RefreshUI(_windowData.CurrentPet.PetHalos[_windowData.CurrentHaloIndex]);
                    break;
                case 2:
                    var talentData = e as PetChooseTalentItemEventArgs;
                    _windowData.CurrentTalentUId = talentData.TalentUId;
                    talentBottom.RefreshUI(_windowData.CurrentPet.GetTalentByUId(_windowData.CurrentTalentUId));
                    break;
            }
        }
    }
}
