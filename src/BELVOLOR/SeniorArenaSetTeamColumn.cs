/*
 * One column of the senior arena team setup page, showing a team's heroes, its pet and its power.
 * InitTeamData must run before either refresh, because both read the team data it stores. Pet and
 * skill order clicks are not applied here. The column raises UI2UI messages, and the owning page
 * handles them and answers by calling the refresh methods.
 */
using static BELVOLOR.UIUtil;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
        public class SeniorArenaSetTeamColumn : DecorateMono
        {
                Text _myPower;
                GameObject _skillOrder;
                Transform _myTeam;
                UIChangePetItemPanel _changePetItem;
                InTeamPositionHeroItem[] _inTeamHeroItems;
                UIBaseTeamData _teamData;

                /// <summary>
                /// Runs the lookups before attaching handlers. The pet button raises
                /// SeniorTryOpenPetChooseArgs with this column's team data, so the page knows which
                /// team the pet is for.
                /// </summary>
                protected override void Initialize()
                {
                        LoadContent();
                        UIEventListener.Get(_skillOrder).OnClick = OnChangeSkillOrderClick;
                        _changePetItem.InitBtnEvnet((refreshCard, _) =>
                        {
                                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SeniorTryOpenPetChooseArgs(_teamData));
                        });
                }

                void LoadContent()
                {
                        _myPower = UIUtil.FindComponent<Text>(transform, "myPower");
                        _skillOrder = UIUtil.FindComponent<Transform>(transform, "skillOrder").gameObject;
                        _myTeam = UIUtil.FindComponent<Transform>(transform, "myTeam");
                        _changePetItem = UIUtil.SetComponent<UIChangePetItemPanel>(transform, "petItem");
                        // Hero slots are all InTeamPositionHeroItem children of myTeam, in child
                        // order, and slot i matches index i of the team's CurrentInTeamHero.
                        _inTeamHeroItems = UIUtil.SetComponentsInChildren<InTeamPositionHeroItem>(_myTeam);
                }

                public void RefreshTeamUI()
                {
                        // Slot i shows CurrentInTeamHero[i], so that array needs at least as many
                        // entries as there are slots.
                        for (int i = 0; i < _inTeamHeroItems.Length; i++)
                        {
                                _inTeamHeroItems[i].RefreshUI(_teamData.CurrentInTeamHero[i]);
                        }
                        RefreshTeamPower();
                }

                public void RefreshPetUI()
                {
                        _changePetItem.RefreshPetData(_teamData.CurrentPet);
                }

                public void InitTeamData(UIBaseTeamData teamData)
                {
                        _teamData = teamData;
                        for (int i = 0; i < _inTeamHeroItems.Length; i++)
                        {
                                // Each slot gets its index, its team type and the
                                // SeniorArenaQuitTeamHero message id, which the page handles to
                                // remove that hero.
                                _inTeamHeroItems[i].InitCptBaseInfo(i, _teamData.TeamType, (int)EnumMessageCenterComm.SeniorArenaQuitTeamHero);
                        }
                }

                private void OnChangeSkillOrderClick(GameObject obj, PointerEventData eventdata)
                {
                        var orderData = new UIBaseSkillOrderData();
                        orderData.InitData = _teamData.GetCurrentSkillOrderData();
                        // The popup's callback does not change the team here. It raises
                        // SeniorTeamSkillOrderChangeArgs, and the page applies the new order to
                        // the team data.
                        orderData.ChangeSkillOrderCallBack = list =>
                        {
                                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SeniorTeamSkillOrderChangeArgs(_teamData.TeamType, list));
                        };
                        DQWindowManager.Instance.OpenWindow<UIBaseSkillOrderPopup>(orderData);
                }

                void RefreshTeamPower()
                {
                        //算队伍战力
                        int power = _teamData.GetTeamPower();
                        _myPower.text = LocalizationHelper.FormatString("Local_CS_JG_127", power.ToString());
                }
        }
}
