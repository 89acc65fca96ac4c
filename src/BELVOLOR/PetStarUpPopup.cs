/*
 * Shows the popup that follows a pet gaining a star. LoadContent caches every child and hides all
 * six effect objects. Open then rebuilds the 3D model and the star row, fills in the name, hides
 * the close hint and plays the entry tween. The first effect object turns on when that tween
 * completes. The star count also decides which halo is shown as newly unlocked and whether a
 * talent appears beside it. Clicking the mask closes the popup.
 */
using DG.Tweening;
using BELVOLOR;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Transform = UnityEngine.Transform;

namespace BELVOLOR
{
    public class PetStarUpPopupData : UIBaseData
    {
        public PetInfo currentPetInfo;
        
    }
    
    [UIWindowAttribute("PetWindow/PetStarUpPopup", UIWindowType.Popup, -1600)]
    public class UIPetStarUpPopup : UIBaseWindow
    {
        #region UI数据
        
        private GameObject[] _countryEffectGroup = new GameObject[6];
        private Text petName;
        private Transform starGroup;
        private Transform modelParent;
        private Text _click2Close;
        
        private GameObject _mask;
        #endregion

        private PetStarUpPopupData _uiData;
        
        private GameObject _model;

        private GameObject unlockHaloObj;
        private PetHaloItemUI haloItem;

        private GameObject unlockTalentObj;
        private PetTalentItemUI talentItem;

        /// <summary>
        /// These are the X positions for the halo block: -240 when a talent sits beside it, or
        /// haloObjMiddleAxisX, which keeps the int default 0, when the halo is shown alone.
        /// </summary>
        private int haloObjNormalAxisX = -240;
        private int haloObjMiddleAxisX;
        
        protected override void LoadContent()
        {
            petName = UIUtil.FindComponent<Text>(transform, "bg/heroName");
            starGroup = UIUtil.FindComponent<Transform>(transform, "bg/starGroup");
            modelParent = UIUtil.FindComponent<Transform>(transform, "bg/modelPanel");
            _click2Close = UIUtil.FindComponent<Text>(transform, "bg/click2Close");
            _mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;

            unlockHaloObj = UIUtil.FindComponent<Transform>(transform, "bg/unlockHalo").gameObject;
            haloItem = UIUtil.SetComponent<PetHaloItemUI>(transform, "bg/unlockHalo/halo");

            unlockTalentObj = UIUtil.FindComponent<Transform>(transform, "bg/unlockTalent").gameObject;
            talentItem = UIUtil.SetComponent<PetTalentItemUI>(transform, "bg/unlockTalent/talent");

            var countryEffect = UIUtil.FindComponent<Transform>(transform, "countryEffect");
            for (int i = 0; i < _countryEffectGroup.Length; i++)
            {
                // Child names count from 1 while the array counts from 0, so slot 0 gets ChouQu_1
                // and slot 5 gets ChouQu_6.
                _countryEffectGroup[i] = countryEffect.Find("ChouQu_" + (i + 1)).gameObject;
                _countryEffectGroup[i].SetActive(false);
            }
        }

        protected override void Init()
        {
            base.Init();

            UIEventListener.Get(_mask).OnClick = (a, b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIPetStarUpPopup>();
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The data is cast with as, so any type other than PetStarUpPopupData leaves _uiData
            // null and the refresh calls below throw.
            _uiData = baseData as PetStarUpPopupData;
            
            RefreshModel();
            RefreshStars();

            petName.text = _uiData.currentPetInfo.LocalName;
            _click2Close.gameObject.SetActive(false);
            _click2Close.DOKill();

            var tweenArr = gameObject.GetComponent<UITweenAnimationController>();
            tweenArr.PlayTweenAnimation(1, false,  () =>
            {
                _countryEffectGroup[0].SetActive(true);
            });
        }

        private void RefreshModel()
        {
            // The previous model goes back to the object manager before a new one is created, so
            // reopening the popup does not stack models under modelParent.
            if (_model != null)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(_model);
            }

            _model = MMSingleton<ObjectManager>.Instance.Instantiate(_uiData.currentPetInfo.BaseConfig.ShowModelPath,
                modelParent);
            // The model is scaled, offset and turned 180 degrees about Y to fit the model panel,
            // then moved to the layer named UI.
            _model.transform.localScale = new Vector3(450, 450, 450);
            _model.transform.localPosition = new Vector3(0, -225, -800);
            _model.transform.localRotation = Quaternion.Euler(0, 180, 0);
            _model.layer = LayerMask.NameToLayer("UI");
            var model = _model.GetComponent<UIModelShowAniamtion>();
            // The show-animation component is added if the new model lacks one; then both its play
            // and its show action are started.
            if (model == null)
            {
                model = _model.AddComponent<UIModelShowAniamtion>();
            }

            model.Play();
            model.PlayShowAction();
        }

        private void RefreshStars()
        {
            // cleanup stars
            for (int j = 0; j < starGroup.childCount; j++)
            {
                GameObject starImage = starGroup.GetChild(j).gameObject;
                MMSingleton<ObjectManager>.Instance.ReleaseObject(starImage);
            }

            // Stars are recreated on each open, with one bigStar prefab under starGroup for each
            // point of UserData.Star.
            int star = _uiData.currentPetInfo.UserData.Star;
            // create stars
            for (int i = 0; i < star; i++)
            {
                MMSingleton<ObjectManager>.Instance.Instantiate(
                    "Assets/Contents/Prefab/UIWindowPrefab/GetHighStarHeroPopup/bigStar.prefab", starGroup);
            }
            
            // Halos are indexed by star - 1 and talents by star - 2, so a talent appears only from
            // two stars up. At star 1 the talent block is hidden and halo 0 sits alone. At star 3
            // PetHalos[2] sits at x -240 next to PetTalents[1].
            if (star == 1)
            {
                unlockTalentObj.SetActive(false);
                unlockHaloObj.GetComponent<RectTransform>().anchoredPosition = new Vector2(haloObjMiddleAxisX, 235);
                haloItem.RefreshUI(_uiData.currentPetInfo.PetHalos[0]);
            }
            else
            {
                unlockTalentObj.SetActive(true);
                unlockHaloObj.GetComponent<RectTransform>().anchoredPosition = new Vector2(haloObjNormalAxisX, 235);
                haloItem.RefreshUI(_uiData.currentPetInfo.PetHalos[star-1]);
                talentItem.RefreshUI(_uiData.currentPetInfo.PetTalents[star-2]);
            }
        }
    }
}
