/*
 * Supplies fortress battle data from the GS2CSHandler blackboard. Each getter reads a keyed entry,
 * and the hero and normal monster getters also compute halos through HaloManager and write them
 * back under MyTeamHalo or EnemyTeamHalo. Chest and boss fights write a null enemy halo instead.
 * Team skills combine activated items, relics with a skill-effect bonus, and the skill template
 * 3000.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class FortressFightData : IFortressFightData
    {
        /// <summary>
        /// Writes MyTeamHalo as a side effect, so the halo follows the most recent call.
        /// </summary>
        public IActorInfo[] GetMyHeroes()
        {
            var heroInfos = GS2CSHandler.BlackBoard.GetInfo<FortressHeroInfo[]>("FortressMyTeam");
            var updateActorHalo = HaloManager.Instance.UpdateActorHalo(heroInfos);
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", updateActorHalo);
            return heroInfos;
        }

        public IPetInfo GetMyPet()
        {
            return GS2CSHandler.BlackBoard.GetInfo<PetInfo>("FortressMyPetInfo");
        }

        public IActorInfo[] GetMonsters()
        {
            // Chest nodes read the chest monster entry instead of the normal one and overwrite any
            // earlier EnemyTeamHalo with null.
            if (UIFortressWindowData.Instance.GetCurrentNode().NodeType == FortressNodeType.宝箱)
            {
                var chestInfos = GS2CSHandler.BlackBoard.GetInfo<SpeBossInfo[]>("FortressChestMonsterInfo");
                GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", null);
                return chestInfos;
            }
            
            var monsterInfos = GS2CSHandler.BlackBoard.GetInfo<BossInfo[]>("FortressMonsterInfo");
            var updateActorHalo = HaloManager.Instance.UpdateActorHalo(monsterInfos);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", updateActorHalo);
            return monsterInfos;
        }

        public IActorInfo[] GetBoss()
        {
            var bossInfo = GS2CSHandler.BlackBoard.GetInfo<SpeBossInfo[]>("FortressBossInfo");
            // As with chests, the enemy halo is set to null rather than computed.
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", null);
            return bossInfo;
        }

        public ISkillInfo[] GetMyTeamSkills()
        {
            var skillList = new List<ISkillInfo>();
            // Each activated item adds one skill, in list order.
            var itemList = UIFortressWindowData.Instance.UserData.ActivedItems;
            for (var i = 0; i < itemList.Count; i++)
            {
                var itemInfo = itemList[i];
                skillList.Add(SkillManager.Instance.GetSkillInfoTemplate(itemInfo.ClientEffectId));
            }

            var relicList = UIFortressWindowData.Instance.UserData.FortressRelics;
            for (var i = 0; i < relicList.Count; i++)
            {
                if (relicList[i].ClientBonusType == FortressRelicInfo.FortressRelicBonusType.技能效果)
                {
                    // Only the first bonus parameter is read as the skill id; relics of any other
                    // bonus type add nothing.
                    skillList.Add(SkillManager.Instance.GetSkillInfoTemplate(relicList[i].ClientBonusParams[0]));
                }
            }

            // Added after items and relics, so this template is always last in the returned array.
            var teamSelfSkill = SkillManager.Instance.GetSkillInfoTemplate(3000);
            skillList.Add(teamSelfSkill);

            return skillList.ToArray();
        }
    }
}
