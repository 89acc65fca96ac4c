/*
 * Shows one tutorial step as an overlay: a mask over the screen, an animated finger pointing at a
 * button in another window, and one of three text bubbles. SetTutoInfo picks the mask behaviour by
 * GuiderType. For Normal and finger-only steps, a mask click casts message 0 on "Tutorial", which
 * TutoManager handles to advance. For ShowOutButton and the remaining types, the mask click
 * handler is cleared and UIPassEvent receives the target button plus a callback. That callback
 * hides the guide, advances, or sends a teaching request for special groups. Initialize must run
 * before any step is shown.
 */
using System;
using DG.Tweening;
using Spine.Unity;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIGuiderWindow : DecorateMono
    {
        private SkeletonGraphic _finger;

        private Image _mask;

        /// <summary>
        /// 引导组，会依次引导
        /// </summary>
        private UIGuiderGroup _leftGroup;
        private UIGuiderGroup _rightGroup;
        private UIGuiderGroup _middleGroup;//技能说明弹框
        private UIGuiderGroup _currentGruop;

        /// <summary>
        /// Near-invisible mask colour (alpha 1/255), used when no dimming is wanted and after the
        /// guide is hidden.
        /// </summary>
        private UnityEngine.Color _transColor=new UnityEngine.Color(0f, 0f, 0f, 1f/255);

        /// <summary>
        /// Dimmed mask colour (alpha 180/255), used when the step sets NeedMaskAni.
        /// </summary>
        private UnityEngine.Color _blackColor=new UnityEngine.Color(0f, 0f, 0f, 180f/255);

        /// <summary>
        /// Attaches a UIGuiderGroup to each named child and initializes it, so every bubble has its
        /// typer before the first step is shown.
        /// </summary>
        protected override void Initialize()
        {
            _finger = UIUtil.FindComponent<SkeletonGraphic>(transform, "finger");
            _mask = UIUtil.FindComponent<Image>(transform, "mask");

            _leftGroup = UIUtil.SetComponent<UIGuiderGroup>(transform, "leftGroup");
            _rightGroup = UIUtil.SetComponent<UIGuiderGroup>(transform, "rightGroup");
            _middleGroup = UIUtil.SetComponent<UIGuiderGroup>(transform, "middleGroup");

            _leftGroup.Initialize();
            _rightGroup.Initialize();
            _middleGroup.Initialize();
        }

        public bool IsActive()
        {
            return gameObject.activeSelf;
        }

        public  void SetTutoInfo(TutoInfo tuto)
        {
            gameObject.SetActive(true);
            _mask.color=tuto.NeedMaskAni ? _blackColor : _transColor;
            // Normal steps show no finger, and any click on the mask advances the sequence.
            if (tuto.GType == GuiderType.Normal)
            {
                UIEventListener.Get(_mask.gameObject).OnClick = (delegate(GameObject go, PointerEventData data)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0, "Tutorial");
                });
                _finger.gameObject.SetActive(false);
                SetGuiderGroupData(tuto);
                _mask.GetComponent<UIPassEvent>().SetPassType(tuto.GType);
                return;
            }
            // Finger steps point at the target button, and the mask still advances on click.
            if (tuto.GType == GuiderType.JustFinger||tuto.GType==GuiderType.OffsetFinger)
            {
                UIEventListener.Get(_mask.gameObject).OnClick = (delegate(GameObject go, PointerEventData data)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0, "Tutorial");
                });
                // The target is looked up by window name and button path from the step data. The
                // finger moves to that button's canvas position over 0.5 seconds.
                Image image = UIUtil.FindComponent<Image>(DQWindowManager.Instance.GetWindow(tuto.RefWindowName).transform, tuto.RefBtnPath);
                _finger.gameObject.SetActive(true);
                _finger.transform.DOLocalMove(UIUtil.GetFixedCanvasPosition(DQWindowManager.Instance.UICanvas, image.GetComponent<RectTransform>()), 0.5f);
                SetGuiderGroupData(tuto);
                _mask.GetComponent<UIPassEvent>().SetPassType(tuto.GType);
                return;
            }

            // The mask itself no longer advances. UIPassEvent gets the button and a callback that
            // only hides the visuals, so the step must be moved on by other "Tutorial" messages.
            if (tuto.GType == GuiderType.ShowOutButton)
            {
                UnityEngine.Debug.Log("tuto.RefWindowName:"+tuto.RefWindowName+"tuto.RefBtnPath"+tuto.RefBtnPath);
                UIEventListener.Get(_mask.gameObject).OnClick = null;
                Action action = HideGuiderWithMask;

                Image image = UIUtil.FindComponent<Image>(DQWindowManager.Instance.GetWindow(tuto.RefWindowName).transform,
                    tuto.RefBtnPath);

                _finger.gameObject.SetActive(true);

                _finger.transform.DOLocalMove(
                    UIUtil.GetFixedCanvasPosition(DQWindowManager.Instance.UICanvas, image.GetComponent<RectTransform>()),
                    0.5f);

                _mask.GetComponent<UIPassEvent>().SetPassType(tuto.GType, image.gameObject,action);
                SetGuiderGroupData(tuto);
                return;
            }

            // For all other types, the callback is chosen in this order: by group for Special
            // steps, then by step id 604 or 2903, and otherwise a plain hide.
            UIEventListener.Get(_mask.gameObject).OnClick = null;
            Action callback = null;
            if (tuto.GType == GuiderType.Special)
            {
                callback = GetSpecialClickAction(tuto.GroupId);
            }
            else if (tuto.TutoId == 604) //领取人物头衔
            {
                callback = HideTuto;
            }
            else if (tuto.TutoId == 2903) //招募完弹出结果的时候，回到底下一层UI
            {
                callback = HideGuiderAndContinueCheck;
            }
            else
            {
                callback = HideGuiderWithMask;
            }

            Image btnImg = UIUtil.FindComponent<Image>(DQWindowManager.Instance.GetWindow(tuto.RefWindowName).transform,
                tuto.RefBtnPath);

            _finger.gameObject.SetActive(true);

            _finger.transform.DOLocalMove(
                UIUtil.GetFixedCanvasPosition(DQWindowManager.Instance.UICanvas, btnImg.GetComponent<RectTransform>()),
                0.5f);
            // Besides moving the finger, the mask's UIGuider plays its highlight animation on the
            // target button.
            _mask.GetComponent<UIGuider>().PlayGuiderAnimation(DQWindowManager.Instance.UICanvas, btnImg);
            _mask.GetComponent<UIPassEvent>().SetPassType(tuto.GType, btnImg.gameObject, callback);
            SetGuiderGroupData(tuto);
        }

        /// <summary>
        /// Hides the visuals and then casts message 0, so TutoManager moves to the next step in the
        /// same click.
        /// </summary>
        private void HideGuiderAndContinueCheck()
        {
            HideGuiderWithMask();
            HUSingleton<MMMessageSystem>.Instance.CastEvent(0, "Tutorial");
        }

        /// <summary>
        /// Deactivates the whole window. The bubbles are not closed, so they keep their current
        /// text.
        /// </summary>
        public void HideTuto()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Leaves the window active with a transparent mask, hiding only the finger and all three
        /// bubbles.
        /// </summary>
        private void HideGuiderWithMask()
        {
            _finger.gameObject.SetActive(false);
            _middleGroup.Close();
            _rightGroup.Close();
            _leftGroup.Close();
            _mask.color = _transColor;
            MMLogger.Log("hide guider with mask");
        }

        /// <summary>
        /// PosType 1 uses the left bubble, 3 uses the middle one, and any other value (for example
        /// 0 or 2) uses the right one. The other two are closed. The chosen bubble is remembered
        /// for the typing helper.
        /// </summary>
        private void SetGuiderGroupData(TutoInfo tuto)
        {
            if (tuto.PosType == 1)
            {
                _middleGroup.Close();
                _rightGroup.Close();
                _leftGroup.SetGuider(tuto);
                _currentGruop = _leftGroup;
            }
            else if (tuto.PosType == 3)
            {
                _middleGroup.SetGuider(tuto);
                _rightGroup.Close();
                _leftGroup.Close();
                _currentGruop = _middleGroup;
            }
            else
            {
                _middleGroup.Close();
                _leftGroup.Close();
                _rightGroup.SetGuider(tuto);
                _currentGruop = _rightGroup;
            }
        }

        /// <summary>
        /// 特殊形象的点击事件，因为与引导的完成息息相关
        /// 不同的group需要同时完成两件事情
        /// 第一步：对外提供消息，调用到其它界面/函数
        /// 第二部：检测条件，判断引导是否结束
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        private Action GetSpecialClickAction(int groupId)
        {
            // A group without a case here, for example 6, yields a null callback.
            Action action=null;
            switch (groupId)
            {
                    //教学宝箱引导
                case 1:
                    action = () =>
                    {
                        CS2GSHandler.ReqTeachGetOneEgg(0);
                    };
                    break;

                    //配件宝箱
                case 2:
                    action = () =>
                    {
                        CS2GSHandler.ReqTeachAcceGetEgg(0);
                    };
                    break;

                    //领取异兽
                case 3:
                    action = () =>
                    {
                        CS2GSHandler.ReqTeachReceiveEgg(0);
                    };
                    break;

                case 4:
                    action = () =>
                    {
                        CS2GSHandler.ReqTeachAdvanceSummon();
                    };
                    break;

                case 5:
                    action = () =>
                    {
                        // Groups 5 and 8 both read the team and skill positions currently set in
                        // the team popup and differ only in the request they send.
                        bool useAssistent;
                        //获取自己设置的站位信息，非引导生成的默认设置
                        var data =
                            DQWindowManager.Instance.GetWindow<UISetTeamPosPopup>().GetCurrentTeamPosData(out useAssistent);
                        var data2 =
                            DQWindowManager.Instance.GetWindow<UISetTeamPosPopup>().GetCurrentSkillPosData(false);
                        CS2GSHandler.ReqTeachSetTeam(data, data2);
                    };
                    break;

                case 8:
                    action = () =>
                     {
                         bool useAssistent;
                         //获取自己设置的站位信息，非引导生成的默认设置
                         var data =
                             DQWindowManager.Instance.GetWindow<UISetTeamPosPopup>()
                                 .GetCurrentTeamPosData(out useAssistent);
                         var data2 =
                             DQWindowManager.Instance.GetWindow<UISetTeamPosPopup>().GetCurrentSkillPosData(false);
                         CS2GSHandler.ReqTeachSetTeam2(data, data2);
                     };
                    break;

                case 7:
                    action = () => { CS2GSHandler.ReqTeachFragmentConvert(); };
                    break;

                case 9:
                    action = () =>
                     {
                         // Levels up whichever hero the detail window is currently showing.
                         CS2GSHandler.ReqTeachHeroLevelUp(
                             DQWindowManager.Instance.GetWindow<UIHeroDetailWindow>().GetCurrentHero().UserData.UserHeroId);
                     };
                    break;

                    //替换装备
                case 10:
                    action = () =>
                     {
                         var windowData =
                             DQWindowManager.Instance.GetWindow<UIEquipReplaceWindow>().TutoGetWindowData();
                         CS2GSHandler.ReqTeachWearEquip(windowData.HeroOwner.UserData.UserHeroId,
                             windowData.ChosenEquip.UserData.UserEquipId);

                     };
                    break;

                case 23:
                    action = () => { CS2GSHandler.ReqTeachGetOfflineReward(); };
                    break;

                case 24:
                    action = () => { CS2GSHandler.ReqTeachGetSignReward(); };
                    break;
            }
            return action;
        }

        /// <summary>
        /// Wraps an action so that a click while the current bubble is still typing only completes
        /// the text, and a click after typing has finished runs the action, if one was given.
        /// </summary>
        private Action GetTyperHelperAction(Action originalAction)
        {
            return (() =>
            {
                if (_currentGruop != null && _currentGruop.IsTyping)
                {
                    _currentGruop.ShowImmeidately();
                }
                else
                {
                    if (originalAction != null)
                    {
                        originalAction();
                    }
                }
            });
        }
    }
}
