/*
 * Fills a panel's speciality slots from a hero's speciality array. On the first refresh it finds
 * the abandon and replace buttons. It also collects the UISpecialityItem children in hierarchy
 * order and attaches the button click handlers.
 */
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UISpecialityReplacePanel : DecorateMono
    {
        private Button abandonBtn;
        private Button replaceBtn;

        private UISpecialityItem[] specs;

        private HeroInfo thisHeroInfo;

        private bool _isInit;

        void init()
        {
            LoadContent();

            specs = gameObject.GetComponentsInChildren<UISpecialityItem>();

            UIEventListener.Get(abandonBtn.gameObject).OnClick = (a, b) =>
            {
            };
            UIEventListener.Get(replaceBtn.gameObject).OnClick = (a, b) =>
            {
            };
        }
        void LoadContent()
        {
            abandonBtn = UIUtil.FindComponent<Button>(transform, "abandonButton");
            replaceBtn = UIUtil.FindComponent<Button>(transform, "replaceButton");
        }

        public void RefreshPanelUI(HeroInfo info)
        {
            if (!_isInit)
            {
                init();
            }

            // First clears four slots to empty, so any slot beyond the hero's array stays blank.
            // This requires at least four child items.
            for(int i = 0; i < 4; i++)
            {
                specs[i].RefreshSpecUI(null);
            }
            // Slot i shows array entry i. The array length must not exceed the number of collected
            // child items.
            for(int i = 0; i < info.MySpecialityArrary.Length; i++)
            {
                specs[i].RefreshSpecUI(info.MySpecialityArrary[i]);
            }

        }
    }
}
