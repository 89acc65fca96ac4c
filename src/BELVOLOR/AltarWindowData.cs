/*
 * Holds the state of a window with ten hero positions and ten equipment positions, where a null
 * array entry means that position is empty. It also holds the hero and equipment lists, a page
 * flag that starts true and a star filter id. The lookup members scan the fixed arrays so callers
 * can find the first free slot or avoid placing the same owned item twice. Each event-argument
 * class carries one chosen item or one position index in a message on the "UI2UI" channel.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class AltarWindowData : UIBaseData
    {
        /// <summary>
        /// Returns the lowest index whose hero entry is null, or -1 when all ten are filled; with
        /// entries 0 and 1 filled and 2 empty it gives 2. The loop bound of 10 matches the array
        /// size.
        /// </summary>
        public int NextEmptyHeroPositonID
        {
            get
            {
                for (int i = 0; i < 10; ++i)
                {
                    if (HeroPositionInfo[i] == null)
                        return i;
                }

                return -1;
            }
        }

        public int NextEmptyEquipPositionID
        {
            get
            {
                for (int i = 0; i < 10; ++i)
                {
                    if (EquipPositionInfo[i] == null)
                        return i;
                }

                return -1;
            }
        }
        
        public List<HeroInfo> HeroDatas;
        public List<EquipInfo> EquipDatas;
        public bool isInHeroPage = true;
        public int CurrentStarFilterID;
        public HeroInfo[] HeroPositionInfo = new HeroInfo[10];
        public EquipInfo[] EquipPositionInfo = new EquipInfo[10];

        /// <summary>
        /// Matches by UserHeroId rather than by reference, so a different HeroInfo object for the
        /// same owned hero still counts as placed; info is dereferenced without a check, so it must
        /// be non-null.
        /// </summary>
        public bool IsHeroInPosition(HeroInfo info)
        {
            for (int i = 0; i < 10; ++i)
            {
                if(HeroPositionInfo[i] != null && HeroPositionInfo[i].UserData.UserHeroId == info.UserData.UserHeroId)
                    return true;
            }

            return false;
        }
        public bool IsEquipInPosition(EquipInfo info)
        {
            for (int i = 0; i < 10; ++i)
            {
                if (EquipPositionInfo[i] != null && EquipPositionInfo[i].UserData.UserEquipId == info.UserData.UserEquipId)
                    return true;
            }

            return false;
        }
    }
    
    public class ChooseFightHeroEventArgs : MMMessageEventArgs
    {
        public HeroInfo chooseHero;

        public ChooseFightHeroEventArgs(int msgId, HeroInfo info) : base(msgId, "UI2UI")
        {
            chooseHero = info;
        }
    }
    
    public class PressPositionButtonEventArgs : MMMessageEventArgs
    {
        public int positionID;

        public PressPositionButtonEventArgs(int msgId, int ID) : base(msgId, "UI2UI")
        {
            positionID = ID;
        }
    }
    
    public class ChooseResolveHeroEventArgs : MMMessageEventArgs
    {
        public HeroInfo chooseHero;

        public ChooseResolveHeroEventArgs(int msgId, HeroInfo info) : base(msgId, "UI2UI")
        {
            chooseHero = info;
        }
    }
    
    public class ChooseResolveEquipEventArgs : MMMessageEventArgs
    {
        public EquipInfo chooseEquip;

        public ChooseResolveEquipEventArgs(int msgId, EquipInfo info) : base(msgId, "UI2UI")
        {
            chooseEquip = info;
        }
    }
}
