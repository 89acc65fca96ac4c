/*
 * Shows one hero through the "heroItem" child found in Initialize. SetEmpty hides that child, and
 * SetShowHero shows it and draws the template at the given level.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIShowTrainHeroItem : MMLib.UI.DecorateMono
    {
        UICommonHeroItem _showHeroItem;
        protected override void Initialize()
        {
            _showHeroItem = UIUtil.SetComponent<UICommonHeroItem>(transform, "heroItem");
        }

        public void SetEmpty()
        {
            _showHeroItem.gameObject.SetActive(false);
        }

        public void SetShowHero(HeroInfoTemplate templateData, int level)
        {
            _showHeroItem.gameObject.SetActive(true);
            _showHeroItem.RefreshUI(templateData, level);
        }

    }
}
