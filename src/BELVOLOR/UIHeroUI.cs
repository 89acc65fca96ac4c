/*
 * Drives one team position slot that shows a hero's 3D model on a plate, with the hero's nation
 * icon and level, and reports touches on the slot. Touch handlers are bound once in Initialize and
 * send click, press, drag and release messages that carry positionID. RefreshUI swaps the shown
 * hero: it builds the model synchronously for the player's own team and asynchronously otherwise.
 * In the async case, OnAsyncLoaded accepts the model only if the slot still holds that template.
 * RefreshNull empties the slot, and MoveToTarget and JumpToTarget move it with one tween at a
 * time.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class DragHeroModelEventArgs : MMMessageEventArgs
    {
        public int positionID;
        public int heroUserID;

        public DragHeroModelEventArgs() : base("UI2UI")
        {
        }
    }

    public class UIHeroInTeamPositionItem : DecorateMono
    {
        private GameObject model;
        private Image country;
        private Text levelText;
        private Image plate;
        private GameObject touceArea;
        private GameObject infoPart;

        public int positionID;
        private BaseActorInfoTemplate heroTemplate;
        private int heroLevel;
        private Tween _curTween;
        private RectTransform _rectTrans;
        /// <summary>
        /// One args object is shared by press, drag and release, which differ only in MsgId (69, 70
        /// and 71). Each handler overwrites MsgId and positionID before casting, so a listener that
        /// keeps the reference sees later values.
        /// </summary>
        private DragHeroModelEventArgs _dragEvnetArgs = new DragHeroModelEventArgs();
        private void LoadContent()
        {
            country = UIUtil.FindComponent<Image>(transform, "bg/countryIcon");
            levelText = UIUtil.FindComponent<Text>(transform, "bg/level");
            plate = UIUtil.FindComponent<Image>(transform, "plate");

            infoPart = UIUtil.FindComponent<Transform>(transform, "bg").gameObject;
            _rectTrans = UIUtil.FindComponent<RectTransform>(transform, "");
            touceArea = UIUtil.FindComponent<Transform>(transform, "touchArea").gameObject;

            UIEventListener.Get(touceArea).OnClick = (obj, evtData) =>
             {
                 // Clicks on an empty slot, or on a slot whose positionID is 0, send nothing.
                 if (positionID == 0 || heroTemplate == null)
                 {
                     return;
                 }
                 HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new PressPositionButtonEventArgs(13, positionID));
             };

            UIEventListener.Get(touceArea).OnDown = (obj, evtData) =>
            {
                _dragEvnetArgs.MsgId = 69;
                _dragEvnetArgs.positionID = positionID;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _dragEvnetArgs);
            };

            UIEventListener.Get(touceArea).OnUp = (obj, evtData) =>
            {
                _dragEvnetArgs.MsgId = 71;
                _dragEvnetArgs.positionID = positionID;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _dragEvnetArgs);
            };

            UIDragListener.Get(touceArea).OnDragDelegate = (obj, evtData) =>
            {
                _dragEvnetArgs.MsgId = 70;
                _dragEvnetArgs.positionID = positionID;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _dragEvnetArgs);
            };
        }

        protected override  void Initialize()
        {
            base.Initialize();
            LoadContent();
        }

        public void RefreshUI(BaseActorInfoTemplate template,int level, HeroCountryType inCountry,bool isMyTeam)
        {
            // If the same hero is already shown, only the level text changes and the model is
            // kept. template must not be null, because its BaseConfigId is read here.
            if (heroTemplate != null && heroTemplate.BaseConfigId == template.BaseConfigId)
            {
                levelText.text = level.ToString();
                return;
            }

            infoPart.SetActive(true);
            heroTemplate = template;
            if (model != null)
            {
                // The old model goes back to the ObjectManager before a new one is made; model
                // is cleared here, and on the async path it stays null until OnAsyncLoaded runs.
                MMSingleton<ObjectManager>.Instance.ReleaseObject(model);
                model = null;
            }
			
            plate.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "5.1_1_1");

            // The player's team gets its model at once and it is positioned now. Other teams load
            // asynchronously and pass the template as the callback parameter, which OnAsyncLoaded
            // compares by reference.
            if(isMyTeam)
            {
                model = MMSingleton<ObjectManager>.Instance.Instantiate(template.BaseConfigInfo.ShowModelPath, plate.transform,300);             
                SetModelPos(isMyTeam);
            }
            else
            {
                MMSingleton < ObjectManager > .Instance.InstantiateAsync(template.BaseConfigInfo.ShowModelPath, plate.transform, ELoadRequestPrior.STANDARD,OnAsyncLoaded, template);
            }         
            country.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(inCountry));
            levelText.text = level.ToString();
        }

        private void SetModelPos(bool isMyTeam)
        {
            // Every model gets a uniform scale of 105 and sits at z -500 under the plate.
            model.transform.localScale = new Vector3(105, 105, 105);
            model.transform.localPosition = new Vector3(0, 0, -500);

            if (isMyTeam)
            {
                // Own-team models tilt -30 degrees on x. Other models tilt 30 degrees and turn 180
                // degrees on y, so the two sides face opposite ways.
                model.transform.localRotation = Quaternion.Euler(-30, 0, 0);
            }
            else
            {
                model.transform.localRotation = Quaternion.Euler(30, 180, 0);
            }

            // The layer is set on the root and also, through GetComponentsInChildren, which
            // includes the root, on every child. This puts every part of the model on the UI
            // layer.
            model.layer = LayerMask.NameToLayer("UI");
            UIModelShowAniamtion com = model.GetComponent<UIModelShowAniamtion>();
            if (com == null)
            {
                // The show animation component is added on first use and reused on models that
                // already carry it.
                com = model.AddComponent<UIModelShowAniamtion>();
            }
            
            com.Play();
            Transform[] all = model.GetComponentsInChildren<Transform>();
            for (int i = 0; i < all.Length; i++)
            {
                all[i].gameObject.layer = LayerMask.NameToLayer("UI");
            }
            
            
            model.GetComponent<UIModelShowAniamtion>().PlayShowAction();
        }

        public void OnAsyncLoaded(GameObject obj, object param1)
        {
            // A model that arrives after the slot was emptied or given another hero, or after an
            // earlier load already filled it, goes back to the ObjectManager.
            if (param1 != heroTemplate || model != null)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(obj);
                return;
            }
            model = obj;
            SetModelPos(false);
        }
        public void RefreshNull()
        {
            // Clearing heroTemplate makes the next RefreshUI rebuild the model even for the same
            // hero. It also causes any async model still loading to be released when it arrives.
            heroTemplate = null;
            if (model != null)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(model);
                model = null;
            }

            plate.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "5.1_1_2");
            infoPart.SetActive(false);
        }

        public Vector2 GetAnchoredPosition()
        {
            return _rectTrans.anchoredPosition;
        }

        public void SetAnchoredPosition(Vector2 pos)
        {
            _rectTrans.anchoredPosition = pos;
        }

        public void MoveToTarget(Vector2 target)
        {
            // Killing the running tween first keeps two moves from driving the anchored position
            // at once. The move takes 0.6 seconds.
            if (_curTween != null) {_curTween.Kill();}
            _curTween = _rectTrans.DOAnchorPos(target,0.6f);
        }

        public void JumpToTarget(Vector2 target)
        {
            // Stops any running move before snapping, so no tween can pull the slot away from the
            // target afterwards.
            if (_curTween != null) { _curTween.Kill(); }
            _rectTrans.anchoredPosition = target;
        }
    }
}
