/*
 * Fills an equipment tooltip. The first refresh loads the attribute-row prefab, caches the child
 * widgets and collects the row components. Each refresh then shows the suit panel when the
 * equipment's suit resolves, and sets the name, icon, stars, level badge and description. It
 * writes the base attribute, clones rows until one exists per extra attribute, and fills or resets
 * the rows after the first. The panel height is a base chosen by the suit case plus 30 per extra
 * attribute.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIEquipTip: DecorateMono
    {
        private Image _stars;
        private RectTransform _starsRect;
        private Text _equipName;
        private Image _equipItem;
        private Transform _equipLevelPanel;
        private Text _equipLevel;
        private Text _equipDes;
        private Transform _equipAttrPanel;
        /// <summary>
        /// The refresh loop reads entry i for each child index from 1 up, so entry 0 is never
        /// filled by it; the base attribute is written through separately cached texts.
        /// </summary>
        UIEquipAttriItem[] attriItems;

        private Text _baseAttriName;
        private Text _baseAttriValue;

        private UISuitPanel _suitPanel;
        
        private EquipInfo _equipInfo;

        private GameObject _attriLinePrefab;
        private RectTransform _rectTransform;
        /// <summary>
        /// Read from the layout in LoadContent, but every refresh overwrites it with 660 or 460
        /// before it is used.
        /// </summary>
        private float _rectHeight;

        private bool _isInit;

        private void Initialize()
        {
            // The prefab cloned for each attribute row the panel lacks; it is loaded once, before
            // LoadContent, and reused on every refresh.
            _attriLinePrefab = global::ResourceManager.Instance.Load<GameObject>(
                "Assets/Contents/Prefab/UIWindowPrefab/HeroDetailWindow/equipAttriItem.prefab",
                EUnloadResType.eUnloadSceneUnused);

            LoadContent();
            // The component array is taken here and taken again whenever new lines are
            // instantiated, so it always covers every row.
            attriItems = _equipAttrPanel.SetComponentsInChildren<UIEquipAttriItem>();
            _isInit = true;
        }

        /// <summary>
        /// 加载相应的内容
        /// </summary>
        private void LoadContent()
        {
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "equipItem/stars");
            _stars = UIUtil.FindComponent<Image>(transform, "equipItem/stars");
            _equipName = UIUtil.FindComponent<Text>(transform, "equipName");
            _equipItem = UIUtil.FindComponent<Image>(transform, "equipItem");
            _equipLevelPanel = UIUtil.FindComponent<Transform>(transform, "equipItem/equipLevel");
            _equipLevel = UIUtil.FindComponent<Text>(transform, "equipItem/equipLevel/equipLevelValue");
            _equipDes = UIUtil.FindComponent<Text>(transform, "equipDes");
            _equipAttrPanel = UIUtil.FindComponent<Transform>(transform, "equipAttri");
            _baseAttriName = UIUtil.FindComponent<Text>(transform, "equipAttri/equipAttriItem/equipAttriName");
            _baseAttriValue = UIUtil.FindComponent<Text>(transform, "equipAttri/equipAttriItem/equipAttriValue");
            _rectTransform = transform.GetComponent<RectTransform>();
            _rectHeight = _rectTransform.rect.height;
            _suitPanel = UIUtil.SetComponent<UISuitPanel>(transform, "suitPlus");
        }

        public void RefreshUI(EquipInfo equipInfo)
        {
            if (!_isInit)
            {
                Initialize();
            }

            _equipInfo = equipInfo;
            // A SuitId of -1, or an ID for which the EquipManager returns no suit, hides the suit
            // panel.
            if (_equipInfo.EquipTemplate.SuitId!=-1 && HUSingleton<EquipManager>.Instance.GetSuit(_equipInfo.EquipTemplate.SuitId)!=null)//可以取到suit
            {
                _suitPanel.gameObject.SetActive(true);
                _suitPanel.RefreshSuitUI(_equipInfo.EquipTemplate.SuitId);
                // The suit panel adds 200 to the base height: 660 here against 460 without it.
                _rectHeight = 660;
            }
            else
            {
                _suitPanel.gameObject.SetActive(false);
                _rectHeight = 460;
            }
            var template = _equipInfo.EquipTemplate;
            _equipName.text = LocalizationHelper.FormatString(template.NameTag);
            _equipItem.sprite =   MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(template.IconPath);
            _stars.sprite = UIUtil.GetStarLevelSprite(_equipInfo.EquipTemplate.EquipStar);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal,UIUtil.GetStarImageWidth(_equipInfo.EquipTemplate.EquipStar));//修改star长度
            int level = _equipInfo.UserData.Level;
            // Level 0 hides the level badge.
            _equipLevelPanel.gameObject.SetActive(level > 0);
            if(level>0)
            {
                _equipLevel.text = string.Format("{0}", level);
            }

            _equipDes.text = UITransUtil.GetEquipDes(_equipInfo.EquipTemplate.EquipType);
            
            var baseAttri = _equipInfo.GetBaseDisplayAttri();//获取基础属性
            _baseAttriName.text = UITransUtil.GetAttriName(baseAttri.Type);
            _baseAttriValue.text = string.Format("+{0}", baseAttri.Value);
            var ecList = _equipInfo.GetExtraDisplayAttri();//获取extraAttri属性
            //生成Line
            if (_equipAttrPanel.childCount < ecList.Count + 1)//原本Line的prefab数量过少
            {
                for (int i = _equipAttrPanel.childCount; i < ecList.Count + 1; i++)
                {
                    var lineObj = Instantiate(_attriLinePrefab, _equipAttrPanel); 
                    new UIEquipAttriItem().SetTransform(lineObj);
                }
                attriItems = _equipAttrPanel.SetComponentsInChildren<UIEquipAttriItem>();
            }
            // Width is kept and height grows by 30 per extra attribute: a suit item with 3 extras
            // gets 660 + 90 = 750.
            _rectTransform.sizeDelta = new Vector2(_rectTransform.rect.width, _rectHeight + 30 * ecList.Count);

            // Child 0 is skipped; row i shows extra attribute i-1.
            for (int i = 1; i < _equipAttrPanel.childCount; i++)
            {
                var attriItem = attriItems[i];
                if (i < ecList.Count + 1)
                {
                    var extraAttri  = HUSingleton<EquipManager>.Instance
                        .GetExtraAttri(ecList[i-1].Type,_equipInfo.EquipTemplate.EquipStar);
                    var baseValue = extraAttri.BaseValue;
                    // The shown growth scales with equipment level: GrowValue 2 at level 5 gives
                    // 10, while lvGrowValue passes the per-level step.
                    var growValue = extraAttri.GrowValue * _equipInfo.UserData.Level;
                    var lvGrowValue = extraAttri.GrowValue;

                    attriItem.gameObject.SetActive(true);
                    attriItem.RefreshUI(false, 0, ecList[i-1], baseValue, growValue, lvGrowValue);
                }
                else
                {
                    // Rows beyond the extra list are not reactivated here; they are refreshed with
                    // true, i*2 and no attribute.
                    attriItem.RefreshUI(true, i*2, null, 0, 0, 0);
                }
            }
        }
    }
}
