/*
 * Drives one hero-egg entry in the tavern list. The first RefreshUI finds the child widgets and
 * wires the buttons to server requests. Each refresh then shows one of three state panels with its
 * matching button, plus the selection arrow. When OnUpdate is called each frame, a training egg
 * counts its remaining seconds down once per elapsed second and updates the label, then asks the
 * server for the egg once the count reaches zero. DoLightRefresh hides the data swap behind a fade
 * of the refresh light, and clicking the entry body broadcasts its data.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class TavernHeroItemPrefabUI:DecorateMono
    {
        private Image heroIcon;
        private Image countryIcon;
        private Text heroName;

        private Transform waitTrain;
        private Transform trainFinish;
        private Transform training;
        private Text timeLabel;

        private Transform trainButton;
        private Text trainButtonLabel;
        private Transform instantFinishButton;
        private Text finishButtonLabel;
        private Transform waitGetButton;

        private Transform arrow;

        private Image _refreshLight;

        //英雄数据
        private TavernHeroInfo _heroEggData;
        
        private bool _isInit;
        private bool isSelect = false;
        /// <summary>
        /// Runs once, from the first RefreshUI. The click handlers read _heroEggData when clicked,
        /// not when wired, so they act on the egg most recently passed to RefreshUI.
        /// </summary>
        void init()
        {
            
            LoadContent();

            UIEventListener.Get(trainButton.gameObject).OnClick = delegate(GameObject o, PointerEventData data)
            {
                CS2GSHandler.ReqOpenHeroEgg(_heroEggData.UserHeroEggId);
            };
            
            UIEventListener.Get(instantFinishButton.gameObject).OnClick = delegate(GameObject o, PointerEventData data)
            {
                CS2GSHandler.ReqAcceGetEgg(_heroEggData.UserHeroEggId);
            };

            UIEventListener.Get(waitGetButton.gameObject).OnClick = delegate(GameObject o, PointerEventData data)
            {
                // With no free hero slots (LeftHeroCap 0 or below), the claim request is not sent
                // and the TextPopup window is loaded instead.
                if (User.Me.LeftHeroCap <= 0)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)Logic2UIMsg.L_LOAD_WINDOW, "TextPopup");
                }
                else
                {
                    CS2GSHandler.ReqReceiveEggHero(_heroEggData.UserHeroEggId);    
                }
            };
            
            UIEventListener.Get(gameObject).OnClick = delegate(GameObject o, PointerEventData data)
            {
                // Sends the egg object itself on the UI2UI channel set by
                // ShowTavernHeroDetailEventArgs, so a listener holds the same instance this item
                // keeps counting down.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this,new ShowTavernHeroDetailEventArgs((int)Logic2UIMsg.L_SHOW_TAVERN_HERO_DETAIL,_heroEggData));
            };
            _isInit = true;
        }

        void LoadContent()
        {
             heroIcon = UIUtil.FindComponent<Image>(transform, "HeroHeadIcon");
             countryIcon = UIUtil.FindComponent<Image>(transform, "HeroHeadIcon/countryIcon");
             heroName = UIUtil.FindComponent<Text>(transform, "HeroName");

             waitTrain = UIUtil.FindComponent<Transform>(transform, "WaitTrain");
             trainFinish = UIUtil.FindComponent<Transform>(transform, "TrainFinish");
             training = UIUtil.FindComponent<Transform>(transform, "Training");
             timeLabel = UIUtil.FindComponent<Text>(transform, "Training/timeLabel");

             trainButton = UIUtil.FindComponent<Transform>(transform, "trainButton");
             trainButtonLabel =UIUtil.FindComponent<Text>(transform, "trainButton/buttonBg/trainButtonLabel");
             instantFinishButton = UIUtil.FindComponent<Transform>(transform, "instantFinishButton");
             finishButtonLabel =UIUtil.FindComponent<Text>(transform, "instantFinishButton/buttonBg/finishButtonLabel");
             waitGetButton = UIUtil.FindComponent<Transform>(transform, "waitGetButton");

             arrow = UIUtil.FindComponent<Transform>(transform, "arrow");

             _refreshLight = UIUtil.FindComponent<Image>(transform, "HeroHeadIcon/refreshLight");
        }

        /// <summary>
        /// Needs an earlier RefreshUI, since _refreshLight is only found during init. The data swap
        /// runs in the fade-in's completion callback, so the entry shows old data for the first 0.3
        /// s and changes while the light is near full. The light then fades out over another 0.3 s.
        /// </summary>
        public void DoLightRefresh(TavernHeroInfo heroInfo,bool isSelect)
        {
            _refreshLight.DOFade(0.9f, 0.3f).OnComplete(() =>
            {
                RefreshUI(heroInfo, isSelect);
                _refreshLight.DOFade(0f, 0.3f);
            });
        }

        public  void RefreshUI(TavernHeroInfo heroInfo,bool isSelect)
        {
            if (!_isInit)
                init();
            this.isSelect = isSelect;
            _heroEggData = heroInfo;
            heroName.text = _heroEggData.HeroName;
            heroIcon.sprite =  MMSingleton<UISpriteManager>.Instance.GetSprite(SpriteAtlasType.HeroHeadIcon.ToString(),UIUtil.GetTavernHeroIconNameByNation(_heroEggData.HeroCountry));
            countryIcon.sprite =  MMSingleton<UISpriteManager>.Instance.GetSprite(SpriteAtlasType.Hero.ToString(),UIUtil.GetColoredNationIconSpriteNameByHeroNation(_heroEggData.HeroCountry));
            // 刷新英雄状态
            if (_heroEggData.HeroState == TavernHeroStateEnum.Wait)
            {
                waitTrain.gameObject.SetActive(true);
                trainFinish.gameObject.SetActive(false);
                training.gameObject.SetActive(false);
                
                trainButton.gameObject.SetActive(true);
                trainButtonLabel.text = "1";
                instantFinishButton.gameObject.SetActive(false);
                waitGetButton.gameObject.SetActive(false);
            }
            else if(_heroEggData.HeroState == TavernHeroStateEnum.Training)
            {
                waitTrain.gameObject.SetActive(false);
                trainFinish.gameObject.SetActive(false);
                training.gameObject.SetActive(true);
                // Fills the countdown at once, before OnUpdate's first one-second tick.
                RefreshLeftTime(_heroEggData.RemainTrainSec);

                trainButton.gameObject.SetActive(false);
                instantFinishButton.gameObject.SetActive(true);
                finishButtonLabel.text = _heroEggData.AccelerateDiamondCost.ToString();
                waitGetButton.gameObject.SetActive(false);
            }
            else
            {
                // Every state other than Wait and Training lands here and is shown as finished,
                // with only the claim button visible.
                waitTrain.gameObject.SetActive(false);
                trainFinish.gameObject.SetActive(true);
                training.gameObject.SetActive(false);
                
                trainButton.gameObject.SetActive(false);
                instantFinishButton.gameObject.SetActive(false);
                waitGetButton.gameObject.SetActive(true);
            }

            SetSelectState(isSelect);
        }

        /// <summary>
        /// Chooses the format by size. 3725 s passes 1 hour and 2 minutes, dropping the 5 seconds.
        /// 125 s passes 2 minutes and 5 seconds. Anything under 60, including 0 or negatives,
        /// passes the raw seconds.
        /// </summary>
        private void RefreshLeftTime(int remainSecs)
        {
            if (remainSecs >= 3600)
            {
                timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_7", remainSecs / 3600, remainSecs % 3600 / 60);
            }
            else if(remainSecs>=60)
            {
                timeLabel.text = LocalizationHelper.FormatString("Local_CS_Hypnus_29", remainSecs / 60, remainSecs  % 60);
            }
            else
            {
                timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_10", remainSecs);
            }
        }
        
        public void SetSelectState(bool isSelect)
        {
            this.isSelect = isSelect;
            // Hides the arrow first and shows it only when selected, so it ends visible exactly
            // when isSelect is true.
            arrow.gameObject.SetActive(false);
            if (isSelect)
                arrow.gameObject.SetActive(true);
        }

        private float timeCount = 0;
        public void OnUpdate()
        {
            // Reads _heroEggData without a null check, so OnUpdate must not run before the first
            // RefreshUI.
            if (_heroEggData.HeroState == TavernHeroStateEnum.Training && _heroEggData.RemainTrainSec > 0)
            {
                timeCount += Time.deltaTime;
                if (timeCount >= 1f)
                {
                    // Decrements the shared TavernHeroInfo object itself, so any other holder of
                    // that reference sees the new value.
                    _heroEggData.RemainTrainSec--;
                    RefreshLeftTime(_heroEggData.RemainTrainSec);
                    // Resets to 0 instead of subtracting 1, which discards the overshoot: frames
                    // adding up to 1.04 s count as exactly one second.
                    timeCount = 0;
                }

                // Sent on the frame the count reaches zero. Later frames skip the whole block
                // because the outer check needs a count above zero, and an egg that arrives
                // already at zero never sends it.
                if (_heroEggData.RemainTrainSec <= 0)
                {
                    CS2GSHandler.ReqGetOneEgg(_heroEggData.UserHeroEggId);
                }
            }
        }
    }
}
