/*
 * Shows the pet assigned to a hero team and, for some team types, lets the player pick another
 * one. UITeamSetPetPanel draws the pet icon and stars, and its change button opens
 * UIChoosePetPopup. The chosen pet comes back as a UITeamSetPetArgs message, whose group defaults
 * to "UI2UI", for other UI code to handle.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{ 
    #region UIHeroTeamSetPetAction
    public class UITeamSetPetArgs : MMMessageEventArgs
    {
        public PetInfo NewSelectPet;

        public UITeamSetPetArgs(PetInfo newPet,int msgId,string msgGroup="UI2UI"):base(msgId,msgGroup)
        {
            NewSelectPet = newPet;
        }
    }


    public class UITeamSetPetPanel : DecorateMono
    {
        private Image _icon;
        private Image _star;
        private GameObject _changeBtn;

        
        protected override void Initialize()
        {
            _icon = UIUtil.FindComponent<Image>(transform, "petItem/icon");
            _star = UIUtil.FindComponent<Image>(transform, "petItem/stars");
            _changeBtn = UIUtil.FindComponent<Transform>(transform, "change").gameObject;
        }

        public void RefreshUI(PetInfo pet,TeamPosType teamType)
        {
            // With no pet, the empty-slot sprite is shown and the star image is hidden.
            if (pet == null)
            {
                _icon.sprite =MMSingleton<UISpriteManager>.Instance.GetSpriteByPath("Assets/Contents/UI/Pet/3.18_pet_empty.png");
                _star.gameObject.SetActive(false);
            }
            else
            {
                _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Pet", pet.IconName);
                _star.gameObject.SetActive(true);
                
                int stars = pet.UserData.Star;
                _star.sprite = UIUtil.GetStarLevelSprite(stars);
                // The width comes from the same star count as the sprite.
                _star.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal,UIUtil.GetStarImageWidth(stars));
            }

            switch (teamType)
            {
                case TeamPosType.ATTACK:
                case TeamPosType.ARENA:
                case TeamPosType.GUILD:
                    {
                        _changeBtn.SetActive(true);
                        // The click handler is reassigned on every refresh, so it always captures
                        // the pet passed most recently. The popup lists only activated pets. It
                        // marks the current one by its template BaseId, or by -1 when the slot is
                        // empty.
                        UIEventListener.Get(_changeBtn).OnClick = (GameObject obj, PointerEventData data) =>
                        {
                            var data1=new UIChoosePetPopupData
                            {
                                AvailablePets =User.Me.MyPetList.FindAllInternal((PetInfo p) =>
                            {
                                return p.IsActived;
                            }),
                            CurrentSelectPetId =pet==null?-1:pet.Template.BaseId,
                            SelectPetAction=(PetInfo info)=>
                            {
                                // The choice is cast with message id 105 and a null sender.
                                HUSingleton<MMMessageSystem>.Instance.CastEvent(null,new UITeamSetPetArgs(info,105));
                            }
                            };

                            DQWindowManager.Instance.OpenWindow<UIChoosePetPopup>(data1);
                        };
                    }
                    break;
                case TeamPosType.ADVENTURE:
                case TeamPosType.AUTOARENA:
                case TeamPosType.FORTRESS:
                    {
                      
                        // These team types hide the button. Any other team type leaves the button
                        // and its handler as an earlier refresh set them.
                        _changeBtn.SetActive(false);
                    }
                    break;
                default:
                    break;
            }
        }
 
    }

    #endregion

}
