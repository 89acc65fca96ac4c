/*
 * Shows a hero model and a level number under this transform. The first call to RefreshUI looks up
 * the level text. Each call then releases the last model, sets the level and creates a new model
 * from the given path. The model is made synchronously, put in a fixed place, given a show
 * animation, and moved, with its active children, onto the "UI" layer.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;


namespace BELVOLOR
{
	public class UIGoddessHeroModel	: DecorateMono
	{ 
		private GameObject _model;
		private Text _level;
		private bool _isInit;


		private void Init()
        {
			LoadContent();
			_isInit = true;
        }
		private void LoadContent()
        {
			_level = UIUtil.FindComponent<Text>(transform, "level/value");
		}
		//对应数据
		public void RefreshUI(string heroModelPath,  int level)
		{
			if (!_isInit)
			{
				Init();
			}
			ReleaseHero();
			_level.text = level.ToString();
			CreateModel(heroModelPath);
		}

		public void ReleaseHero()
        {
			// A model is released only while it is active, and _model still points to it until
			// CreateModel replaces it.
			if (_model != null && _model.activeSelf)
			{
				MMSingleton<ObjectManager>.Instance.ReleaseObject(_model);				
			}
		}

		private void CreateModel(string modelPath)
        {
			// Synchronous, unlike the async load in the high-star popup, so _model can be set up
			// at once.
			_model = MMSingleton<ObjectManager>.Instance.Instantiate(modelPath, transform, 300);
			_model.transform.localScale = new Vector3(200, 200, 200);
			_model.transform.localPosition = new Vector3(0, -96, -500);
			_model.transform.localRotation = Quaternion.Euler(0, 180, 0);
			_model.layer = LayerMask.NameToLayer("UI");

			UIModelShowAniamtion ani = _model.GetComponent<UIModelShowAniamtion>();
			if (ani == null)
			{
				ani = _model.AddComponent<UIModelShowAniamtion>();
			}
			ani.Play();
			// GetComponentsInChildren includes the root but leaves out inactive children, so those
			// keep their layer.
			foreach (Transform tran in _model.GetComponentsInChildren<Transform>())
			{
				tran.gameObject.layer = LayerMask.NameToLayer("UI");
			}
		}
	}
}
