/*
 * Stores the given hero country type on each RefreshUI call and then calls RefreshCountryTipUI.
 * The first call runs init, which calls LoadContent and marks the tip initialized.
 */
namespace BELVOLOR
{
    using MMLib.UI;

    public class UIHeroNationTip : DecorateMono
    {

        private HeroCountryType _countryType;
        private bool _isInit;


        public void init()
        {
            LoadContent();
            _isInit = true;
        }

        protected void LoadContent()
        {

        }

        public void RefreshUI(HeroCountryType countryData)
        {
            if (!_isInit)
            {
                init();
            }

            _countryType = countryData;

            RefreshCountryTipUI();
        }

        public void RefreshCountryTipUI()
        {

        }
    }
}
