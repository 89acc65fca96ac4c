/*
 * Popup window that hosts many tooltip kinds and shows one at a time, chosen by
 * UITipWindowData.tipType. LoadContent binds each kind's panel, its RectTransform and its script.
 * Open stores the data and calls RefreshTipUI, which hides the last standalone tip, fills the
 * chosen one and can place it relative to the pressed button. The fragment, box and special-item
 * tips are whole panels that manage their own sub-tips, and closeAllTipManager closes all three
 * together. While open, the window listens on the UI2UI and Logic2UI channels and forwards
 * follow-up messages to those panels; clicking the mask closes the window.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    using MMLib;
    using MMLib.UI;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Declares this window as a popup loaded from the TipWindow/TipWindow path for the window
    /// manager.
    /// </summary>
    [UIWindow("TipWindow/TipWindow", UIWindowType.Popup, 0, false)]
    public class UITipWindow : UIBaseWindow
    {
        private Transform _skillTipPanel;
        private RectTransform _skillTip;
        private UISkillTip _skillScpt;
        private Transform _countryTipPanel;
        private RectTransform _countryTip;
        private UIHeroNationTip _countryScpt;
        private Transform _majorTipPanel;
        private RectTransform _majorTip;
        private UIHeroTypeTip _majorScpt;
        private Transform _attackTypeTipPanel;
        private RectTransform _attackTypeTip;
        private UIHeroAttackTypeTip _attackScpt;
        private Transform _equipTipPanel;
        private RectTransform _equipTip;
        private UIEquipTip _equipScpt;
        /// <summary>
        /// Scripts on self-managed panels that show and close their own tips, so they are never
        /// stored in _showTip; _boxTipPanel and _speItemTip work the same way.
        /// </summary>
        private UIFragTips _fragTipPanel;
        private Transform _itemTipPanel;
        private RectTransform _itemip;
        private UIItemTip _itemScpt;
        private Transform _specPanel;
        private RectTransform _specTip;
        private UISpecialityTip _specScpt;
        private UIBoxTip _boxTipPanel;
        private Transform _relicPanel;
        private RectTransform _relicTip;
        private UIFortressRelicTip _relicScpt;
        private Transform _usedItemPanel;
        private RectTransform _usedItemTip;
        private UIFortressUsedItemTip _usedItemScpt;
        private Transform _haloPanel;
        private RectTransform _haloTip;
        /// <summary>
        /// World position of the halo tip captured in LoadContent; the halo and fortress used-item
        /// tips are moved back to it on each refresh, undoing any earlier SetTipPos placement.
        /// </summary>
        private Vector3 _haloPos;
        private UIHaloTip _haloScpt;
        private Transform _petFragBoxPanel;
        private RectTransform _petFragBoxTip;
        private UIPetBoxTip _petFragBoxScpt;
        private Transform _petFragDetailPanel;
        private RectTransform _petFragDetailTip;
        private UIPetFragDetailTip _petFragDetailScpt;
        private Transform _petHaloPanel;
        private RectTransform _petHaloTip;
        private UIPetHaloTip _petHaloScpt;
        private Transform _petTalentPanel;
        private RectTransform _petTalentTip;
        private UIPetTalentTip _petTalentScpt;
        private Transform _petSkillPanel;
        private RectTransform _petSkillTip;
        private UIPetSkillTip _petSkillScpt;
        private Transform _commonGoodTipPanel;
        private RectTransform _commonGoodTip;
        private UICommonGoodTip _commonGoodTipScpt;
        private UISpeItemTip _speItemTip;
        private UITipWindowData _tipWindowTipData;
        /// <summary>
        /// The one standalone tip panel currently shown, or null while a self-managed panel is in
        /// use; RefreshTipUI hides it before picking the next one, and it persists between openings
        /// of the window.
        /// </summary>
        private RectTransform _showTip;
        /// <summary>
        /// Full-window blocker whose click closes this window.
        /// </summary>
        private GameObject _mask;

        /// <summary>
        /// For each standalone tip kind, the code finds the panel under the window, then its tip
        /// RectTransform, then binds the tip's script on that same child through
        /// UIUtil.SetComponent; the self-managed panels only get a script.
        /// </summary>
        protected override void LoadContent()
        {
            this._skillTipPanel = UIUtil.FindComponent<Transform>(base.transform, "SkillTip");
            this._skillTip = UIUtil.FindComponent<Transform>(this._skillTipPanel, "heroSkillTip").GetComponent<RectTransform>();
            this._skillScpt = UIUtil.SetComponent<UISkillTip>(this._skillTipPanel, "heroSkillTip");
            this._countryTipPanel = UIUtil.FindComponent<Transform>(base.transform, "CountryTip");
            this._countryTip = UIUtil.FindComponent<Transform>(this._countryTipPanel, "heroCountryTip").GetComponent<RectTransform>();
            this._countryScpt = UIUtil.SetComponent<UIHeroNationTip>(this._countryTipPanel, "heroCountryTip");
            this._majorTipPanel = UIUtil.FindComponent<Transform>(base.transform, "MajorTip");
            this._majorTip = UIUtil.FindComponent<Transform>(this._majorTipPanel, "heroMajorTip").GetComponent<RectTransform>();
            this._majorScpt = UIUtil.SetComponent<UIHeroTypeTip>(this._majorTipPanel, "heroMajorTip");
            this._attackTypeTipPanel = UIUtil.FindComponent<Transform>(base.transform, "AttackTypeTip");
            this._attackTypeTip = UIUtil.FindComponent<Transform>(this._attackTypeTipPanel, "heroAttackTypeTip").GetComponent<RectTransform>();
            this._attackScpt = UIUtil.SetComponent<UIHeroAttackTypeTip>(this._attackTypeTipPanel, "heroAttackTypeTip");
            this._equipTipPanel = UIUtil.FindComponent<Transform>(base.transform, "EquipTip");
            this._equipTip = UIUtil.FindComponent<Transform>(this._equipTipPanel, "equipTip").GetComponent<RectTransform>();
            this._equipScpt = UIUtil.SetComponent<UIEquipTip>(this._equipTipPanel, "equipTip");
            this._fragTipPanel = UIUtil.SetComponent<UIFragTips>(transform, "HeroFragTip");
            this._itemTipPanel = UIUtil.FindComponent<Transform>(base.transform, "ItemTip");
            this._itemip = UIUtil.FindComponent<RectTransform>(this._itemTipPanel, "itemTip");
            this._itemScpt = UIUtil.SetComponent<UIItemTip>(this._itemTipPanel, "itemTip");
            this._relicPanel = UIUtil.FindComponent<Transform>(base.transform, "FortressRelicTip");
            this._relicTip = UIUtil.FindComponent<RectTransform>(this._relicPanel, "relicTip");
            this._relicScpt = UIUtil.SetComponent<UIFortressRelicTip>(this._relicPanel, "relicTip");
            this._usedItemPanel = UIUtil.FindComponent<Transform>(base.transform, "FortressUsedItemTip");
            this._usedItemTip = UIUtil.FindComponent<RectTransform>(this._usedItemPanel, "itemTip");
            this._usedItemScpt = UIUtil.SetComponent<UIFortressUsedItemTip>(this._usedItemPanel, "itemTip");
            this._specPanel = UIUtil.FindComponent<Transform>(base.transform, "SpecialityTip");
            this._specTip = UIUtil.FindComponent<RectTransform>(this._specPanel, "specialityTip");
            this._specScpt = UIUtil.SetComponent<UISpecialityTip>(this._specPanel, "specialityTip");
            this._boxTipPanel = UIUtil.SetComponent<UIBoxTip>(transform, "BoxOpenTip");
            this._haloPanel = UIUtil.FindComponent<Transform>(base.transform, "HaloTip");
            this._haloTip = UIUtil.FindComponent<RectTransform>(this._haloPanel, "haloTip");
            this._haloScpt = UIUtil.SetComponent<UIHaloTip>(this._haloPanel, "haloTip");
            // Must run after _haloTip is found; the stored position later serves as the default
            // for two tip kinds.
            this._haloPos = this._haloTip.position;
            this._petFragBoxPanel = UIUtil.FindComponent<Transform>(base.transform, "PetBoxTip");
            this._petFragBoxTip = UIUtil.FindComponent<RectTransform>(this._petFragBoxPanel, "petBoxSummonTip");
            this._petFragBoxScpt = UIUtil.SetComponent<UIPetBoxTip>(this._petFragBoxPanel, "petBoxSummonTip");
            this._petHaloPanel = UIUtil.FindComponent<Transform>(base.transform, "PetHaloTip");
            this._petHaloTip = UIUtil.FindComponent<RectTransform>(this._petHaloPanel, "petHaloTip");
            this._petHaloScpt = UIUtil.SetComponent<UIPetHaloTip>(this._petHaloPanel, "petHaloTip");
            this._petTalentPanel = UIUtil.FindComponent<Transform>(base.transform, "PetTalentTip");
            this._petTalentTip = UIUtil.FindComponent<RectTransform>(this._petTalentPanel, "petTalentTip");
            this._petTalentScpt = UIUtil.SetComponent<UIPetTalentTip>(this._petTalentPanel, "petTalentTip");
            this._petSkillPanel = UIUtil.FindComponent<Transform>(base.transform, "PetSkillTip");
            this._petSkillTip = UIUtil.FindComponent<RectTransform>(this._petSkillPanel, "petSkillTip");
            this._petSkillScpt = UIUtil.SetComponent<UIPetSkillTip>(this._petSkillPanel, "petSkillTip");
            this._speItemTip = UIUtil.SetComponent<UISpeItemTip>(transform, "SpeItemTip");
            this._petFragDetailPanel = UIUtil.FindComponent<Transform>(base.transform, "PetFragTip");
            this._petFragDetailTip = UIUtil.FindComponent<RectTransform>(this._petFragDetailPanel, "petFragTip");
            this._petFragDetailScpt = UIUtil.SetComponent<UIPetFragDetailTip>(this._petFragDetailPanel, "petFragTip");

            this._commonGoodTipPanel = UIUtil.FindComponent<Transform>(base.transform, "CommonGoodTip");
            this._commonGoodTip = UIUtil.FindComponent<RectTransform>(this._commonGoodTipPanel, "goodTip");
            this._commonGoodTipScpt = UIUtil.SetComponent<UICommonGoodTip>(this._commonGoodTipPanel, "goodTip");
            this._mask = UIUtil.FindComponent<Image>(transform, "mask").gameObject;
        }

        /// <summary>
        /// The mask click handler is wired once here, after the base initialisation, rather than on
        /// every Open.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(this._mask).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UITipWindow>();
            };
        }

        /// <summary>
        /// Order matters: the data must be stored and the tip chosen by RefreshTipUI before the
        /// chosen tip's own tween and the window's Show animation play.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // baseData must be a UITipWindowData; any other type gives null here, and RefreshTipUI
            // then fails reading tipType.
            this._tipWindowTipData = baseData as UITipWindowData;
            RefreshTipUI();
            if(this._showTip != null)
            {
                this._showTip.GetComponent<UITweenAnimation>().DoTween(false, null);
            }
            transform.GetComponent<UITweenAnimationController>().PlayTweenAnimation(UITweenAnimationTag.Show, false, null);
        }

        public void RefreshTipUI()
        {
            // Only the previously chosen panel is hidden, so at most one standalone tip is active
            // at a time.
            if(this._showTip != null)
            {
                this._showTip.gameObject.SetActive(false);
            }
            switch(this._tipWindowTipData.tipType)
            {
                case TipType.COUNTRYTIP:
                    this._showTip = this._countryTip;
                    break;
                case TipType.MAJORTIP:
                    this._showTip = this._majorTip;
                    // Each standalone case sets _showTip and pushes the matching payload field
                    // from the data into that tip's script; the panel itself is activated after
                    // the switch.
                    this._majorScpt.RefreshUI(this._tipWindowTipData.majorTipData);
                    break;
                case TipType.ATTACKTYPETIP:
                    this._showTip = this._attackTypeTip;
                    this._attackScpt.RefreshUI(this._tipWindowTipData.attackTypeTipData);
                    break;
                case TipType.SKILLTIP:
                    this._showTip = this._skillTip;
                    this._skillScpt.RefreshUI(this._tipWindowTipData.skillTipData, true);
                    break;
                case TipType.EQUIPTIP:
                    this._showTip = this._equipTip;
                    this._equipScpt.RefreshUI(this._tipWindowTipData.equipInfo);
                    break;
                // Fragment tip: there is no standalone panel, so _showTip is null, all
                // self-managed panels are closed first and then the fragment panel is refreshed.
                case TipType.FRAGTIP:
                    this._showTip = null;
                    closeAllTipManager();
                    UIFragTipData fragData = this._tipWindowTipData.fragData;
                    if(this._fragTipPanel != null)
                    {
                        this._fragTipPanel.RefreshUI(fragData);
                    }
                    // Broadcasts message 0 on the Tutorial channel after the fragment tip is
                    // filled.
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0, "Tutorial");
                    break;
                case TipType.SPEITEMTIP:
                    this._showTip = null;
                    // Closes the box and fragment panels individually instead of calling
                    // closeAllTipManager, which would also close _speItemTip, the panel about to
                    // be refreshed.
                    this._boxTipPanel.CloseAlTips();
                    this._fragTipPanel.CloseAllTips();
                    ItemInfo itemInfo = this._tipWindowTipData.itemInfo;
                    if(this._speItemTip != null)
                    {
                        this._speItemTip.RefreshUI(itemInfo);
                    }
                    break;
                case TipType.ITEMTIP:
                    this._showTip = this._itemip;
                    this._itemScpt.RefreshUI(this._tipWindowTipData.itemInfo);
                    break;
                case TipType.SPECTIP:
                    this._showTip = this._specTip;
                    this._specScpt.RefreshUI(this._tipWindowTipData.SpecInfo);
                    break;
                case TipType.HALOTIP:
                    this._showTip = this._haloTip;
                    // The position is reset to the stored default before the optional SetTipPos
                    // call, so without isSetPos the tip appears at the default position rather
                    // than where a previous open left it.
                    this._showTip.position = this._haloPos;
                    this._haloScpt.RefreshUI(this._tipWindowTipData.haloInfo);
                    break;
                case TipType.BOXTIP:
                    this._showTip = null;
                    closeAllTipManager();
                    if(this._boxTipPanel != null)
                    {
                        this._boxTipPanel.RefreshUI(this._tipWindowTipData.boxTipData);
                    }
                    break;
                case TipType.FORTRESSRELICTIP:
                    this._showTip = this._relicTip;
                    this._relicScpt.RefreshUI(this._tipWindowTipData.relicInfo);
                    break;
                case TipType.FORTRESSUSEDITEMTIP:
                    this._showTip = this._usedItemTip;
                    // The used-item tip is also reset to the halo tip's stored position, not to a
                    // position of its own.
                    this._showTip.position = this._haloPos;
                    this._usedItemScpt.RefreshUI(this._tipWindowTipData.usedItemInfo);
                    break;
                case TipType.PETBOXTIP:
                    // A pet box opened from the bag uses the box summon tip; any other
                    // ShowCondition reuses the pet fragment detail panel, filled from the box's
                    // boxInfo.
                    if(this._tipWindowTipData.petBoxInfo.showCondition == ShowCondition.Bag)
                    {
                        this._showTip = this._petFragBoxTip;
                        this._petFragBoxScpt.RefreshUI(this._tipWindowTipData.petBoxInfo);
                    }
                    else
                    {
                        this._showTip = this._petFragDetailTip;
                        this._petFragDetailScpt.RefreshFragBoxUI(this._tipWindowTipData.petBoxInfo.boxInfo);
                    }
                    break;
                case TipType.PETHALOTIP:
                    this._showTip = this._petHaloTip;
                    this._petHaloScpt.RefreshUI(this._tipWindowTipData.petHaloInfo);
                    break;
                case TipType.PETSKILLTIP:
                    this._showTip = this._petSkillTip;
                    this._petSkillScpt.RefreshUI(this._tipWindowTipData.petInfo);
                    break;
                case TipType.PETTALENTTIP:
                    this._showTip = this._petTalentTip;
                    this._petTalentScpt.RefreshUI(this._tipWindowTipData.petTalentInfo);
                    break;
                case TipType.PETFRAGDETAILTIP:
                    this._showTip = this._petFragDetailTip;
                    this._petFragDetailScpt.RefreshFragDetailUI(this._tipWindowTipData.petFragInfo);
                    break;
                case TipType.COMMONGOODTIP:
                    this._showTip = this._commonGoodTip;
                    this._commonGoodTipScpt.RefreshUI(this._tipWindowTipData.commonGoodTipData);
                    break;
            }
            // Placement runs only when isSetPos is true; SetTipPos dereferences the tip, so this
            // expects a case that leaves _showTip non-null.
            if(this._tipWindowTipData.isSetPos)
            {
                this.SetTipPos(this._tipWindowTipData.btnPos, this._tipWindowTipData.posDelt, this._showTip);
            }
            if(this._showTip != null)
            {
                // Self-managed panels are closed before the standalone tip is activated, so the
                // two kinds are never shown together.
                this.closeAllTipManager();
                this._showTip.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Routes follow-up UI2UI messages to the self-managed panels by id; ids not listed are
        /// ignored. The `as` casts are dereferenced right away, so each id must arrive with its
        /// matching args type, for example 111 with TipSpecIconEventArgs from UITipSpeItem.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            switch(msgId)
            {
                case 0:
                    FragSummonTipEventArgs evb = eventArgs as FragSummonTipEventArgs;
                    // Id 0 carries a FragSummonTipEventArgs, whose hero fragment and count go to
                    // the fragment panel's summon tip.
                    this._fragTipPanel.SowFragSummonTip(evb.heroFragInfo, evb.fragCount);
                    break;
                case 91:
                    this._boxTipPanel.ShowBoxOpenTip();
                    break;
                case 108:
                    this._speItemTip.ShowNextTip();
                    break;
                case 110:
                    TipHeroSelectedArgs hero = eventArgs as TipHeroSelectedArgs;
                    // Id 110 passes the selected hero to the special-item tip.
                    this._speItemTip.RefreshGetSpeTipHeroUI(hero.heroInfo);
                    break;
                case 111:
                    TipSpecIconEventArgs spec = eventArgs as TipSpecIconEventArgs;
                    this._speItemTip.RefreshGetSpeTipSpeListUI(spec.specInfo, spec.specIndex);
                    break;
            }
        }

        /// <summary>
        /// Handles Logic2UI results meant for the self-managed panels: 40 shows the hero summon
        /// result, and 221 and 222 update the special-item tip.
        /// </summary>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch(msgId)
            {
                case 40:
                    // Reads the hero list stored on the blackboard under "fragHerosList", with
                    // null as the fallback when nothing was stored.
                    List<HeroInfo> localUnoHeroList = GS2CSHandler.BlackBoard.GetInfo<List<HeroInfo>>("fragHerosList", null);
                    this._fragTipPanel.ShowHeroSummonResult(localUnoHeroList);
                    break;
                case 221:
                    this._speItemTip.RefreshGetSpeTipGetSpeUI();
                    break;
                case 222:
                    this._speItemTip.ShowComfirmSpeTip();
                    break;
            }
        }

        /// <summary>
        /// Both handlers subscribe by channel name, so they receive every message on UI2UI and
        /// Logic2UI and filter by MsgId themselves.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(HandleUI2UIMessage), "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(HandleLogic2UIMessage), "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            // A new delegate instance still removes the earlier subscription, because C# delegates
            // compare equal by target and method.
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(HandleUI2UIMessage), "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(HandleLogic2UIMessage), "Logic2UI");
        }

        /// <summary>
        /// Places the tip at the button position plus an offset in x and y, keeping the window's
        /// own z. Example: btnPos (100, 200, 5) and delt (20, -30) give (120, 170, window z).
        /// posDelt is a Vector2 widened to a Vector3 with z 0, and that z is not used.
        /// </summary>
        private void SetTipPos(Vector3 btnPos, Vector3 delt, RectTransform tipRectTransform)
        {
            tipRectTransform.transform.position = new Vector3(btnPos.x + delt.x, btnPos.y + delt.y, transform.position.z);
        }

        /// <summary>
        /// Closes the sub-tips of all three self-managed panels: box, special item and fragment.
        /// </summary>
        private void closeAllTipManager()
        {
            this._boxTipPanel.CloseAlTips();
            this._speItemTip.CloseAllTips();
            this._fragTipPanel.CloseAllTips();
        }
    }
}
