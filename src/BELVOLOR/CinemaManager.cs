/*
 * Plays fight camera cutscenes and drives fight slow motion from their playback time. Initialize
 * stores keyframe callbacks for each storyboard in the fight cinema blackboard and keeps the
 * gameplay object. LoadCinema later reads the current storyboard through that gameplay object, so
 * Initialize must run before Play. Play instantiates the camera prefab and caches its ShowRuntime
 * component; CurrentTime reads that component's Runtime, and each callback compares the time with
 * fixed thresholds to set FightTimescale. Terminate releases the instance and clears the cached
 * component, after which CurrentTime returns 0.
 */
using UnityEngine;
using CinemaDirector;
using FrameSync;

namespace BELVOLOR
{
    public class CinemaManager : MMLib.HUSingleton<CinemaManager>
    {
        #region 成员字段
        protected Cutscene m_CurrentCustscene;

        /// <summary>
        /// Playback time of the loaded camera, or 0 when nothing is loaded or the prefab had no
        /// ShowRuntime.
        /// </summary>
        public float CurrentTime
        {
            get
            {
                if (ShowRuntimeBehaviour == null)
                    return 0;

                return ShowRuntimeBehaviour.Runtime;
            }
        }

        protected BaseGameplay Gameplay
        {
            get;
            private set;
        }

        protected GameObject m_Root;
        /// <summary>
        /// Found on the loaded prefab by Play, read by CurrentTime and cleared by Terminate.
        /// </summary>
        protected ShowRuntime ShowRuntimeBehaviour;
        #endregion

        #region 构造，析构 ，初始化，结束
        public void Initialize(GPFightCinemaBlackboard blackboard, BaseGameplay gameplay)
        {
            // Each callback checks its thresholds from the highest down, so the first match wins,
            // and FightTimescale is written only when Timescale differs from the target. For C3, a
            // time above 30 restores 1.0, a time above 4.5 slows the fight to 0.2, and up to 4.5
            // the scale is left alone.
            blackboard[GameplayFightCinema.ECameraStoryboard.C3] = new GPFightCinemaEntity() { OnKeyframeEvent = () =>
            {
                if (MMLib.HUSingleton<BELVOLOR.CinemaManager>.Instance.CurrentTime > 30)
                {
                    if (MMLib.HUSingleton<FrameSyncManager>.Instance.Timescale != 1.0f)
                        MMLib.HUSingleton<FrameSyncManager>.Instance.FightTimescale = 1.0f;
                }
                else if (MMLib.HUSingleton<BELVOLOR.CinemaManager>.Instance.CurrentTime > 4.5)
                {
                    if (MMLib.HUSingleton<FrameSyncManager>.Instance.Timescale != 0.2f)
                        MMLib.HUSingleton<FrameSyncManager>.Instance.FightTimescale = 0.2f;
                }
            }
            };

            // C5: from 4.7 up to 7.5 the fight runs at 0.35, and after 7.5 at 1.0.
            blackboard[GameplayFightCinema.ECameraStoryboard.C5] = new GPFightCinemaEntity() { OnKeyframeEvent = () =>
            {
                if (MMLib.HUSingleton<BELVOLOR.CinemaManager>.Instance.CurrentTime > 7.5)
                {
                    if (MMLib.HUSingleton<FrameSyncManager>.Instance.Timescale != 1.0f)
                        MMLib.HUSingleton<FrameSyncManager>.Instance.FightTimescale = 1.0f;
                }
                else if (MMLib.HUSingleton<BELVOLOR.CinemaManager>.Instance.CurrentTime > 4.7f)
                {
                    if (MMLib.HUSingleton<FrameSyncManager>.Instance.Timescale != 0.35f)
                        MMLib.HUSingleton<FrameSyncManager>.Instance.FightTimescale = 0.35f;
                }
            }
            };

            // C6: 0.1 between 4.7 and 11, back to 1.0 after 11.
            blackboard[GameplayFightCinema.ECameraStoryboard.C6] = new GPFightCinemaEntity() { OnKeyframeEvent = () =>
            {
                if (MMLib.HUSingleton<BELVOLOR.CinemaManager>.Instance.CurrentTime > 11)
                {
                    if (MMLib.HUSingleton<FrameSyncManager>.Instance.Timescale != 1.0f)
                        MMLib.HUSingleton<FrameSyncManager>.Instance.FightTimescale = 1.0f;
                }
                else if (MMLib.HUSingleton<BELVOLOR.CinemaManager>.Instance.CurrentTime > 4.7f)
                {
                    if (MMLib.HUSingleton<FrameSyncManager>.Instance.Timescale != 0.1f)
                        MMLib.HUSingleton<FrameSyncManager>.Instance.FightTimescale = 0.1f;
                }
            }
            };

            // C7: 0.1 between 4.8 and 9, back to 1.0 after 9.
            blackboard[GameplayFightCinema.ECameraStoryboard.C7] = new GPFightCinemaEntity() { OnKeyframeEvent = () =>
            {
                if (MMLib.HUSingleton<BELVOLOR.CinemaManager>.Instance.CurrentTime > 9)
                {
                    if (MMLib.HUSingleton<FrameSyncManager>.Instance.Timescale != 1.0f)
                        MMLib.HUSingleton<FrameSyncManager>.Instance.FightTimescale = 1.0f;
                }
                else if (MMLib.HUSingleton<BELVOLOR.CinemaManager>.Instance.CurrentTime > 4.8f)
                {
                    if (MMLib.HUSingleton<FrameSyncManager>.Instance.Timescale != 0.1f)
                        MMLib.HUSingleton<FrameSyncManager>.Instance.FightTimescale = 0.1f;
                }
            }
            };

            // C8 has two slow phases split by a short window at normal speed: at time 7 the scale
            // is 0.2, at 12.85 it is 1.0, at 13 it is 0.4, and after 16 it is 1.0 again.
            blackboard[GameplayFightCinema.ECameraStoryboard.C8] = new GPFightCinemaEntity() { OnKeyframeEvent = () =>
            {
                if (MMLib.HUSingleton<BELVOLOR.CinemaManager>.Instance.CurrentTime > 16)
                {
                    if (MMLib.HUSingleton<FrameSyncManager>.Instance.Timescale != 1.0f)
                        MMLib.HUSingleton<FrameSyncManager>.Instance.FightTimescale = 1.0f;
                }
                else if (MMLib.HUSingleton<BELVOLOR.CinemaManager>.Instance.CurrentTime > 12.9f)
                {
                    if (MMLib.HUSingleton<FrameSyncManager>.Instance.Timescale != 0.4f)
                        MMLib.HUSingleton<FrameSyncManager>.Instance.FightTimescale = 0.4f;
                }
                else if (MMLib.HUSingleton<BELVOLOR.CinemaManager>.Instance.CurrentTime > 12.8f)
                {
                    if (MMLib.HUSingleton<FrameSyncManager>.Instance.Timescale != 1.0f)
                        MMLib.HUSingleton<FrameSyncManager>.Instance.FightTimescale = 1.0f;
                }
                else if (MMLib.HUSingleton<BELVOLOR.CinemaManager>.Instance.CurrentTime > 6.5)
                {
                    if (MMLib.HUSingleton<FrameSyncManager>.Instance.Timescale != 0.2f)
                        MMLib.HUSingleton<FrameSyncManager>.Instance.FightTimescale = 0.2f;
                }
            }
            };

            // LoadCinema needs this to reach the blackboard.
            Gameplay = gameplay;
        }
        #endregion

        #region 外部接口
        /// <summary>
        /// 加载镜头指定资源
        /// </summary>
        /// <param name="nCinemaID">镜头编号</param>
        protected void LoadCinema(int nCinemaID)
        {
            // The path puts the storyboard's numeric value after a fixed cam00 prefix, so a value
            // of 3 gives cam003 and a value of 12 gives cam0012.
            string cinemaPath = string.Format("Assets/PeltaZa_Resources/Projects/GameFxs/cam/cam00{0}.prefab",  (int)Gameplay.StateMachine.BlackBoard.GetInfo<GPFightCinemaBlackboard>("GPFightCinemaBlackboard", null).CurrentStoryboard);
            m_Root = MMLib.MMSingleton<ObjectManager>.Instance.Instantiate(cinemaPath, (Transform)null, 300f);
            // If the first prefab is not found, the storyboard's enum name is tried under a second
            // folder, and that path is logged.
            if (m_Root == null)
            {
                cinemaPath = string.Format("Assets/Contents/Cinema/cam_{0}.prefab", Gameplay.StateMachine.BlackBoard.GetInfo<GPFightCinemaBlackboard>("GPFightCinemaBlackboard", null).CurrentStoryboard.ToString());
                m_Root = MMLib.MMSingleton<ObjectManager>.Instance.Instantiate(cinemaPath, (Transform)null, 300f);
                MMLib.MMLogger.Log("加载相机: " + cinemaPath);
            }

            if (m_Root != null)
            {
                // Passing true also searches inactive children.
                ShowRuntimeBehaviour = m_Root.transform.GetComponentInChildren<ShowRuntime>(true);
            }
        }

        /// <summary>
        /// 播放指定的CinemaID
        /// </summary>
        /// <param name="nCinemaID"></param>
        public void Play(int nCinemaID)
        {
            // The prefab is chosen from the blackboard's current storyboard.
            LoadCinema(nCinemaID);
        }

        /// <summary>
        /// 终止
        /// </summary>
        public void Terminate()
        {
            if (m_CurrentCustscene != null)
            {
                m_CurrentCustscene.Stop();
            }
            // Clearing this makes CurrentTime return 0, so the timescale callbacks stop matching
            // any threshold.
            ShowRuntimeBehaviour = null;

            if (m_Root != null)
            {
                // Released at once through ObjectManager, the same manager that instantiated it.
                MMLib.MMSingleton<ObjectManager>.Instance.ReleaseObjectImmediate(m_Root);
            }

            m_Root = null;
            m_CurrentCustscene = null;
        }
        #endregion
    }
}
