/*
 * Drives one row of the skill-order list: it shows a hero's manual skill and stats. It turns
 * pointer down, drag, pointer up and toggle changes into UI2UI messages 64, 65, 66, 67 and 68,
 * each carrying the row's fixed index. The popup that owns the rows handles those messages and
 * moves rows through SetAnchoredPosition, MoveToTarget and JumpToTarget. Component lookup and
 * listener setup run lazily on the first RefreshUI call. RefreshUI must therefore run before any
 * other method that touches child components or the rect transform.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UISkillOrderItem : DecorateMono
	{
		/** 技能顺序面板(前半部分)开始*/
		// 技能名称
		private Text _skillName;
		// 技能等级
		private Text _skillLevel;
		// 技能图标
		private Image _skillIcon;
		// 技能消耗
		private Text _skillEnergyCost;

		/** 技能顺序面板(前半部分)结束*/
		/** 英雄面板(后半部分)开始*/
		// 英雄类型（物理or魔法）
		private Image _heroAtkType;
		// 英雄星级
		private Image _heroStar;
		/// <summary>
		/// Resized on each refresh to the hero template's star image width, so the strip matches
		/// StarImage.
		/// </summary>
		private RectTransform _starsRect;
		// 英雄输出
		private Text _heroDamage;
		// 英雄头像
		private Image _heroIcon;
		// 英雄等级
		private Text _heroLevel;
		// 英雄国家标志图标
		private Image _heroCountryIcon;
		// 英雄品质框
		private Image _frame;
		/** 英雄面板(后半部分)结束*/
		/** 操作面板(最后小部分) 开始*/
		// 操作开关
		private Toggle _toggerBtn;

		/** 操作面板(最后小部分) 结束*/
		/** 中间变量开始*/
		// 用于消费事件
		private DragSkillEventArgs _dragEvnetArgs = new DragSkillEventArgs();
		// 默认字体颜色
		private Color _defaultColor = new Color(0.24705882f, 0.20784314f, 0.1882353f);
		// 当前UI所在的原位置
		private RectTransform _rectTrans;
		// 是否已经初始化
		private bool _isInit = false;
		// 当前UI所在的Index
		private int _itemIndex;
		// 当前通过DoTween移动的Tween
		private Tween _curTween;

		/** 中间变量结束*/
		/**初始化部分开始*/
		private void Init()
		{
			// Child components are found before any listener is added, since the toggle listener
			// and SetTextColor use them.
			LoadContent();

			UIEventListener.Get(gameObject).OnDown = (a, b) =>
			{
				// The same args object is reused for every message, and each listener overwrites
				// MsgId and ItemIndex just before casting. 64 marks a pointer press on this row.
				_dragEvnetArgs.MsgId = 64;
				_dragEvnetArgs.ItemIndex = _itemIndex;
				HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _dragEvnetArgs);
			};

			UIEventListener.Get(gameObject).OnUp = (a, b) =>
			{
				// 66 marks the pointer release.
				_dragEvnetArgs.MsgId = 66;
				_dragEvnetArgs.ItemIndex = _itemIndex;
				HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _dragEvnetArgs);
			};

			UIDragListener.Get(gameObject).OnDragDelegate = (a, b) =>
			{
				// 65 is cast on every drag callback, so the popup recomputes slots continuously
				// while the row is dragged.
				_dragEvnetArgs.MsgId = 65;
				_dragEvnetArgs.ItemIndex = _itemIndex;
				HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _dragEvnetArgs);
			};

			// Toggling on restores the default text color and casts 67; toggling off grays the
			// text and casts 68.
			_toggerBtn.onValueChanged.AddListener(isOn => 
			{
				if (isOn)
				{
					SetTextColor(_defaultColor);
					_dragEvnetArgs.MsgId = 67;
					_dragEvnetArgs.ItemIndex = _itemIndex;
					HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _dragEvnetArgs);
				}
				else
				{
					SetTextColor(Color.gray);
					_dragEvnetArgs.MsgId = 68;
					_dragEvnetArgs.ItemIndex = _itemIndex;
					HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _dragEvnetArgs);
				}
			});
		}

		/// <summary>
		/// Paths are relative to this row: skill widgets sit under skillPanel and hero widgets
		/// under heroPanel.
		/// </summary>
		private void LoadContent()
		{
			//技能顺序面板(前半部分)
			Transform skillPanel = UIUtil.FindComponent<Transform>(transform, "skillPanel");
			_skillName = UIUtil.FindComponent<Text>(skillPanel, "skillName");
			_skillLevel = UIUtil.FindComponent<Text>(skillPanel, "skillLevel");
			_skillIcon = UIUtil.FindComponent<Image>(skillPanel, "skillIcon");
			_skillEnergyCost = UIUtil.FindComponent<Text>(skillPanel, "skillCastIcon/skillCastLabel");
			//英雄面板(后半部分)
			Transform heroPanel = UIUtil.FindComponent<Transform>(transform, "heroPanel");
			_heroAtkType = UIUtil.FindComponent<Image>(heroPanel, "attackType");
			_heroDamage = UIUtil.FindComponent<Text>(heroPanel, "power");
			_heroIcon = UIUtil.FindComponent<Image>(heroPanel, "heroItem/icon");
			_heroLevel = UIUtil.FindComponent<Text>(heroPanel, "heroItem/heroLevel");
			_heroStar = UIUtil.FindComponent<Image>(heroPanel, "heroItem/stars");
			_starsRect = UIUtil.FindComponent<RectTransform>(heroPanel, "heroItem/stars");
			_heroCountryIcon = UIUtil.FindComponent<Image>(heroPanel, "heroItem/countryIcon");
			//操作面板(最后小部分)
			_toggerBtn = UIUtil.FindComponent<Toggle>(transform, "Toggle");
			//中间变量
			_rectTrans = gameObject.GetComponent<RectTransform>();
			//UI外框
			_frame = UIUtil.FindComponent<Image>(heroPanel, "heroItem/frame");
		}
		/**初始化部分结束*/
		/**外部方法开始*/
		// Index在外部被定死
		public void SetIndex(int index)
		{
			// The popup uses this as the index into its per-hero arrays, so it names the hero, not
			// the slot the row currently occupies.
			_itemIndex = index;
		}
		// 设置位置
		public void SetAnchoredPosition(Vector2 pos)
		{
			// Moves instantly; the popup calls this on every drag step so the row follows the
			// pointer.
			_rectTrans.anchoredPosition = pos;
		}
		// 获得位置
		public Vector2 GetAnchoredPosition()
		{
			return _rectTrans.anchoredPosition;
		}
		// 使用DoTween移动
		public void MoveToTarget(Vector2 target)
		{
			// Any running tween is killed first so that two tweens never drive the position at
			// once.
			if (_curTween != null)
			{
				_curTween.Kill();
			}
			// Duration scales with vertical distance at 300 units per second; moving one 146-unit
			// row takes about 0.49 seconds.
			_curTween = _rectTrans.DOAnchorPos(target, Mathf.Abs(target.y - _rectTrans.anchoredPosition.y) / 300f);
		}
		// 瞬间跳跃
		public void JumpToTarget(Vector2 target)
		{
			if (_curTween != null)
			{
				// The tween is killed so it cannot pull the row away from the jump target
				// afterwards.
				_curTween.Kill();
			}
			_rectTrans.anchoredPosition = target;
		}
		// 设置文字颜色
		private void SetTextColor (Color color)
		{
			// Only the skill name, skill level and damage text change color; the other labels keep
			// theirs.
			_skillLevel.color = color;
			_skillName.color = color;
			_heroDamage.color = color;
		}
		// 设置状态，开关打开的UI文字为默认颜色，关闭的是灰色的
		public void SetState(bool isActive)
		{
			// Setting isOn raises onValueChanged when the value changes, so this can cast 67 or
			// 68. The popup ignores those messages when SkillEnable already matches.
			_toggerBtn.isOn = isActive;
			// The color is also set here, so the row looks right even when no change event fires.
			SetTextColor(isActive ? _defaultColor : Color.gray);
		}
		// 数据填充
		public void RefreshUI(ITeamPosHero hero)
		{
			// The _isInit guard makes sure listeners are added only once, however often the row is
			// refreshed.
			if (!_isInit)
			{
				Init();
				_isInit = true;
			}
			//技能顺序面板(前半部分)
			SkillInfoTemplate skill = hero.ManualCastSkill;
			_skillName.text = skill.LocalName;
			_skillLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", skill.DisplayLevel);
			_skillIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(skill.SkillIconName);
			// A cost of 0 hides the whole cost badge, which is the label's parent, instead of
			// showing 0.
			if (skill.SkillCost == 0)
			{
				_skillEnergyCost.transform.parent.gameObject.SetActive(false);
			}
			else
			{
				_skillEnergyCost.transform.parent.gameObject.SetActive(true);
				_skillEnergyCost.text = skill.SkillCost.ToString();
			}
			//英雄面板(后半部分)
			_heroCountryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(hero.HeroTemplate.CountryType));
			_heroAtkType.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(UIUtil.GetHeroAtkTypeAttriIcon(hero.HeroTemplate.AttackType));
			// Heroes with magic attack type show magic attack; every other attack type shows
			// physical attack.
			_heroDamage.text = hero.HeroTemplate.AttackType == AtkType.Mag ?
				hero.PosHeroFightAttriInfo.SysMagicAttack.ToString() : hero.PosHeroFightAttriInfo.SysPhyAttack.ToString();
			_heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(hero.HeroTemplate.IconPath);
			_frame.sprite = UIUtil.GetHeroRarityFrame(hero.HeroTemplate.Rarity);
			_heroStar.sprite = hero.HeroTemplate.StarImage;
			_starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, hero.HeroTemplate.StarImageWidth);
			_heroLevel.text = hero.Level.ToString();

		}
		/**外部方法结束*/
	}
}
