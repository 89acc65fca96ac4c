/*
 * Holds an arena opponent's display data, a score comparer, and the widget that shows one opponent
 * as name, score, power and a 3D model. RefreshUI loads its labels lazily on first use, then
 * either clears the widget for a null opponent or fills the labels and builds the opponent's
 * model. CreateModel releases any earlier model before creating the next, so each widget keeps at
 * most one model.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class ArenaHeroShowData
    {
        public PersonalDisplayData pdData;
        public int ShowHeroID;
        public int FightPower;
        public int Score;
        public int Level;
        public string Name;

        public int ArenaListID;
    }

    /// <summary>
    /// Orders by ascending Score, or descending when built with reverse set to true.
    /// </summary>
    public class ArenaEnemySorter : IComparer<ArenaHeroShowData>
    {
        bool _reverse;
        public ArenaEnemySorter(bool reverse = false)
        {
            _reverse = reverse;
        }
        public int Compare(ArenaHeroShowData x, ArenaHeroShowData y)
        {
            if (x == null && y == null)
            {
                return 0;
            }
            if (x == null)
            {
                // Nulls sort first by default; reversing also moves them last, since the null
                // results go through SetReverse too.
                return SetReverse(-1);
            }
            if (y == null)
            {
                return SetReverse(1);
            }
            int result = x.Score.CompareTo(y.Score);

            return SetReverse(result);
        }

        /// <summary>
        /// Negating is safe here because int.CompareTo returns only -1, 0 or 1.
        /// </summary>
        int SetReverse(int result)
        {
            if (!_reverse)
            {
                return result;
            }
            return -result;
        }
    }
    public class ArenaHeroShowPrefab : DecorateMono
    {
        private Text nameLabel;

        private Text powerLabel;
        private Text scoreLabel;

        GameObject _model;

        /// <summary>
        /// Set once LoadContent has found the labels, so the lookups run only on the first
        /// RefreshUI.
        /// </summary>
        bool _isInit;
        void init()
        {
            LoadContent();
            _isInit = true;
        }
        void LoadContent()
        {
            nameLabel = UIUtil.FindComponent<Text>(transform, "infoBar/nameLabel");
            powerLabel = UIUtil.FindComponent<Text>(transform, "infoBar/powerLabel");
            scoreLabel = UIUtil.FindComponent<Text>(transform, "infoBar/scoreLabel");
        }

        public void RefreshUI(ArenaHeroShowData hero)
        {
            if (!_isInit)
            {
                init();
            }

            // A null opponent blanks every label and releases the model, leaving an empty stand.
            if (hero == null)
            {
                nameLabel.text = "";
                scoreLabel.text = "";
                powerLabel.text = "";
                if (_model != null)
                {
                    // The released model is cleared from _model, so a later CreateModel
                    // does not release the same object again.
                    MMSingleton<ObjectManager>.Instance.ReleaseObject(_model);
                    _model = null;
                }
                return;
            }
            nameLabel.text = hero.Name;
            scoreLabel.text = hero.Score.ToString();
            powerLabel.text = hero.FightPower.ToString();
            // Builds the model of the opponent's ShowHeroID, replacing any earlier one.
            CreateModel(hero.ShowHeroID);
        }

        void CreateModel(int ID)
        {
            // The earlier model is released before a new one is made, so repeated refreshes do not
            // pile models under this transform.
            if (_model != null)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(_model);
            }
            // Loads the prefab at the hero template's show-model path as a child of this widget;
            // the template lookup must succeed or this line fails.
            _model = MMSingleton<ObjectManager>.Instance.Instantiate(HeroManager.Instance.GetTemplateHeroInfo(ID).BaseConfigInfo.ShowModelPath, transform, 300);
            _model.transform.localScale = new Vector3(150, 150, 150);
            _model.transform.localPosition = new Vector3(0, 16, -500);
            // The model is scaled, pushed back on z and turned 180 degrees about y.
            _model.transform.localRotation = Quaternion.Euler(0, 180, 0);
            _model.layer = LayerMask.NameToLayer("UI");
            UIModelShowAniamtion ani = _model.GetComponent<UIModelShowAniamtion>();
            // The show animation is added only when the prefab lacks it, then played every time.
            if (ani == null)
            {
                ani = _model.AddComponent<UIModelShowAniamtion>();
            }
            ani.Play();
            // GetComponentsInChildren includes the root itself, so this sets the UI layer on the
            // whole hierarchy, not just the root set above.
            foreach (var trans in _model.GetComponentsInChildren<Transform>())
            {
                trans.gameObject.layer = LayerMask.NameToLayer("UI");
            }
        }
    }
}
