/*
 * Turns player input and skill commands into actor actions. After RegisterInputs hooks the
 * InputManager callbacks, a release (OnUp) or a move (OnMove) over terrain outside the UI sends
 * the move target to the picked ground point and shows a marker effect; by default that target is
 * the host team captain. Holding still for over a second cancels that press's release. Skill
 * commands resolve a caster, directly or by user id and hero id, and call CastSkill. Successful
 * casts go to the server only in SyncArena mode, and failures of the operating team show as
 * floating text in Sandbox mode or as TextPopup events otherwise.
 */
using MMLib;
using System.Collections.Generic;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class GameOperation : HUSingleton<GameOperation>
    {

        /// <summary>
        /// When true, OnMove and OnUp both return without moving anything.
        /// </summary>
        public bool IgnoreInput = false;
        /// <summary>
        /// Set once a press stays stationary for over a second and reset by OnDown; it blocks OnUp
        /// for that press but not OnMove.
        /// </summary>
        private bool m_bIsCancelInput = false;
        /// <summary>
        /// The move handlers act only in the Attack state; any other state ignores the input.
        /// </summary>
        private OperationState m_eOperationState = OperationState.Attack;
        protected Actor m_MoveTarget;

        public void Initialize()
        {

        }

        /// <summary>
        /// Subscribes only if InputManager is enabled at the moment of the call.
        /// </summary>
        public void RegisterInputs()
        {
            if (HUSingleton<InputManager>.Instance.Enable)
            {
                HUSingleton<InputManager>.Instance.Input.OnDown += OnDown;
                HUSingleton<InputManager>.Instance.Input.OnStationary += OnStationary;
                HUSingleton<InputManager>.Instance.Input.OnUp += OnUp;
                HUSingleton<InputManager>.Instance.Input.OnMove += OnMove;
            }
        }

        //输入目标
        public Actor MoveTarget
        {
            // Falls back to the host team's captain when no target is set and a host team exists.
            // The captain is cached, so it stays the target until the setter changes it; assigning
            // null makes the next read pick the captain again.
            get
            {
                if (m_MoveTarget == null && HUSingleton<TeamManager>.Instance.HostTeam != null)
                    m_MoveTarget = HUSingleton<TeamManager>.Instance.HostTeam.Captain;

                return m_MoveTarget;
            }
            set
            {
                m_MoveTarget = value;
            }
        }

        //移动指令给队伍
        private void OnMove(BaseInput input, int nIndex)
        {
            // Unlike OnUp, a move is not blocked by a drag or by the stationary cancel, so each
            // move event over terrain re-targets the actor.
            Actor actor = MoveTarget;
            if (actor == null)
                return;

            if (IgnoreInput)
                return;

            if (input.IsPointerOnUI(nIndex))
                return;

            Vector2 pos = input.GetPosition(nIndex);
            switch (m_eOperationState)
            {
                case OperationState.Attack:
                    {
                        Vector3 teamPos = HUSingleton<SceneManager>.Instance.PickTerrainPos(pos);
                        // Vector3.zero is treated as a miss, so a point exactly at the world
                        // origin is ignored as well.
                        if (teamPos == Vector3.zero)
                            return;

                        // Height is replaced by the navigation terrain height before the marker
                        // effect and the move command use the point.
                        teamPos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(teamPos);
                        HUSingleton<EffectManager>.Instance.StartEffect(null, teamPos.ToTSVector());
                        FireMoveCmd(actor, teamPos.ToTSVector());
                    }
                    break;
            }
        }

        /// <summary>
        /// Time.time of the first stationary event of the current press, or -1 while none has been
        /// seen; OnDown resets it.
        /// </summary>
        private float m_fLastStationaryTime = -1;
        private void OnDown(BaseInput input, int nIndex)
        {
            m_bIsCancelInput = false;
            m_fLastStationaryTime = -1;
        }
        private void OnStationary(BaseInput input, int nIndex)
        {
            if (m_bIsCancelInput)
                return;

            // Example: a first stationary event at 5.0 s records 5.0. A later one at 6.2 s is 1.2
            // s past it, over the 1.0 s limit, so the press is cancelled and its OnUp will not
            // move. Events no more than 1.0 s past the mark do nothing.
            if (m_fLastStationaryTime > 0)
            {
                if (Time.time - m_fLastStationaryTime > 1.0f)
                {
                    m_bIsCancelInput = true;
                    return;
                }
            }
            else
            {
                m_fLastStationaryTime = Time.time;
            }
        }

        //移动指令给本地主角
        private void OnUp(BaseInput input, int nIndex)
        {
            // Issues the move on release. Compared with OnMove, it also rejects presses that were
            // dragged or that the stationary timer cancelled.
            Actor actor = MoveTarget;
            if (actor == null)
                return;

            if (m_bIsCancelInput || IgnoreInput)
                return;

            if (input.IsDrag(nIndex))
                return;

            if (input.IsPointerOnUI(nIndex))
                return;

            Vector2 pos = input.GetPosition(nIndex);
            switch (m_eOperationState)
            {
                case OperationState.Attack:
                    {
                        Vector3 teamPos = HUSingleton<SceneManager>.Instance.PickTerrainPos(pos);
                        if (teamPos == Vector3.zero)
                            return;

                        teamPos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(teamPos);
                        HUSingleton<EffectManager>.Instance.StartEffect(null, teamPos.ToTSVector());
                        FireMoveCmd(actor, teamPos.ToTSVector());
                    }
                    break;
            }
        }

        /// <summary>
        /// The actor must be non-null; both input handlers check that before calling.
        /// </summary>
        public void FireMoveCmd(Actor actor, TSVector3 pos)
        {
            actor.MoveTo(pos);
        }

        /// <summary>
        /// A null target is passed to DoAttack as it is.
        /// </summary>
        public void OnUseAttackCmd(Actor caster, Actor target = null)
        {
            caster.DoAttack(target);
        }

        /// <summary>
        /// 使用技能（所有可手动释放的技能）
        /// </summary>
        /// <returns>释放结果</returns>
        public bool OnUseSkillCmd(Actor caster, int nSkillID, bool bSyncOperation = true)
        {
            // A null caster, which the lookup overloads pass when no actor matches, fails before
            // any tutorial or cast step.
            if (caster == null)
                return false;

            // The tutorial helper is told about the attempt before casting, whatever the result.
            HUSingleton<TutorialHelper>.Instance.PassSkillOperationTeach(caster, nSkillID);

            // Outside SyncArena the sync flag is forced off, so nothing reaches the server even if
            // the caller asked for it.
            if (HUSingleton<GameManager>.Instance.Mode != GameMode.SyncArena)
                bSyncOperation = false;

            bool castResult = false;
            ESkillErrorCode error = caster.CastSkill(nSkillID, bSyncOperation);
            castResult = (error == ESkillErrorCode.Success);
            if (error == ESkillErrorCode.Success)
            {
                if (bSyncOperation)
                {
                    // The server request carries only the caster's nUserHeroId and is sent only
                    // after a local success.
                    CS2GSHandler_SyncBattle.ReqCastSkill(caster.nUserHeroId);
                }
            }
            else
            {
                // Failures are reported only for the team being operated; other teams fail
                // silently.
                if (caster.Team.IsOperationTeam)
                {
                    if (HUSingleton<GameManager>.Instance.Mode == GameMode.Sandbox)
                    {
                        // The popup text is the skill's RefName, a full-width colon, then the
                        // message. ConvertErrorToString returns non-empty text for every code, so
                        // each failure in Sandbox reaches the popup.
                        string errorStr = ConvertErrorToString(error);
                        if (!string.IsNullOrEmpty(errorStr))
                        {
                            errorStr = caster.Skill.GetSkillBySkillID(nSkillID).Config.RefName + "：" +
                                          errorStr;
                            HUSingleton<UIManager>.Instance.PopUpStatusText(null, errorStr,
                                Color.white, 40, duration: 1, fadeScale: 0.2f, traceScale: 0.8f, posType: ETextMoveType.Center);
                            return castResult;
                        }
                    }
                    else
                    {
                        NotifyUIOperationResult(error);
                    }
                }
            }
            return castResult;
        }

        /// <summary>
        /// 使用技能（英雄可手动释放的技能）
        /// </summary>
        /// <returns>释放结果</returns>
        public bool OnUseSkillCmd(string strUserUId, int nUserHeroId, int nSkillID, bool bSyncOperation = true)
        {
            // Linear search over all actors for the first one matching both user id and hero id;
            // if none matches, null goes on and the cast returns false.
            List<Actor> actorList = HUSingleton<ActorManager>.Instance.GetAllActors();
            int nCount = actorList.Count;
            Actor CasterActor = null;
            for (int i = 0; i < nCount; ++i)
            {
                Actor actor = actorList[i];
                if (actor == null)
                    break;

                if (actor.strUserUId == strUserUId && actor.nUserHeroId == nUserHeroId)
                {
                    CasterActor = actor;
                    break;
                }
            }
            return OnUseSkillCmd(CasterActor, nSkillID, bSyncOperation);
        }

        public bool OnUseSkillCmd(string strUserUId, int nUserHeroId, bool bSyncOperation)
        {
            // Same lookup as above, then casts the caster's manual skill. Returns false if no
            // actor matches or it has no manual skill.
            List<Actor> actorList = HUSingleton<ActorManager>.Instance.GetAllActors();
            int nCount = actorList.Count;
            Actor CasterActor = null;
            for (int i = 0; i < nCount; ++i)
            {
                Actor actor = actorList[i];
                if (actor == null)
                    break;

                if (actor.strUserUId == strUserUId && actor.nUserHeroId == nUserHeroId)
                {
                    CasterActor = actor;
                    break;
                }
            }
            if (CasterActor == null)
                return false;

            BaseSkill ManualSkillInfo = CasterActor.Skill.ManualSkill;
            if (ManualSkillInfo == null)
                return false;

            return OnUseSkillCmd(CasterActor, ManualSkillInfo.Config.SkillId, bSyncOperation);
        }

        /// <summary>
        /// Several codes share one popup event; Success and any code not listed cast nothing.
        /// </summary>
        private void NotifyUIOperationResult(ESkillErrorCode errorCode)
        {
            switch (errorCode)
            {
                case ESkillErrorCode.NoActivate:
                case ESkillErrorCode.SkillNotEquip:
                case ESkillErrorCode.OtherReason:
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)CS_TextPopup.MsgId.CAST_SKILL_FAIL, "TextPopup");
                    break;
                case ESkillErrorCode.SkillInCD:
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)CS_TextPopup.MsgId.SKILL_IN_CD, "TextPopup");
                    break;
                case ESkillErrorCode.NeedTarget:
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)CS_TextPopup.MsgId.NO_PROPER_TARGET, "TextPopup");
                    break;
                case ESkillErrorCode.EnergyNoEnough:
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)CS_TextPopup.MsgId.NOT_ENOUGH_ENERGY, "TextPopup");
                    break;
                case ESkillErrorCode.LockedByDecision:
                case ESkillErrorCode.IgnoreOperation:
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)CS_TextPopup.MsgId.CANNOT_CAST_SKILL_NOW, "TextPopup");
                    break;
                case ESkillErrorCode.RepeatedClick:
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)CS_TextPopup.MsgId.SKILL_ALREADY_CASTING, "TextPopup");
                    break;
            }
        }
        
        /// <summary>
        /// Returns the Chinese message shown in Sandbox popups; for example SkillInCD gives the
        /// "skill cooling down" text. Any code not listed keeps the "unknown error" default.
        /// </summary>
        protected string ConvertErrorToString(ESkillErrorCode error)
        {
            string str = "未知错误";
            switch (error)
            {
                case ESkillErrorCode.Success:
                    str = "释放成功";
                    break;
                case ESkillErrorCode.NoActivate:
                    str = "技能未激活";
                    break;
                case ESkillErrorCode.SkillInCD:
                    str = "技能冷却中";
                    break;
                case ESkillErrorCode.SkillNotEquip:
                    str = "技能未装备";
                    break;
                case ESkillErrorCode.OtherReason:
                    str = "技能施法失败";
                    break;
                case ESkillErrorCode.NeedTarget:
                    str = "周围没有适合的目标";
                    break;
                case ESkillErrorCode.EnergyNoEnough:
                    str = "能量不足";
                    break;
                case ESkillErrorCode.LockedByDecision:
                    str = "当前阶段不能释放技能";
                    break;
                case ESkillErrorCode.RepeatedClick:
                    str = "重复点击同个技能,无效";
                    break;
                case ESkillErrorCode.IgnoreOperation:
                    str = "忽略操作";
                    break;
                default:
                    break;
            }
            return str;
        }
    }
}
