/*
 * Drives one popup window that shows one of several layouts chosen by
 * MessageBoxPopupData.MessageType: a self-closing short tip, text boards that size themselves to
 * their text, a two-choice board, an animated reward popup, a scrolling reward list and a hero
 * summon result. LoadContent finds every child by path, Init fills PopupList in layout order and
 * wires the buttons, and each Open stores the data and calls RefreshWindowUI. RefreshWindowUI
 * shows the matching layout, fills it and, for the reward layouts, calls RefreshScroll to build
 * item views. Button handlers close the window through DQWindowManager and run the data's confirm
 * or cancel callback.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
	/// <summary>
	/// Wraps one reward so it can be handed to the loop scroll as a data entry; DataHandler passes
	/// the entry at each index to the cell view.
	/// </summary>
	public class CommonRewardLoopItemData : LoopScrollBaseData
	{
		public CommonReward reward;
		public CommonRewardLoopItemData(CommonReward re)
		{
			reward = re;
		}
	}
	/// <summary>
	/// Input for one Open; which fields are read depends on MessageType, e.g. RewardList for the
	/// reward and hero layouts, and the button texts only for the two-choice and scroll layouts.
	/// </summary>
	public class MessageBoxPopupData : UIBaseData
	{
		public MessageBoxType MessageType;
		public string Content;
		public string Title;
		public string CheckButtonText;
		public string GiveUpButtonText;
		public Action OnConfirm;
		public Action OnCancel;
		public List<CommonReward> RewardList = new List<CommonReward>();
	}
	
	[UIWindow("MessageBoxPopup/MessageBoxPopup", UIWindowType.Popup, 0, false)]
	public  class UIMessageBoxPopup : UIBaseWindow
	{
		/// <summary>
		/// Layout roots in the order Init adds them; RefreshWindowUI shows the entry at index
		/// (int)MessageType - 1, so this order must match the enum values.
		/// </summary>
		private List<GameObject> PopupList = new List<GameObject>();
		private Transform _sample1;
		private Text _text1;
		
		
		
		///content
		private Transform _sample2;
		private Image _closeBtn2;
		private Image _bg2;
		private Image _frame2;
		private Text _text2;
		private Transform _itemParent2;
		private List<CommonRewardItemUI> existIn2 = new List<CommonRewardItemUI>();
		private Text _title2;

		///check
		private Transform _sample3;
		private Image _bg3;
		private Image _frame3;
		private Text _text3;
		private Image _checkBtn3;
		///CheckOff
		private Transform _sample4;
		private Image _bg4;
		private Image _frame4;
		private Text _text4;
		private Text _title4;
		private Image _checkBtn4;
		private Image _giveupBtn4;
		///getRewardMessage
		private Transform _sample5;
		private Image _bg5;
		private Image _checkBtn5;
		private Transform _itemParent5;
		private UIGetRewardMsgPopup reward5Pop;
		///FullScroll
		private Transform _sample6;
		private Image _checkBtn6;
		private Transform _scroll6;
		private Text _title6;
		
		///summonSuccess
		private Transform _summonPopupBg;
		private GameObject _mask;
		private GameObject _summonConfirmBtn;
		private Transform _summonHeroPart;
		private Transform _lessParent;
		private Transform _moreParent;
		private SkeletonGraphic _wing;
		private GameObject mainPart;
		private CanvasGroup mainPartCanvas;
		
		
		/// <summary>
		/// Shared countdown whose finish callback closes the window for the short tip; it is
		/// created once and reused across opens.
		/// </summary>
		private TimeCountDownEntity counter;
		
		private MessageBoxPopupData _uidata;
		private DG.Tweening.Tweener clickAni ;
		private ParticlePlayer _effectPrefab;
		/// <summary>
		/// Instance of _effectPrefab under the summon background, created on the first hero popup
		/// and replayed on later ones.
		/// </summary>
		private ParticlePlayer _effect;


		/// <summary>
		/// Finds children by path under this window, so the paths must match the prefab hierarchy.
		/// reward5Pop is added to bg5 and looks up its own item parent and check button there.
		/// </summary>
		protected override void LoadContent()
		{
			_mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
			_sample1 = UIUtil.FindComponent<Transform>(transform, "sample1");
			_text1 = UIUtil.FindComponent<Text>(transform, "sample1/bg1/text1");
			
			_sample2 = UIUtil.FindComponent<Transform>(transform, "sample2");
			_closeBtn2 = UIUtil.FindComponent<Image>(transform, "sample2/bg2/closeBtn2");
			_text2 = UIUtil.FindComponent<Text>(this.transform, "sample2/bg2/frame2/text2");
			_bg2 = UIUtil.FindComponent<Image>(this.transform, "sample2/bg2");
			_frame2 = UIUtil.FindComponent<Image>(this.transform, "sample2/bg2/frame2");
			_itemParent2 = UIUtil.FindComponent<Transform>(this.transform, "sample2/bg2/itemParent2");
			_title2 = UIUtil.FindComponent<Text>(this.transform, "sample2/bg2/title2");
			
			_sample3 = UIUtil.FindComponent<Transform>(transform, "sample3");
			_checkBtn3 = UIUtil.FindComponent<Image>(this.transform, "sample3/bg3/checkBtn3");
			_text3 = UIUtil.FindComponent<Text>(transform, "sample3/bg3/frame3/text3");
			_bg3 = UIUtil.FindComponent<Image>(this.transform, "sample3/bg3");
			_frame3 = UIUtil.FindComponent<Image>(this.transform, "sample3/bg3/frame3");
			
			_sample4 = UIUtil.FindComponent<Transform>(transform, "sample4");
			_checkBtn4 = UIUtil.FindComponent<Image>(this.transform, "sample4/bg4/checkBtn4");
			_giveupBtn4= UIUtil.FindComponent<Image>(this.transform, "sample4/bg4/giveUpBtn4");
			_text4=UIUtil.FindComponent<Text>(this.transform, "sample4/bg4/frame4/text4");
			_bg4 = UIUtil.FindComponent<Image>(this.transform, "sample4/bg4");
			_frame4 = UIUtil.FindComponent<Image>(this.transform, "sample4/bg4/frame4");
			_title4 =  UIUtil.FindComponent<Text>(this.transform, "sample4/bg4/frame4/title4");
			
			
			_sample5 = UIUtil.FindComponent<Transform>(transform, "sample5");
			_bg5 = UIUtil.FindComponent<Image>(this.transform, "sample5/bg5");
			_itemParent5 = UIUtil.FindComponent<Transform>(this.transform, "sample5/bg5/itemParent5");
			_checkBtn5 = UIUtil.FindComponent<Image>(this.transform, "sample5/bg5/checkBtn5");
			reward5Pop= UIUtil.SetComponent<UIGetRewardMsgPopup>(_bg5.transform,"");
			
			
			_sample6 = UIUtil.FindComponent<Transform>(transform, "sample6");
			_checkBtn6 = UIUtil.FindComponent<Image>(this.transform, "sample6/bg6/checkBtn6");
			_scroll6 = UIUtil.FindComponent<Transform>(this.transform, "sample6/bg6/frame6/rewardScroll6");
			_title6 = UIUtil.FindComponent<Text>(this.transform, "sample6/bg6/title6");
			
			_summonHeroPart = UIUtil.FindComponent<Transform>(transform, "summonSuccess");
			_summonPopupBg = UIUtil.FindComponent<Transform>(_summonHeroPart, "bg");
			_lessParent = UIUtil.FindComponent<Transform>(_summonHeroPart, "bg/mainPart/content/oneSummonContent");
			_moreParent = UIUtil.FindComponent<Transform>(_summonHeroPart, "bg/mainPart/content/tenSummonContent");
			_summonConfirmBtn = UIUtil.FindComponent<Transform>(_summonHeroPart, "confirmBtn").gameObject;
			_wing = UIUtil.FindComponent<SkeletonGraphic>(_summonHeroPart, "wingEffect");
			mainPart = UIUtil.FindComponent<Transform>(_summonHeroPart, "bg/mainPart").gameObject;
			mainPartCanvas = UIUtil.FindComponent<CanvasGroup>(_summonHeroPart, "bg/mainPart");
		}
		
		protected override void Init()
		{
			base.Init();
			RegisterButtonEvents();
			// This order fixes the index mapping used by RefreshWindowUI: sample1 at 0 through the
			// summon part at 6.
			PopupList.Add(_sample1.gameObject);
			PopupList.Add(_sample2.gameObject);
			PopupList.Add(_sample3.gameObject);
			PopupList.Add(_sample4.gameObject);
			PopupList.Add(_sample5.gameObject);
			PopupList.Add(_sample6.gameObject);
			PopupList.Add(_summonHeroPart.gameObject);
			// The effect prefab is loaded once here and only instantiated later by the hero
			// layout.
			_effectPrefab = MMSingleton<ResourceManager>.Instance.Load<GameObject>("Assets/PeltaZa_Resources/Projects/GameFxs/prefabs/Common/UI_CHOUJIANG.prefab", EUnloadResType.SCENE,300f).GetComponent<ParticlePlayer>();


		}

		/// <summary>
		/// Handlers read _uidata when clicked, so they act on the data of the latest Open rather
		/// than the data present at registration.
		/// </summary>
		private void RegisterButtonEvents()
		{
			// Cancel paths run OnCancel before closing, while the confirm paths below close first
			// and then run OnConfirm; a missing callback just closes.
			UIEventListener.Get(_closeBtn2.gameObject).OnClick = (GameObject go, PointerEventData eventData) => 
			{
				if (_uidata.OnCancel != null)
				{
					_uidata.OnCancel();
					DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
				}
				else
				{
					DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
				}
			};
				
			UIEventListener.Get(_checkBtn3.gameObject).OnClick = (GameObject go, PointerEventData eventData) => 
			{
				if (_uidata.OnConfirm != null)
				{
					DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
					_uidata.OnConfirm();
				}
				else
				{
					DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
				}
			};
			
			UIEventListener.Get(_giveupBtn4.gameObject).OnClick = (GameObject go, PointerEventData eventData) => 
			{
				if (_uidata.OnCancel != null)
				{
					_uidata.OnCancel();
					DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
				}
				else
				{
					DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
				}
			};
				
			UIEventListener.Get(_checkBtn4.gameObject).OnClick = (GameObject go, PointerEventData eventData) => 
			{
				if (_uidata.OnConfirm != null)
				{
					DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
					_uidata.OnConfirm();
				}
				else
				{
					DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
				}
			};
			
			UIEventListener.Get(_checkBtn5.gameObject).OnClick = (GameObject go, PointerEventData eventData) => 
			{
				if (_uidata.OnConfirm != null)
				{
					DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
					_uidata.OnConfirm();
				}
				else
				{
					DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
				}
			};
			
			
			UIEventListener.Get(_checkBtn6.gameObject).OnClick = (GameObject go, PointerEventData eventData) => 
			{
				if (_uidata.OnConfirm != null)
				{
					DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
					_uidata.OnConfirm();
				}
				else
				{
					DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
				}
			};

			// Summon confirm ignores the data callbacks and instead broadcasts
			// Common_ClickContinue with the tag "Tutorial" after closing.
			UIEventListener.Get(_summonConfirmBtn).OnClick = (GameObject go, PointerEventData eventData) =>
			{
				DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
				HUSingleton<MMMessageSystem>.Instance.CastEvent(MessageID.Common_ClickContinue, "Tutorial");
			};
		}

        /// <summary>
        /// baseData must be a MessageBoxPopupData, since the result of the as-cast is read right
        /// away. The mask is hidden only for the short tip.
        /// </summary>
        public  override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uidata = baseData as MessageBoxPopupData;
            if (_uidata.MessageType == MessageBoxType.青灰短提示)
            {
	            _mask.SetActive(false);
            }
            else
            {
	            _mask.SetActive(true);
            }
            RefreshWindowUI();
        }

        /// <summary>
        /// Fills the active layout from _uidata, then decides at the end whether the auto-close
        /// countdown runs.
        /// </summary>
        public void RefreshWindowUI()
        {
            for (int i = 0; i < PopupList.Count; i++)
            {
                // Example: a type whose integer value is 1 shows sample1, and every other root is
                // hidden.
                if (i == (int) _uidata.MessageType-1)
                {
                    PopupList[i].SetActive(true);
                }
                else
                {
                    PopupList[i].SetActive(false);
                }
            }

            var height = 0;
            switch (_uidata.MessageType)
            {
                case MessageBoxType.青灰短提示:
                    _sample1.GetComponent<UITweenAnimation>().DoTween(false, null);
                    _text1.text = _uidata.Content;
                    // Position is reset before the tween, so each open slides from y 46.3 down to
                    // 16.3 over 0.4 s.
                    PopupList[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 46.3f);
                    clickAni = PopupList[0].GetComponent<RectTransform>()
	                    .DOLocalMoveY(16.3f, 0.4f).SetEase(Ease.OutQuad);
                    break;
                case MessageBoxType.白框提示板适配高度:
                    _sample2.GetComponent<UITweenAnimation>().DoTween(false, null);
                    // With rewards the board uses fixed heights and item views instead of text;
                    // without rewards, leftover item views are hidden and the size follows the
                    // text.
                    if (_uidata.RewardList.Count > 0)
                    {
                        _title2.text = _uidata.Title;
                        _text2.text = string.Empty;
                        _bg2.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 458);
                        _frame2.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 308);
                        RefreshScroll();
                    } else
                    {
	                    if (_itemParent2.childCount > 0)
	                    {
		                    for (int i = 0; i < _itemParent2.childCount; i++)
		                    {
			                    _itemParent2.GetChild(i).gameObject.SetActive(false);
		                    }
	                    }
                    _text2.text = _uidata.Content;
                    _title2.text = _uidata.Title;
                    // Worked example: preferredHeight 30 is under 40, so the text is centred and
                    // the board becomes 330 high with a 180 frame; 80 gives left alignment, 380
                    // and 230.
                    height =  (int) _text2.preferredHeight;
            
	                if (height < 40)
	                {
		                _text2.alignment = TextAnchor.LowerCenter;
		                _text2.GetComponent<RectTransform>().anchoredPosition = new Vector2(27, -45);
            
	                }
	                else
	                {
		                _text2.alignment = TextAnchor.LowerLeft;
		                _text2.GetComponent<RectTransform>().anchoredPosition = new Vector2(27, -23);
	                }
            
	                _bg2.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, (300 + height));
	                _frame2.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, (150 + height));
                   }
                    break;
                   
                case MessageBoxType.白框单确认适配高度:
                    _sample3.GetComponent<UITweenAnimation>().DoTween(false, null);
                    _text3.text = _uidata.Content;
                    // Same scheme with other offsets: a height of 60 gives left alignment,
                    // background 440 and frame 190.
                    height =  (int) _text3.preferredHeight;
            
	                if (height < 40)
	                {
		                _text3.alignment = TextAnchor.LowerCenter;
		                _text3.GetComponent<RectTransform>().anchoredPosition = new Vector2(27, -61);
            
	                }
	                else
	                {
		                _text3.alignment = TextAnchor.LowerLeft;
		                _text3.GetComponent<RectTransform>().anchoredPosition = new Vector2(34, -25);
	                }
	                _bg3.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, (380 + height));
	                _frame3.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, (130 + height));
                    break;
                case MessageBoxType.白框双选适配高度:
                    _sample4.GetComponent<UITweenAnimation>().DoTween(false, null);
                    _text4.text = _uidata.Content;
                    _title4.text= _uidata.Title;
                    height =  (int) _text4.preferredHeight;
	                if (height < 40)
	                {
		                _text4.alignment = TextAnchor.LowerCenter;
		                _text4.GetComponent<RectTransform>().anchoredPosition = new Vector2(27, -61);
	                }
	                else
	                {
		                _text4.alignment = TextAnchor.LowerLeft;
		                _text4.GetComponent<RectTransform>().anchoredPosition = new Vector2(34, -25);
	                }
	                _bg4.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, (380 + height));
	                _frame4.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, (130 + height));
	                // Empty or null button texts fall back to the localized default labels.
	                _checkBtn4.transform.GetChild(0).GetComponent<Text>().text = string.IsNullOrEmpty(_uidata.CheckButtonText) ? LocalizationHelper.FormatString("Local_Static_UI_83") : _uidata.CheckButtonText;
	                _giveupBtn4.transform.GetChild(0).GetComponent<Text>().text = string.IsNullOrEmpty(_uidata.GiveUpButtonText) ? LocalizationHelper.FormatString("Local_Static_UI_56") : _uidata.GiveUpButtonText;
                    break;
                case MessageBoxType.青灰获取物品弹窗:
                    _sample5.GetComponent<UITweenAnimation>().DoTween(false, null);
                    // The staged animation and the card reuse are handled by UIGetRewardMsgPopup.
                    reward5Pop.ShowReward(_uidata.RewardList);
                    break;
                case MessageBoxType.滚动物品获取弹窗:
                    _sample6.GetComponent<UITweenAnimation>().DoTween(false, null);
                    // The prefab source is set before RefreshScroll, so the loop scroll has the
                    // reward prefab and a poolSize of 10 when it refills.
                    _scroll6.GetComponent<LoopVerticalScrollRect>().prefabSource  = new LoopScrollPrefabSource()
                    {
	                    poolSize = 10,
	                    prefabName = "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab"
                    };
                    // Unlike the animated popup, the sound here gets the full reward list rather
                    // than the first four.
                    HUSingleton<CommonConfig>.Instance.PlayMuchRewardsSoundEffect(_uidata.RewardList);
                   RefreshScroll();
                    _title6.text = _uidata.Title;
                    _checkBtn6.transform.GetChild(0).GetComponent<Text>().text = string.IsNullOrEmpty(_uidata.CheckButtonText) ? LocalizationHelper.FormatString("Local_Static_UI_83") : _uidata.CheckButtonText;
                    break;
                case MessageBoxType.获得英雄弹窗:
	                // Everything is hidden and the main part made transparent until the background
	                // tween finishes; its callback then reveals the content, fades it in over 0.6
	                // s and starts the wing's appear animation.
	                _wing.gameObject.SetActive(false);
	                _summonConfirmBtn.gameObject.SetActive(false);
	                mainPart.SetActive(false);
	                mainPartCanvas.alpha = 0;
	                _summonPopupBg.gameObject.GetComponent<UITweenAnimation>().DoTween(false,
		                () =>
		                 {
			                 _summonConfirmBtn.gameObject.SetActive(true);
			                 _wing.gameObject.SetActive(true);
			                 mainPart.SetActive(true);
			                 mainPartCanvas.DOFade(1, 0.6f);
			                 gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2);
			                 _wing.AnimationState.SetAnimation(0, "appear", false);
		                 });
	                // Requires at least one reward with hero info, since the first entry's star
	                // value picks the sound.
	                HUSingleton<CommonConfig>.Instance.PlayHeroSoundEffect(_uidata.RewardList[0].heroInfo.HeroTemplate.Star);
	                RefreshScroll();
	                if (_effect == null)
	                {
		                _effect = GameObject.Instantiate(_effectPrefab, _summonPopupBg);
	                }
	                _effect.Play();
	                break;
            }

            // Only the short tip closes itself: the counter is added to the manager once, reset to
            // 1 and started on every open. Other types stop it, so the close callback queued by an
            // earlier tip does not shut the new box.
            if (_uidata.MessageType == MessageBoxType.青灰短提示)
            {
	            if (counter == null)
	            {
		            counter = new TimeCountDownEntity();
	            }
	            if (!MMSingleton<TimeCountDownManager>.Instance.ContainsCounter(counter))
	            {
		            MMSingleton<TimeCountDownManager>.Instance.AddToPool(counter);
	            }
	            counter.SetValue(1f);
	            counter.SetOnFinished(() =>
	            {
		            DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
	            });
	            counter.Start();
            }
            else
            {
	            if (counter != null)
	            {
		            counter.Stop();
	            }
            }
        }
        /// <summary>
        /// Called by the loop scroll for each cell: the shared CommonRewardLoopItemUI instance is
        /// pointed at the cell's transform first, then given its events and the entry at index, so
        /// this order matters.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
	        CommonRewardLoopItemUI.Instance.ReloadContent(trans);
	        CommonRewardLoopItemUI.Instance.InitButtonEvents(data, index);
	        CommonRewardLoopItemUI.Instance.Refresh(data[index] );
        }
        
        /// <summary>
        /// Builds one data entry per reward, then fills whichever layout MessageType selects; types
        /// other than the scroll, the reward board and the hero popup get nothing here.
        /// </summary>
        private void RefreshScroll()
        {
	        List<CommonReward> waitShow = _uidata.RewardList;
	        CommonRewardLoopItemData[] fillData = new CommonRewardLoopItemData[waitShow.Count];
	        for (int i = 0; i < fillData.Length; i++)
	        {
		        fillData[i] = new CommonRewardLoopItemData(waitShow[i]);
	        }

	        if (_uidata.MessageType == MessageBoxType.滚动物品获取弹窗)
	        {
		        _scroll6.GetComponent<LoopVerticalScrollRect>().PrepareData(fillData);
		        _scroll6.GetComponent<LoopVerticalScrollRect>().SetDataHandler(DataHandler);
		        _scroll6.GetComponent<LoopVerticalScrollRect>().RefillCells();
	        }
	        if (_uidata.MessageType == MessageBoxType.白框提示板适配高度 )
	        {
		        // At most four items are shown: six rewards show entries 0 to 3.
		        List<CommonReward> showItem = new List<CommonReward>();
		        if (waitShow.Count > 4)
		        {
			        showItem.Add(waitShow[0]);
			        showItem.Add(waitShow[1]);
			        showItem.Add(waitShow[2]);
			        showItem.Add(waitShow[3]);
		        }
		        else
		        {
			        showItem = waitShow;
		        }
		        // Old item views are returned to the ObjectManager before new ones are made, so
		        // reopening does not stack them.
		        for (int i = 0; i <_itemParent2.childCount; i++)
		        {
			        MMSingleton<ObjectManager>.Instance.ReleaseObject(_itemParent2.GetChild(i).gameObject);
		        }

		        for (int i = 0; i < showItem.Count; i++)
		        {
			        GameObject obj = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _itemParent2,300);
			        CommonRewardItemUI rewardItemUi = new CommonRewardItemUI();
			        rewardItemUi.SetTransform(obj);
			        rewardItemUi.RefreshUI(showItem[i]);
			        rewardItemUi.transform.localScale = new Vector3(1f, 1f, 1f);
			        rewardItemUi.transform.localPosition = new Vector3(0f, 0f, 0f);
		        }
	        }
	        if (_uidata.MessageType == MessageBoxType.获得英雄弹窗)
	        {
		        // The items of both layouts are released first, so a reopen with the other layout
		        // leaves none of the last one showing.
		        for (int i = 0; i<_lessParent.childCount; i++)
		        {
			        MMSingleton<ObjectManager>.Instance.ReleaseObject(_lessParent.GetChild(i).gameObject);
		        }
		        for (int i = 0; i < _moreParent.childCount; i++)
		        {
			        MMSingleton<ObjectManager>.Instance.ReleaseObject(_moreParent.GetChild(i).gameObject);
		        }
		        // Up to five rewards use plain reward items under _lessParent. More, e.g. ten, use
		        // UISummonHeroItem views under _moreParent, built from each reward's hero info.
		        if (waitShow.Count <= 5)
		        {
			        for (int i = 0; i < waitShow.Count; i++)
			        {
				        GameObject obj = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab",_lessParent, 300);
				        CommonRewardItemUI rewardItemUi = new CommonRewardItemUI();
				        rewardItemUi.SetTransform(obj);
				        rewardItemUi.RefreshUI(waitShow[i]);
				        // The parent is set again after instantiation and the local transform
				        // reset, so the item sits at the layout's origin at normal scale.
				        rewardItemUi.transform.parent = _lessParent;
				        rewardItemUi.transform.localScale = new Vector3(1f, 1f, 1f);
				        rewardItemUi.transform.localPosition = new Vector3(0f, 0f, 0f);
			        }
		        }
		        else
		        {
			        for (int i = 0; i < waitShow.Count; i++)
			        {
				        GameObject obj = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _moreParent, 300);
				        UISummonHeroItem rewardItemUi = new UISummonHeroItem();
				        rewardItemUi.SetTransform(obj);
				        rewardItemUi.RefreshsummonHeroUI(waitShow[i].heroInfo);
				        rewardItemUi.transform.parent = _moreParent;
				        rewardItemUi.transform.localScale = new Vector3(1f, 1f, 1f);
				        rewardItemUi.transform.localPosition = new Vector3(0f, 0f, 0f);
			        }
		        }
	        }
        }
	}
}
