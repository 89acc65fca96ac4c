/*
 * Shows the player's current attack team and a text field, and on upload sends the entered text
 * with the base hero id and hero user id as a server request. Open stores the data and refreshes.
 * The button label and the static text depend on whether the player has already uploaded.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class HeroTeamUploadPopupData : UIBaseData
    {
        public int baseHeroID;
        public int heroUserID;
        public bool hasMeUploaded;
    }

    [UIWindow("HeroCommentPopup/HeroTeamUploadPopup", UIWindowType.Popup,-600)]
    public class UIHeroTeamUploadPopup : UIBaseWindow
    {
        private InputField input;
        private GameObject closeBtn;
        private Button uploadBtn;
        private GameObject staticText;
        private Text buttonText;
        private TavernPoolHeroItem[] HeroItems;
        private HeroTeamUploadPopupData _windowData;
        
        protected override void LoadContent()
        {
            input = UIUtil.FindComponent<InputField>(transform, "bg/content/bg/inputField");
            closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            HeroItems = UIUtil.SetComponentsInChildren<TavernPoolHeroItem>(transform, "bg/HeroPart");
            uploadBtn = UIUtil.FindComponent<Button>(transform, "bg/selectButton");
            staticText = UIUtil.FindComponent<Transform>(transform, "bg/static").gameObject;
            buttonText = UIUtil.FindComponent<Text>(transform, "bg/selectButton/checkText");
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(closeBtn).OnClick = (GameObject a, PointerEventData b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIHeroTeamUploadPopup>();
            };
            UIEventListener.Get(uploadBtn.gameObject).OnClick = (GameObject a, PointerEventData b) =>
            {
                // This handler does not close the window, so each click sends a request.
                CS2GSHandler.ReqAddNewHeroTeamRec(_windowData.baseHeroID, _windowData.heroUserID, input.text);
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _windowData = baseData as HeroTeamUploadPopupData;
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        private void RefreshUI()
        {
            // Fills five slots by attack-team position, which is 1-based: slot i shows the hero
            // whose position is i + 1, and an empty position refreshes the slot with no hero.
            // HeroItems must hold at least five items.
            for (var i = 0; i < 5; i++)
            {
                var hero = User.Me.MyHeroList.FindInternal(_a => _a.GetTeamPosId(TeamPosType.ATTACK) == i + 1);
                if (hero == null)
                {
                    HeroItems[i].RefreshUI();
                }
                else
                {
                    HeroItems[i].RefreshUI(hero.HeroTemplate);
                }
            }
            // hasMeUploaded both shows the static text and picks the button label key.
            staticText.SetActive(_windowData.hasMeUploaded);
            if (_windowData.hasMeUploaded)
            {
                buttonText.text = buttonText.text = LocalizationHelper.FormatString("Local_CS_JG_283");
            }
            else
            {
                buttonText.text = buttonText.text = LocalizationHelper.FormatString("Local_CS_JG_282");
            }
        }
    }
}
