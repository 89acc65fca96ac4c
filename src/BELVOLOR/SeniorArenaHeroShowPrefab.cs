/*
 * Shows one arena hero as three labels (name, score, power) plus a 3D model spawned under this
 * object. The labels are found on the first RefreshUI call. The component keeps at most one model
 * at a time: it releases the old one before it creates a new one, and also when it is cleared with
 * null.
 */
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using UnityEngine;

namespace BELVOLOR
{
	public class SeniorArenaHeroShowPrefab : DecorateMono
    {
        Text nameLabel;
        Text powerLabel;
        Text scoreLabel;
        
        /// <summary>
        /// The model currently shown. It is created and released through ObjectManager.
        /// </summary>
        GameObject _model = null;
        bool _isInit;

        void init()
        {
            LoadContent();
            _isInit = true;
        }

        void LoadContent()
        {
            nameLabel = UIUtil.FindComponent<Text> (transform, "infoBar/nameLabel");
            powerLabel = UIUtil.FindComponent<Text> (transform, "infoBar/powerLabel");
            scoreLabel = UIUtil.FindComponent<Text> (transform, "infoBar/scoreLabel");


        }

        public void RefreshUI(SeniorArenaHeroShowData hero)
        {
            // The labels are found the first time they are used, not in a Unity callback.
            if (!_isInit)
            {
                init();
            }
            // Passing null empties the slot: the labels become blank and any model is released.
            if (hero == null)
            {
                nameLabel.text = "";
                scoreLabel.text = "";
                powerLabel.text = "";
                if (_model != null)
                {
                    // 卸载模型
                    ObjectManager.Instance.ReleaseObject(_model);
                    _model = null;
                }
                return;
            }
            nameLabel.text = hero.Name;
            scoreLabel.text = hero.Score.ToString();
            powerLabel.text = hero.FightPower.ToString();
            CreateModel(hero.ShowHeroID);
			
        }
		
		void CreateModel(int ID) {
			
			// The previous model is released first, so repeated refreshes do not pile up models.
			// _model is reassigned just below.
			if (_model != null) {
				// 卸载模型
				ObjectManager.Instance.ReleaseObject(_model);
			}
			_model = ObjectManager.Instance.Instantiate(
				HeroManager.Instance.GetTemplateHeroInfo(ID).BaseConfigInfo.ShowModelPath, 
				this.transform, 300);
			// Fixed scale and offset, with the model turned 180 degrees around Y.
			_model.transform.localScale = new Vector3(150,150,150);
			_model.transform.localPosition = new Vector3(0, 16, -500);
			_model.transform.localRotation = Quaternion.Euler(0, 180, 0);
			_model.layer = LayerMask.NameToLayer("UI");

			UIModelShowAniamtion anim = _model.GetComponent<UIModelShowAniamtion>();
			if(anim == null) {
				anim = _model.AddComponent<UIModelShowAniamtion>();
			}
			anim.Play();

			// Setting the root layer does not change the children. GetComponentsInChildren also
			// returns the root, so every node ends up on the UI layer.
			Transform[] transforms = _model.GetComponentsInChildren<Transform>();
			foreach (var item in transforms) {
				item.gameObject.layer = LayerMask.NameToLayer("UI");
			}
		}
    }
}
