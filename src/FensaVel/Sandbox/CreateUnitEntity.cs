/*
 * Works out which actor ID to spawn for a sandbox unit from its base ID and rank, and holds the
 * spawn team and position. Some base IDs are looked up in a special-boss JSON table that is loaded
 * on first use and cached on the instance.
 */
using System.Collections.Generic;
using TrueSync;
using BELVOLOR;
using MMLib;
using UnityEngine;

namespace FensaVel.Sandbox
{
    //创建单位
    public class CreateUnitEntity
    {
        public EUnitTargetTeam Team; //目标群体
        public int ActorBaseID;
        public int ActorRank;
        public TSVector3 Position; //位置

        /// <summary>
        /// The result depends on the ActorBaseID range: 1101–9999 gives base*10+rank (1200 at rank
        /// 3 gives 12003), 20001–29999 is returned unchanged, any other value above 10000 (15000 or
        /// 35000) goes through GetSpecBossId, and 10000 or below is returned as is.
        /// </summary>
        public int ChooseActorID
        {
            get
            {
                if (ActorBaseID > 1100 && ActorBaseID < 10000)
                {
                    return ActorBaseID * 10 + ActorRank;
                }
                else  if(ActorBaseID > 20000 && ActorBaseID < 30000)
                {
                    return ActorBaseID;
                }
                else  if(ActorBaseID > 10000)
                {
                    return GetSpecBossId(ActorBaseID);
                }
                return ActorBaseID;
            }
        }

        private string _SpeBossTemplateDataPath = "Assets/Contents/Json/SpecialBossTemplateData.txt";
        private List<SpeBossTemplateData> _templateSpeBossData;

        public int GetSpecBossId(int nBaseId)
        {
            // The table is read and parsed only on the first call, and later calls reuse the
            // cached list.
            if (_templateSpeBossData == null){
                TextAsset SpeBossDataasset = MMSingleton<ResourceManager>.Instance.LoadConfig(_SpeBossTemplateDataPath);
                _templateSpeBossData =  MMJsonHelper.LocalJsonToClasses<SpeBossTemplateData>(SpeBossDataasset.text);
            }
            
            foreach (SpeBossTemplateData config in  _templateSpeBossData){
                if (config.BaseConfigId == nBaseId)
                    return config.SpeBossId;
            }
            // No table entry matched this base ID.
            return 0;
        }
    }
}
