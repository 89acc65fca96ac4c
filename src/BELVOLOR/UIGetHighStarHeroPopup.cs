/*
 * Shows the reveal popup for a newly obtained high-star hero, with its 3D model, star row, name,
 * country effect and Spine effect. Open fills the view from the UIHighStarHeroData, loads the
 * model asynchronously and plays tween 1. When that tween finishes, it turns on the country effect
 * and plays the one-shot "appear_" animation on track 0. The Complete handler set up in Init then
 * switches to a looping "idle_" animation on track 1. OnUpdate keeps the window from closing until
 * _continueTime has passed, and then starts the fading hint text. Open must run first, because the
 * update loop and both animation callbacks read _uiData.
 */
using UnityEngine.UI;
using UnityEngine;
using MMLib;
using MMLib.UI;
using Spine.Unity;
using DG.Tweening;
using Spine;

namespace BELVOLOR
{
    [UIWindow("GetHighStarHeroPopup/GetHighStarHeroPopup", UIWindowType.Popup, -1600)]
    public class UIGetHighStarHeroPopup : UIBaseWindow
    {
		private Text _heroName;
		private Transform _starGroup;
		private Transform _modelPanel;
		/// <summary>
		/// Holds six effect objects, indexed by CountryType - 1, so only country values 1 to 6 have
		/// an entry.
		/// </summary>
		private GameObject[] _countryEffectGroup = new GameObject[6];
		private Text _click2Close;
		private GameObject _mask;
		private GameObject _model;

		private UIHighStarHeroData _uiData;
		/// <summary>
		/// Time that has built up since Open while closing is still blocked; it is reset when the
		/// block lifts.
		/// </summary>
		private float _tickTime = 0f;
		private bool _blockClose = false;
		private float _continueTime;
		private SkeletonGraphic _ssrSpine;

		protected override void LoadContent()
        {
			_heroName = UIUtil.FindComponent<Text>(transform, "bg/heroName");
			_starGroup = UIUtil.FindComponent<Transform>(transform, "bg/starGroup");
			_modelPanel = UIUtil.FindComponent<Transform>(transform, "bg/modelPanel");
			_click2Close = UIUtil.FindComponent<Text>(transform, "bg/click2Close");
			_ssrSpine = UIUtil.FindComponent<SkeletonGraphic>(transform, "ssrEffect/ssrSpine");
			_mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
			Transform groupTrans = UIUtil.FindComponent<Transform>(transform, "countryEffect");
			for (int i = 0; i < _countryEffectGroup.Length; i++)
			{
				// Child names count from 1 while the array counts from 0, so i = 0 finds
				// "ChouQu_1".
				int index = i + 1;
				_countryEffectGroup[i] = groupTrans.Find("ChouQu_" + index.ToString()).gameObject;
				_countryEffectGroup[i].SetActive(false);
			}
		}


        protected override void Init()
        {
            base.Init();
			_ssrSpine.gameObject.SetActive(false);
			// A mask click does nothing until OnUpdate clears _blockClose; after that it closes
			// the window and casts InteruptTutorial.
			UIEventListener.Get(_mask).OnClick = (go, aaa) =>
			{
				if (!_blockClose)
				{
					DQWindowManager.Instance.CloseWindow<UIGetHighStarHeroPopup>();
					MMMessageSystem.Instance.CastEvent((int)MMMessageDefine.InteruptTutorial, "Tutorial");
				}
			};
			// Registered once, here in Init. Only track 0 carries the one-shot appear animation,
			// so its end starts the idle loop on track 1. Completions of that loop on track 1 fail
			// the check, so the idle animation is not restarted.
			_ssrSpine.AnimationState.Complete += delegate (TrackEntry entry) {
				if (entry.TrackIndex == 0)
				{
					string effectName = "idle_" + UIUtil.GetHeroSSRValue(_uiData.NewHero.HeroTemplate);
					_ssrSpine.AnimationState.ClearTracks();
					_ssrSpine.AnimationState.SetAnimation(1, effectName, true);
				}
			};
		}
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
			_uiData = baseData as UIHighStarHeroData;
			RefreshModel();
			RefreshStars();
			_heroName.text = _uiData.NewHero.HeroTemplate.LocalName;
			_tickTime = 0;
			// Blocks closing and hides the hint again. DOKill stops a fade loop that may still be
			// running from an earlier open.
			_blockClose = true;
			_click2Close.gameObject.SetActive(false);
			_click2Close.DOKill();
			HideAllCountryEffect();
			gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, delegate ()
			{             
				// For example, CountryType 3 turns on element 2, which is "ChouQu_3".
				_countryEffectGroup[(int)_uiData.NewHero.CountryType - 1].SetActive(true);
				_ssrSpine.gameObject.SetActive(true);
				string effectName = "appear_" + UIUtil.GetHeroSSRValue(_uiData.NewHero.HeroTemplate);
				_ssrSpine.AnimationState.ClearTracks();
				_ssrSpine.AnimationState.SetAnimation(0, effectName, false);
			});
			// A hero with 4 or more stars keeps the popup open for 1.5 s before it can close; any
			// other hero for 0.5 s.
			_continueTime = _uiData.NewHero.HeroTemplate.Star >= 4 ? 1.5f : 0.5f;
        }
        public override void Close()
        {           
            base.Close();
			_click2Close.DOKill();
			_ssrSpine.gameObject.SetActive(false);
			MMMessageSystem.Instance.CastEvent((int)MMMessageDefine.GetSSRComponentClosed, "UI2UI");
		}
        public override void OnUpdate()
        {
			if (_blockClose)
			{
				// For example, with _continueTime at 1.5, about 90 frames of 1/60 s pass before
				// the hint appears.
				_tickTime += Time.deltaTime;
				if (_tickTime >= _continueTime)
				{
					_tickTime = 0;
					_blockClose = false;
					_click2Close.gameObject.SetActive(true);
					// Starts the hint fading from fully visible toward transparent.
					PingPongEffect(1 ,0);
				}
			}
        }
		private void RefreshModel()
		{
			// The old model is released now, but _model only points to the new one once
			// OnModelLoaded runs.
			if (_model != null)
			{
				MMSingleton<ObjectManager>.Instance.ReleaseObject(_model);
			}
			ObjectManager.Instance.InstantiateAsync(_uiData.NewHero.BaseConfig.ShowModelPath, _modelPanel, ELoadRequestPrior.medium, OnModelLoaded, null);
		}
		private void OnModelLoaded(GameObject obj, object param1)
        {
			_model = obj;
			// Fixed placement inside _modelPanel, turned 180 degrees around Y. Only the root is
			// put on the "UI" layer here; its children keep their own layers.
			_model.transform.localScale = new Vector3(450,450,450);
			_model.transform.localPosition = new Vector3(0,-225,-800);
			_model.transform.localRotation = Quaternion.Euler(0,180,0);
			_model.layer = LayerMask.NameToLayer("UI");
			UIModelShowAniamtion ani = _model.GetComponent<UIModelShowAniamtion>();
			if (ani == null)
			{
				ani = _model.AddComponent<UIModelShowAniamtion>();
			}
			ani.Play();
			ani.PlayShowAction();
			// VoicePath is a format string that gets the current language name in place of its
			// {0}.
			AudioManager.Instance.PlayVoice(string.Format(_uiData.NewHero.BaseConfig.VoicePath, LocalizationHelper.Instance.CurLanguage.ToString()));
		}
		private void RefreshStars()
		{
			// Releases the star objects left from the last open before making DisplayStar new
			// ones.
			for(int i = 0; i < _starGroup.childCount; i++)
			{
				GameObject obj = _starGroup.GetChild(i).gameObject;				
				ObjectManager.Instance.ReleaseObject(obj);
			}
			int count = _uiData.NewHero.HeroTemplate.DisplayStar;//多星
			for (int i = 0; i < count; i++)
			{
				ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/GetHighStarHeroPopup/bigStar.prefab", _starGroup, 300);
			}
		}
		// play before clicked
		private void PingPongEffect(float from, float to)
        {
			// Each fade lasts 0.85 s and, when done, calls this method again with the ends swapped
			// (1→0, then 0→1, and so on). The loop only stops when DOKill runs in Open or Close.
			_click2Close.DOFade(to, 0.85f).OnComplete(delegate () {
				PingPongEffect(to, from);
			});
        }
		private void HideAllCountryEffect()
		{
			for (int i = 0; i < _countryEffectGroup.Length; i++)//隐藏已开启的特效
			{
				_countryEffectGroup[i].SetActive(false);
			}
		}
    }
}
