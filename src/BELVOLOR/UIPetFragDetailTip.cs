/*
 * Shows one shared detail panel for either a pet fragment or a pet box. Both refresh methods bind
 * the widgets on first use and fill the same icon, name and description. They differ only in
 * whether the fragment marker icon is shown.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIPetFragDetailTip : DecorateMono
    {
        private Image _itemIcon;
        private Text _name;
        private Text _des;
        private GameObject _fragIcon;

        private bool _isInit = false;


        private void Init()
        {
            LoadContent();

            _isInit = true;
        }

        private void LoadContent()
        {
            _itemIcon = UIUtil.FindComponent<Image>(transform, "item/Icon");
            _name = UIUtil.FindComponent<Text>(transform, "name");
            _des = UIUtil.FindComponent<Text>(transform, "des");
            _fragIcon = UIUtil.FindComponent<Transform>(transform, "item/fragIcon").gameObject;
        }

        public void RefreshFragDetailUI(PetFragInfo fragInfo)
        {
            if (!_isInit) Init();

            _itemIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(fragInfo.IconPath);
            _name.text = fragInfo.LocalName;
            _des.text = fragInfo.LocalDes;
            // The marker is turned on here and off in RefreshFragBoxUI, so whichever method ran
            // last decides its state.
            _fragIcon.SetActive(true);
        }

        public void RefreshFragBoxUI(PetBoxInfo petBoxInfo)
        {
            if (!_isInit) Init();

            _itemIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(petBoxInfo.IconPath);
            _name.text = petBoxInfo.LocalName;
            _des.text = petBoxInfo.LocalDes;
            _fragIcon.SetActive(false);
        }
    }
}
