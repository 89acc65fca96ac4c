/*
 * Shows a popup listing every attribute whose value changed between two snapshots, then closes
 * itself through a countdown. Open stores the data, SetAttriDic computes the differences, and
 * RefreshUI reuses or creates row items, sizes the panel and starts the countdown. Rows are kept
 * between openings and hidden when not needed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
	[UIWindow("AttriChangePopup/AttriChangePopup", MMLib.UI.UIWindowType.Popup, 0, true)]
	public class UIAttriChangePopup : MMLib.UI.UIBaseWindow
	{
		private RectTransform _rectTransform;
		private Transform _attriPanel;
		private string _attriItemPath;
		/// <summary>
		/// Panel height captured in LoadContent, before any rows are added; each later resize grows
		/// from this base.
		/// </summary>
		private float _rectHeight;

		private Dictionary<int, int> _attriShowDic = new Dictionary<int, int>();
		
		UIAttriChangeData _attriChangeData;
		
		protected override void Init()
		{
			base.Init();
			_attriItemPath = "Assets/Contents/Prefab/UIWindowPrefab/AttriChangePopup/attriItem.prefab";
		}

		protected override void LoadContent()
		{
			_rectTransform = UIUtil.FindComponent<RectTransform>(transform, "attriChangePopup");
			_attriPanel = UIUtil.FindComponent<Transform>(transform, "attriChangePopup/AttriPanel");
			_rectHeight = _rectTransform.rect.height;
		}

		TimeCountDownEntity counter;

		/// <summary>
		/// Reuses one countdown entity, adds it to the manager only if it is not already there,
		/// resets it to 1 and closes this popup when it finishes.
		/// </summary>
		void closeWindowStar()
		{ 
			if (counter==null)
			{
				counter = new TimeCountDownEntity();
			}
			if (!TimeCountDownManager.Instance.ContainsCounter(counter))
			{
				TimeCountDownManager.Instance.AddToPool(counter);
			}
			counter.SetValue(1);
			counter.SetOnFinished(() =>
			{
				DQWindowManager.Instance.CloseWindow<UIAttriChangePopup>();
			});
			
			counter.Start();
		}
		void RefreshUI()
		{
			SetAttriDic();
			//重新构建属性面板
			if (_attriPanel.childCount < _attriShowDic.Count + 1)
			{
				for (int i = _attriPanel.childCount; i < _attriShowDic.Count; ++i)
				{
					ObjectManager.Instance.Instantiate(_attriItemPath, _attriPanel);
				}
			}

			// Height grows 50 per changed attribute over the original, so three changes give the
			// base height plus 150.
			_rectTransform.sizeDelta = new Vector2(_rectTransform.rect.width, _rectHeight + 50 * _attriShowDic.Count);
			
			int slotIndex = 0;
			//属性面板
			//遍历现有的槽 来刷新内容 
			foreach (KeyValuePair<int,int> temp in _attriShowDic)
			{
				Transform item = _attriPanel.GetChild(slotIndex);
				item.gameObject.SetActive(true);

				string name = UITransUtil.GetAttriName((AttriType)temp.Key);
				int value = temp.Value;
				string valueText;
				StyleText styleText = item.GetComponent<StyleText>();
				// Zero differences never reach here, so the else branch only handles decreases:
				// +20 shows green, -20 yellow.
				if (value > 0)
				{
					valueText = string.Format("+{0}", value);
					
					styleText.FontColorStyle = StyleText.ColorStyle.LvGreen;
					
				}else
				{

					valueText = string.Format("{0}", value);
					styleText.FontColorStyle =StyleText.ColorStyle.Yellow;
					
				}

				styleText.UpdateColor();
				styleText.UpdateSize();
				styleText.text = string.Format("{0}  {1}", name,valueText);
				slotIndex++;
			}
			
			// Rows left over from an earlier, longer list are hidden rather than destroyed.
			for (int i = slotIndex; i < _attriPanel.childCount; ++i)
			{
				_attriPanel.GetChild(i).gameObject.SetActive(false);
				 
			}
			closeWindowStar();
		}

		/// <summary>
		/// Only keys present in both snapshots with a nonzero difference are kept: now 120 and pre
		/// 100 stores 20, and keys missing from pre are skipped.
		/// </summary>
		void SetAttriDic()
		{
			_attriShowDic.Clear();
			var pre = _attriChangeData.attriInfoPre;
			var now = _attriChangeData.attriInfoNow;

			foreach (var tempNow in now)
			{
				int tempPreValue;
				if (pre.TryGetValue(tempNow.Key,out tempPreValue))
				{
					var tempValue = tempNow.Value - tempPreValue;
					if (tempValue != 0)
					{
						_attriShowDic.Add(tempNow.Key,tempValue);
					}
				}
				
			}
			
		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			_attriChangeData = baseData as UIAttriChangeData;
			RefreshUI();
		}
	}
}
