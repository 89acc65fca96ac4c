
/*
 * Window data that holds a hero and a selected id.
 */
namespace BELVOLOR
{
    public class UISetTargetSuitData : MMLib.UI.UIBaseData
    {
        public HeroInfo RefHeroInfo;
        public int CurSelectedId;
    }
}
