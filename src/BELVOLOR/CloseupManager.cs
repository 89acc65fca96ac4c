/*
 * Tracks which actors are shown in a closeup, moves their skinned models onto the closeup layer,
 * and records effects that belong to them. An actor must pass the team filter before it joins. The
 * list keeps join order and the hash set gives quick duplicate checks, and every add, remove and
 * clear changes both together. Each add or remove calls NotifyCloseSequenceChanged: the first
 * actor sets the frame-sync closeup timescale to 0.5 and turns on camera grayscale, and removing
 * the last actor sets it back to 1.0. Initialize should run first to set the Pending state and the
 * host-team filter, and Terminate or Cleanup undoes every layer change.
 */
using MMLib;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 镜头管理.
    /// </summary>
    public class CloseupManager : HUSingleton<CloseupManager>
    {
        #region 字段.

        /// <summary>
        /// Closeup timescale used while at least one actor is in the sequence; the last removal and
        /// CleanupInternal put 1.0 back.
        /// </summary>
        public const float DEFAULT_CLOSEUP_TIMESCALE = 0.5f;

        /// <summary>
        /// 镜头状态.
        /// </summary>
        protected ECloseupState m_CloseupState;
        /// <summary>
        /// 镜头队伍选定.
        /// </summary>
        protected ECloseupTeamFliter m_CloseupTeamFliter;
        /// <summary>
        /// 当收到特写播放时间列表.
        /// </summary>
        protected List<Actor> m_CloseupSequenceActors = new List<Actor>();
        /// <summary>
        /// 特写播放时，受到影响的Effect.
        /// </summary>
        protected Dictionary<Actor, List<BaseEffect>> m_CloseupActorMapEffecDict = new Dictionary<Actor, List<BaseEffect>>(15);
        /// <summary>
        /// 特从播放时间，HashSet数据.
        /// </summary>
        protected HashSet<Actor> m_CloseSequenceHashSet = new HashSet<Actor>();

        #endregion

        #region 方法.
        /// <summary>
        /// 初始化.
        /// </summary>
        public void Initialize()
        {
            // Pending is the starting state, so the first actor that is added triggers the
            // slowdown; by default only host-team actors pass the filter.
            this.m_CloseupState = ECloseupState.Pending;
            this.m_CloseupTeamFliter = ECloseupTeamFliter.HostTeam;
        }

        /// <summary>
        /// 终止.
        /// </summary>
        public void Terminate()
        {
            // Goes through Cleanup, so layers, timescale and grayscale are all restored as well as
            // the collections emptied.
            this.Cleanup();
        }

        /// <summary>
        /// 设置镜头队伍类型.
        /// </summary>
        public void SetCloseupTeamFliter(ECloseupTeamFliter closeupTeamFliter)
        {
            this.m_CloseupTeamFliter = closeupTeamFliter;
        }

        /// <summary>
        /// 尝试添加特写.
        /// </summary>
        public EAddCloseupResult TryAddCloseup(Actor actor)
        {
            // HostTeam accepts only host-team actors, EnemyTeam accepts only actors outside the
            // host team, and None rejects everyone; any other filter value skips the team check. A
            // rejected actor gets Other and nothing changes.
            switch (this.m_CloseupTeamFliter)
            {
                case ECloseupTeamFliter.HostTeam:
                    {
                        if (!HUSingleton<TeamManager>.Instance.IsInHostTeam(actor))
                        {
                            return EAddCloseupResult.Other;
                        }
                        break;
                    }
                case ECloseupTeamFliter.None:
                    {
                        return EAddCloseupResult.Other;
                    }
                case ECloseupTeamFliter.EnemyTeam:
                    {
                        if (HUSingleton<TeamManager>.Instance.IsInHostTeam(actor))
                        {
                            return EAddCloseupResult.Other;
                        }
                        break;
                    }
                default:
                    break;
            }

            // The duplicate check comes before any side effect, so adding an actor a second time
            // returns Existed without touching its layer, replaying the effect or changing state.
            if (this.m_CloseSequenceHashSet.Contains(actor))
            {
                return EAddCloseupResult.Existed;
            }

            // List and set are always updated together; RemoveCloseup and Cleanup rely on them
            // holding the same actors.
            this.m_CloseupSequenceActors.Add(actor);
            this.m_CloseSequenceHashSet.Add(actor);

            // 修改层级
            actor.ChangeModelLayer(LayerManager.LayerCloseup);
            // Starts a fixed effect with the actor as both source and target, once per successful
            // add.
            this.OnSpellManualFxPre(actor);
            // Runs after the list has grown, so the first actor sees Count 1 and switches the
            // state from Pending to Closeup.
            this.NotifyCloseSequenceChanged();
            return EAddCloseupResult.Success;
        }

        /// <summary>
        /// 尝试添加特写的Effect.
        /// </summary>
        public EAddCloseupResult TryAddCloseup(BaseEffect effect)
        {
            // An effect is accepted only if its Belonger is already in the closeup sequence;
            // otherwise the result is Failure, unlike the Other returned for filtered actors.
            Actor targetActor = effect.Belonger;
            if (!this.m_CloseSequenceHashSet.Contains(targetActor))
            {
                return EAddCloseupResult.Failure;
            }

            List<BaseEffect> effectList = null;
            // The first effect for an actor creates its list; later effects are appended unless
            // the same effect is already listed, which returns Existed. Only the record changes
            // here, not the effect's layer.
            if (!this.m_CloseupActorMapEffecDict.TryGetValue(targetActor, out effectList))
            {
                effectList = new List<BaseEffect>(20);
                effectList.Add(effect);
                this.m_CloseupActorMapEffecDict.Add(targetActor, effectList);
            }
            else
            {
                if (effectList.Contains(effect))
                {
                    return EAddCloseupResult.Existed;
                }
                effectList.Add(effect);
            }

            return EAddCloseupResult.Success;
        }

        /// <summary>
        /// 移除特写.
        /// </summary>
        public ERemoveCloseupResult RemoveCloseup(Actor actor)
        {
            // Removing an actor that is not tracked returns Failure and has no side effects.
            if (!this.m_CloseSequenceHashSet.Contains(actor))
            {
                return ERemoveCloseupResult.Failure;
            }

            actor.ResetModelLayer();
            this.m_CloseupSequenceActors.Remove(actor);
            this.m_CloseSequenceHashSet.Remove(actor);

            List<BaseEffect> effectList = null;
            // Only effects whose Belonger is still this actor get their layer reset. The list is
            // emptied but its dictionary entry stays, so a later add for the same actor appends to
            // the same list object.
            if (this.m_CloseupActorMapEffecDict.TryGetValue(actor, out effectList))
            {
                foreach (BaseEffect effect in effectList)
                {
                    if (effect.Belonger == actor)
                    {
                        effect.ResetModelLayer();
                    }
                }
                effectList.Clear();
            }
            // Example: with actors A and B tracked, removing A leaves Count 1 and changes nothing;
            // removing B then drops Count to 0, so the timescale returns to 1.0 and the state to
            // Pending.
            this.NotifyCloseSequenceChanged();
            return ERemoveCloseupResult.Success;
        }

        /// <summary>
        /// 清空数据.
        /// </summary>
        public void Cleanup()
        {
            // Every tracked actor gets its layer reset, and so does every recorded effect that
            // still belongs to its key actor; after that all three collections are cleared.
            foreach (Actor actor in this.m_CloseupSequenceActors)
            {
                actor.ResetModelLayer();
            }
            this.m_CloseupSequenceActors.Clear();
            this.m_CloseSequenceHashSet.Clear();

            foreach (KeyValuePair<Actor, List<BaseEffect>> kv in this.m_CloseupActorMapEffecDict)
            {
                Actor keyActor = kv.Key;
                foreach (BaseEffect effect in kv.Value)
                {
                    if (effect.Belonger == keyActor)
                    {
                        effect.ResetModelLayer();
                    }
                }
            }
            this.m_CloseupActorMapEffecDict.Clear();
            // Forces Pending with timescale 1.0 and no grayscale, whatever the previous state was.
            this.CleanupInternal();
        }

        private void CleanupInternal()
        {
            HUSingleton<FrameSync.FrameSyncManager>.Instance.CloseupTimescale = 1.0f;
            HUSingleton<CameraManager>.Instance.EnableGrayscale(false);
            this.m_CloseupState = ECloseupState.Pending;
        }

        private void NotifyCloseSequenceChanged()
        {
            // Acts only on a change of state. Further adds while already in Closeup, or removals
            // that leave actors behind, do not set the timescale or grayscale again.
            bool bCloseup = this.m_CloseupSequenceActors.Count > 0;
            if (this.m_CloseupState == ECloseupState.Pending)
            {
                if (bCloseup)
                {
                    HUSingleton<FrameSync.FrameSyncManager>.Instance.CloseupTimescale = CloseupManager.DEFAULT_CLOSEUP_TIMESCALE;
                    HUSingleton<CameraManager>.Instance.EnableGrayscale(true);
                    this.m_CloseupState = ECloseupState.Closeup;
                }
            }
            else if (this.m_CloseupState == ECloseupState.Closeup)
            {
                if (!bCloseup)
                {
                    HUSingleton<FrameSync.FrameSyncManager>.Instance.CloseupTimescale = 1.0f;
                    HUSingleton<CameraManager>.Instance.EnableGrayscale(false);
                    this.m_CloseupState = ECloseupState.Pending;
                }
            }
        }
        private void OnSpellManualFxPre(Actor owner)
        {
            // The effect id is fixed, so every actor added to the closeup gets the same effect.
            HUSingleton<EffectManager>.Instance.StartEffect(owner, owner, 21004, false);
        }
        #endregion
    }
}
