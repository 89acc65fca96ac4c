/*
 * Fills one row of the fight result detail table for a single hero or boss: the damage or heal
 * total as text, a fill bar scaled against the largest total the caller passes, and a portrait.
 * The child lookups run lazily through Init on the first RefreshUI call. The side's EFightTag
 * decides what ActorInfo is cast to and which portrait overload is used.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    public class FightResultDetailLineUI : DecorateMono
    {
        UIFragHeroDeco heroFrag;
        Text valueLabel;
        Image progress;
        /// <summary>
        /// Set by Init so the lookups in LoadContent run once, on the first RefreshUI.
        /// </summary>
        bool _isInit;

        void Init()
        {
            LoadContent();
            _isInit = true;
        }
        void LoadContent()
        {
            heroFrag = UIUtil.SetComponent<UIFragHeroDeco>(this.transform, "fragHeroItem");
            valueLabel = UIUtil.FindComponent<Text>(transform, "value");
            progress = UIUtil.FindComponent<Image>(transform, "progress");
        }
        public void RefreshUI(EFightTag tag, HeroFightData Data, bool isDamage, long maxValue)
        {
            if (!_isInit)
                Init();
            // isDamage picks both the number shown and the bar sprite; maxValue must be the
            // matching page-wide maximum, damage or heal.
            if (isDamage)
            {
                valueLabel.text = Data.TotalDamage.ToString();
                progress.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "4_bar_1_2");
                // The float factor makes this floating-point division rather than long integer
                // division: 300 of 1200 gives 0.25 instead of 0.
                progress.fillAmount = 1.0F * Data.TotalDamage / maxValue;
            }
            else
            {
                valueLabel.text = Data.TotalHeal.ToString();
                progress.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "4_bar_1_3");
                progress.fillAmount = 1.0F * Data.TotalHeal / maxValue;
            }
            // The tag says which concrete type ActorInfo holds, and a mismatch throws
            // InvalidCastException. Player-side kinds pass a HeroTemplate, while enemy kinds pass
            // BossInfo or SpeBossInfo directly.
            switch (tag)
            {
                case EFightTag.AdvFight:
                    heroFrag.RefreshFragHeroUI(((ReplayActorInfo)Data.ActorInfo).HeroTemplate,Data.Level);
                    break;
                case EFightTag.Arena:
                    heroFrag.RefreshFragHeroUI(((ReplayActorInfo)Data.ActorInfo).HeroTemplate, Data.Level);
                    break;
                case EFightTag.Instance:
                    heroFrag.RefreshFragHeroUI((BossInfo)Data.ActorInfo, Data.Level);
                    break;
                case EFightTag.Me:
                    heroFrag.RefreshFragHeroUI(((HeroInfo)Data.ActorInfo).HeroTemplate, Data.Level);
                    break;
                case EFightTag.Replay:
                    heroFrag.RefreshFragHeroUI(((ReplayActorInfo)Data.ActorInfo).HeroTemplate, Data.Level);
                    break;
                case EFightTag.Stage:
                    heroFrag.RefreshFragHeroUI((BossInfo)Data.ActorInfo, Data.Level);
                    break;
                case EFightTag.TowerChallenge:
                    // Tower challenge rows may hold either boss kind, so the runtime type decides
                    // the overload.
                    if (Data.ActorInfo is BossInfo)
                        heroFrag.RefreshFragHeroUI((BossInfo)Data.ActorInfo, Data.Level);
                    else
                        heroFrag.RefreshFragHeroUI((SpeBossInfo)Data.ActorInfo, Data.Level);
                    break;
                case EFightTag.WarriorArena:
                    heroFrag.RefreshFragHeroUI(((ArenaActorInfo)Data.ActorInfo).HeroTemplate, Data.Level);
                    break;
                case EFightTag.Training:
                    heroFrag.RefreshFragHeroUI(((TrainHeroInfo)Data.ActorInfo).HeroTemplate, Data.Level);
                    break;
                case EFightTag.FortressMonster:
                    // Same runtime check as the tower case, since either boss kind can appear
                    // here.
                    if (Data.ActorInfo is BossInfo)
                        heroFrag.RefreshFragHeroUI((BossInfo)Data.ActorInfo, Data.Level);
                    else
                        heroFrag.RefreshFragHeroUI((SpeBossInfo)Data.ActorInfo, Data.Level);
                    break;
                case EFightTag.FortressEliteMonster:
                    heroFrag.RefreshFragHeroUI((BossInfo)Data.ActorInfo, Data.Level);
                    break;
                case EFightTag.FortressBoss:
                    heroFrag.RefreshFragHeroUI((SpeBossInfo)Data.ActorInfo, Data.Level);
                    break;
                case EFightTag.FortressMe:
                    heroFrag.RefreshFragHeroUI(((FortressHeroInfo)Data.ActorInfo).HeroTemplate, Data.Level);
                    break;
                // Any other tag leaves the portrait as it was after the previous refresh.
                default:
                    break;
            }
        }

    }
}
