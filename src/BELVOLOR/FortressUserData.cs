/*
 * Holds the player's current fortress run: floor, map, node, status, heroes, three item slots,
 * relics, activated items, move path, coins and pet. Server data replaces whole sections through
 * the Reset methods, while gain and loss records adjust items and relics one at a time. Item and
 * relic ids are resolved through FortressManager, so its config must already be packed. The item
 * slots stay packed at the front: gains fill the first empty slot and losses shift later items
 * forward.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using MMLib;
namespace BELVOLOR
{
    public class FortressUserData
    {
        public int FloorId;
        public int MapId;
        //当前结点
        public int CurrentNodeId;
        //当前状态
        public FortressStatus Status;

        public List<FortressHeroInfo> FortressHeros = new List<FortressHeroInfo>();
        /// <summary>
        /// Exactly three slots; null marks an empty one, and the length caps how many items can be
        /// held.
        /// </summary>
        public FortressItemInfo[] FortressItems = new FortressItemInfo[3];
        public List<FortressRelicInfo> FortressRelics = new List<FortressRelicInfo>();

        public List<FortressItemInfo> ActivedItems = new List<FortressItemInfo>();

        public int[] MovePath;

        public Google.Protobuf.Collections.RepeatedField<Gamelogic.TechRecord> TechData;

        public PetInfo FortressPet;

        public int FortressCoin;

        /// <summary>
        /// A negative CurrentNodeId counts as triggered and an empty or missing path as not;
        /// otherwise the node is triggered only when it equals the last path entry, so path [4, 7,
        /// 9] gives true at node 9 and false at node 7.
        /// </summary>
        public bool IsCurrentNodeTriggered
        {
            get
            {
                if (CurrentNodeId < 0) { return true; }
                if (MovePath == null || MovePath.Length == 0) { return false; }
                return CurrentNodeId == MovePath[MovePath.Length - 1];
            }
        }

        /// <summary>
        /// Every hero is rebuilt from server data: each is constructed with this object, loads its
        /// record and refreshes its info before being added.
        /// </summary>
        public void ResetHeroes(Google.Protobuf.Collections.RepeatedField<Gamelogic.ReplayFortressHeroInfo> heroData)
        {
            FortressHeros.Clear();
            for (int i = 0; i < heroData.Count; i++)
            {
                var hero = new FortressHeroInfo(this);
                hero.LoadUserData(heroData[i]);
                hero.UpdateAllInfo();
                FortressHeros.Add(hero);
            }
        }

        public void ResetMovePath(Google.Protobuf.Collections.RepeatedField<int> path)
        {
            // ToArray copies the values, so later changes to the protobuf field do not reach
            // MovePath.
            MovePath = path.ToArray();
        }

        public void ResetActivedItems(Google.Protobuf.Collections.RepeatedField<int> activedItemIds)
        {
            ActivedItems.Clear();
            for (int i = 0; i < activedItemIds.Count; i++)
            {
                ActivedItems.Add(HUSingleton<FortressManager>.Instance.GetFortressItemInfoByID(activedItemIds[i]));
            }
        }

        public void ResetItems(Google.Protobuf.Collections.RepeatedField<int> currentItems)
        {
            // Slots past the server list are cleared and ids beyond the third are ignored; ids
            // [11, 12] give slots 11, 12 and empty.
            for (int i = 0; i < FortressItems.Length; i++)
            {
                if (i < currentItems.Count)
                {
                    FortressItems[i] = HUSingleton<FortressManager>.Instance.GetFortressItemInfoByID(currentItems[i]);
                }
                else
                {
                    FortressItems[i] = null;
                }
            }
        }

        public void ResetRelics(Google.Protobuf.Collections.RepeatedField<int> relics)
        {
            FortressRelics.Clear();
            for (int i = 0; i < relics.Count; i++)
            {
                FortressRelics.Add(HUSingleton<FortressManager>.Instance.GetFortressRelicInfoByID(relics[i]));
            }
        }

        //获得奖励数据
        public void HandleGainGoodData(Gamelogic.FortressGoodData goodData)
        {
            // Only item and relic gains change local state here; coin and hero gains are skipped,
            // coins being set through HandleGainRewardData instead.
            switch ((FortressRewardType)goodData.Type)
            {
                case FortressRewardType.道具:
                    GainItem(HUSingleton<FortressManager>.Instance.GetFortressItemInfoByID(goodData.TypeDetailId));
                    break;
                case FortressRewardType.神器:
                    FortressRelics.Add(HUSingleton<FortressManager>.Instance.GetFortressRelicInfoByID(goodData.TypeDetailId));
                    break;
                case FortressRewardType.堡垒币:
                    break;
                case FortressRewardType.英雄:
                    //英雄现在属于后端直接数据，这里不处理
                    break;
                default:
                    break;
            }
        }

        //获得奖励包，更新用户数据
        public void HandleGainRewardData(Gamelogic.FortressGetReward getReward)
        {
            // Type 1 marks a coin reward, and FortressCoin is overwritten with the amount, not
            // added to; any other type goes through HandleGainGoodData.
            if (getReward.RewardData.Type == 1)
            {
                //找到堡垒币那个数据
                FortressCoin = getReward.ItemData.Amount;
            }
            else
            {
                HandleGainGoodData(getReward.RewardData.Good);
            }
        }

        private void GainItem(FortressItemInfo newItem)
        {
            // Fills the first empty slot; when all three are full the new item is not stored.
            for (int i = 0; i < FortressItems.Length; i++)
            {
                if (FortressItems[i] == null)
                {
                    FortressItems[i] = newItem;
                    break;
                }
            }
        }

        //失去物品
        private void LoseItem(FortressItemInfo losedItem)
        {
            // Removes the slot holding the item's id and moves later items forward, emptying the
            // last slot; [A, B, C] losing A becomes [B, C, empty].
            int deletePosition = GetItemPositionByID(losedItem.ItemID);
            for (int i = 0; i < FortressItems.Length; i++)
            {
                //把删除位置后面的物品1位
                if (i >= deletePosition)
                {
                    if (i == FortressItems.Length - 1)
                    {
                        FortressItems[i] = null;
                    }
                    else
                    {
                        FortressItems[i] = FortressItems[i + 1];
                    }
                }
            }
        }

        //失去奖励数据
        public void HandleLoseGoodData(Gamelogic.FortressGoodData goodData)
        {
            FortressRewardType rewardType = (FortressRewardType)goodData.Type;
            switch (rewardType)
            {
                case FortressRewardType.道具:
                    LoseItem(HUSingleton<FortressManager>.Instance.GetFortressItemInfoByID(goodData.TypeDetailId));
                    break;
                case FortressRewardType.神器:
                    var relicInfo = HUSingleton<FortressManager>.Instance.GetFortressRelicInfoByID(goodData.TypeDetailId);
                    // Remove takes out only the first equal relic, so duplicate relics lose one
                    // per record.
                    if (FortressRelics.Contains(relicInfo))
                        FortressRelics.Remove(relicInfo);
                    break;
                case FortressRewardType.堡垒币:
                    break;
                case FortressRewardType.英雄:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Counts slots holding this id, so the result is from 0 to 3.
        /// </summary>
        public int GetItemNumByID(int id)
        {
            int result = 0;
            for (int i = 0; i < FortressItems.Length; i++)
            {
                if (FortressItems[i] != null && FortressItems[i].ItemID == id)
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first matching slot index, or -1 when no slot holds the id.
        /// </summary>
        public int GetItemPositionByID(int itemId)
        {
            for (int i = 0; i < FortressItems.Length; i++)
            {
                if (FortressItems[i] != null && FortressItems[i].ItemID == itemId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Number of occupied slots, from 0 to 3.
        /// </summary>
        public int CheckNoneNullItemNum()
        {
            int result = 0;
            for (int i = 0; i < FortressItems.Length; i++)
            {
                if (FortressItems[i] != null)
                {
                    result++;
                }
            }
            return result;
        }

        //金钱是否足够
        public bool IsCoinEnough(int need)
        {
            return FortressCoin >= need;
        }
    }
}
