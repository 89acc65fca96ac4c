/*
 * Draws the bag's cells in a loop scroll. Equipment, items and chests, hero fragments and pet
 * fragments each get their own loop data type and their own cell kind. Each cell kind turns its
 * data into a CommonReward that a CommonRewardItemUI slot draws. A single static instance per kind
 * is bound to each visible cell in turn: ReloadContent must come first so that Refresh draws into
 * that cell. Refresh then decides the icon's tap: it opens the kind's bag tip when GetBagTip gives
 * one, and otherwise keeps the handler the slot set for itself.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// One entry of the bag's item tab: a consumable or a chest, its id and count; Star is set for
    /// equipment chests.
    /// </summary>
    public class UIBagItemData
    {
        public ServerGoodDataType ItemType;
        public int ItemId;
        public int Num;
        public int Star;
    }

    public class UIBagEquipItemLoopData : LoopScrollBaseData
    {
        public EquipInfo Equip;

        public UIBagEquipItemLoopData(EquipInfo equip)
        {
            Equip = equip;
        }
    }

    public class UIBagItemLoopData : LoopScrollBaseData
    {
        public UIBagItemData Item;

        public UIBagItemLoopData(UIBagItemData item)
        {
            Item = item;
        }
    }

    public class UIBagFragItemLoopData : LoopScrollBaseData
    {
        public HeroFragInfo Frag;
        public int Num;

        public UIBagFragItemLoopData(HeroFragInfo frag, int num)
        {
            Frag = frag;
            Num = num;
        }
    }

    public class UIBagPetFragItemLoopData : LoopScrollBaseData
    {
        public PetFragInfo PetFrag;
        public int Num;

        public UIBagPetFragItemLoopData(PetFragInfo petFrag, int num)
        {
            PetFrag = petFrag;
            Num = num;
        }
    }

    /// <summary>
    /// A bag cell is drawn as a reward slot, whose tap opens the tip of what it holds. One shared
    /// instance per kind is bound to each cell in turn.
    /// </summary>
    public abstract class UIBagCellBase : LoopMonoBase
    {
        private CommonRewardItemUI _slot;
        private Transform _cell;
        private UIEventListener _icon;
        private UIEventListener.BasePointerDelegate _iconClick;

        public override void ReloadContent(Transform trans)
        {
            _slot = UIUtil.SetComponent<CommonRewardItemUI>(trans);
            _cell = trans;
            // Clearing _icon makes the next Refresh look up this cell's icon listener. Without
            // this, the shared instance would keep writing to the icon of the cell it was bound to
            // before.
            _icon = null;
        }

        // A box or fragment held in the bag opens its tip with ShowCondition.Bag, which offers opening or converting.
        public override void Refresh(LoopScrollBaseData data)
        {
            _slot.RefreshUI(GetReward(data));
            // the slot's own tap handler, set by its first RefreshUI
            if (_icon == null)
            {
                _icon = UIEventListener.Get(UIUtil.FindComponent<Transform>(_cell, "icon").gameObject);
                // This is captured after RefreshUI, so it holds whatever handler the icon has once
                // the slot is drawn. It is put back on cells whose data gives no bag tip.
                _iconClick = _icon.OnClick;
            }
            UITipWindowData tip = GetBagTip(data);
            // The lambda captures this refresh's tip, so a reused cell opens the tip of its
            // current data.
            _icon.OnClick = tip == null ? _iconClick : (go, e) => DQWindowManager.Instance.OpenWindow<UITipWindow>(tip);
        }

        /// <summary>
        /// The data is cast with as to the kind's own loop data type, so each kind must only be
        /// given its own data.
        /// </summary>
        protected abstract CommonReward GetReward(LoopScrollBaseData data);

        /// <summary>
        /// Returning null keeps the slot's own tap.
        /// </summary>
        protected virtual UITipWindowData GetBagTip(LoopScrollBaseData data)
        {
            return null;
        }
    }

    public class UIBagEquipItem : UIBagCellBase
    {
        public static UIBagEquipItem Instance = new UIBagEquipItem();

        protected override CommonReward GetReward(LoopScrollBaseData data)
        {
            // An equipment cell always shows a count of 1, since each EquipInfo is one piece.
            return new CommonReward((data as UIBagEquipItemLoopData).Equip) { Count = 1 };
        }
    }

    public class UIBagItem : UIBagCellBase
    {
        public static UIBagItem Instance = new UIBagItem();

        protected override CommonReward GetReward(LoopScrollBaseData data)
        {
            UIBagItemData item = (data as UIBagItemLoopData).Item;
            // The three chest types each map to their own reward type. Every other type, 道具
            // included, falls through to the item reward with its id and count.
            switch (item.ItemType)
            {
                case ServerGoodDataType.装备宝箱:
                    return CommonRewardHelper.SetCommonRewardFromData((int)RewardType.装备宝箱, item.ItemId, item.Num);
                case ServerGoodDataType.宠物碎片宝箱:
                    // The pet fragment chest reward is built from its box info, with Count set
                    // afterwards from Num.
                    return new CommonReward(HUSingleton<PetManager>.Instance.GetPetBoxInfo(item.ItemId)) { Count = item.Num };
                case ServerGoodDataType.挂机宝箱:
                    return CommonRewardHelper.SetCommonRewardFromData((int)RewardType.挂机宝箱, item.ItemId, item.Num);
                default:
                    return CommonRewardHelper.SetCommonRewardFromData((int)RewardType.道具, item.ItemId, item.Num);
            }
        }

        protected override UITipWindowData GetBagTip(LoopScrollBaseData data)
        {
            UIBagItemData item = (data as UIBagItemLoopData).Item;
            UITipWindowData tip = new UITipWindowData();
            tip.isSetPos = false;
            // The checks run in order: equipment chest, pet fragment chest, then a speciality
            // item. Idle chests and plain items reach the final null and keep the slot's tap.
            if (item.ItemType == ServerGoodDataType.装备宝箱)
            {
                tip.tipType = TipType.BOXTIP;
                tip.boxTipData = new UIBoxTipData { boxInfo = HUSingleton<GoodDataManager>.Instance.GetEquipBoxInfo(item.ItemId), showCondition = ShowCondition.Bag };
                return tip;
            }
            if (item.ItemType == ServerGoodDataType.宠物碎片宝箱)
            {
                tip.tipType = TipType.PETBOXTIP;
                tip.petBoxInfo = new UIPetBoxTipData { boxInfo = HUSingleton<PetManager>.Instance.GetPetBoxInfo(item.ItemId), curNum = item.Num, showCondition = ShowCondition.Bag };
                return tip;
            }
            // a speciality item opens its tip, whose next page gives a hero a speciality
            if (item.ItemType == ServerGoodDataType.道具 && HUSingleton<GoodDataManager>.Instance.GetItemInfo(item.ItemId).NextPage == (int)TipConst.whichIndex.getSpeTip_Page)
            {
                tip.tipType = TipType.SPEITEMTIP;
                tip.itemInfo = HUSingleton<GoodDataManager>.Instance.GetItemInfo(item.ItemId);
                return tip;
            }
            return null;
        }
    }

    public class UIBagFragItem : UIBagCellBase
    {
        public static UIBagFragItem Instance = new UIBagFragItem();

        protected override CommonReward GetReward(LoopScrollBaseData data)
        {
            UIBagFragItemLoopData frag = data as UIBagFragItemLoopData;
            // The fragment count is passed to the constructor rather than set through Count.
            return new CommonReward(frag.Frag, frag.Num);
        }

        protected override UITipWindowData GetBagTip(LoopScrollBaseData data)
        {
            UIBagFragItemLoopData frag = data as UIBagFragItemLoopData;
            UITipWindowData tip = new UITipWindowData();
            // Every hero fragment cell gets the fragment tip, carrying the player's count.
            tip.tipType = TipType.FRAGTIP;
            tip.isSetPos = false;
            tip.fragData = new UIFragTipData { heroFragInfo = frag.Frag, userFragCount = frag.Num, showCondition = ShowCondition.Bag };
            return tip;
        }
    }

    public class UIBagPetFragItem : UIBagCellBase
    {
        public static UIBagPetFragItem Instance = new UIBagPetFragItem();

        /// <summary>
        /// This kind does not override GetBagTip, so its cells keep the slot's own tap.
        /// </summary>
        protected override CommonReward GetReward(LoopScrollBaseData data)
        {
            UIBagPetFragItemLoopData petFrag = data as UIBagPetFragItemLoopData;
            return new CommonReward(petFrag.PetFrag) { Count = petFrag.Num };
        }
    }
}
