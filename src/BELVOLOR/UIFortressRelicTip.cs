/*
 * Shows one fortress relic. The first RefreshUI caches the icon, name and description under
 * "relic"; each call then stores the info and fills them from its icon name, local name and local
 * description.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIFortressRelicTip : DecorateMono
    {
        private Image icon;
        private Text nameLabel;
        private Text desLabel;
        
        private bool _isInit = false;
        private FortressRelicInfo _relicInfo;
        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            icon = UIUtil.FindComponent<Image>(transform, "relic/icon");
            nameLabel = UIUtil.FindComponent<Text>(transform, "relic/name");
            desLabel = UIUtil.FindComponent<Text>(transform, "relic/des");
        }

        public void RefreshUI(FortressRelicInfo info)
        {
            if(!_isInit)
                Init();
            _relicInfo = info;
            // The relic's icon name is passed to UISpriteManager as a sprite path.
            icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_relicInfo.RelicIconName);
            nameLabel.text = _relicInfo.LocalName;
            desLabel.text = _relicInfo.LocalDes;
        }
    }
}
