/*
 * Turns each hero filter tag into a radio button driven by the shared message system. InitButton
 * binds a button to either a hero major type or a nation. On the first call it also finds the
 * button's images and wires its click. A click on an unchosen button casts a
 * SelectHeroFilterEventArgs on the UI2UI channel. Every filter button listening on that channel
 * compares the carried value with its own, sets or clears its chosen state and redraws. Buttons of
 * the other filter kind ignore the message, so the type row and the nation row keep separate
 * selections.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;


namespace BELVOLOR
{
    /// <summary>
    /// Per-button state. Only the field matching filterType is read: heroType for ByType and
    /// heroNation for ByNation. The other stays at its default.
    /// </summary>
    public class ButtonStateData
    {
        public HeroMajorType heroType;
        public HeroCountryType heroNation;

        public FilterType filterType;

        public bool isChosen;

        public enum FilterType
        {
            ByType,
            ByNation
        }
    }

    public class HeroFilterButtonUI : DecorateMono
    {
        /// <summary>
        /// Filter ids of SelectHeroFilterEventArgs, from CS_UI2UI.MsgId.
        /// </summary>
        public enum MessageEvent
        {
            TypeFilterSelect = CS_UI2UI.MsgId.SELECT_HEROTYPE_FILTER,
            NationFilterSelect = CS_UI2UI.MsgId.SELECT_HERONATION_FILTER,
        }

        /// <summary>
        /// Replaced on every InitButton call and read by the click and message handlers, so
        /// InitButton must run before either of them fires.
        /// </summary>
        private ButtonStateData thisData;

        private Image bgImage;
        private Image icon;

        private GameObject thisButton;

        /// <summary>
        /// Guards the one-time component lookup and listener registration, so repeated InitButton
        /// calls only rebind the data.
        /// </summary>
        private bool _isInit;

        private void init()
        {
            LoadContent();
            InitEventListener();
            _isInit = true;
        }

        private void LoadContent()
        {
            bgImage = gameObject.GetComponent<Image>();
            icon = UIUtil.FindComponent<Image>(transform, "icon");
            thisButton = gameObject;

            // The click is routed through UIEventListener on this button's own GameObject. The btn
            // argument passed on is not read by OnButtonClick.
            UIEventListener.Get(thisButton).OnClick = (go, data) =>
            {
                OnButtonClick(gameObject);
            };
        }

        private void InitEventListener()
        {
            // Registered once per component and paired with the removal in OnDestroy, so a
            // destroyed button stops reacting to filter messages.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        private void OnDestroy()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        /// <summary>
        /// Clicking the button that is already chosen does nothing. isChosen is not changed here;
        /// the change happens in HandleUI2UIMessage when a matching message arrives.
        /// </summary>
        private void OnButtonClick(GameObject btn)
        {
            if (thisData.isChosen)
            {
                return;
            }

            if (thisData.filterType == ButtonStateData.FilterType.ByType)
            {
                // Id 8 carries a major type and id 9 a nation. HandleUI2UIMessage switches on the
                // same two ids, which is what pairs a click with the state updates.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectHeroFilterEventArgs(8, thisData.heroType));
            }
            if (thisData.filterType == ButtonStateData.FilterType.ByNation)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectHeroFilterEventArgs(9, thisData.heroNation));
            }
        }

        //两种Button：类别选择、阵营选择
        public void InitButton(HeroMajorType type, bool isChosen)
        {
            if (!_isInit)
            {
                init();
            }

            thisData = new ButtonStateData();
            thisData.filterType = ButtonStateData.FilterType.ByType;
            thisData.heroType = type;
            thisData.isChosen = isChosen;

            RefreshUI();
        }

        public void InitButton(HeroCountryType type, bool isChosen)
        {
            if (!_isInit)
            {
                init();
            }

            thisData = new ButtonStateData();
            thisData.filterType = ButtonStateData.FilterType.ByNation;
            thisData.heroNation = type;
            thisData.isChosen = isChosen;

            RefreshUI();
        }

        /// <summary>
        /// The background has one sprite for chosen and one for unchosen. The icon sprite name also
        /// depends on isChosen, so both are redrawn whenever isChosen changes.
        /// </summary>
        public void RefreshUI()
        {
            if (thisData.isChosen)
            {
                bgImage.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath("Assets/Contents/UI/Hero/5_label_0_2.png");
            }
            else
            {
                bgImage.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath("Assets/Contents/UI/Hero/5_label_0_1.png");
            }

            if (thisData.filterType == ButtonStateData.FilterType.ByType)
            {
                icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetFilterButtonoSpriteNameByHeroType(thisData.heroType, thisData.isChosen));
            }
            else
            {
                icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetFilterButtonSpriteNameByHeroNation(thisData.heroNation, thisData.isChosen));
            }
        }

        //事件处理
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            // Works as a radio group: for a message of its own kind, each button is set chosen
            // only if its value equals the one carried. Example: id 8 with Mage marks the Mage
            // button chosen and clears Knight, Priest and the rest, while every nation button
            // skips the message.
            switch (eventArgs.MsgId)
            {
                case 8:
                    // The cast result is not null-checked, so any message with id 8 or 9 on this
                    // channel must be a SelectHeroFilterEventArgs.
                    var arg1 = eventArgs as SelectHeroFilterEventArgs;
                    if (thisData.filterType == ButtonStateData.FilterType.ByType)
                    {
                        if (thisData.heroType == arg1.Major)
                        {
                            thisData.isChosen = true;
                            RefreshUI();
                        }
                        else
                        {
                            thisData.isChosen = false;
                            RefreshUI();
                        }
                    }
                    break;
                case 9:
                    var arg2 = eventArgs as SelectHeroFilterEventArgs;
                    if (thisData.filterType == ButtonStateData.FilterType.ByNation)
                    {
                        if (thisData.heroNation == arg2.Nation)
                        {
                            thisData.isChosen = true;
                            RefreshUI();
                        }
                        else
                        {
                            thisData.isChosen = false;
                            RefreshUI();
                        }
                    }
                    break;

            }
        }
    }
}
