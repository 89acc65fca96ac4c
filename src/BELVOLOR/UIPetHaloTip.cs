/*
 * Shows a pet halo's icon, its name and up to three attribute rows, each with a name and a bonus.
 * Widgets are bound in the Initialize override rather than on first refresh, so RefreshUI assumes
 * Initialize has already run. The length of the attribute list decides the layout: two entries
 * hide the third row, three show it, and any other count blanks every label.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIPetHaloTip : DecorateMono
    {
        private Image icon;
        private Text nameLabel;
        private Text attriName1;
        private Text attriValue1;
        private Text attriName2;
        private Text attriValue2;
        private Text attriName3;
        private Text attriValue3;
        /// <summary>
        /// Parent object of the third row. It is toggled so that halos with two attributes show
        /// only two rows.
        /// </summary>
        private GameObject attri3; 

        protected override void Initialize()
        {
            base.Initialize();
            LoadContent();
        }

        private void LoadContent()
        {
            icon = UIUtil.FindComponent<Image>(transform, "haloIcon");
            nameLabel = UIUtil.FindComponent<Text>(transform, "haloName");
            attriName1 = UIUtil.FindComponent<Text>(transform, "attri1/name1");
            attriValue1 = UIUtil.FindComponent<Text>(transform, "attri1/value1");
            attriName2 = UIUtil.FindComponent<Text>(transform, "attri2/name2");
            attriValue2 = UIUtil.FindComponent<Text>(transform, "attri2/value2");
            attriName3 = UIUtil.FindComponent<Text>(transform, "attri3/name3");
            attriValue3 = UIUtil.FindComponent<Text>(transform, "attri3/value3");
            attri3 = UIUtil.FindComponent<Transform>(transform, "attri3").gameObject;
        }

        public void RefreshUI(PetHaloInfo info)
        {
            icon.sprite = UISpriteManager.Instance.GetSpriteByPath(info.Template.IconPath);
            nameLabel.text = info.Template.LocalName;
            // Entries are shown in list order. Each becomes a translated attribute name and its
            // value with a plus sign, so a value of 12 displays as +12.
            List<CommonDisplayAttri> attri= info.AttriData.GetDisplayAttri();
            if (attri.Count == 2)
            {
                attri3.SetActive(false);

                attriName1.text = UITransUtil.GetAttriName(attri[0].Type);
                attriValue1.text = "+" + attri[0].Value.ToString();
                attriName2.text = UITransUtil.GetAttriName(attri[1].Type);
                attriValue2.text = "+" + attri[1].Value.ToString();
            }
            else if (attri.Count == 3)
            {
                attri3.SetActive(true);

                attriName1.text = UITransUtil.GetAttriName(attri[0].Type);
                attriValue1.text = "+" + attri[0].Value.ToString();
                attriName2.text = UITransUtil.GetAttriName(attri[1].Type);
                attriValue2.text = "+" + attri[1].Value.ToString();
                attriName3.text = UITransUtil.GetAttriName(attri[2].Type);
                attriValue3.text = "+" + attri[2].Value.ToString();
            }
            else
            {
                // Counts other than two or three, zero included, clear all six labels. The third
                // row keeps whatever active state the previous refresh gave it.
                attriName1.text = "";
                attriValue1.text = "";
                attriName2.text = "";
                attriValue2.text = "";
                attriName3.text = "";
                attriValue3.text = "";
            }
        }
    }
}
