/*
 * Displays one adventure grid cell and reports clicks on it. The first SetGridInfo call finds the
 * images and attaches the click handler. Each SetGridInfo call then picks the unexplored or
 * explored background, and shows an event icon only for explored cells that are not blank. A click
 * casts a move event that carries the current grid info and the index stored by SetIndex. One
 * static event-args object is shared by every cell.
 */
using System;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// 单元格组件
    /// </summary>
    public class UIAdvCellItem : DecorateMono
    {
        private Image _bg;
        private Image _event;

        private int _index;
        private bool _isInit;
        public int PosXIndex;
        public int PosYIndex;

        private AdvGridInfo _advGridInfo;
        /// <summary>
        /// Created on the first click of any cell and reused afterwards. Each click overwrites both
        /// fields before casting, so listeners see only the clicked cell's values.
        /// </summary>
        private static MoveGridEventArgs _sharedMoveEventArgs;

        public AdvGridInfo GridInfo => _advGridInfo;

        private void LoadContent()
        {
            _bg = GetComponent<Image>();
            _event = UIUtil.FindComponent<Image>(transform, "event");
        }

        private void Init()
        {
            LoadContent();
            
            //单元格点击事件
            UIEventListener.Get(gameObject).OnClick = (gameObject, eventData) =>
            {
                if (_sharedMoveEventArgs == null)
                {
                    _sharedMoveEventArgs = new MoveGridEventArgs(null, 0);
                }

                _sharedMoveEventArgs.GridInfo = _advGridInfo;
                _sharedMoveEventArgs.GridIndex = _index;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _sharedMoveEventArgs);
            };
        }

        /// <summary>
        /// The first call runs Init, so the image lookups and the click handler are set up exactly
        /// once. No click can be handled before this has been called.
        /// </summary>
        public void SetGridInfo(AdvGridInfo gridInfo)
        {
            if (!_isInit)
            {
                Init();
                _isInit = true;
            }
            _advGridInfo = gridInfo;
            if (_advGridInfo.Type == AdvGridType.未探索的格子)
            {
                _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Adventure", "10_2_2");
                _event.gameObject.SetActive(false); 
            }
            else
            {
                _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Adventure", "10_2_1");

                // A blank explored cell hides the icon. Every other explored type loads its icon
                // from GridIconPath.
                if (_advGridInfo.Type != AdvGridType.空白格子)
                {
                    _event.gameObject.SetActive(true);
                    _event.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_advGridInfo.GridIconPath);
                }
                else
                {
                    _event.gameObject.SetActive(false); 
                }
            }
        }

        /// <summary>
        /// Only stores the value that the click event sends. Unlike SetGridInfo, this does not
        /// trigger Init.
        /// </summary>
        public void SetIndex(int index)
        {
            _index = index;
        }
    }
}
