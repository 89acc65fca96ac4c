/*
 * Prepares the battle server's static game data. It loads the game configs, then gathers 29 data
 * providers and managers into one list of IDataManagerInitializer, taking each from its
 * HUSingleton instance. The list is run in three passes: load local data, then pack, then unload.
 * List order sets the order of calls within each pass. BattleServerManager.Initialize calls
 * Initialize before it starts the TCP server.
 */
using BELVOLOR;
using MMLib;
using System.Collections.Generic;
namespace BELVOLOR.BattleServer
{
    public class BattleServerConfig : HUSingleton<BattleServerConfig>
    {
        public void Initialize()
        {
            GameConfig.LoadConfigs();
            // An entry added here goes through all three phases, and its place in the list decides
            // when its calls run relative to the others.
            List<IDataManagerInitializer> list = new List<IDataManagerInitializer>();
            list.Add(HUSingleton<AnimDataProvider>.Instance);
            list.Add(HUSingleton<GeometryAreaDataProvider>.Instance);
            list.Add(HUSingleton<BuffDataProvider>.Instance);
            list.Add(HUSingleton<EffectDataProvider>.Instance);
            list.Add(HUSingleton<ProjectileDataProvider>.Instance);
            list.Add(HUSingleton<CameraDataProvider>.Instance);
            list.Add(HUSingleton<RoomDataProvider>.Instance);
            list.Add(HUSingleton<SceneDataProvider>.Instance);
            list.Add(HUSingleton<ControlPointProvider>.Instance);
            list.Add(HUSingleton<MapDataProvider>.Instance);
            list.Add(HUSingleton<AudioDataProvider>.Instance);
            list.Add(HUSingleton<ActorConfigDataManager>.Instance);
            list.Add(HUSingleton<HeroManager>.Instance);
            list.Add(HUSingleton<SkillManager>.Instance);
            list.Add(HUSingleton<MonsterManager>.Instance);
            list.Add(HUSingleton<StageManager>.Instance);
            list.Add(HUSingleton<EquipManager>.Instance);
            list.Add(HUSingleton<GoodDataManager>.Instance);
            list.Add(HUSingleton<CommonConfig>.Instance);
            list.Add(HUSingleton<UserNameManager>.Instance);
            list.Add(HUSingleton<GuildManager>.Instance);
            list.Add(HUSingleton<HaloManager>.Instance);
            list.Add(HUSingleton<TutoManager>.Instance);
            list.Add(HUSingleton<EmotionManager>.Instance);
            list.Add(HUSingleton<AdventureDataManager>.Instance);
            list.Add(HUSingleton<UISoundDataProvider>.Instance);
            list.Add(HUSingleton<TimeLimitedSummonManager>.Instance);
            list.Add(HUSingleton<AdvancedHeroChangeManager>.Instance);
            list.Add(HUSingleton<PetManager>.Instance);
            // Separate loops make each phase finish for every entry before the next phase begins.
            // Merged into one loop, an entry would pack or unload while later entries had not yet
            // loaded.
            for (int i = 0; i < list.Count; i++)
            {
                list[i].LoadLocalData();
            }
            for (int j = 0; j < list.Count; j++)
            {
                list[j].PackingData();
            }
            for (int k = 0; k < list.Count; k++)
            {
                list[k].UnloadData();
            }
        }
    }
}
