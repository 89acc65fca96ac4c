/*
 * Edits one team of five hero slots plus a pet, for the team type set in TeamType. Slot index i
 * stands for team position i + 1 in both directions: loading from User.Me and writing
 * BattleTeamData. A separate skill-order list is cached. Every roster change clears it, and
 * GetCurrentSkillOrderData then rebuilds it from slot order the next time it is read, so any
 * custom order is lost after an insert or kick.
 */
using System.Collections.Generic;
using Gamelogic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class UIBaseTeamData
    {
        public TeamPosType TeamType;
        public PetInfo CurrentPet;
        /// <summary>
        /// Always five slots. Empty slots are null.
        /// </summary>
        public ITeamPosHero[] CurrentInTeamHero = new ITeamPosHero[5];
        private List<HeroSkillOrderWrapData> _skillOrderData = new List<HeroSkillOrderWrapData>();

        public void ResetToInitData()
        {
            // Reloads the team from the user's saved data and drops any unsaved edits.
            CurrentPet = User.Me.GetPetBattleInfo(TeamType);
            for (int i = 0; i < CurrentInTeamHero.Length; i++)
            {
                CurrentInTeamHero[i] = null;
            }

            _skillOrderData.Clear();

            var selectedHeroList =
                User.Me.MyHeroList.FindAllInternal(h => { return h.CheckIsInTeam(TeamType); });
            foreach (var hero in selectedHeroList)
            {
                MMLogger.Log(string.Format("英雄ID为{0}的英雄PosId为{1}", hero.UserHeroId, hero.GetTeamPosId(TeamType)));
                // Positions are 1-based. Position 3 goes into slot 2, and a position outside 1..5
                // throws IndexOutOfRangeException.
                int posIndex = hero.GetTeamPosId(TeamType) - 1;
                CurrentInTeamHero[posIndex] = hero;

                // The saved skill positions are kept here, so after a reset the order comes from
                // the saved data and not from slot order.
                _skillOrderData.Add(new HeroSkillOrderWrapData()
                {
                    HeroData = hero,
                    SkillOrder = hero.GetSkillPosId(TeamType)
                });
            }
        }

        /// <summary>
        /// Keeps the caller's list itself, not a copy, so later roster changes clear that same
        /// list. A null list makes GetCurrentSkillOrderData throw.
        /// </summary>
        public void UpdateSkillOrderMapData(List<HeroSkillOrderWrapData> skillOrderData)
        {
            _skillOrderData = skillOrderData;
        }

        public bool IsHeroInTeam(int heroUserId)
        {
            for (int i = 0; i < CurrentInTeamHero.Length; i++)
            {
                if (CurrentInTeamHero[i] != null && CurrentInTeamHero[i].UserHeroId == heroUserId)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Appends one entry for each filled slot with TeamPosId = slot + 1. Entries already in
        /// team.HeroTeamPosList are kept.
        /// </summary>
        public void UpdateProtoTeamPosData(BattleTeamData team)
        {
            for (int i = 0; i < CurrentInTeamHero.Length; i++)
            {
                if (CurrentInTeamHero[i] != null)
                {
                    team.HeroTeamPosList.Add(new Gamelogic.HeroTeamPos()
                    {
                        UserHeroId = CurrentInTeamHero[i].UserHeroId,
                        TeamPosId = i + 1
                    });
                }
            }
        }

        public void UpdateProtoTeamSkillOrderData(BattleTeamData team)
        {
            // Goes through GetCurrentSkillOrderData, so an empty cache is rebuilt from slot order
            // before it is written out.
            var skillOrderData = GetCurrentSkillOrderData();
            foreach (var order in skillOrderData)
            {
                team.HeroSkillPosList.Add(new Gamelogic.HeroTeamPos()
                {
                    UserHeroId = order.HeroData.UserHeroId,
                    TeamPosId = order.SkillOrder
                });
            }
        }

        /// <summary>
        /// Fills the first empty slot. For example, with slots 0 and 1 filled and slot 2 empty, the
        /// hero goes to slot 2, which is position 3. Returns false when all five slots are full.
        /// </summary>
        public bool TryInsertHero(ITeamPosHero newHero)
        {
            for (int i = 0; i < CurrentInTeamHero.Length; i++)
            {
                if (CurrentInTeamHero[i] == null)
                {
                    CurrentInTeamHero[i] = newHero;
                    ClearCachedSkillOrderData();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds only when the list is empty. Skill order then follows slot order, so heroes in
        /// slots 0 and 3 get orders 1 and 4. The live list is returned, not a copy.
        /// </summary>
        public List<HeroSkillOrderWrapData> GetCurrentSkillOrderData()
        {
            if (_skillOrderData.Count == 0)
            {
                for (int i = 0; i < CurrentInTeamHero.Length; i++)
                {
                    var hero = CurrentInTeamHero[i];
                    if (hero != null)
                    {
                        _skillOrderData.Add(new HeroSkillOrderWrapData()
                        {
                            HeroData = hero,
                            SkillOrder = i+1
                        });
                    }
                }
            }
            return _skillOrderData;
        }

        /// <summary>
        /// The index is 0-based (0..4), and values outside that range throw.
        /// </summary>
        public void KickHeroByIndex(int index)
        {
            CurrentInTeamHero[index] = null;
            ClearCachedSkillOrderData();
        }
        /// <summary>
        /// Clears every slot that holds this hero, not just the first one found.
        /// </summary>
        public void KickHeroById(int heroUserId)
        {
            for (int i = 0; i < CurrentInTeamHero.Length; i++)
            {
                if (CurrentInTeamHero[i] != null && CurrentInTeamHero[i].UserHeroId == heroUserId)
                {
                    CurrentInTeamHero[i] = null;
                    ClearCachedSkillOrderData();
                }
            }
        }

        /// <summary>
        /// Sums Power over the filled slots. An empty team gives 0.
        /// </summary>
        public int GetTeamPower()
        {
            int sum = 0;
            for (int i = 0; i < CurrentInTeamHero.Length; i++)
            {
                if (CurrentInTeamHero[i] != null)
                {
                    sum += CurrentInTeamHero[i].Power;
                }
            }
            return sum;
        }

        private void ClearCachedSkillOrderData()
        {
            if (_skillOrderData != null)
            {
                _skillOrderData.Clear();
            }
        }
    }
}
