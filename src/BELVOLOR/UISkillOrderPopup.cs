/*
 * Lets the player reorder a team's manual hero skills and switch them on or off, then sends the
 * chosen order for the team type. Open sorts the heroes, sizes the per-hero arrays in the shared
 * data and lays the rows out 146 units apart, with row i at y = -146 * i. Rows report pointer and
 * toggle actions as UI2UI messages. The handler keeps CurrentPosId as each hero's shown slot and
 * TargetPosId as the slot it should move to, then tweens or jumps rows until the two agree.
 * Dragging is clamped above the disabled count, and toggling moves a hero across the boundary
 * between enabled and disabled slots.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	[UIWindowAttribute("SkillOrderPopup/SkillOrderPopup")]
	public class UISkillOrderPopup : UIBaseWindow
	{
		private GameObject _closeBtn;
		private GameObject _revertBtn;
		private GameObject _saveChangeBtn;

		private RectTransform _itemPanel;
		private UISkillOrderItem[] _skillOrderItems;
		private UISkillOrderData _uiData;
		private HeroSortBySkillPos _sorter = new HeroSortBySkillPos();
		private Vector2 _offset;
		private Vector2 _screenPos;
		private Vector2 _localPos;
		/// <summary>
		/// Rebuilt on every save, mapping UserHeroId to a 1-based skill slot for enabled heroes
		/// only.
		/// </summary>
		private Dictionary<int, int> _currentSkillPosData = new Dictionary<int, int>();

		protected override void LoadContent()
		{
			_closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
			_revertBtn = UIUtil.FindComponent<Transform>(transform, "bg/cancelButton").gameObject;
			_saveChangeBtn = UIUtil.FindComponent<Transform>(transform, "bg/saveButton").gameObject;
			_itemPanel = UIUtil.FindComponent<RectTransform>(transform, "bg/content/bg/itemPanel");
			_skillOrderItems = UIUtil.SetComponentsInChildren<UISkillOrderItem>(_itemPanel);
		}

		protected override void Init()
		{
			base.Init();
			for (int i = 0; i < _skillOrderItems.Length; i++)
			{
				// Row i stays paired with BaseHeroData[i] and with index i of every per-hero
				// array.
				_skillOrderItems[i].SetIndex(i);
			}
			UIEventListener.Get(_closeBtn).OnClick = (a, b) =>
			{
				DQWindowManager.Instance.CloseWindow<UISkillOrderPopup>();
			};
			UIEventListener.Get(_revertBtn).OnClick = (a, b) =>
			{
				// Revert rereads the enable flags from the heroes' stored skill slots and snaps
				// every row back to slot i.
				SetInitPositions();
				RefreshSkillOrderItems();
			};
			UIEventListener.Get(_saveChangeBtn).OnClick = (a, b) =>
			{
				_currentSkillPosData.Clear();
				for (int i = 0; i < _uiData.BaseHeroData.Count; i++)
				{
					if (_uiData.SkillEnable[i] == true)
					{
						// Slots are stored 1-based, so the hero shown in slot 0 is sent as 1.
						// Dictionary.Add throws if two heroes share a UserHeroId.
						_currentSkillPosData.Add(_uiData.BaseHeroData[i].UserHeroId, _uiData.CurrentPosId[i] + 1);
					}
					else
					{
						//训练场的数据不经过服务器保存，玩家关闭的英雄需要在这里单独清除技能顺序
						if (this._uiData.Type == TeamPosType.TRAIN)
						{
							this._uiData.BaseHeroData[i].SetSkillPosId(TeamPosType.TRAIN, -1);
						}
					}
				}

				switch (_uiData.Type)
				{
					case TeamPosType.WARRIOR:
						CS2GSHandler.ReqUpdateWarriorArenaTeamData(_uiData.CurrentHeroPosData, _currentSkillPosData);
						break;
					case TeamPosType.ADVENTURE:
						var popup = DQWindowManager.Instance.GetWindow<UISetTeamPosPopup>();
						// The request is sent only when the open team popup reports every hero
						// placed; otherwise a short message box is shown and nothing is sent.
						if (!popup.CheckIfAllHeroInPosition())
						{
							MessageBoxPopupData popupData = new MessageBoxPopupData();
							popupData.MessageType = MessageBoxType.青灰短提示;
							popupData.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_47");
							DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
						}
						else
						{
							CS2GSHandler.ReqUpdateAdvTeamPos(_uiData.CurrentHeroPosData, _currentSkillPosData);
						}
						break;
					case TeamPosType.AUTOARENA:
						var teamPopup = DQWindowManager.Instance.GetWindow<UISetTeamPosPopup>();
						if (!teamPopup.CheckIfAllHeroInPosition())
						{
							MessageBoxPopupData popupData = new MessageBoxPopupData();
							popupData.MessageType = MessageBoxType.青灰短提示;
							popupData.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_47");
							DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
						}
						else
						{
							CS2GSHandler.ReqUpdateAutoArenaTeam(_uiData.CurrentHeroPosData, _currentSkillPosData);
						}
						break;
					case TeamPosType.TRAIN:
						// Training is saved locally: each enabled hero gets its new slot, then
						// event 99 is cast on UI2UI.
						foreach(KeyValuePair<int,int> kv in _currentSkillPosData)
						{
							var userheroId = kv.Key;
							var pos = kv.Value;
						
							ITeamPosHero hero = _uiData.BaseHeroData.FindInternal(h => h.UserHeroId == userheroId);
							if (hero != null)
							{
								hero.SetSkillPosId(TeamPosType.TRAIN, pos);
							}
						}
						HUSingleton<MMMessageSystem>.Instance.CastEvent(99, "UI2UI");
						break;
					case TeamPosType.FORTRESS:
						CS2GSHandler_Fortress.ReqUpdateFortressTeam(_uiData.CurrentHeroPosData, _currentSkillPosData);
						break;
					default:
						// Every other team type goes through one generic request that also carries
						// the current pet id.
						CS2GSHandler.ReqUpdateTeamPosition(_uiData.CurrentHeroPosData, _uiData.Type, _currentSkillPosData, _uiData.CurrentPetId);
						break;
				}
			};
		}
		protected override void InitEventListener()
		{
			MMMessageSystem.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
			MMMessageSystem.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");

		}

		protected override void RemoveEventListener()
		{
			MMMessageSystem.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
			MMMessageSystem.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
		}


		public override void Open(UIBaseData data)
		{
			base.Open(data);
			_uiData = data as UISkillOrderData;
			// The sorter is set for this team type before sorting. Rows are then bound by list
			// index, so the sort must come before any array is filled.
			_sorter.Type = _uiData.Type;
			_uiData.BaseHeroData.Sort(_sorter);
			// All five arrays are reallocated to the hero count on each open. SetInitPositions
			// fills them, so it must run after this.
			_uiData.InitPosId = new int[_uiData.BaseHeroData.Count];
			_uiData.CurrentPosId = new int[_uiData.BaseHeroData.Count];
			_uiData.TargetPosId = new int[_uiData.BaseHeroData.Count];
			_uiData.SkillEnable = new bool[_uiData.BaseHeroData.Count];
			_uiData.InitEnable = new bool[_uiData.BaseHeroData.Count];
			SetInitPositions();
			RefreshSkillOrderItems();
		}

		private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
		{
			var msgId = e.MsgId;
		}
		private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
		{
			var msgId = e.MsgId;
			switch (msgId)
			{
				case 64://按下某个UIitem
					// DragIndex is set even for a disabled row, so the drag and release that
					// follow see the same index and also return early.
					_uiData.DragIndex = (e as DragSkillEventArgs).ItemIndex;
					if (!_uiData.SkillEnable[_uiData.DragIndex])
					{
						return;
					}
					_screenPos = Input.mousePosition;
					RectTransformUtility.ScreenPointToLocalPointInRectangle(_itemPanel, _screenPos, DQWindowManager.Instance.UICamera, out _localPos);
					// The offset is the row's position minus the pointer's position at the press.
					// Adding it back while dragging keeps the grab point under the pointer instead
					// of jumping the row to it.
					_offset = _skillOrderItems[_uiData.DragIndex].GetAnchoredPosition() - _localPos;
					break;
				case 65://拖动某个UIitem
					if (!_uiData.SkillEnable[_uiData.DragIndex])
					{
						return;
					}
					_screenPos = Input.mousePosition;
					RectTransformUtility.ScreenPointToLocalPointInRectangle(_itemPanel, _screenPos, DQWindowManager.Instance.UICamera, out _localPos);
					_skillOrderItems[_uiData.DragIndex].SetAnchoredPosition(_localPos + _offset);
					// After the dragged row moves, its neighbours get new targets and start
					// tweening toward them.
					UpdateTargetPositions(_localPos + _offset);
					UpdateItemMoveAnimation();
					break;
				case 66://放开某个UIitem
					if (!_uiData.SkillEnable[_uiData.DragIndex])
					{
						return;
					}
					// Release snaps the dragged row onto its current slot, which
					// UpdateTargetPositions kept up to date during the drag.
					_skillOrderItems[_uiData.DragIndex].SetAnchoredPosition(new Vector2(0, -146 * _uiData.CurrentPosId[_uiData.DragIndex]));
					break;
				case 68://关闭了某个UIItem的开关
					int disIndex = (e as DragSkillEventArgs).ItemIndex;
					if (!_uiData.SkillEnable[disIndex])
					{
						return;
					}
					// Example: with 5 heroes and none disabled, switching off the hero in slot 1
					// gives disEnd 4. Heroes in slots 2 to 4 move up to 1 to 3, and this hero
					// jumps to slot 4. The disabled count is read before this hero's flag is
					// cleared.
					int disEnd = _uiData.BaseHeroData.Count - 1 - GetDisableSkillNum();
					UpdateBelowItems(_uiData.CurrentPosId[disIndex], disEnd);
					_uiData.CurrentPosId[disIndex] = disEnd;
					_uiData.TargetPosId[disIndex] = disEnd;
					_uiData.SkillEnable[disIndex] = false;
					_skillOrderItems[disIndex].JumpToTarget(new Vector2(0, -146 * disEnd));
					JumpUpdateItemPosition();
					break;
				case 67://打开某个UIItem的开关
					int activeIndex = (e as DragSkillEventArgs).ItemIndex;
					if (_uiData.SkillEnable[activeIndex])
					{
						return;
					}
					// Example: with 5 heroes and slots 3 and 4 disabled, enabling the hero in slot
					// 4 gives activeStart 3, because the count still includes this hero. The hero
					// in slot 3 moves down to 4, and this one jumps to 3.
					int activeStart = _uiData.BaseHeroData.Count - GetDisableSkillNum();
					UpdateAboveItems(activeStart, _uiData.CurrentPosId[activeIndex]);
					_uiData.CurrentPosId[activeIndex] = activeStart;
					_uiData.TargetPosId[activeIndex] = activeStart;
					_uiData.SkillEnable[activeIndex] = true;
					_skillOrderItems[activeIndex].JumpToTarget(new Vector2(0, -146 * activeStart));
					JumpUpdateItemPosition();
					break;
			}
		}

		private void SetInitPositions()
		{
			for (int i = 0; i < _uiData.BaseHeroData.Count; i++)
			{
				_uiData.InitPosId[i] = i;
				_uiData.CurrentPosId[i] = i;
				_uiData.TargetPosId[i] = i;
				// A stored skill slot of -1 means that hero's skill starts switched off.
				_uiData.InitEnable[i] = _uiData.BaseHeroData[i].GetSkillPosId(_uiData.Type) == -1 ? false : true;
				_uiData.SkillEnable[i] = _uiData.BaseHeroData[i].GetSkillPosId(_uiData.Type) == -1 ? false : true;
			}
		}

		private void RefreshSkillOrderItems()
		{
			for (int i = 0; i < _skillOrderItems.Length; i++)
			{
				if (i < _uiData.BaseHeroData.Count)
				{
					_skillOrderItems[i].gameObject.SetActive(true);
					_skillOrderItems[i].RefreshUI(_uiData.BaseHeroData[i]);
					_skillOrderItems[i].SetAnchoredPosition(new Vector2(0, -146 * i));
					_skillOrderItems[i].SetState(_uiData.SkillEnable[i]);
				}
				else
				{
					// Rows beyond the hero count are hidden.
					_skillOrderItems[i].gameObject.SetActive(false);
				}
			}
		}

		private void UpdateTargetPositions(Vector2 curPos)
		{
			// The 73-unit shift is half a row. For example, a row dragged to y = -219 gives -292 /
			// -146 = 2, which is slot 2.
			int newPosId = ((curPos.y - 73) / -146f).ToInt();
			int disableNum = GetDisableSkillNum();
			// The result is clamped to the enabled slots; with 5 heroes and 1 disabled, the
			// highest reachable slot is 3.
			newPosId = Mathf.Clamp(newPosId, 0, _uiData.BaseHeroData.Count - 1 - disableNum);
			int oldPos = _uiData.CurrentPosId[_uiData.DragIndex];
			if (newPosId == oldPos)
			{
				return;
			}
			if (newPosId > oldPos)
			{
				// When moving down, rows between the old and new slot shift up one; when moving
				// up, they shift down one.
				UpdateBelowItems(oldPos, newPosId);
			}
			else
			{
				UpdateAboveItems(newPosId, oldPos);
			}
			// Both arrays now agree for the dragged row, so UpdateItemMoveAnimation won't tween it
			// while the pointer drives it.
			_uiData.CurrentPosId[_uiData.DragIndex] = newPosId;
			_uiData.TargetPosId[_uiData.DragIndex] = newPosId;
		}

		private void UpdateBelowItems(int start, int end)
		{
			// Rows in slots start+1 through end get a target one slot up (a smaller index). The
			// start slot itself is the moving row's old slot and is left out. Only TargetPosId
			// changes here.
			for (int i = 0; i < _uiData.CurrentPosId.Length; i++)
			{
				if (_uiData.CurrentPosId[i] > start && _uiData.CurrentPosId[i] <= end)
				{
					_uiData.TargetPosId[i]--;
				}
			}
		}
		private void UpdateAboveItems(int end, int start)
		{
			// Here end is the smaller slot and start the larger. Rows in slots end through start-1
			// get a target one slot down, and start, the moving row's old slot, is left out.
			for (int i = 0; i < _uiData.CurrentPosId.Length; i++)
			{
				if (_uiData.CurrentPosId[i] >= end && _uiData.CurrentPosId[i] < start)
				{
					_uiData.TargetPosId[i]++;
				}
			}
		}

		private void UpdateItemMoveAnimation()
		{
			for (int i = 0; i < _uiData.CurrentPosId.Length; i++)
			{
				int cur = _uiData.CurrentPosId[i];int target = _uiData.TargetPosId[i];
				// Disabled rows are skipped. CurrentPosId is committed at once, so the next drag
				// step compares against the new slot.
				if (target != cur && _uiData.SkillEnable[i])
				{
					_skillOrderItems[i].MoveToTarget(new Vector2(0, -146 * target));
					_uiData.CurrentPosId[i] = _uiData.TargetPosId[i];
				}
			}
		}

		private void JumpUpdateItemPosition()
		{
			for (int i = 0; i < _uiData.CurrentPosId.Length; i++)
			{
				int cur = _uiData.CurrentPosId[i]; int target = _uiData.TargetPosId[i];
				// Unlike the drag animation, this includes disabled rows, and every row moves
				// instantly.
				if (target != cur)
				{
					_skillOrderItems[i].JumpToTarget(new Vector2(0, -146 * target));
					_uiData.CurrentPosId[i] = _uiData.TargetPosId[i];
				}
			}
		}

		private int GetDisableSkillNum()
		{
			int num = 0;
			// The count is taken fresh on each call by scanning every enable flag.
			for(int i = 0; i < _uiData.SkillEnable.Length; i++)
			{
				if (_uiData.SkillEnable[i] == false)
				{
					num++;
				}
			}
			return num;
		}
	}
}
