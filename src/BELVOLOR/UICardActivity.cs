/*
 * Holds the data for a card-style activity entry and passes it to a child panel for drawing. The
 * first RefreshUI finds the "extremeCardBanner" panel on demand. After that, only data whose
 * activityType is 至尊卡 is forwarded to it. Countdown updates are forwarded the same way.
 * RefreshTimeUI reads the data stored by RefreshUI, so it must follow at least one RefreshUI call.
 */
using MMLib.UI;
using MMLib;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class UICardItemData
    {
        public ActivityModleType activityType;

        public int cardType;

        public int iconId;

        public string activityDes;

        public float price;

        public int getHeadFrameId;

        public bool isGetCard;

        public int timeRemian;
    }

    public class UICardActivity : DecorateMono
    {
        UIExtremeCardPanel _extremeCardPanel;

        bool _isInit;

        UICardItemData _uiData=null;

        private void Init()
        {
            LoadContent();

            _isInit = true;
        }

        private void LoadContent()
        {
            _extremeCardPanel = UIUtil.SetComponent<UIExtremeCardPanel>(transform, "extremeCardBanner");
          
        }

        public void RefreshUI(UICardItemData itemData)
        {
            if (!_isInit)
            {
                Init();
            }

            _uiData = itemData;
            // Other activity types are stored but not drawn by this view.
            if (_uiData.activityType == ActivityModleType.至尊卡)
            {
                _extremeCardPanel.RefreshUI(_uiData);
            }
        }

        public void RefreshTimeUI(int timeRemian)
        {
            if (_uiData.activityType == ActivityModleType.至尊卡)
            {
                _extremeCardPanel.RefreshTimeUI(timeRemian);
            }
        }
    }
}
