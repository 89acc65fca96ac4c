/*
 * Shows one user's summary (head icon, frame, name, ID, guild and level) from a
 * MineUserSimpleInfo. The child components are looked up lazily on the first RefreshUI call,
 * guarded by _isInit, so the item can be refreshed before any explicit setup.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
namespace BELVOLOR
{
    //公用
    public class UIMineUserSimpleItem : DecorateMono
    {

        private Image _headIcon;
        private Image _frame;
        private Text _name;
        private Text _Id;
        private Text _guildName;
        private Text _level;

        /// <summary>
        /// Holds the info from the latest RefreshUI call; only RefreshUI reads it.
        /// </summary>
        private MineUserSimpleInfo _userInfo;

        private bool _isInit;

        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            _headIcon = UIUtil.FindComponent<Image>(transform, "minerIcon/iconMask/icon");
            _frame = UIUtil.FindComponent<Image>(transform, "minerIcon/icon_frame");
            _name = UIUtil.FindComponent<Text>(transform, "name");
            _Id = UIUtil.FindComponent<Text>(transform, "ID");
            _guildName = UIUtil.FindComponent<Text>(transform, "guildName");
            _level = UIUtil.FindComponent<Text>(transform, "level");
        }

        public void RefreshUI(MineUserSimpleInfo userInfo)
        {
            if (!_isInit)
            {
                Init();
            }

            _userInfo = userInfo;
            _headIcon.sprite = UIUtil.GetHeadIconSprite(_userInfo.userPD.HeadIconId);
            _frame.sprite = UIUtil.GetHeroHeadFrameSprite(_userInfo.userPD.HeadFrameId);
            _name.text = _userInfo.Name;
            _Id.text = _userInfo.UserID;
            // The guild name and the level pass through localized format keys, so the wording
            // around the values comes from the localization table.
            _guildName.text = LocalizationHelper.FormatString("Local_CS_ZYY_207", _userInfo.GuildName);
            _level.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", _userInfo.Level);
        }
    }
}
