/*
 * Panel for converting fragments into heroes, with a quantity stepper. RefreshUI binds widgets and
 * listeners on first use and draws the fragment. It starts the quantity at the most heroes the
 * owned fragments allow, capped by the user's free hero slots. Every change goes through
 * SetSummonHeroText, which clamps the quantity, recomputes the fragments it costs and updates the
 * label. The summon button sends that fragment cost, not the hero count, to the server.
 */
namespace BELVOLOR
{
    using UnityEngine;
    using UnityEngine.UI;
    using MMLib;
    using MMLib.UI;

    public class UIFragSummonTip : DecorateMono
    {
        Text _fragName;
        Image _fragIcon;
        Image _fragCountry;
        Text _fragCount;
        Text _summonCount;
        GameObject _addBtn;
        GameObject _reduceBtn;
        GameObject _summonBtn;
        RectTransform _starsRect;
        Image _stars;

        /// <summary>
        /// Hero quantity shown in the stepper. SetSummonHeroText keeps it between 0 and both the
        /// affordable count and LeftHeroCap.
        /// </summary>
        int _summonHeroCount;
        /// <summary>
        /// Fragments the chosen quantity consumes, equal to quantity × FragCount. This is the
        /// amount the conversion request sends.
        /// </summary>
        int _summonHeroNeeded;

        HeroFragInfo _heroFragInfo;
        int _userFragCount;

        bool _isInit = false;

        void initialize()
        {
            LoadContent();

            // The plus and minus buttons pass the raw stepped value; SetSummonHeroText does all
            // the clamping.
            UIEventListener.Get(_addBtn).OnClick = delegate (GameObject arg0, UnityEngine.EventSystems.PointerEventData argData)
            {
                _summonHeroCount = _summonHeroCount + 1;
                SetSummonHeroText(_summonHeroCount);
            };

            UIEventListener.Get(_reduceBtn).OnClick = delegate (GameObject arg0, UnityEngine.EventSystems.PointerEventData argData)
            {
                _summonHeroCount = _summonHeroCount - 1;
                SetSummonHeroText(_summonHeroCount);
            };

            UIEventListener.Get(_summonBtn).OnClick = delegate (GameObject arg0, UnityEngine.EventSystems.PointerEventData argData)
            {
                //英雄召唤数量大于0则send召唤请求
                if (_summonHeroCount > 0)
                {
                    // Sends the fragment id and the fragment total. A quantity of zero shows a
                    // message instead of sending.
                    CS2GSHandler.ReqHeroFragmentConvert(_heroFragInfo.Id, _summonHeroNeeded);
                }else if(_summonHeroCount == 0)//英雄召唤数量为0，提示不足兑换数量
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_41"));
                }
            };

            _isInit = true;
        }

        void LoadContent()
        {
            _fragName = UIUtil.FindComponent<Text>(transform, "fragName");
            _fragIcon = UIUtil.FindComponent<Image>(transform, "fragItem/Icon");
            _fragCountry = UIUtil.FindComponent<Image>(transform, "fragItem/countryIcon");
            _fragCount = UIUtil.FindComponent<Text>(transform, "fragSlider/Text");
            _summonCount = UIUtil.FindComponent<Text>(transform, "summonPanel/num/Text");
            _addBtn = UIUtil.FindComponent<Transform>(transform, "summonPanel/addButton").gameObject;
            _reduceBtn = UIUtil.FindComponent<Transform>(transform, "summonPanel/reduceButton").gameObject;
            _summonBtn = UIUtil.FindComponent<Transform>(transform, "summonPanel/summonButton").gameObject;
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "fragItem/stars");
            _stars = UIUtil.FindComponent<Image>(transform, "fragItem/stars");
        }

        public void RefreshUI(HeroFragInfo heroFragData, int userFragCount)
        {
            if (!_isInit)
            {
                initialize();
            }

            _heroFragInfo = heroFragData;
            _userFragCount = userFragCount;

            _fragIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_heroFragInfo.IconPath);
            _fragName.text = _heroFragInfo.LocalName;
            if (_heroFragInfo.Country != HeroCountryType.NONE)
            {
                _fragCountry.gameObject.SetActive(true);
                _fragCountry.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_heroFragInfo.Country));
            }
            else
            {
                _fragCountry.gameObject.SetActive(false);
            }
            _stars.sprite = _heroFragInfo.StarImage;
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _heroFragInfo.StarImageWidth);

            // Shown as "owned/needed", for example "95/30".
            _fragCount.text = string.Format("{0}/{1}", _userFragCount, _heroFragInfo.FragCount);

            // Integer division drops the remainder. Example: 95 owned at 30 per hero gives 3.
            _summonHeroCount = userFragCount / _heroFragInfo.FragCount;

            //召唤英雄数量不能大于英雄上限
            if (_summonHeroCount > User.Me.LeftHeroCap)
            {
                _summonHeroCount = User.Me.LeftHeroCap;
            }

            SetSummonHeroText(_summonHeroCount);
        }

        /// <summary>
        /// Clamps num and stores the result. Trace with 95 owned, FragCount 30 and LeftHeroCap 2: a
        /// request for 3 exceeds the cap, so it is set to 2 and TextPopup is raised; 1 is kept; -1
        /// becomes 0. With LeftHeroCap 5, a request for 4 drops to the affordable 3 with no popup.
        /// </summary>
        void SetSummonHeroText(int num)
        {
            int canSummonHeroNum = _userFragCount / _heroFragInfo.FragCount;

            if (num <= User.Me.LeftHeroCap && num >= 0)
            {
                if (num >= canSummonHeroNum)
                {
                    _summonHeroCount = canSummonHeroNum;
                }
                else
                {
                    _summonHeroCount = num;
                }
            }
            else
            {
                if (num < 0)
                {
                    _summonHeroCount = 0;
                }
                if (num > User.Me.LeftHeroCap)
                {
                    _summonHeroCount = User.Me.LeftHeroCap;
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)(MessageType.TextPopup), "TextPopup");
                }
            }
            // Example: 2 heroes × 30 gives 60 fragments.
            _summonHeroNeeded = _summonHeroCount * _heroFragInfo.FragCount;
            _summonCount.text = _summonHeroCount.ToString();
        }

     }
}
