/*
 * Holds the two login art variants found under "normalVersion" and "majiaVersion". Both ShowLogin
 * and ShowLoading activate the majiaVersion child, hide normalVersion and forward the call to it.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UILoginPackageHandler : DecorateMono
	{
		private UINormalLogin _normalVersion;
		private UIMajiaLogin _majiaVersion;
		protected override void Initialize()
		{
			_normalVersion = UIUtil.SetComponent<UINormalLogin>(transform, "normalVersion");
			_majiaVersion = UIUtil.SetComponent<UIMajiaLogin>(transform, "majiaVersion");
		}

		public void ShowLogin()
		{
			_majiaVersion.gameObject.SetActive(true);
			_normalVersion.gameObject.SetActive(false);
			_majiaVersion.ShowLogin();
		}

		public void ShowLoading()
		{
			_majiaVersion.gameObject.SetActive(true);
			_normalVersion.gameObject.SetActive(false);
			_majiaVersion.ShowLoading();
		}
	}
}
