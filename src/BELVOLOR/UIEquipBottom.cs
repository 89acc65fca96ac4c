/*
 * Shows a hero's equipment slots at the bottom of a detail view and drives the bulk wear and
 * take-off actions. SetData is the entry point. On its first call it runs init, which finds the
 * child widgets and wires the button handlers. It then builds one UIEquipCell per slot type and
 * fills each cell from the hero's worn gear, or marks the slot as empty with a tip when a fitting
 * unworn piece exists. AutoWearEquips and RefreshTargetSuitInfo both read _uiHeroData, so they
 * only work after SetData has stored a hero. Wearing and removing gear are sent as requests
 * through CS2GSHandler; this class changes no equipment itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    public class UIEquipBottom : DecorateMono
    {
        /// <summary>
        /// Keyed by the int value of each EquipType except None. CreateMyEquipCells fills it once,
        /// and the same cells are reused for every later hero.
        /// </summary>
        private Dictionary<int, UIEquipCell> _equipCells = new Dictionary<int, UIEquipCell>();
        // tmp compare list
        private List<int> _tempEquipUserIdList = new List<int>();
        /// <summary>
        /// Default ordering for AutoWearEquips when the hero has no target suit; one instance is
        /// shared across clicks.
        /// </summary>
        private EquipWearComparer _autoEquipComparer = new EquipWearComparer();

        private Transform _myEquipPanel;
        private GameObject _autoWearBtn;
        private GameObject _autoTakeOffBtn;
        private Text _targetSuitName;
        private Image _targetSuitIcon;
        private GameObject _chooseTargetSuitBtn;
        private Text _equipStrongStoneShowText;

        /// <summary>
        /// The hero currently shown. SetData sets it; the click handlers and RefreshTargetSuitInfo
        /// read it when they run.
        /// </summary>
        private HeroInfo _uiHeroData;

        /// <summary>
        /// Guards init so that widget lookup and handler wiring happen once per component, not on
        /// every SetData.
        /// </summary>
        private bool _isInit;

        /// <summary>
        /// Must run before anything reads the cached widgets. The handlers it installs read
        /// _uiHeroData at click time, so they follow whichever hero was last passed to SetData.
        /// </summary>
        private void init()
        {
            LoadContent();
            _isInit = true;

            // 穿戴自动装备
            UIEventListener.Get(_autoWearBtn).OnClick = AutoWearEquips;

            // 一键卸除
            UIEventListener.Get(_autoTakeOffBtn).OnClick = delegate(GameObject o, PointerEventData data)
            {
                CS2GSHandler.ReqTakeOffAllEquip(_uiHeroData.UserData.UserHeroId);
            };

            // 选择目标队装
            UIEventListener.Get(_targetSuitIcon.gameObject).OnClick = delegate(GameObject o, PointerEventData data)
            {
                // The popup receives the current target suit id, so it can preselect it, and the
                // hero itself.
                UISetTargetSuitData prData = new UISetTargetSuitData();
                prData.CurSelectedId = _uiHeroData.UserData.TargetSuitId;
                prData.RefHeroInfo = _uiHeroData;
                DQWindowManager.Instance.OpenWindow<UISetTargetSuitPopup>(prData);
            };
        }

        /// <summary>
        /// Paths are relative to this object's transform and must match the prefab hierarchy.
        /// </summary>
        private void LoadContent()
        {
            _myEquipPanel = UIUtil.FindComponent<Transform>(transform, "myEquips");
            _autoWearBtn = UIUtil.FindComponent<Transform>(transform, "autoWear").gameObject;
            _autoTakeOffBtn = UIUtil.FindComponent<Transform>(transform, "autoTakeOff").gameObject;
            _equipStrongStoneShowText = UIUtil.FindComponent<Text>(transform, "equipStrongStoneShow/Iconpanel/Value");

            _targetSuitName = UIUtil.FindComponent<Text>(transform, "targetSuit/Text");
            _targetSuitIcon = UIUtil.FindComponent<Image>(transform, "targetSuit/frame/iconMask/targetSuitIcon");
            _chooseTargetSuitBtn = UIUtil.FindComponent<Transform>(transform, "targetSuit/frame/plus").gameObject;
        }

        private void CreateMyEquipCells()
        {
            // The cell prefab is loaded with a long-lived unload policy. Each EquipType other than
            // None gets its own instance.
            GameObject prefab = MMSingleton<ResourceManager>.Instance.Load<GameObject>("Assets/Contents/Prefab/UIWindowPrefab/HeroDetailWindow/equipCellItem.prefab", EUnloadResType.EUnloadResType_LongLive, 300f);
            int count = 0;
            foreach (EquipType type in System.Enum.GetValues(typeof(EquipType)))
            {
                if (type != EquipType.None)
                {
                    GameObject obj = Object.Instantiate(prefab, _myEquipPanel);
                    // count only advances for real slot types, so names run equipCellItem0,
                    // equipCellItem1 and so on in enum order; the name is then used to look the
                    // new child up again.
                    obj.name = "equipCellItem" + count;

                    UIEquipCell cell = UIUtil.SetComponent<UIEquipCell>(_myEquipPanel, obj.name);
                    cell.SetEquipType(type);
                    // Dictionary.Add throws on a duplicate key. SetData avoids this by calling
                    // this method only when no cells exist yet.
                    _equipCells.Add((int)type, cell);
                    count++;
                }
            }
        }

        /// <summary>
        /// Shows the target suit's icon and name with the choose button hidden. When GetSuit
        /// returns null for the stored id, it shows a default icon and text and reveals the choose
        /// button.
        /// </summary>
        public void RefreshTargetSuitInfo()
        {
            EquipSuitInfo suitInfo = HUSingleton<EquipManager>.Instance.GetSuit(_uiHeroData.UserData.TargetSuitId);
            if (suitInfo != null)
            {
                _targetSuitIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(suitInfo.IconPath);
                _targetSuitName.text = suitInfo.LocalName;
                _chooseTargetSuitBtn.SetActive(false);
            }
            else
            {
                _targetSuitIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Equip", "5.2_equipment_1");
                _targetSuitName.text = LocalizationHelper.FormatString("Local_CS_Hypnus_61");
                _chooseTargetSuitBtn.SetActive(true);
            }
        }

        /// <summary>
        /// Rebuilds the whole panel for a hero: stone count, every slot, and the target suit.
        /// </summary>
        public void SetData(HeroInfo hero)
        {
            if (!_isInit)
            {
                init();
            }
            _uiHeroData = hero;

            // initPanel
            if (_myEquipPanel.childCount == 0 && _equipCells.Count == 0)
            {
                // Cells are created only when both the panel and the dictionary are empty, so
                // repeated SetData calls reuse the same cells.
                CreateMyEquipCells();
            }
            _equipStrongStoneShowText.text = User.Me.EquipStone.ToString();

            // refresh my equips
            List<EquipInfo> unwearEquips = User.Me.GetEquips().FindAllInternal((e) => { return e.HeroOwner == null;});
            // Unworn pieces are collected once before the loop. Each slot then shows either the
            // hero's worn piece or, if empty, a tip flag.
            foreach (var kv in _equipCells)
            {
                EquipInfo equip = _uiHeroData.GetWearedEquip((EquipType)kv.Key);
                if (equip != null)
                {
                    kv.Value.SetEquip(_uiHeroData, equip);
                }
                else 
                {
                    // false tip setting
                    List<EquipInfo> listForSlot = unwearEquips.FindAllInternal((e) => { return (int)e.EquipTemplate.EquipType == kv.Key; });
                    // Weapon and Ring candidates whose BaseAttriType does not fit the hero are
                    // dropped: AtkType.Phy heroes lose AttriType.魔法攻击 pieces, and all other heroes
                    // lose AttriType.物理攻击 pieces. Other slot types are not filtered.
                    // AutoWearEquips repeats the same rule.
                    if(_uiHeroData.HeroTemplate.AttackType == AtkType.Phy)
                    {
                         listForSlot.RemoveAll((e) => { return (e.EquipTemplate.EquipType == EquipType.Weapon || e.EquipTemplate.EquipType == EquipType.Ring)
                            && e.EquipTemplate.BaseAttriType == AttriType.魔法攻击;});
                    }
                    else
                    {

                        listForSlot.RemoveAll((e) => { return (e.EquipTemplate.EquipType == EquipType.Weapon || e.EquipTemplate.EquipType == EquipType.Ring)
                            && e.EquipTemplate.BaseAttriType == AttriType.物理攻击;});
                    }

                    // The tip shows only when at least one fitting unworn piece remains. For
                    // example, two unworn rings that both have the wrong base attribute leave a
                    // count of 0, so no tip is shown.
                    kv.Value.SetEquip(_uiHeroData, null, listForSlot.Count > 0 ? true : false);
                }
            }

            // refresh target suit
            RefreshTargetSuitInfo();

            HUSingleton<TutoManager>.Instance.DoFrameEndTutoEvent(8);
        }

        /// <summary>
        /// Picks the best piece for every slot and asks the server to wear the picks that are not
        /// already on this hero.
        /// </summary>
        private void AutoWearEquips(GameObject obj, PointerEventData eventData)
        {
            // Candidates include pieces already on this hero, so a worn piece can win its slot and
            // prevent a needless swap. Pieces worn by other heroes are not considered.
            List<EquipInfo> unwearEquips = User.Me.GetEquips().FindAllInternal((e) => { return e.HeroOwner == null || e.HeroOwner == _uiHeroData; });
            // compatible 
            if(_uiHeroData.HeroTemplate.AttackType == AtkType.Phy)
            {
                unwearEquips.RemoveAll((e) => { return (e.EquipTemplate.EquipType == EquipType.Weapon || e.EquipTemplate.EquipType == EquipType.Ring)
                    && e.EquipTemplate.BaseAttriType == AttriType.魔法攻击;});
            }
            else
            {

                unwearEquips.RemoveAll((e) => { return (e.EquipTemplate.EquipType == EquipType.Weapon || e.EquipTemplate.EquipType == EquipType.Ring)
                    && e.EquipTemplate.BaseAttriType == AttriType.物理攻击;});
            }

            // The id list is a reused field, so it is cleared first to drop picks from a previous
            // click.
            _tempEquipUserIdList.Clear();
            foreach (EquipType type in System.Enum.GetValues(typeof(EquipType)))
            {
                if (type == EquipType.None)
                    continue;
                
                List <EquipInfo> listForSlot = unwearEquips.FindAllInternal((e) => { return e.EquipTemplate.EquipType == type; });
                // With a target suit id above zero, the slot is sorted by EquipSuitComparer for
                // that suit; otherwise it is sorted by _autoEquipComparer. Element 0 after sorting
                // is taken as the winner.
                if (listForSlot.Count > 0)
                {
                    //if have target suit
                    if (_uiHeroData.UserData.TargetSuitId > 0)
                    {
                        //sort by target suit
                        listForSlot.Sort(new EquipSuitComparer(_uiHeroData.UserData.TargetSuitId));
                    }
                    else
                    {
                        //sort by normal rule
                        listForSlot.Sort(_autoEquipComparer);
                    }
            
                   
                    // is worn
                    if (listForSlot[0].HeroOwner != _uiHeroData)
                    {
                        // Only winners not already worn by this hero are sent. For example, if the
                        // hero's own helmet sorts first, the helmet slot adds nothing.
                        _tempEquipUserIdList.Add(listForSlot[0].UserData.UserEquipId);
                    }
                }
            }
            
            // An empty list means each slot's best piece is already worn or the slot has no
            // candidate, so a short message is shown instead of sending a request.
            if (_tempEquipUserIdList.Count > 0)
            {
                CS2GSHandler.ReqAutoWearEquip(_uiHeroData.UserData.UserHeroId, _tempEquipUserIdList);
            }
            else
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_56"));
            }
        }
    }
}
