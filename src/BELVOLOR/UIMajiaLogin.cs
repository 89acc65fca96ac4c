/*
 * Login art variant that loads its own login and loading sprites from fixed texture paths at
 * initialization. It then toggles which of the two images is visible.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UIMajiaLogin : DecorateMono
	{
		private GameObject _loadingImage;
		private GameObject _loginImage;

		protected override void Initialize()
		{
			_loginImage = UIUtil.FindComponent<Transform>(transform, "login").gameObject;
			_loadingImage = UIUtil.FindComponent<Transform>(transform, "loading").gameObject;

			// The sprites are loaded through ResourceManager with the kSceneUnload setting,
			// replacing whatever sprites the images had in the prefab.
			_loginImage.GetComponent<Image>().sprite = MMSingleton<ResourceManager>.Instance.Load<Sprite>("Assets/Contents/UI/Textures/login.png", EUnloadResType.kSceneUnload, 300);
			_loadingImage.GetComponent<Image>().sprite = MMSingleton<ResourceManager>.Instance.Load<Sprite>("Assets/Contents/UI/Textures/loading.png", EUnloadResType.kSceneUnload, 300);
		}

		public void ShowLoading()
		{
			_loadingImage.SetActive(true);
			_loginImage.SetActive(false);
		}

		public void ShowLogin()
		{
			_loadingImage.SetActive(false);
			_loginImage.SetActive(true);
		}
	}
}
