/*
 * Login art variant that uses the images already on its "login" and "loading" children. After
 * either call, exactly one of the two is shown.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UINormalLogin : DecorateMono
	{
		private GameObject _loadingImage;
		private GameObject _loginImage;

		protected override void Initialize()
		{
			_loginImage = UIUtil.FindComponent<Transform>(transform, "login").gameObject;
			_loadingImage = UIUtil.FindComponent<Transform>(transform, "loading").gameObject;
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
