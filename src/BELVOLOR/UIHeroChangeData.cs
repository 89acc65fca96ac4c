using System.Collections.Generic;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// The material chooser of an advanced change keeps the same picks as the star-up chooser.
    /// </summary>
    public class ChooseHeroAdvancedChangeMaterialPopupUIData : HeroStarUpMaterialChoosePopupUIData
    {
    }

    /// <summary>
    /// Opens the hero-change chooser: the heroes offered, the one already chosen (0 for none), and
    /// which change the pick is for.
    /// </summary>
    public class ChooseChangeHeroPopupUIData : UIBaseData
    {
        public List<HeroInfo> allValidHero = new List<HeroInfo>();
        public int currentSelectID;
        public ChooseChangeHeroType Choosetype;
    }

    public class ChooseAdvancedChangeHeroItemLoopData : LoopScrollBaseData
    {
        public HeroInfoTemplate HeroTempData;
        public bool IsChosen;
    }
}
