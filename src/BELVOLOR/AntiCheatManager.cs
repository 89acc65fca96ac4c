/*
 * Checks the client's fight data for tampering and reports it. OnKeyFrame adds up frame time and,
 * each time the total passes INTERVAL_VALIDATE_DATAS, runs a signature check over the host and
 * enemy teams. IsCheatInFight runs that check once more, then a skill-config check over the host
 * team. Two fields are shared: m_CurrentCheatReason keeps the first reason found, and m_Builder
 * collects the id of the actor or skill that failed. IsCheatInFight shows a message and uploads a
 * log when something is found, and every path through it ends in Cleanup, so each call starts the
 * next round with empty state.
 */
using UnityEngine;
using FrameSync;
using System.Text;

namespace BELVOLOR
{
    public class AntiCheatManager : MMLib.HUSingleton<AntiCheatManager>
    {
        public const float MAX_DPS_PERATTACK = 3.0f;
        /// <summary>
        /// Threshold in the same units as the nFrameDelta passed to OnKeyFrame; the check runs only
        /// once the accumulated time strictly exceeds it.
        /// </summary>
        public const int INTERVAL_VALIDATE_DATAS = 3000;

        /// <summary>
        /// First reason found since the last Cleanup; ProcessValidateDatasInterval does nothing
        /// while this is not None, so later checks do not overwrite a tamper that was already
        /// found.
        /// </summary>
        protected ECheatReason m_CurrentCheatReason;
        /// <summary>
        /// Time accumulated by OnKeyFrame toward the next periodic check; Cleanup sets it back to
        /// 0.
        /// </summary>
        protected int m_nIntervalTimer;

        public int TotalUseTime { get; set; }

        /// <summary>
        /// Collects the config or skill id of the member that failed a check, and its text is
        /// appended to the uploaded log; Cleanup empties it.
        /// </summary>
        protected StringBuilder m_Builder = new StringBuilder(10);

        #region 外部接口

        public bool IsCheatInFight()
        {
            // Runs the signature check now, on top of the periodic ones; if a periodic check has
            // already set a reason, this returns at once and the stored reason is the one
            // reported.
            ProcessValidateDatasInterval();
            if (m_CurrentCheatReason == ECheatReason.TamperActorSign)
            {
                UIUtil.ShowShortMessage("又发生了一个神奇的错误");
                UploadClientLog("角色数据被修改: " + m_Builder.ToString());
                Cleanup();
                return true;
            }

            // Runs only when no signature tamper was found; it clears both the reason and the
            // builder before checking each host member's skills.
            ProcessValidateSkillConfigOnce();
            if (m_CurrentCheatReason == ECheatReason.TamperSkillData)
            {
                UIUtil.ShowShortMessage("又发生了一个神奇的错误");
                UploadClientLog("技能数据被修改 " + m_Builder.ToString());
                Cleanup();
                return true;
            }

            if (m_CurrentCheatReason != ECheatReason.None)
            {
                UIUtil.ShowShortMessage("又发生了一个神奇的错误");
                UploadClientLog("Unknown Cheat Reason " + m_CurrentCheatReason);
                Cleanup();
                return true;
            }
            // Nothing was found, but the state is still reset so the next round starts with an
            // empty timer and builder.
            Cleanup();
            return false;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Resets the shared detection state; called after every verdict in IsCheatInFight and by
        /// BeginValidateDatas.
        /// </summary>
        void Cleanup()
        {
            m_CurrentCheatReason = ECheatReason.None;
            m_Builder.Length = 0;
            m_nIntervalTimer = 0;
        }

        /// <summary>
        /// Sends the text through CS2GSHandler and also writes it to the local log.
        /// </summary>
        void UploadClientLog(string content)
        {
            CS2GSHandler.UploadClientLog(content);
            MMLib.MMLogger.Log("AntiCheat log: " + content);
        }

        #endregion

        #region 帧更新
        public void OnKeyFrame(int nFrameDelta)
        {
            //检测附加数据
            m_nIntervalTimer += nFrameDelta;
            // Example: with nFrameDelta 100 the timer reaches 3100 on the 31st call, the check
            // runs and 100 is carried over, so the interval does not drift.
            if (m_nIntervalTimer > INTERVAL_VALIDATE_DATAS)
            {
                ProcessValidateDatasInterval();
                m_nIntervalTimer -= INTERVAL_VALIDATE_DATAS;
            }
        }
        #endregion

        #region 数值作弊检测
        void ProcessValidateSkillConfigOnce()
        {
            // Resets the reason unconditionally, so after this call it can only be TamperSkillData
            // or None.
            m_CurrentCheatReason = ECheatReason.None;

            BaseTeam team = MMLib.HUSingleton<TeamManager>.Instance.HostTeam;
            if (team == null || team.Members == null)
                return;
            // Emptied here so that only the failing skill id ends up in the log.
            m_Builder.Length = 0;
            for (int i = 0; i < team.Members.Count; i++)
            {
                BELVOLOR.Actor actor = team.Members[i];
                if (actor != null && IsSkillConfigTampered(actor, m_Builder))
                {
                    m_CurrentCheatReason = ECheatReason.TamperSkillData;
                    return;
                }
            }
        }

        /// <summary>
        /// Checks each skill of one actor. Only entries that are SkillInfoTemplate are compared,
        /// and the first one whose GetUniCode() differs from its SkillCode has its SkillId appended
        /// and makes the method return true. A missing actor info or skill list counts as not
        /// tampered.
        /// </summary>
        bool IsSkillConfigTampered(BELVOLOR.Actor member, StringBuilder builder)
        {
            IActorInfo IActorInfo = member.ActorInfo;
            if (IActorInfo == null || IActorInfo.SkillList == null)
                return false;

            for (int i = 0; i < IActorInfo.SkillList.Length; ++i)
            {
                ISkillInfo skillInfo = IActorInfo.SkillList[i];
                if (skillInfo != null)
                {
                    SkillInfoTemplate template = skillInfo as SkillInfoTemplate;
                    if (template != null && template.GetUniCode() != template.SkillCode)
                    {
                        builder.Append(template.SkillId.ToString());
                        return true;
                    }
                }
            }

            return false;
        }


        //内部函数
        void ProcessValidateDPSOnce()
        {
            m_CurrentCheatReason = ECheatReason.None;

            //没有行动，不能计算
            if (TotalUseTime == 0)
                return;
            BaseTeam team = MMLib.HUSingleton<TeamManager>.Instance.HostTeam;
            if (team == null || team.Members == null)
                return;
            for (int i = 0; i < team.Members.Count; i++)
            {
                BELVOLOR.Actor actor = team.Members[i];
                if (actor != null)
                {
                    int totalDamage = GetHostMembers(actor);
                    int attackAttri = GetPrimeAttackAttribute(actor);
                    if (attackAttri > 0)
                    {
                        //现在算法 totalDamage * 1000/ TotalUseTime / attackAttri
                        float result = 1000.0f * totalDamage / TotalUseTime / attackAttri;
                        MMLib.MMLogger.Log(string.Format("反作弊检测: {0} {1} 检测阀值={2} / {3}", actor.nUserHeroId, actor.Bearing, result, MAX_DPS_PERATTACK));
                        if (result >= MAX_DPS_PERATTACK)
                        {
                            m_CurrentCheatReason = ECheatReason.DPSHigh;
                            return;
                        }
                    }
                }
            }
        }

        int GetHostMembers(BELVOLOR.Actor member)
        {
            BELVOLOR.FightStats fightStats = MMLib.HUSingleton<BELVOLOR.WorldManager>.Instance.CurrentFightStats;
            if (fightStats == null)
                return 0;

            for (int i = 0; i < fightStats.TeamA.Count; i++)
            {
                var actorDamage = fightStats.TeamA[i];
                if (actorDamage.ActorInfo == member.ActorInfo)
                    return actorDamage.TotalDamage;
            }
            return 0;
        }

        int GetPrimeAttackAttribute(BELVOLOR.Actor member)
        {
            if (member == null)
                return 0;
            int nMagic = member.Attr.SysMagicAttack;
            int nPhysical = member.Attr.SysPhyAttack;
            if (nMagic > nPhysical)
                return nMagic;
            else
                return nPhysical;
        }


        string GetTeamInfo()
        {
            string sTeamInfo = string.Empty;
            BaseTeam team = MMLib.HUSingleton<TeamManager>.Instance.HostTeam;
            int nLast = team.Members.Count - 1;
            for (int i = 0; i < team.Members.Count; i++)
            {
                BELVOLOR.Actor member = team.Members[i];
                if (member != null)
                {
                    ActorBaseConfigInfo config =  member.ActorInfo.BaseConfig as ActorBaseConfigInfo;
                    if (config != null)
                    {
                        sTeamInfo += config.ConfigId;
                        if (i != nLast)
                            sTeamInfo += ",";
                    }
                }
            }
            return sTeamInfo;
        }

        /// <summary>
        /// Returns an empty string for a null member or for a base config that is not
        /// ActorBaseConfigInfo.
        /// </summary>
        string GetActorConigId(BELVOLOR.Actor member)
        {
            if (member == null)
                return string.Empty;
            ActorBaseConfigInfo config = member.ActorInfo.BaseConfig as ActorBaseConfigInfo;
            if (config == null)
                return string.Empty;
            return config.ConfigId.ToString();
        }


        /// <summary>
        /// Resets the shared state before a fight's checks begin.
        /// </summary>
        public void BeginValidateDatas()
        {
            Cleanup();
        }


        /// <summary>
        /// Signature check over both teams, host team first; the first mismatch sets
        /// TamperActorSign and skips the rest. Called from OnKeyFrame on the interval and directly
        /// by IsCheatInFight.
        /// </summary>
        public void ProcessValidateDatasInterval()
        {
            if (m_CurrentCheatReason != ECheatReason.None)
                return;
            if (IsSignChanged(MMLib.HUSingleton<TeamManager>.Instance.HostTeam, m_Builder))
            {
                m_CurrentCheatReason = ECheatReason.TamperActorSign;
                return;
            }

            if (IsSignChanged(MMLib.HUSingleton<TeamManager>.Instance.EnemyTeam, m_Builder))
            {
                m_CurrentCheatReason = ECheatReason.TamperActorSign;
                return;

            }
        }
        #endregion


        /// <summary>
        /// Compares each member's stored LastSign with a freshly generated sign, skipping members
        /// without check-sign data. On the first mismatch it appends the member's config id
        /// (nothing if the member has no ActorBaseConfigInfo) and returns true.
        /// </summary>
        bool IsSignChanged(BaseTeam team, StringBuilder builder)
        {
            if (team == null || team.Members == null)
                return false;
            for (int i = 0; i < team.Members.Count; i++)
            {
                BELVOLOR.Actor member = team.Members[i];
                ICheckSign checkSign = GetCheckSign(member);
                if (checkSign != null && !(checkSign.LastSign == checkSign.GenerateSign()))
                {
                    builder.Append(GetActorConigId(member));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks from ActorInfo through OptionData to CheckSignData and returns null at the first
        /// missing link, so IsSignChanged skips that member.
        /// </summary>
        ICheckSign GetCheckSign(BELVOLOR.Actor member)
        {
            if (member == null)
                return null;
            IActorInfo IActorInfo = member.ActorInfo;
            if (IActorInfo == null)
                return null;
            IActorOptionData IActorOptionData = IActorInfo.OptionData;
            if (IActorOptionData == null)
                return null;
            return IActorOptionData.CheckSignData;
        }
    }
}
