/*
 * Runs the login screen through SDK login, login-server connection, district list, then start and
 * scene loading. Open shows either the reconnect layout or the start layout and, depending on the
 * active scene and SDK type, starts SDK login or opens the SDK login popup. On SDK success,
 * SdkLoginSuccess connects to the login server if needed and requests the district list. LS2CS
 * message 0 shows the start and bulletin buttons and opens the announcement. Pressing start
 * connects to the game server and switches to a loading layout, whose progress bar is fed by
 * Loading messages and whose tips OnUpdate rotates.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace BELVOLOR
{
	[UIWindowAttribute("LoginWindow/LoginWindow", UIWindowType.Normal)]
	public class UILoginWindow : UIBaseWindow
	{
		//load
		private GameObject _progressBar;
		private Image _progressImage;
		private Text _progressText;
		private GameObject _startBtn;
		private GameObject _bulletinBtn;
		private Text _tipsText;
		private Text _version;
		private GameObject _logo;
		private UILoginPackageHandler _loginPackageHelper;

		#region tip
		/// <summary>
		/// Seconds since the last tip change; tips rotate every 1.5 seconds while the tips text is
		/// active.
		/// </summary>
		private float _tipTickTime;
		/// <summary>
		/// Id of the tip on screen. It builds the localization key and stops the same tip from
		/// showing twice in a row.
		/// </summary>
		private int _nextTipId;
		#endregion
		protected override void Init()
		{
			base.Init();
			UIEventListener.Get(_startBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				// Before SDK login succeeds, start only retries SDK login; after it, start
				// connects and switches to the loading layout.
				if (HUSingleton<MMSDKManager>.Instance.IsSDKLoginSuccess == false)
				{
					HUSingleton<MMSDKManager>.Instance.Login();
				}
				else
				{

					GameMain.ConnectToCacheGS();
					StartLoad();

				}
			};
			UIEventListener.Get(_bulletinBtn).OnClick = delegate(GameObject a, UnityEngine.EventSystems.PointerEventData b) {
				DQWindowManager.Instance.OpenWindow<UIAnnouncementPopup>(null);
			};
		}
		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			DQWindowManager.Instance.LogAllActiveWindow();
			// Auto reconnect skips the start layout and the SDK login steps, and shows tips over
			// the login art.
			if (GameMain.AutoReconnect)
			{
				ShowReconnectMainBg();
			}
			else
			{
				_progressBar.SetActive(false);
				_tipsText.gameObject.SetActive(false);
				_startBtn.SetActive(true);
				_logo.SetActive(true);
				_logo.GetComponent<Image>().sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("6_logo_2");

				_version.gameObject.SetActive(true);
				_version.text = "Ver " + MMSingleton<UpdateManager>.Instance.CurVersion;
				_loginPackageHelper.ShowLogin();
				//判断游戏热更进来的场景再决定逻辑
				if (SceneManager.GetActiveScene().name == "s_1")
				{
					//通用登录渠道和HUB渠道在更新界面的时候要提前初始化SDK
					if (HUSingleton<MMSDKManager>.Instance.IsSDKLoginSuccess == false)
					{
						HUSingleton<MMSDKManager>.Instance.Login();
					}
				}
				else
				{
					// Outside scene "s_1", the update UI object held by GameMainUnity is destroyed
					// here.
					Object.Destroy(GameMainUnity.Instance.UpdateUI);

					//只要不是社区登录渠道（目前也只有通用渠道是使用社区登录），其他的登录渠道都再来
					if (HUSingleton<MMSDKManager>.Instance.CurrentSDKType != SDKManager.SDKType.Normal)
					{
						HUSingleton<MMSDKManager>.Instance.Login();
					}
					else
					{
						DQWindowManager.Instance.OpenWindow<UISDKLoginPopup>();
					}
				}
			}
		}

		protected override void InitEventListener()
		{
			MMMessageSystem _msgSys = HUSingleton<MMMessageSystem>.Instance;
			_msgSys.AddListener(HandleLogic2UIMessage, "Logic2UI");
			_msgSys.AddListener(HandleLoadingMsg, "Loading");
			_msgSys.AddListener(HandleLS2CSMessage, "LS2CS");
			// This is assigned rather than added, so this window replaces any other SDK
			// login-success callback.
			HUSingleton<MMSDKManager>.Instance.OnLoginSuccess = SdkLoginSuccess;
		}

		protected override void RemoveEventListener()
		{
			MMMessageSystem _msgSys = HUSingleton<MMMessageSystem>.Instance;
			_msgSys.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
			_msgSys.RemoveListener(HandleLoadingMsg, "Loading");
			_msgSys.RemoveListener(HandleLS2CSMessage, "LS2CS");
		}

		protected override void LoadContent()
		{
			_progressBar = UIUtil.FindComponent<Transform>(transform, "progressBar").gameObject;
			_progressImage = UIUtil.FindComponent<Image>(_progressBar.transform, "progressImage");
			_progressText = UIUtil.FindComponent<Text>(_progressBar.transform, "progressText");
			_tipsText = UIUtil.FindComponent<Text>(transform, "tipsText");
			_startBtn = UIUtil.FindComponent<Transform>(transform, "startButton").gameObject;
			_bulletinBtn = UIUtil.FindComponent<Transform>(transform, "bulletinBtn").gameObject;

			_logo = UIUtil.FindComponent<Transform>(transform, "mainIcon").gameObject;
			_version = UIUtil.FindComponent<Text>(transform, "version");

			_loginPackageHelper = UIUtil.SetComponent<UILoginPackageHandler>(transform, "packageHandler");

		}

		void ShowReconnectMainBg()
		{
			_tipsText.gameObject.SetActive(true);
			_version.gameObject.SetActive(false);
			_progressBar.SetActive(false);
			_bulletinBtn.SetActive(false);
			_loginPackageHelper.ShowLogin();
			_logo.gameObject.SetActive(false);
		}

		void HandleLogic2UIMessage(System.Object sender, MMMessageEventArgs e)
		{
			int messageId = e.MsgId;
			switch (messageId)
			{
				case 0:
					{
						_startBtn.SetActive(false);
						break;
					}
			}
		}

		public override void OnUpdate()
		{
			if (_tipsText.gameObject.activeSelf)
			{
				_tipTickTime += Time.deltaTime;
				if (_tipTickTime >= 1.5f)
				{
					_tipTickTime = 0;
					// Random.Range with ints excludes the upper bound, so tip ids run from 1 to
					// 19. The loop rerolls until the id differs from the current one.
					int tipId = Random.Range(1, 20);
					while (tipId == _nextTipId)
					{
						tipId = Random.Range(1, 20);
					}
					_nextTipId = tipId;
					SetNextTip();
				}
			}
		}

		void SetNextTip()
		{
			//从本地化拿文本
			_tipsText.text = LocalizationHelper.FormatString("Local_Tip_" + _nextTipId);
		}

		void StartLoad()
		{
			_startBtn.SetActive(false);
			_version.gameObject.SetActive(false);
			_progressBar.SetActive(true);
			_tipsText.gameObject.SetActive(true);

			_tipTickTime = 0;
			// Tip rotation restarts with a random first tip, so the tips text is filled as soon as
			// loading starts.
			_nextTipId = Random.Range(1, 20);
			SetNextTip();
			_bulletinBtn.SetActive(false);
			_loginPackageHelper.ShowLoading();
			_logo.gameObject.SetActive(false);
		}

		void HandleLoadingMsg(System.Object sender, MMMessageEventArgs e)
		{
			int messageId = e.MsgId;
			switch (messageId)
			{
				case 0:
					{
						LoadSceneEventArgs eventArgs = e as LoadSceneEventArgs;
						LoadSceneProgressState state = eventArgs.State;
						switch (state)
						{
							case LoadSceneProgressState.LOADING:
								{
									_progressImage.fillAmount = eventArgs.Progress;
									// The "00%" format multiplies by 100; for example, progress
									// 0.456 shows "46%".
									_progressText.text = eventArgs.Progress.ToString("00%");
									break;
								}
						}
						break;
					}
			}
		}

		void HandleLS2CSMessage(System.Object sender, MMMessageEventArgs e)
		{
			int messageId = e.MsgId;
			switch (messageId)
			{
				case 0:
					{
						// The start and bulletin buttons appear only after this login-server
						// message, and the announcement opens with them.
						_startBtn.SetActive(true);
						_bulletinBtn.SetActive(true);
						DQWindowManager.Instance.OpenWindow<UIAnnouncementPopup>();
						break;
					}
			}
		}

		void SdkLoginSuccess(string username)
		{
			//连接离线服务器，重连的时候不需要这个
			if (MMSingleton<NetworkManager>.Instance.LoginServerNetwork == null)
			{
				// With no login-server connection yet, the disconnect callback is cleared, the
				// district list request is deferred to the connect callback, and then the
				// connection starts. With a connection, the list is requested right away.
				MMSingleton<NetworkManager>.Instance.OnLSDisConnected = null;
				MMSingleton<NetworkManager>.Instance.OnLSConnected = () =>
				{
					//连接成功之后请求服务器列表
					CS2LSHandler.RequestDistrictList(username);
				};
				MMSingleton<NetworkManager>.Instance.ConnectToLoginServer();
			}
			else
			{
				CS2LSHandler.RequestDistrictList(username);
			}
		}
	}
}
