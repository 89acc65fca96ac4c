/*
 * Shows a detail tip for one equipment piece: name, icon, stars, level, base and extra attributes,
 * an optional suit panel, and action buttons. EquipDetailTipData carries the piece, hero and
 * ShowCondition into SetEquipData. SetEquipData runs Initialize once to load the attribute-line
 * prefab, cache widgets and wire handlers, then calls RefreshUI. RefreshUI sizes the tip from
 * whether a suit shows, whether the condition is Bag, and how many extra attributes exist, adding
 * attribute lines as needed. SetPos moves the tip beside a world position and clamps it
 * horizontally.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Bundle passed to SetEquipData; all three fields are copied into UIEquipDetail before each
    /// refresh.
    /// </summary>
    public class EquipDetailTipData : UIBaseData
    {
        public EquipInfo equipInfo;
        public HeroInfo hero;
        public ShowCondition condition;
    }

    public class UIEquipDetail : DecorateMono
    {
        private Image _stars;
        private RectTransform _starsRect;
        private Transform _equipTrans;

        private GameObject _mask;
        private Text _equipName;
        private Image _equipItem;
        private Text _equipLevel;
        private GameObject _equipLevelPanel;
        private Transform _equipAttrPanel;
        private GameObject _equipChangeBtn;
        private GameObject _unEquipBtn;
        private GameObject _equipStrongBtn;
        private GameObject _starUpBtn;
        private GameObject _refineBtn;

        private Text _baseAttriName;
        private Text _baseAttriValue;

        private UISuitPanel _suitPanel;
        private UIEquipEventPanel _eventPanel;
        private RectTransform _rectTransform;

        GameObject _attriLinePrefab;
        private EquipInfo _uiEquipDetail;
        private HeroInfo _uiHeroData;
        private ShowCondition _condition;
        private bool _isInit;

        /// <summary>
        /// Base tip height before extra attribute lines are added. LoadContent seeds it from the
        /// layout, and RefreshUI overwrites it on every refresh.
        /// </summary>
        private float _rectHeight;

        /// <summary>
        /// Releases the attribute-line prefab that Initialize loads, using the same path.
        /// </summary>
        public void ReleaseResources()
        {
            MMSingleton<ResourceManager>.Instance.ReleaseResource("Assets/Contents/Prefab/UIWindowPrefab/HeroDetailWindow/equipAttriItem.prefab");
        }
        private void Initialize()
        {
            _attriLinePrefab = MMSingleton<ResourceManager>.Instance.Load<GameObject>("Assets/Contents/Prefab/UIWindowPrefab/HeroDetailWindow/equipAttriItem.prefab",
                                                                                        EUnloadResType.EUnloadResType_LongLive, 300f);
            LoadContent();

            // Clicking the mask only deactivates the tip; _isInit stays set, so the next
            // SetEquipData skips Initialize and reuses it.
            UIEventListener.Get(_mask).OnClick = delegate (GameObject obj, PointerEventData eventData) 
            {
                gameObject.SetActive(false);
            };

            // Offers unworn pieces of the same slot type as replacements, with the shown piece as
            // OriginEquip.
            UIEventListener.Get(_equipChangeBtn).OnClick = delegate (GameObject obj, PointerEventData eventData) 
            {
                UIEquipReplaceWindowData data = new UIEquipReplaceWindowData();
                data.AvailableEquipList = User.Me.GetEquips().FindAll(t => { return t.EquipTemplate.EquipType == _uiEquipDetail.EquipTemplate.EquipType && t.HeroOwner == null; });
                data.OriginEquip = _uiEquipDetail;
                data.ChosenEquip = null;
                data.EType = _uiEquipDetail.EquipTemplate.EquipType;
                data.HeroOwner = _uiHeroData;
                DQWindowManager.Instance.OpenWindow<UIEquipReplaceWindow>(data);
            };

            UIEventListener.Get(_unEquipBtn).OnClick = delegate (GameObject obj, PointerEventData eventData) 
            {
                // Takes the piece off by slot type rather than by piece id, using the hero stored
                // by the last SetEquipData.
                CS2GSHandler.TakeOffEquip(User.Me.UserId, _uiHeroData.UserData.UserHeroId, _uiEquipDetail.EquipTemplate.EquipType);
            };

            UIEventListener.Get(_equipStrongBtn).OnClick = delegate (GameObject obj, PointerEventData eventData) 
            {
                 // Level-up is requested by the piece's user equip id.
                 CS2GSHandler.ReqEquipLevelUp(_uiEquipDetail.UserData.UserEquipId);
            };

			UIEventListener.Get(_starUpBtn).OnClick = delegate (GameObject obj, PointerEventData eventData)
			{
                
			};

            UIEventListener.Get(_refineBtn).OnClick = delegate (GameObject obj, PointerEventData eventData)
            {
      
            };

            _isInit = true;
        }

        private void LoadContent()
        {
            _equipTrans = UIUtil.FindComponent<Transform>(transform, "equipDetail");
            _mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            _equipName = UIUtil.FindComponent<Text>(_equipTrans, "equipName");
            _equipItem = UIUtil.FindComponent<Image>(_equipTrans, "equipItem");
            _equipLevel = UIUtil.FindComponent<Text>(_equipTrans, "equipItem/equipLevel/equipLevelValue");
            _equipLevelPanel = UIUtil.FindComponent<Transform>(_equipTrans, "equipItem/equipLevel").gameObject;
            _starsRect = UIUtil.FindComponent<RectTransform>(_equipTrans, "equipItem/stars");
            _stars = UIUtil.FindComponent<Image>(_equipTrans, "equipItem/stars");
            _equipAttrPanel = UIUtil.FindComponent<Transform>(_equipTrans, "equipAttri");
            _baseAttriName = UIUtil.FindComponent<Text>(_equipTrans, "equipAttri/equipAttriItem/equipAttriName");
            _baseAttriValue = UIUtil.FindComponent<Text>(_equipTrans, "equipAttri/equipAttriItem/equipAttriValue");
            _equipChangeBtn = UIUtil.FindComponent<Transform>(_equipTrans,"eventPanel/equipChangeButton").gameObject;
            _unEquipBtn = UIUtil.FindComponent<Transform>(_equipTrans, "eventPanel/unequipButton").gameObject;
            _equipStrongBtn = UIUtil.FindComponent<Transform>(_equipTrans, "eventPanel/strongButton").gameObject;
            // This finds the same "equipDetail" child as _equipTrans, here as a RectTransform for
            // sizing and anchored placement.
            _rectTransform = UIUtil.FindComponent<RectTransform>(transform, "equipDetail");
            _rectHeight = _rectTransform.rect.height;
            _suitPanel = UIUtil.SetComponent<UISuitPanel>(_equipTrans, "suitPlus");
            _eventPanel = UIUtil.SetComponent<UIEquipEventPanel>(_equipTrans, "eventPanel");

			_starUpBtn = UIUtil.FindComponent<Transform>(_equipTrans, "eventPanel/starUpButton").gameObject;
            _refineBtn = UIUtil.FindComponent<Transform>(_equipTrans, "eventPanel/refineButton").gameObject;
        }

        /// <summary>
        /// Requires SetEquipData to have set _uiEquipDetail. This method only reads _uiHeroData
        /// outside Bag mode.
        /// </summary>
        public void RefreshUI()
        {
            // refresh suit UI
            if (HUSingleton<EquipManager>.Instance.GetSuit(_uiEquipDetail.EquipTemplate.SuitId) != null && _uiEquipDetail.EquipTemplate.SuitId != -1)
            {
                _suitPanel.gameObject.SetActive(true);

                // In Bag mode the suit panel gets null and false; otherwise it gets the hero's
                // EquipArray and true.
                if(_condition == ShowCondition.Bag)
                {
                    _suitPanel.RefreshSuitUI(_uiEquipDetail.EquipTemplate.SuitId, null, false);
                }
                else
                {
                    _suitPanel.RefreshSuitUI(_uiEquipDetail.EquipTemplate.SuitId, _uiHeroData.UserData.EquipArray, true);
                }

                // Heights are fixed: 867 with a suit panel, 720 without, minus 90 in Bag mode,
                // plus 30 per extra attribute. For example, suit shown, Bag mode and 3 extras
                // gives 867 - 90 + 90 = 867.
                _rectHeight = 867f;
            }
            else
            {
                _suitPanel.gameObject.SetActive(false);
                _rectHeight = 720f;
            }

            // refresh show button status
            if (_condition == ShowCondition.Bag)
            {
                _rectHeight -= 90f;
            }

            _equipName.text = LocalizationHelper.FormatString(_uiEquipDetail.EquipTemplate.NameTag);

            _equipItem.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiEquipDetail.EquipTemplate.IconPath);

            _stars.sprite = UIUtil.GetStarLevelSprite(_uiEquipDetail.EquipTemplate.EquipStar);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(_uiEquipDetail.EquipTemplate.EquipStar));

            int level = _uiEquipDetail.UserData.Level;

            // Level 0 hides the level badge.
            _equipLevelPanel.SetActive(level > 0);
            if(level > 0)
            {
                _equipLevel.text = string.Format("+{0}", level);
            }

            EquipDisplayAttri baseAttri = _uiEquipDetail.GetBaseDisplayAttri();
            _baseAttriName.text = UITransUtil.GetAttriName(baseAttri.Type);
            _baseAttriValue.text = string.Format("+{0}", baseAttri.Value);

            List<EquipDisplayAttri> attriList = _uiEquipDetail.GetExtraDisplayAttri();

            // Child 0 of the attribute panel is the base attribute line, so n extras need n + 1
            // children. For example, 2 children and 3 extras creates lines at indices 2 and 3.
            // This method only adds lines.
            if (_equipAttrPanel.childCount < attriList.Count + 1)
            {
                int count = _equipAttrPanel.childCount;

                for (int i = count; i < attriList.Count + 1; i++)
                {
                    GameObject obj = Instantiate(_attriLinePrefab, _equipAttrPanel);
                    new UIEquipAttriItem().SetTransform(obj);
                }
            }

            // Keeps the current width and sets only the height.
            _rectTransform.sizeDelta = new Vector2(_rectTransform.rect.width, _rectHeight  + 30f * attriList.Count);

            // Index i maps to attriList[i - 1]. Children beyond the list are hidden, so lines left
            // over from a piece with more extras show nothing stale.
            for (int i = 1; i < _equipAttrPanel.childCount; i++)
            {
                Transform cell = _equipAttrPanel.GetChild(i);

                if ( i < attriList.Count + 1)
                {

                    var info = HUSingleton<EquipManager>.Instance.GetExtraAttri(attriList[i-1].Type, _uiEquipDetail.EquipTemplate.EquipStar);
                    int baseValue = info.BaseValue;
                    // Growth scales with level: GrowValue 5 at level 3 gives 15, while preValue
                    // holds the per-level GrowValue of 5.
                    int growValue =  info.GrowValue * _uiEquipDetail.UserData.Level;
                    int preValue = info.GrowValue;
                     
                    cell.gameObject.SetActive(true);
                    cell.GetComponent<UIEquipAttriItem>().RefreshUI(false, 0f, attriList[i - 1], baseValue, growValue, preValue);
                }
                else
                {
                    cell.gameObject.SetActive(false);
                }
            }

            // The event panel is refreshed last, with the condition and the piece.
            _eventPanel.RefreshUI(_condition, _uiEquipDetail);
        }

        public void SetEquipData(EquipDetailTipData data)
        {
            if(!_isInit)
            {
                Initialize();
            }
            _uiEquipDetail = data.equipInfo;
            _uiHeroData = data.hero;
            _condition = data.condition;
            RefreshUI();
        }

        /// <summary>
        /// Moves the tip so it sits beside equipPos, then keeps its x inside a fixed band.
        /// </summary>
        public void SetPos(Vector3 equipPos)
        {
            Vector2 tPos, ePos, bagPos, tmpPos;

            Camera cam = DQWindowManager.Instance.UICamera;
            // Both the target and the tip's current position go to screen space through the UI
            // camera, then into the local space of the tip's parent, so their difference is a
            // local offset.
            Vector3 temp = cam.WorldToScreenPoint(equipPos);

            bagPos.x = temp.x;
            bagPos.y = temp.y;

            temp = cam.WorldToScreenPoint(_equipTrans.position);
            tmpPos.x = temp.x;
            tmpPos.y = temp.y;

            RectTransformUtility.ScreenPointToLocalPointInRectangle(_equipTrans.parent as RectTransform, bagPos, cam, out ePos);
            RectTransformUtility.ScreenPointToLocalPointInRectangle(_equipTrans.parent as RectTransform,tmpPos, cam, out tPos);

            Vector2 distanceDelta = ePos - tPos;

            //  bg adjust
            _rectTransform.anchoredPosition += distanceDelta + new Vector2(-60f, -120f);

            // The x clamp is based on the parent's world x. With that x at 0, an anchored x below
            // 20 becomes 20 and one above 152 becomes 152; y is never clamped.
            if (_rectTransform.anchoredPosition.x <= _equipTrans.parent.position.x + 20f)
            {
                _rectTransform.anchoredPosition = new Vector2(_equipTrans.parent.position.x + 20f, _rectTransform.anchoredPosition.y);
            }

            if(_rectTransform.anchoredPosition.x >= _equipTrans.parent.position.x + 152)
            {
                _rectTransform.anchoredPosition = new Vector2(_equipTrans.parent.position.x + 152, _rectTransform.anchoredPosition.y);
            }
        }
    }
}
