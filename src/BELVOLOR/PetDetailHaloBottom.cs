/*
 * Drives the bottom panel of a pet's halo detail. The panel holds a row of halo tags, the selected
 * halo's name, level and bonus attributes, and either a locked view or a level-up area. Initialize
 * looks up the child widgets, collects the PetHaloTagItem components under haloBar and wires the
 * level-up button. The button does nothing useful until RefreshUI has run with a halo. RefreshUI
 * stores that halo and, through RefreshHaloLevelUpUI, the cost that the click checks before
 * sending ReqPetHaloLevelUp.
 */
using System;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR {
    public class PetDetailHaloBottom : DecorateMono {
        Transform haloItemBar;
        PetHaloTagItem[] haloItems;

        Text haloName;
        Text haloLevel;
        Text attri1Name;
        Text attri1Value;
        Text attri2Name;
        Text attri2Value;
        Text attri3Name;
        Text attri3Value;
        GameObject attri3;
        GameObject costBar;
        Text costCoin;
        Text costItem;
        GameObject lvlUpButton;
        GameObject maxLevelTag;
        GameObject _locked;
        GameObject _unlocked;

        /// <summary>
        /// Halo last passed to RefreshUI. The level-up click reads its owner's template BaseId and
        /// the halo's HaloIndex from it.
        /// </summary>
        PetHaloInfo _petHaloInfo;
        /// <summary>
        /// Cost of the next level. It is set only when a refresh finds the halo active and below
        /// max level, and stays null until then.
        /// </summary>
        PetCommonUpData _haloUpConfig;

        protected override void Initialize() {
            LoadContent();
            haloItems = UIUtil.SetComponentsInChildren<PetHaloTagItem>(haloItemBar);
            // The request is sent only when a cost is known and the player has both the gold and
            // the consumed item amount. Otherwise the tap does nothing.
            UIEventListener.Get(lvlUpButton.gameObject).OnClick = (a, b) => {
                if (_haloUpConfig != null
                        && User.Me.IsGoldEnough(_haloUpConfig.Gold)
                        && User.Me.IsItemEnough(_haloUpConfig.ConsumeItemId, _haloUpConfig.ConsumeAmount)) {
                    CS2GSHandler_Pet.ReqPetHaloLevelUp(_petHaloInfo.Owner.Template.BaseId, _petHaloInfo.Template.HaloIndex);
                }
            };
        }

        /// <summary>
        /// Paths are relative to this panel. The cost bar, level-up button and max tag are looked
        /// up under the unlocked group, so they show only while that group is active.
        /// </summary>
        private void LoadContent() {
            this.haloItemBar = UIUtil.FindComponent<Transform>(this.transform, "haloBar");

            this.haloName = UIUtil.FindComponent<Text>(this.transform, "infoBar/haloName");
            this.haloLevel = UIUtil.FindComponent<Text>(this.transform, "infoBar/levelLabel");
            this.attri1Name = UIUtil.FindComponent<Text>(this.transform, "infoBar/attri1/name1");
            this.attri1Value = UIUtil.FindComponent<Text>(this.transform, "infoBar/attri1/value1");
            this.attri2Name = UIUtil.FindComponent<Text>(this.transform, "infoBar/attri2/name2");
            this.attri2Value = UIUtil.FindComponent<Text>(this.transform, "infoBar/attri2/value2");
            this.attri3Name = UIUtil.FindComponent<Text>(this.transform, "infoBar/attri3/name3");
            this.attri3Value = UIUtil.FindComponent<Text>(this.transform, "infoBar/attri3/value3");
            this.attri3 = UIUtil.FindComponent<Transform>(this.transform, "infoBar/attri3").gameObject;

            this._locked = UIUtil.FindComponent<Transform>(this.transform, "locked").gameObject;
            this._unlocked = UIUtil.FindComponent<Transform>(this.transform, "unlocked").gameObject;

            this.costBar = UIUtil.FindComponent<Transform>(_unlocked.transform, "costBar").gameObject;
            this.costCoin = UIUtil.FindComponent<Text>(this.costBar.transform, "coinNumLabel");
            this.costItem = UIUtil.FindComponent<Text>(this.costBar.transform, "itemNumLabel");

            this.lvlUpButton = UIUtil.FindComponent<Transform>(_unlocked.transform, "levelUpButton").gameObject;
            this.maxLevelTag = UIUtil.FindComponent<Transform>(_unlocked.transform, "maxLevelTag").gameObject;
        }

        public void RefreshUI(PetHaloInfo currentHalo) {
            this._petHaloInfo = currentHalo;
            var haloInfos = currentHalo.Owner.PetHalos;
            // Tags are matched to halos by position. The tag whose halo has the same template
            // BaseId as the current halo is flagged as selected.
            for (int i = 0; i < haloInfos.Length; i++) {
                this.haloItems[i].RefreshUI(haloInfos[i], haloInfos[i].Template.BaseId == currentHalo.Template.BaseId);
            }

            this.haloName.text = currentHalo.Template.LocalName;
            this.haloLevel.text = LocalizationHelper.FormatString("Local_CS_JG_25", currentHalo.UserData.Level);

            // The level-up part runs before the attributes and updates _haloUpConfig for the new
            // halo, so the next click uses this halo's cost.
            this.RefreshHaloLevelUpUI();
            this.RefreshHaloAttri();
        }

        private void RefreshHaloAttri() {
            // Handles 2, 3 or 0 display attributes. With 2 the third row is hidden, and with 3 it
            // is shown. With 0 all six texts are blanked while the third row keeps its previous
            // visibility. Values get a leading plus, so a value of 50 reads +50.
            var attris = this._petHaloInfo.AttriData.GetDisplayAttri();
            if (attris.Count == 2) {
                this.attri1Name.text = UITransUtil.GetAttriName(attris[0].Type);
                this.attri1Value.text = "+" + attris[0].Value.ToString();
                this.attri2Name.text = UITransUtil.GetAttriName(attris[1].Type);
                this.attri2Value.text = "+" + attris[1].Value.ToString();
                this.attri3.SetActive(false);
            } else if (attris.Count == 3) {
                this.attri3.SetActive(true);
                this.attri1Name.text = UITransUtil.GetAttriName(attris[0].Type);
                this.attri1Value.text = "+" + attris[0].Value.ToString();
                this.attri2Name.text = UITransUtil.GetAttriName(attris[1].Type);
                this.attri2Value.text = "+" + attris[1].Value.ToString();
                this.attri3Name.text = UITransUtil.GetAttriName(attris[2].Type);
                this.attri3Value.text = "+" + attris[2].Value.ToString();
            } else if (attris.Count == 0) {
                this.attri1Name.text = "";
                this.attri1Value.text = "";
                this.attri2Name.text = "";
                this.attri2Value.text = "";
                this.attri3Name.text = "";
                this.attri3Value.text = "";
            }
        }

        private void RefreshHaloLevelUpUI() {
            if (this._petHaloInfo.IsActived) {
                this._unlocked.SetActive(true);
                this._locked.SetActive(false);
                // At exactly the manager's max halo level, the max tag replaces the cost bar and
                // button. Below it, the cost for the current level is fetched. Gold is shown
                // through GetLargeNumDisplay and the item amount as a plain number.
                if (this._petHaloInfo.UserData.Level == HUSingleton<PetManager>.Instance.PetHaloMaxLevel) {
                    this.costBar.gameObject.SetActive(false);
                    this.lvlUpButton.gameObject.SetActive(false);
                    this.maxLevelTag.gameObject.SetActive(true);
                } else {
                    this.costBar.gameObject.SetActive(true);
                    this.lvlUpButton.gameObject.SetActive(true);
                    this.maxLevelTag.gameObject.SetActive(false);
                    this._haloUpConfig = HUSingleton<PetManager>.Instance.GetPetHaloUpData(this._petHaloInfo.UserData.Level);
                    this.costCoin.text = UIUtil.GetLargeNumDisplay(this._haloUpConfig.Gold);
                    this.costItem.text = this._haloUpConfig.ConsumeAmount.ToString();
                }
            } else {
                this._unlocked.SetActive(false);
                this._locked.SetActive(true);
            }
        }
    }
}
