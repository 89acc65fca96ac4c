/*
 * Holds and shows three fetter groups, each with a name string and a BF string, in a bottom bar.
 * SetBottomData finds the text widgets on its first call, copies the six strings into a
 * FetterBottomData instance, and pushes them to the texts through RefreshFetterBottomUI. The
 * component keeps its own copy of the strings, so RefreshFetterBottomUI can redraw from it later
 * without new input.
 */
using MMLib.UI;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class FetterBottomData
    {
        /// <summary>
        /// Plain holder for the six strings. Nothing checks them, so whatever strings SetBottomData
        /// receives are shown as given.
        /// </summary>
        public string fetterGroup1Name ;
        public string fetterGroup1BF ;
        public string fetterGroup2Name ;
        public string fetterGroup2BF ;
        public string fetterGroup3Name ;
        public string fetterGroup3BF ;
    }
    public class UIFetterBottom : DecorateMono
    {

        private Image _fetterGroup1;
        private Text _fetterGroup1Name;
        private Text _fetterGroup1BF;

        private Image _fetterGroup2;
        private Text _fetterGroup2Name;
        private Text _fetterGroup2BF;

        private Image _fetterGroup3;
        private Text _fetterGroup3Name;
        private Text _fetterGroup3BF;

        private bool _isInit = false;

        /// <summary>
        /// Created together with the component, so its fields stay null until SetBottomData fills
        /// them.
        /// </summary>
        FetterBottomData _fetterBottomData = new FetterBottomData();

        public void init()
        {
            LoadContent();
            _isInit = true;
        }
        protected void LoadContent()
        {
            //Fetter
            _fetterGroup1 = UIUtil.FindComponent<Image>(transform, "fetterGroup1");
            // Each group's name and BF texts are found below that group's fetterGroupN object.
            _fetterGroup1Name = UIUtil.FindComponent<Text>(transform, "fetterGroup1/fetterGroupName");
            _fetterGroup1BF = UIUtil.FindComponent<Text>(transform, "fetterGroup1/fetterGroupBF");

            _fetterGroup2 = UIUtil.FindComponent<Image>(transform, "fetterGroup2");
            _fetterGroup2Name = UIUtil.FindComponent<Text>(transform, "fetterGroup2/fetterGroupName");
            _fetterGroup2BF = UIUtil.FindComponent<Text>(transform, "fetterGroup2/fetterGroupBF");

            _fetterGroup3 = UIUtil.FindComponent<Image>(transform, "fetterGroup3");
            _fetterGroup3Name = UIUtil.FindComponent<Text>(transform, "fetterGroup3/fetterGroupName");
            _fetterGroup3BF = UIUtil.FindComponent<Text>(transform, "fetterGroup3/fetterGroupBF");
        }

        public void SetBottomData(string fetterGroup1Name,string fetterGroup1BF,string fetterGroup2Name,
            string fetterGroup2BF,string fetterGroup3Name, string fetterGroup3BF)
        {
            if (!_isInit)
            {
                init();
            }
            _fetterBottomData.fetterGroup1Name = fetterGroup1Name;
            _fetterBottomData.fetterGroup1BF = fetterGroup1BF;
            _fetterBottomData.fetterGroup2Name = fetterGroup2Name;
            _fetterBottomData.fetterGroup2BF = fetterGroup2BF;
            _fetterBottomData.fetterGroup3Name = fetterGroup3Name;
            _fetterBottomData.fetterGroup3BF = fetterGroup3BF;
            RefreshFetterBottomUI();
        }

        /// <summary>
        /// Public but does not initialise. Calling it before SetBottomData or init leaves the Text
        /// fields null, and it throws.
        /// </summary>
        public void RefreshFetterBottomUI()
        {
            _fetterGroup1Name.text = _fetterBottomData.fetterGroup1Name;
            _fetterGroup1BF.text = _fetterBottomData.fetterGroup1BF;
            _fetterGroup2Name.text = _fetterBottomData.fetterGroup2Name;
            _fetterGroup2BF.text = _fetterBottomData.fetterGroup2BF;
            _fetterGroup3Name.text = _fetterBottomData.fetterGroup3Name;
            _fetterGroup3BF.text = _fetterBottomData.fetterGroup3BF;
        }

    }
}
