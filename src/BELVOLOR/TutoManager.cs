/*
 * Loads the tutorial and dialog tables from local JSON config and packs them into lookup
 * structures. It listens on the "Tutorial" message channel and decides which tutorial step the
 * guider window shows. Message id 0 advances the current sequence by looking up the next TutoId
 * (current id + 1). Other ids act as triggers that start a new tutorial, directly, through the
 * castle-entry ladder, or by searching for a ready one. _lastTuto and _isGuidering carry the
 * active step between messages. LoadLocalData must run before PackingData, and Initialize must run
 * before any message can be handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class TutoManager:HUSingleton<TutoManager>,IDataManagerInitializer
    {
        /// <summary>
        /// Relative config paths passed to ConfigManager.GetLocalConfigData to read the raw JSON
        /// text.
        /// </summary>
        private string _tutoDataPath = "Assets/Contents/Json/TutoData.txt";
        private string _dialogDataPath = "Assets/Contents/Json/DialogData.txt";

        private List<TutoData> _tutoDataList = new List<TutoData>();
        private List<DialogData> _dialogDataList = new List<DialogData>();
        /// <summary>
        /// Keyed by TutoId. A sequence is a run of consecutive ids, and the first missing id after
        /// the current step ends it.
        /// </summary>
        private Dictionary<int, TutoInfo> _tutoInfoDic = new Dictionary<int, TutoInfo>();
        private List<DialogInfo> _dialogInfoList = new List<DialogInfo>();

        /// <summary>
        /// 上一个引导
        /// </summary>
        private TutoInfo _lastTuto = null;
        /// <summary>
        /// 是否正在引导
        /// </summary>
        private bool _isGuidering = false;

        /// <summary>
        /// Replaces both raw lists with freshly parsed ones. PackingData has to run afterwards
        /// before the new data is visible to lookups.
        /// </summary>
        public void LoadLocalData()
        {
            _tutoDataList = MMJsonHelper.LocalJsonToClasses<TutoData>(ConfigManager.Instance.GetLocalConfigData(_tutoDataPath));
            _dialogDataList = MMJsonHelper.LocalJsonToClasses<DialogData>(ConfigManager.Instance.GetLocalConfigData(_dialogDataPath));
        }

        /// <summary>
        /// Clears the packed collections first, so calling this again rebuilds them rather than
        /// appending. Dictionary.Add throws ArgumentException if two rows share a TutoId.
        /// </summary>
        public void PackingData()
        {
            _tutoInfoDic.Clear();
            _dialogInfoList.Clear();

            for (int i = 0; i < _tutoDataList.Count; i++)
            {
                var info = new TutoInfo(_tutoDataList[i]);
                _tutoInfoDic.Add(info.TutoId, info);
            }

            for (int i = 0; i < _dialogDataList.Count; i++)
            {
                var info = new DialogInfo(_dialogDataList[i]);
                _dialogInfoList.Add(info);
            }
        }

        /// <summary>
        /// Only the raw lists are cleared. The packed dictionary and dialog list stay, so tutorial
        /// and dialog lookups still work after unloading.
        /// </summary>
        public void UnloadData()
        {
            _tutoDataList.Clear();
            _dialogDataList.Clear();
        }

        #region Interface

        /// <summary>
        /// Collects the dialogs whose GroupId matches, taken in the order they were packed from the
        /// data file.
        /// </summary>
        public List<DialogInfo> GetDialogSequence(int groupId)
        {
            return _dialogInfoList.FindAllInternal((d) => { return d.GroupId == groupId; });
        }

        public DialogInfo GetDialogById(int dialogId)
        {
            return _dialogInfoList.FindInternal((d) => { return d.DialogId == dialogId; });
        }

        #endregion

        /// <summary>
        /// After this, every event cast on the "Tutorial" channel reaches HandleTotorialMessage.
        /// </summary>
        public void Initialize()
        {
            //监听引导消息
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleTotorialMessage, "Tutorial");
        }

        public bool IsGuidering()
        {
            return _isGuidering;
        }

        /// <summary>
        /// Unregisters the handler and forgets the active step. The guider window itself is not
        /// hidden here.
        /// </summary>
        public void Terminate()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleTotorialMessage, "Tutorial");
            _isGuidering = false;
            _lastTuto = null;
        }

        /// <summary>
        /// Defers a message-0 cast through CoroutineManager.InvokeEndFrame, so the advance is
        /// handled after the current frame's work instead of inside the caller.
        /// </summary>
        public void DoFrameEndTutoCheck()
        {
            MMSingleton<CoroutineManager>.Instance.InvokeEndFrame(ContinueCheckAction);
        }

        public void DoFrameEndTutoEvent(int id)
        {
            MMSingleton<CoroutineManager>.Instance.InvokeEndFrame(()=>EventCastAction(id));
        }

        /// <summary>
        /// Nothing is handled until the user has a non-empty name. MsgId 0 means "advance the
        /// current step", and the other ids are triggers.
        /// </summary>
        private void HandleTotorialMessage(object sender, MMMessageEventArgs e)
        {
            if (User.Me.UserName == string.Empty)
            {
                return;
            }

            switch (e.MsgId)
            {
                // Tutorial 604 is not advanced by message 0. It waits for message 10 (see case
                // 10).
                case 0:
                    if (_lastTuto != null && _lastTuto.TutoId == 604)
                    {
                        return;
                    }
                    CheckContinueTutorial();
                    break;

                // Ids 1 and 1000 both run the castle-entry ladder, which receives the id so it can
                // fall back to a trigger search.
                case 1:
                case 1000:
                    HandleEnterCastleEvent(e.MsgId);
                    break;

                // Only hides the window. _lastTuto and _isGuidering are kept, so a later message 0
                // can still continue the group-6 sequence.
                case 6:
                    if (_lastTuto != null && _lastTuto.GroupId == 6)
                    {
                        DQWindowManager.Instance.GuiderWindow.HideTuto();
                    }
                    break;

                // Message 7 advances only from step 603 or 606 and is ignored otherwise.
                case 7:
                    if (_lastTuto != null && (_lastTuto.TutoId == 603 || _lastTuto.TutoId == 606))
                    {
                        CheckContinueTutorial();
                    }
                    break;

                // Message 8 advances step 903. With any other active step it is treated as a
                // trigger for a new tutorial.
                case 8:
                    if (_lastTuto != null && _lastTuto.TutoId == 903)
                    {
                        CheckContinueTutorial();
                    }
                    else
                    {
                        CheckNextTuto(e.MsgId);
                    }
                    break;

                case 10:
                    if (_lastTuto != null && _lastTuto.TutoId == 604)
                    {
                        CheckContinueTutorial();
                    }
                    break;

                // Starts tutorial 2001 directly, unless group 20 is finished or the current stage
                // is below the unlock stage of the auto-cast module. The dictionary indexer throws
                // KeyNotFoundException if 2001 is not configured.
                case 12:
                    if (CheckIsFinished(20)||User.Me.CurStageId<HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.自动施法))//2003
                    {
                        return;
                    }
                    TutoInfo tuto = _tutoInfoDic[2001];
                    StartTutorial(tuto);
                    break;
                // Message 14 is a trigger only once group 10 is finished.
                case 14:
                    if (CheckIsFinished(10))
                    {
                        CheckNextTuto(e.MsgId);
                    }
                    break;

                default:
                    CheckNextTuto(e.MsgId);
                    break;
            }
        }

        /// <summary>
        /// Differs from SetTutoInfo only by raising the guidance flag. New tutorials come through
        /// here, while sequence steps go straight to SetTutoInfo.
        /// </summary>
        private void StartTutorial(TutoInfo tuto)
        {
            SetTutoInfo(tuto);

            _isGuidering = true;
        }

        /// <summary>
        /// Without an active step, message 0 does nothing.
        /// </summary>
        private void CheckContinueTutorial()
        {
            if (_lastTuto == null)
            {
                return;
            }

            MMLogger.Log("check continue tuto" + _lastTuto.TutoId);
            // Example: the active step is 101. If 102 is configured, it is shown. If the active
            // step is 102 and 103 is absent, the sequence ends.
            int nextTutoId = _lastTuto.TutoId + 1;
            if (_tutoInfoDic.ContainsKey(nextTutoId))//如果是一个引导序列的下一步
            {
                TutoInfo tuto = _tutoInfoDic[nextTutoId];
                SetTutoInfo(tuto);
                MMLogger.Log("set tuto " + nextTutoId);
            }
            else
            {
                //是一个引导序列的最后一步，不能通过nextTutoId去获取tuto(因为没有配置)
                if (_lastTuto.IsLocalTuto)
                {
                    // Local tutorials are recorded as finished on the client immediately and
                    // reported to the server. Other groups are not added to FinishedTutoGroups
                    // here.
                    User.Me.FinishedTutoGroups.Add(_lastTuto.GroupId);
                    CS2GSHandler.ReqLocalTutoFinish(_lastTuto.GroupId);
                }
                // Ending a sequence clears both state fields and hides the window, so the next
                // message 0 is ignored until a new tutorial starts.
                _isGuidering = false;
                _lastTuto = null;
                DQWindowManager.Instance.GuiderWindow.HideTuto();
                MMLogger.Log("this tuto finish");
            }
        }

        /// <summary>
        /// Shows the step and records it as _lastTuto, so the next message 0 continues from this
        /// id.
        /// </summary>
        private void SetTutoInfo(TutoInfo tuto)
        {
            MMLogger.Log("tutoId = " + tuto.TutoId);
            DQWindowManager.Instance.GuiderWindow.SetTutoInfo(tuto);
            _lastTuto = tuto;
        }

        /// <summary>
        /// Runs two passes over all tutorials, so any ready forced tutorial wins over a local one.
        /// Within a pass, the first match in dictionary enumeration order is taken. If nothing is
        /// ready, the state is left unchanged.
        /// </summary>
        private void CheckNextTuto(int triggerId)
        {
            TutoInfo tutoToStart = null;

            foreach (var t in _tutoInfoDic.Values)
            {
                if (t.IsForceTutoAndReady(triggerId))
                {
                    tutoToStart = t;
                    break;
                }
            }

            if (tutoToStart == null)
            {
                foreach (var t in _tutoInfoDic.Values)
                {
                    if (t.IsLocalTutoAndReady(triggerId))
                    {
                        tutoToStart = t;
                        break;
                    }
                }
            }

            if (tutoToStart != null)
            {
                StartTutorial(tutoToStart);
            }
        }

        /// <summary>
        /// Same effect as a message-0 cast made at the moment of the end-of-frame callback.
        /// </summary>
        private void ContinueCheckAction()
        {
            HUSingleton<MMMessageSystem>.Instance.CastEvent(0, "Tutorial");
        }

        private void EventCastAction(int eventId)
        {
            HUSingleton<MMMessageSystem>.Instance.CastEvent(eventId, "Tutorial");
        }

        /// <summary>
        /// Walks the finished groups in order. Each branch either starts a tutorial, sends a
        /// request, or opens the window where the next unfinished group is taught, and then
        /// returns, leaving that window's flow to raise further messages. Example: groups 1 to 4
        /// are finished and group 5 is not, so UIHeroSelectWindow is opened.
        /// </summary>
        private void HandleEnterCastleEvent(int msgId)
        {
            // Group 1 unfinished: tutorial 101 is started directly and nothing else is checked.
            if (!CheckIsFinished(1))//登陆教学 101
            {
                StartTutorial(_tutoInfoDic[101]);
                return;
            }
            else if (CheckIsFinished(1))
            {
                // With group 1 done but group 2 or 3 missing, the server is told through
                // ReqTeachPubOver and the ladder stops.
                if (!CheckIsFinished(2) || !CheckIsFinished(3))
                {
                    CS2GSHandler.ReqTeachPubOver();
                    return;
                }
            }


            if (CheckIsFinished(3) && !CheckIsFinished(4)) //小抽教学 引导抽一次普通抽卡 602
            {
                // Stores the normal summon type on the blackboard before requesting summon page
                // data, so the response handling can target that summon type.
                GS2CSHandler.BlackBoard.WriteInfo("TargetSummonActivityType", SummonActivityType.NormalSummon);
                CS2GSHandler.ReqSummonPageData();
                return;
            }
            else if (CheckIsFinished(4) && !CheckIsFinished(5)) //开始战斗 503
            {
                DQWindowManager.Instance.OpenWindow<UIHeroSelectWindow>();
                return;
            }
            else if (CheckIsFinished(5) && !CheckIsFinished(6)) //结束战斗 504
            {
                DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                return;
            }
            else if (CheckIsFinished(7) && !CheckIsFinished(8)) //替换上阵英雄 504
            {
                DQWindowManager.Instance.OpenWindow<UIHeroSelectWindow>();
                return;
            }
            else if (CheckIsFinished(8) && !CheckIsFinished(9))//上阵再战 ---介绍配置 505
            {
                DQWindowManager.Instance.OpenWindow<UIHeroSelectWindow>();
                // Besides opening the hero selection window, fires trigger 11 so the tutorial
                // showing star marks can start.
                CheckNextTuto(11);//教程上阵显示星级标
                return;
            }
            else if (CheckIsFinished(9) && !CheckIsFinished(10))//升级英雄 506
            {
                // Opens the hero detail window on page 2 for the first hero after sorting with the
                // reverse comparer. SendTutoEvent is false.
                var windowData = new UIHeroDetailWindowData();
                windowData.MyAllHero = User.Me.GetHeroes();
                windowData.MyAllHero.Sort(HeroResolveValueComparer.SharedReverseComparer);
                windowData.DetailHeroInfo = windowData.MyAllHero[0];
                windowData.PageId = 2;
                windowData.SendTutoEvent = false;
                DQWindowManager.Instance.OpenWindow<UIHeroDetailWindow>(windowData);
                return;
            }
            else if (CheckIsFinished(10) && !CheckIsFinished(23))
            {
                DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                return;
            }
            else if (CheckIsFinished(23))
            {
                if (!CheckIsFinished(24)) //签到 613
                {
                }
            }

            // Reached only when no ladder branch returned. A trigger search runs, except while
            // step 2091 or 2092 is active.
            if (_lastTuto != null && (_lastTuto.TutoId == 2091 || _lastTuto.TutoId == 2092))
            {
                return;
            }
            CheckNextTuto(msgId);
        }

        /// <summary>
        /// A group counts as finished once its id is in the user's FinishedTutoGroups.
        /// </summary>
        public bool CheckIsFinished(int groupId)
        {
            return User.Me.FinishedTutoGroups.Contains(groupId);
        }
    }
}
