/*
 * Shows a pet talent's icon, name, localized level line and description. The widgets are bound in
 * the Initialize override, so RefreshUI depends on Initialize having run first.
 */
using MMLib;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIPetTalentTip : DecorateMono
    {
        private Image icon;
        private Text nameLabel;
        private Text levelLabel;
        private Text des;

        protected override void Initialize()
        {
            base.Initialize();
            LoadContent();
        }

        private void LoadContent()
        {
            icon = UIUtil.FindComponent<Image>(transform, "talIcon");
            nameLabel = UIUtil.FindComponent<Text>(transform, "talName");
            levelLabel = UIUtil.FindComponent<Text>(transform, "talLevel");
            des = UIUtil.FindComponent<Text>(transform, "talDes");
        }

        public void RefreshUI(PetTalentInfo info)
        {
            icon.sprite = UISpriteManager.Instance.GetSpriteByPath(info.Template.IconPath);
            nameLabel.text = info.Template.LocalName;
            // The level comes from the talent's user data and is inserted into a localized format
            // string.
            levelLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", info.UserData.Level);
            // The description is read from the talent info itself, not from its template.
            des.text = info.LocalDes;
        }
    }
}
