/*
 * Holds one actor's combat attributes, HP, movement values and status flags. LoadAttriData stores
 * the config, option and fight-attribute sources. It then bakes base values, pet extras and an
 * optional stage debuff into a per-type cache. The public attribute getters read that cache and
 * add runtime flat and ratio bonuses from SetAttribute plus halo bonuses from OptionData,
 * recomputing on every read. HP changes go through the update and recovery methods, which redraw
 * the owner's HP bar and raise ActorManager's HP event. Ability, per-character-status buff and
 * damage-immunity flags live in bit fields, and the debug and editor methods dump all of it.
 */
using System.Collections;
using System.Text;
using MMLib;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
	public class ComponentAttr : BaseComponent
	{
		/// <summary>
		/// Raised after every EnableAbility or DisableAbility call with the flag passed in, whether
		/// or not the bit actually changed.
		/// </summary>
		public System.Action<EAbilityFlag> OnAbilityChangedEvent;

		/// <summary>
		///  导航网格速度参数
		/// </summary>
		protected float m_fSpeedPlusNav = 0f;

		/// <summary>
		/// Live HP. It is written by LoadAttriData, RefreshAttriData and the three HP update
		/// methods, and read through HP and IsAlive.
		/// </summary>
		protected int m_nCurrentHP = 0;

		/// <summary>
		/// 额外攻速加成属性参数,范围-80到500
		/// </summary>
		public const int MinExtraAttackSpeed = -80;
		/// <summary>
		/// AttackTime clamps ExtraAttackSpeed into MinExtraAttackSpeed..MaxExtraAttackSpeed before
		/// dividing, so its divisor 100 + extra stays between 20 and 600 and never reaches zero.
		/// </summary>
		public const int MaxExtraAttackSpeed = 500;
		/// <summary>
		/// Returned by the attribute lookups when no IFightAttrInfo is loaded or when the type is
		/// not in their switches.
		/// </summary>
		public const int DefaultAttributeValue = 1;
		public const int MinAttributeValue = 0;
		/// <summary>
		/// Per-type cache of base value plus pet extra plus stage debuff, indexed by
		/// (int)AttriType. UpdateSysFightAttribute fills it during LoadAttriData; before that it is
		/// all zeros, so every Sys* value reads 0 until a load.
		/// </summary>
		protected int[] m_SysFightAttributeFinal;
		public const int MinLevelValue = 1;

		protected BitField m_AbilityBitField;
		/// <summary>
		/// One BitField per ECharacterStatus value. Entry 0 is the pack written by EnableBuffStatus
		/// and DisableBuffStatus and is consulted for every status; the other entries only count
		/// while CurrentCharacterStatus selects them.
		/// </summary>
		protected BitField[] m_BuffStatusBitField;
		protected BitField m_ImmuneDamageBitField;
		protected ECharacterStatus m_CharacterStatus = ECharacterStatus.Idle;

		/// <summary>
		/// 配数属性区块
		/// </summary>
		protected IFightAttrInfo m_FightAttrInfo;

		protected IBaseActorConfig m_BaseConfigInfo;
		protected IActorOptionData m_OptionData;

		/// <summary>
		/// Runtime flat and ratio bonuses per attribute index, accumulated by SetAttribute and
		/// zeroed by CleanAllAttributes. Both arrays have ATTRI_MAX_COUNT slots, so an AttriType
		/// cast to 12 or more throws IndexOutOfRangeException.
		/// </summary>
		protected int[] m_FightAttrPlus;
		protected float[] m_FightAttrRatio;
		protected BitFieldFloat m_BuffToughnessRatio;

		/// <summary>
		/// Bounds every per-attribute array and the loop in UpdateSysFightAttribute, which casts
		/// each index 0..11 to AttriType.
		/// </summary>
		protected const int ATTRI_MAX_COUNT = 12;

		protected const float ATTACK_SPEED_MIN = 1.0f; // 攻速最小值
		/// <summary>
		/// AttackTime uses ATTACK_SPEED_MAX as the 100 in its numerator. ATTACK_SPEED_MIN is the
		/// base attack time returned when no fight info is loaded.
		/// </summary>
		protected const float ATTACK_SPEED_MAX = 100.0f; // 攻速最大值

		/// <summary>
		/// Reads m_BaseConfigInfo without the null fallback that Speed has, so it needs
		/// LoadAttriData first. For example, Speed 3, ratio 1.5 and nav plus 0.5 give 5 before
		/// Round5Float.
		/// </summary>
		public float MaxSpeed => (m_BaseConfigInfo.Speed * m_fSpeedRatio + m_fSpeedPlusNav).Round5Float();

		public float TurnSpeed => m_BaseConfigInfo.TurnSpeed;

		public TSVector3 CurrentVelocity { get; set; }

		public int HP => m_nCurrentHP;

		public int LastHP { get; protected set; }
        
        /// <summary>
        /// Each combat getter recomputes from the cached Sys value plus runtime and halo bonuses on
        /// every read; nothing is stored.
        /// </summary>
        public virtual int MaxHP => CalcSuperpositionAddition(SysMaxHP, AttriType.血量);

        public virtual int PhysicAttack => CalcSuperpositionAddition(SysPhyAttack, AttriType.物理攻击);

        public virtual int MagicAttack => CalcSuperpositionAddition(SysMagicAttack, AttriType.魔法攻击);

        public virtual int Armour => CalcSuperpositionAddition(SysArmour, AttriType.护甲);

        public virtual int MagicResist => CalcSuperpositionAddition(SysMagicResist, AttriType.魔抗);

        public virtual int HitValue => CalcSuperpositionAddition(SysHitValue, AttriType.命中);

        public virtual int DodgeValue => CalcSuperpositionAddition(SysDodgeValue, AttriType.闪避);

        public virtual int CritValue => CalcSuperpositionAddition(SysCritValue, AttriType.暴击率);

        public virtual int AntiCritValue => CalcSuperpositionAddition(SysAntiCritValue, AttriType.暴击抵抗);

        /// <summary>
        /// The integer crit damage value is read as a percentage, so a final value of 150 becomes
        /// 1.5.
        /// </summary>
        public virtual float CritHurtRatio => MathUtility.Round2Float(CalcSuperpositionAddition(SysCritHurtValue, AttriType.暴击伤害) * 0.01f);

        /// <summary>
        /// Not ratio-scaled and not clamped here; AttackTime applies the clamp.
        /// </summary>
        public virtual int ExtraAttackSpeed => CalcExtraAttackSpeed();

        // 基础攻击时间
        public virtual float BaseAttackTime => SysBaseAttackTime;

        public float AttackTime
        {
            get
            {
                var extraAttackSpeed = ExtraAttackSpeed;
                if (extraAttackSpeed < MinExtraAttackSpeed)
                    extraAttackSpeed = MinExtraAttackSpeed;

                if (extraAttackSpeed > MaxExtraAttackSpeed)
                    extraAttackSpeed = MaxExtraAttackSpeed;

                // Example: a base of 1.5 s with extra speed 50 gives 1.5 * 100 / 150 = 1.0 s. At
                // the floor of -80 the time is five times the base; at the ceiling of 500 it is
                // one sixth.
                var attackTime = BaseAttackTime * ATTACK_SPEED_MAX / (100 + extraAttackSpeed);
                return attackTime;
            }
        }

        /// <summary>
        /// These Sys* getters read the cache built at load, which includes pet extras and debuff.
        /// The *Base getters below read the raw IFightAttrInfo values instead.
        /// </summary>
        public int SysAntiCritValue => GetSysFightAttributeFinal(AttriType.暴击抵抗);

        public int SysArmour => GetSysFightAttributeFinal(AttriType.护甲);

        public int SysCritHurtValue => GetSysFightAttributeFinal(AttriType.暴击伤害);

        public int SysCritValue => GetSysFightAttributeFinal(AttriType.暴击率);

        public int SysDodgeValue => GetSysFightAttributeFinal(AttriType.闪避);

        public int SysHitValue => GetSysFightAttributeFinal(AttriType.命中);

        public int SysMagicAttack => GetSysFightAttributeFinal(AttriType.魔法攻击);

        public int SysMagicResist => GetSysFightAttributeFinal(AttriType.魔抗);

        public int SysMaxHP => GetSysFightAttributeFinal(AttriType.血量);

        public int SysPhyAttack => GetSysFightAttributeFinal(AttriType.物理攻击);

        public int SysExtraAttackSpeed => GetSysFightAttributeFinal(AttriType.额外攻击速度);

        /// <summary>
        /// These fall back to DefaultAttributeValue (1) when no fight info is set, whereas the
        /// cached Sys* values are 0 before LoadAttriData.
        /// </summary>
        public int SysAntiCritValueBase => GetFightAttrInfo(m_FightAttrInfo, AttriType.暴击抵抗);

        public int SysArmourBase => GetFightAttrInfo(m_FightAttrInfo, AttriType.护甲);

        public int SysCritHurtValueBase => GetFightAttrInfo(m_FightAttrInfo, AttriType.暴击伤害);

        public int SysCritValueBase => GetFightAttrInfo(m_FightAttrInfo, AttriType.暴击率);

        public int SysDodgeValueBase => GetFightAttrInfo(m_FightAttrInfo, AttriType.闪避);

        public int SysHitValueBase => GetFightAttrInfo(m_FightAttrInfo, AttriType.命中);

        public int SysMagicAttackBase => GetFightAttrInfo(m_FightAttrInfo, AttriType.魔法攻击);

        public int SysMagicResistBase => GetFightAttrInfo(m_FightAttrInfo, AttriType.魔抗);

        public int SysMaxHPBase => GetFightAttrInfo(m_FightAttrInfo, AttriType.血量);

        public int SysPhyAttackBase => GetFightAttrInfo(m_FightAttrInfo, AttriType.物理攻击);

        public int SysExtraAttackSpeedBase => GetFightAttrInfo(m_FightAttrInfo, AttriType.额外攻击速度);

        public virtual float SysBaseAttackTime
        {
            get
            {
                // With no fight info, the base attack time falls back to ATTACK_SPEED_MIN, which
                // is 1.0.
                if (m_FightAttrInfo == null)
                    return ATTACK_SPEED_MIN;

                return m_FightAttrInfo.BaseAttackTime;
            }
        }

        public virtual int Level
        {
            get
            {
                // Checks the field, then reads through the OptionData property, which returns that
                // same field.
                if (m_OptionData == null)
                    return MinLevelValue;

                return OptionData.Level;
            }
        }

        public virtual EActorType ActorType
        {
            get
            {
                // Each config-backed getter from here on returns a fixed fallback when no base
                // config is loaded. AnimInfoLength also reads AnimInfoArray.Length directly once a
                // config is present.
                if (m_BaseConfigInfo == null)
                    return EActorType.None;

                return m_BaseConfigInfo.ActorType;
            }
        }

        public virtual string ModelPath
        {
            get
            {
                if (m_BaseConfigInfo == null)
                    return string.Empty;

                return m_BaseConfigInfo.ModelPath;
            }
        }

        public virtual float Speed
        {
            get
            {
                if (m_BaseConfigInfo == null)
                    return 1.0f;

                return m_BaseConfigInfo.Speed;
            }
        }

        public virtual float AIRange
        {
            get
            {
                if (m_BaseConfigInfo == null)
                    return 1.0f;

                return m_BaseConfigInfo.AIRange;
            }
        }

        public virtual int DeathTime
        {
            get
            {
                if (m_BaseConfigInfo == null)
                    return 1;

                return m_BaseConfigInfo.DeathTime;
            }
        }

        public virtual int AblationTime
        {
            get
            {
                if (m_BaseConfigInfo == null)
                    return 1;

                return m_BaseConfigInfo.AblationTime;
            }
        }

        public virtual int RebornTime
        {
            get
            {
                if (m_BaseConfigInfo == null)
                    return 1;

                return m_BaseConfigInfo.RebornTime;
            }
        }

        public float Radius
        {
            get
            {
                if (m_BaseConfigInfo == null)
                    return 1.0f;

                return m_BaseConfigInfo.Radius;
            }
        }

        public int BlockCount
        {
            get
            {
                if (m_BaseConfigInfo == null)
                    return 1;

                return m_BaseConfigInfo.BlockCount;
            }
        }

        public float FlyHeight
        {
            get
            {
                if (m_BaseConfigInfo == null)
                    return 0;

                return m_BaseConfigInfo.FlyHeight;
            }
        }

        public int AnimInfoLength
        {
            get
            {
                if (m_BaseConfigInfo == null)
                    return 0;

                return m_BaseConfigInfo.AnimInfoArray.Length;
            }
        }

        public AnimInfoTemplate GetAnimInfo(int nIndex)
        {
            // No null or range check here: call only after LoadAttriData, with an index below
            // AnimInfoLength.
            var animInfo = m_BaseConfigInfo.AnimInfoArray[nIndex];
            return animInfo;
        }

		public int CacheAttrValue { get; set; }
		public FP CacheAttrFPValue { get; set; }
		protected float m_fSpeedRatio = 1.0f;

        public IFightAttrInfo FightAttrInfo => m_FightAttrInfo;

        public IBaseActorConfig BaseHeroConfig => m_BaseConfigInfo;

        public IActorOptionData OptionData => m_OptionData;

        public int StartHpRatio
        {
            get
            {
                // A -1 result, like any value of zero or below, makes CalculateStartHpValue return
                // the full max HP.
                if (m_OptionData == null)
                    return -1;

                return m_OptionData.StartHpPercent;
            }
        }

        /// <summary>
        /// Holds the start HP from the last LoadAttriData or RefreshAttriData, without the extra
        /// point those methods add to the live HP.
        /// </summary>
        public int StartHpValue
        {
            get;
            protected set;
        }
		
		public ComponentAttr(Actor owner) : base(owner)
		{
			// The ability field is created with true as its second argument, while the buff and
			// immunity fields use false.
			m_AbilityBitField = new BitField((int)EAbilityFlag.Max, true);

			int nBuffStatusPackCount = (int)ECharacterStatus.Max;
			// Sized by ECharacterStatus.Max, so any status value below Max indexes its own pack.
			m_BuffStatusBitField = new BitField[nBuffStatusPackCount];
			for (int i = 0; i < nBuffStatusPackCount; ++i)
			{
				m_BuffStatusBitField[i] = new BitField((int)EBuffStatus.Max, false);
			}

			m_ImmuneDamageBitField = new BitField((int)EDamageBehaviour.Max, false);

			m_FightAttrPlus = new int[ATTRI_MAX_COUNT];
			m_FightAttrRatio = new float[ATTRI_MAX_COUNT];
			m_BuffToughnessRatio = new BitFieldFloat((int)EBuffStatus.Max);

            m_fSpeedRatio = 1.0f;
			m_SysFightAttributeFinal = new int[ATTRI_MAX_COUNT];
			m_CharacterStatus = ECharacterStatus.Idle;
		}		

		/// <summary>
		/// Run this before relying on the getters. It stores the three sources, fills the Sys
		/// cache, then derives start HP from the cached SysMaxHP, which ignores runtime and halo
		/// bonuses.
		/// </summary>
		public virtual void LoadAttriData(IFightAttrInfo fightAttri, IBaseActorConfig baseConfig, IActorOptionData optionData, FightAttri InExtendedAttriPet, int? attrsDebuffMultiple = null)
		{
			m_FightAttrInfo = fightAttri;
			m_BaseConfigInfo = baseConfig;
			m_OptionData = optionData;
			UpdateSysFightAttribute(fightAttri, InExtendedAttriPet, attrsDebuffMultiple);
			StartHpValue = CalculateStartHpValue(StartHpRatio, SysMaxHP);
			m_nCurrentHP = StartHpValue;
			// Live HP is set one above StartHpValue whenever it is positive: a start of 500 gives
			// HP 501. The next UpdateBaseHP or UpdateCurrentHP clamps it to MaxHP.
			if (m_nCurrentHP > 0)
			{
				m_nCurrentHP += 1;
			}
		}

		public virtual void RefreshAttriData()
		{
			// Unlike LoadAttriData, this uses MaxHP with runtime and halo bonuses applied. It does
			// not rebuild the Sys cache or raise HP events.
			StartHpValue = CalculateStartHpValue(StartHpRatio, MaxHP);
			m_nCurrentHP = StartHpValue;
			if (m_nCurrentHP > 0)
			{
				m_nCurrentHP += 1;
			}
		}

		protected virtual int CalculateStartHpValue(int nStartHpRatio, int nMaxHp)
		{
			// A ratio of zero or below, including the -1 from missing option data, means full HP.
			// A scaled fraction at or above one is also capped at full HP.
			if (nStartHpRatio <= 0)
				return nMaxHp;

			FP fStartHpPercent = (FP)nStartHpRatio * FP.PerTenThousand;
			if (fStartHpPercent >= FP.One)
				return nMaxHp;

			if (fStartHpPercent <= FP.Zero)
				return 0;

			return (fStartHpPercent * nMaxHp).AsInt();
		}

        protected virtual void UpdateSysFightAttribute(IFightAttrInfo fightAttri, FightAttri InExtendedAttriPet, int? attrsDebuffMultiple)
        {
            for (int i = 0; i < ATTRI_MAX_COUNT; ++i)
            {
                AttriType attType = (AttriType)i;
                // Pet extras count as zero when InExtendedAttriPet is null.
                int extentedValue = InExtendedAttriPet == null ? 0 : InExtendedAttriPet.GetAttri(attType);
				// 关卡Boss腐化循环debuff
				int debuff = GetStageDebuffAttributePercent(attType, attrsDebuffMultiple);
				// The debuff percent scales the raw base value, not base plus pet extras, and is
				// skipped entirely when it is zero.
				int debuffAttriValue = debuff != 0 ? (debuff * FP.Percent * GetSysFightAttributeBase(attType)).AsInt() : 0;
				
                // Example: base 1000, pet extra 100 and a debuff value of -200 cache 900.
                m_SysFightAttributeFinal[i] = GetSysFightAttributeBase(attType) + extentedValue + debuffAttriValue;
            }
        }


        /// <summary>
        /// Maps an AttriType to the matching IFightAttrInfo property. Types outside the switch and
        /// a null source both give DefaultAttributeValue.
        /// </summary>
        protected int GetFightAttrInfo(IFightAttrInfo fightAttrInfo, AttriType attriType)
        {
            if (fightAttrInfo == null)
                return DefaultAttributeValue;

            switch (attriType)
            {
                case AttriType.血量:
                    return fightAttrInfo.SysMaxHP;
                case AttriType.物理攻击:
                    return fightAttrInfo.SysPhyAttack;
                case AttriType.魔法攻击:
                    return fightAttrInfo.SysMagicAttack;
                case AttriType.护甲:
                    return fightAttrInfo.SysArmour;
                case AttriType.魔抗:
                    return fightAttrInfo.SysMagicResist;
                case AttriType.闪避:
                    return fightAttrInfo.SysDodgeValue;
                case AttriType.命中:
                    return fightAttrInfo.SysHitValue;
                case AttriType.暴击率:
                    return fightAttrInfo.SysCritValue;
                case AttriType.暴击抵抗:
                    return fightAttrInfo.SysAntiCritValue;
                case AttriType.暴击伤害:
                    return fightAttrInfo.SysCritHurtValue;
                case AttriType.额外攻击速度:
                    return fightAttrInfo.ExtraAttackSpeed;
            }

            return DefaultAttributeValue;
        }

        public int GetSysFightAttributeFinal(AttriType attriType)	
		{
			// Indexes the cache directly, so the type must be below ATTRI_MAX_COUNT.
			return m_SysFightAttributeFinal[(int) attriType];
		}


        /// <summary>
        /// Routes through the *Base properties, so it reflects the loaded IFightAttrInfo and never
        /// the pet extras or debuff.
        /// </summary>
        public int GetSysFightAttributeBase(AttriType attriType)
        {
            switch (attriType)
            {
                case AttriType.血量:
                    return SysMaxHPBase;
                case AttriType.物理攻击:
                    return SysPhyAttackBase;
                case AttriType.魔法攻击:
                    return SysMagicAttackBase;
                case AttriType.护甲:
                    return SysArmourBase;
                case AttriType.魔抗:
                    return SysMagicResistBase;
                case AttriType.闪避:
                    return SysDodgeValueBase;
                case AttriType.命中:
                    return SysHitValueBase;
                case AttriType.暴击率:
                    return SysCritValueBase;
                case AttriType.暴击抵抗:
                    return SysAntiCritValueBase;
                case AttriType.暴击伤害:
                    return SysCritHurtValueBase;
                case AttriType.额外攻击速度:
                    return SysExtraAttackSpeedBase;
            }
            return DefaultAttributeValue;
        }

        /// <summary>
        /// 获取关卡debuff属性加成
        /// </summary>
        /// <param name="attriType"></param>
        /// <returns></returns>
        private int GetStageDebuffAttributePercent(AttriType attriType, int? attriMultiple)
		{
			// No multiplier means no debuff for any attribute.
			if (!attriMultiple.HasValue)
				return 0;
			
			int percent = 0;
			switch (attriType)
			{
				case AttriType.血量:
					percent = GameConfig.StageBossDebuff.HpReduce;
					break;
				case AttriType.物理攻击:
					percent = GameConfig.StageBossDebuff.PhyAtkReduce;
					break;
				case AttriType.魔法攻击:
					percent = GameConfig.StageBossDebuff.MagAtkReduce;
					break;
				case AttriType.护甲:
					percent = GameConfig.StageBossDebuff.PhyDefReduce;
					break;
				case AttriType.魔抗:
					percent = GameConfig.StageBossDebuff.MagDefReduce;
					break;
			}

			// Only the five attributes in the switch get a nonzero result. The sign is flipped, so
			// a positive multiplier and a positive configured percent give a reduction: multiplier
			// 2 with a configured 10 yields -20.
			return -attriMultiple.Value * percent;
		}

		public bool IsEnableAbility(EAbilityFlag abilityFlag)
		{
			return m_AbilityBitField.IsEnable((int) abilityFlag);
		}

		public void EnableAbility(EAbilityFlag abilityFlag)
		{
			m_AbilityBitField.EnableBit((int) abilityFlag);
			OnAbilityChangedEvent?.Invoke(abilityFlag);
		}

		public void DisableAbility(EAbilityFlag abilityFlag)
		{
			m_AbilityBitField.DisableBit((int) abilityFlag);
			OnAbilityChangedEvent?.Invoke(abilityFlag);
		}
		
		public bool IsEnableBuffStatus(EBuffStatus buffStatus)
		{
			// The pack for the current character status is checked first, then pack 0, so a bit
			// set in either one counts.
			if (m_BuffStatusBitField[(int)CurrentCharacterStatus].IsEnable((int)buffStatus))
				return true;

			return m_BuffStatusBitField[0].IsEnable((int) buffStatus);
		}

		public bool IsEnableBuffStatus(int nBuffStatues)
		{
			if (m_BuffStatusBitField[(int)CurrentCharacterStatus].IsEnable((int)nBuffStatues))
				return true;
			
			return m_BuffStatusBitField[0].IsEnable(nBuffStatues);

		}


		public void EnableBuffStatus(EBuffStatus buffStatus)
		{
			// Writes pack 0 and raises the manager's buff event. DisableBuffStatus clears the same
			// bit without raising any event.
			m_BuffStatusBitField[0].EnableBit((int)buffStatus);

			ActorManager.Instance.OnEnableBuffStatusEvent?.Invoke(m_Owner, buffStatus);
		}

		public void DisableBuffStatus(EBuffStatus buffStatus)
		{
			m_BuffStatusBitField[0].DisableBit((int)buffStatus);
		}
		
		public ECharacterStatus CurrentCharacterStatus
		{
			get { return m_CharacterStatus; }
			set { m_CharacterStatus = value; }
		}

		public void ResetCharacterStatus()
		{
			CurrentCharacterStatus = ECharacterStatus.Idle;
		}
		
		public void EnableDynamicBuffStatus(EBuffStatus buffStatus, int nCharacterStatus)
		{
			// Values of zero or below are ignored, so these dynamic methods never touch pack 0. A
			// value at or above ECharacterStatus.Max throws on the array index.
			if ((ECharacterStatus) nCharacterStatus <= 0)
				return;
			
			this.m_BuffStatusBitField[nCharacterStatus].EnableBit((int) buffStatus);
		}
		
		public void DisableDynamicBuffStatus(EBuffStatus buffStatus, int nCharacterStatus)
		{
			if ((ECharacterStatus) nCharacterStatus <= 0)
				return;
			
			this.m_BuffStatusBitField[nCharacterStatus].DisableBit((int) buffStatus);
		}

		public bool HasControlStatus()	
		{
			// 控制状态
			const int ControlStatus =
				(1 << 9)
				+ (1 << 10)
				+ (1 << 12)
				+ (1 << 18);
			return IsEnableBuffStatus(ControlStatus);
		}

		public bool IsEnableImmuneDamage(EDamageBehaviour behaviour)
		{
			// BE_DEFAULT is never reported as immune, even if its bit was enabled.
			if (behaviour == EDamageBehaviour.BE_DEFAULT)
				return false;

			return m_ImmuneDamageBitField.IsEnable((int)behaviour);
		}

		public void EnableImmuneDamage(EDamageBehaviour behaviour)
		{
			m_ImmuneDamageBitField.EnableBit((int)behaviour);
		}

		public void DisableImmuneDamage(EDamageBehaviour behaviour)
		{
			m_ImmuneDamageBitField.DisableBit((int)behaviour);
		}

		public void UpdateBaseHP(int nDeltaHP)
		{
			// LastHP keeps the value from before the change. OnChangeHPEvent fires only when the
			// clamped result differs from it.
			LastHP = m_nCurrentHP;
			m_nCurrentHP += nDeltaHP;
			// Clamped to 0..MaxHP, so HP 80 with a delta of -120 becomes 0. The bar ratio divides
			// by MaxHP, so a MaxHP of 0 gives a non-finite ratio.
			m_nCurrentHP = Mathf.Clamp(m_nCurrentHP, 0, MaxHP);
			m_Owner.View.UpdateHPBar((float)m_nCurrentHP / (float)MaxHP, true);

			if (LastHP != m_nCurrentHP)
			{
				ActorManager.Instance.OnChangeHPEvent?.Invoke(m_Owner);
			}
		}

		public void RecoveryMaxHP()
		{
			LastHP = m_nCurrentHP;
			// Sets HP to MaxHP plus one when positive, without clamping, and shows a full bar. The
			// next clamped update brings it back to MaxHP.
			m_nCurrentHP = MaxHP;
			if (m_nCurrentHP > 0)
			{
				m_nCurrentHP += 1;
			}
			m_Owner.View.UpdateHPBar(1.0f, true);

			if (LastHP != m_nCurrentHP)
			{
				ActorManager.Instance.OnChangeHPEvent?.Invoke(m_Owner);
			}
		}

		public void UpdateCurrentHP(int nNewHP)
		{
			LastHP = m_nCurrentHP;
			// Takes an absolute value and clamps it to 0..MaxHP, the same way UpdateBaseHP does.
			m_nCurrentHP = nNewHP;
			m_nCurrentHP = Mathf.Clamp(m_nCurrentHP, 0, MaxHP);
			m_Owner.View.UpdateHPBar((float)m_nCurrentHP / (float)MaxHP, true);

			if (LastHP != m_nCurrentHP)
			{
                ActorManager.Instance.OnChangeHPEvent?.Invoke(m_Owner);
			}
		}

		//=========================================================================
		//				计算参数
		//=========================================================================
		public float CalcSuperpositionAddition(float fSysAttrValue, AttriType attrType)
		{
			// Flat and ratio parts are added on top of the system value. With value 100, runtime
			// ratio 0.2, plus 5 and halo ratio 0.1, the result is 100 + 25 + 10 = 135, rounded to
			// two decimals.
			float fAttrRatio = fSysAttrValue * GetAttributeRatio(attrType) + GetAttributePlus(attrType);
			float haloRatio = fSysAttrValue * GetHaloAttrRatio(attrType) + GetHaloAttrPlus(attrType);
            // 计算主体
            return (fSysAttrValue + fAttrRatio + haloRatio).Round2Float();
		}

		public int CalcSuperpositionAddition(int nSysAttrValue, AttriType attrType)
		{
			float fAttrRatio = nSysAttrValue * GetAttributeRatio(attrType) + GetAttributePlus(attrType);
			float haloRatio = nSysAttrValue * GetHaloAttrRatio(attrType) + GetHaloAttrPlus(attrType);
            // Same sum as the float overload: 1000 with ratio 0.2, plus 50 and halo ratio 0.1
            // gives 1350. The float sum is passed to RoundToIntClamp with 0 as its second
            // argument.
            return MathUtility.RoundToIntClamp(nSysAttrValue + fAttrRatio + haloRatio, 0);
		}

		public int CalcExtraAttackSpeed()
		{
			// Extra attack speed only takes flat parts: runtime plus, the cached system value and
			// halo plus. Any ratio set for this type is ignored here.
			int nSpecPlus = GetAttributePlus(AttriType.额外攻击速度) + SysExtraAttackSpeed;
			int haloValue = GetHaloAttrPlus(AttriType.额外攻击速度);

			return nSpecPlus + haloValue;
		}

		public void SetAttribute(AttriType attrType, int nDeltaPlus, float fDeltaRatio = 0f)
		{
			// Flat deltas accumulate, and ratio deltas accumulate with two-decimal rounding.
			// Removing a bonus therefore means calling again with the negated deltas.
			this.m_FightAttrPlus[(int) attrType] += nDeltaPlus;				// 更新属性加成
			this.m_FightAttrRatio[(int) attrType] = (this.m_FightAttrRatio[(int) attrType] + fDeltaRatio).Round2Float();	// 更新比率加成
			
			// A call with both deltas zero changes nothing and sends no notification.
			if (nDeltaPlus != 0 || fDeltaRatio != 0)
				this.NotifyAttributesChange(attrType);			// 属性改变通知
		}
		
		public int GetAttributePlus(AttriType attrType)
		{
			return this.m_FightAttrPlus[(int) attrType];
		}
		
		public float GetAttributeRatio(AttriType attrType)
		{
			return this.m_FightAttrRatio[(int) attrType];
		}
		
		//==============================================================
		//  清空属性
		//============================================================
		public void CleanAllAttributes()
		{
			// 清空属性
			int count = this.m_FightAttrPlus.Length;
			// Resets only the runtime bonuses. The Sys cache, halo data and HP are untouched, and
			// no notification or HP bar refresh is sent.
			for(int i = 0; i < count; ++i)
				this.m_FightAttrPlus[i] = 0;

			count = this.m_FightAttrRatio.Length;
			for(int i = 0; i < count; ++i)
				this.m_FightAttrRatio[i] = 0;

		}

		//=======================================================================
		// 属性改变
		//=======================================================================
		public void NotifyAttributesChange(AttriType attriType)
		{
			switch (attriType)
			{
				case AttriType.血量:
					// Only the HP type has a visible effect: the bar is redrawn against the new
					// MaxHP while current HP stays as it is.
					m_Owner.View.UpdateHPBar(this.HP / (float)this.MaxHP, true);
					break;
				case AttriType.物理攻击:
				case AttriType.魔法攻击:
				case AttriType.护甲:
				case AttriType.魔抗:
				case AttriType.闪避:
				case AttriType.命中:
				case AttriType.暴击率:
				case AttriType.暴击抵抗:
				case AttriType.暴击伤害:
				case AttriType.额外攻击速度:
					break;
			}
		}
		

		//=======================================================
		// 获取属性参数	
		//=======================================================
		// 当前属性
		public int GetFinalAttributeByType(AttriType attriType)
		{
			// Types not listed here return 0, including 暴击伤害, whose final value is exposed as
			// CritHurtRatio instead.
			switch (attriType)
            {
				case AttriType.血量:
					return MaxHP;
				case AttriType.物理攻击:
					return PhysicAttack;
				case AttriType.魔法攻击:
					return MagicAttack;
				case AttriType.护甲:
					return Armour;
				case AttriType.魔抗:
					return MagicResist;
				case AttriType.闪避:
					return DodgeValue;
				case AttriType.命中:
					return HitValue;
				case AttriType.暴击率:
					return CritValue;
				case AttriType.暴击抵抗:
					return AntiCritValue;
				case AttriType.额外攻击速度:
					return ExtraAttackSpeed;
				default:
					return 0;
			}
		}

        /// <summary>
        /// These three virtual hooks have empty bodies in this class.
        /// </summary>
        public virtual void UpdateSysFightAttr(AttriType attriType, float attrScale) { }

        public virtual void UpdateSysFightAttr(AttriType attriType, int attrValue) { }

        public virtual void UpdateBaseAttackTime(float attackTime) { }

        public int GetAttackTime()
        {
            // Converts seconds to whole milliseconds with truncation, so 1.2345 s gives 1234.
            return (int)(1000 * AttackTime);
        }

        public float GetAttackTimePerSecond()
        {
            // Attacks per second from the millisecond value: 500 ms gives 2. An attack time below
            // one millisecond truncates to 0, and the float division then yields infinity.
            return 1000f / GetAttackTime();
        }

        public int GetBaseAttackTime() { return (int)(1000 * BaseAttackTime); }

        public void UpdateSpeedRatio(float fSpeedRatio)
        {
            // Both speed setters overwrite rather than accumulate, and both feed MaxSpeed.
            m_fSpeedRatio = fSpeedRatio;
        }

        public void UpdateSpeed(float fSpeedPlusNav)
        {
            m_fSpeedPlusNav = fSpeedPlusNav;
        }

        //===========================================================
        //  光环属性
        //============================================================
        private bool IsPlusValueAttri(AttriType attriType)
		{
			// Splits attributes into flat-value types (true) and ratio types. Halo bonuses count
			// only as flat for the first group and only as ratio for the rest.
			switch (attriType)
			{
				case AttriType.闪避:
				case AttriType.命中:
				case AttriType.暴击率:
				case AttriType.暴击抵抗:
				case AttriType.暴击伤害:
				case AttriType.额外攻击速度:
					return true;
				default:
					return false;
			}
		}

		// 获取光环附加数值属性
		public int GetHaloAttrPlus(AttriType attriType)
		{
			// Returns 0 when option data or halos are missing, or when the type is a ratio type.
			if (OptionData == null)
				return 0;

			var haloDatas = OptionData.HaloDatas;
			if (haloDatas == null)
				return 0;

			if (!IsPlusValueAttri(attriType))
				return 0;

			int nResult = 0;
			for (int i = 0; i < haloDatas.Length; ++i)
			{
				IHaloData haloData = haloDatas[i];
				if (haloData.BonusType1 == attriType)
				{
					// Each halo has two bonus slots and both are checked, so one halo can add to
					// the same type twice. Each float is truncated to int per slot, so 2.7 and 3.6
					// add 5.
					nResult += (int) haloData.BonusValue1;
				}

				if (haloData.BonusType2 == attriType)
				{
					nResult += (int) haloData.BonusValue2;
				}
			}

			return nResult;
		}

		// 获取光环附加比率属性
		public float GetHaloAttrRatio(AttriType attriType)
		{
			if (OptionData == null)
				return 0;

			var haloDatas = OptionData.HaloDatas;
			if (haloDatas == null)
				return 0;

			// 此时attriType是数值属性不是比率属性
			if (IsPlusValueAttri(attriType))
				return 0;

			// Ratio halos are summed as floats without rounding; CalcSuperpositionAddition later
			// multiplies the sum by the system value.
			float nResult = 0;
			for (int i = 0; i < haloDatas.Length; ++i)
			{
				IHaloData haloData = haloDatas[i];
				if (haloData.BonusType1 == attriType)
				{
					nResult += haloData.BonusValue1;
				}

				if (haloData.BonusType2 == attriType)
				{
					nResult += haloData.BonusValue2;
				}
			}

			return nResult;
		}

		//==============================================================
		//  韧性属性
		//============================================================
		public void SetBuffToughness(EBuffStatus status, int nDeltaPlus, float fDeltaRatio)
		{
			// Only the ratio delta is forwarded; nDeltaPlus is not used.
			m_BuffToughnessRatio.SetDeltaRatioMuti((int) status, fDeltaRatio);
		}

		public float GetBuffToughnessRatioMutiAnti(EBuffStatus status)
		{
			return m_BuffToughnessRatio.GetValueMutiAnti((int)status);
		}

		public float GetBuffToughnessRatio(EBuffStatus status)
		{
			// Reads the entry for this status through the BitFieldFloat indexer, while
			// GetBuffToughnessRatioMutiAnti passes the same index to GetValueMutiAnti.
			return m_BuffToughnessRatio[(int) status];
		}
		
		public bool IsAlive()
		{
			// Alive means HP strictly above zero.
			return HP > 0;
		}

		//===========================================================
		// 调试
		//============================================================
        public override void ReportData(StringBuilder stringBuilder)
		{
            // Appends final values first, then the raw IFightAttrInfo values or "null", and ends
            // with a line break. The builder is never cleared.
            stringBuilder.Append($" HP：{HP}");
            stringBuilder.Append($" MaxHP：{MaxHP}");

            stringBuilder.Append($" PhysicAttack：{PhysicAttack}");
            stringBuilder.Append($" MagicAttack：{MagicAttack}");
            stringBuilder.Append($" Armour：{Armour}");
            stringBuilder.Append($" MagicResist：{MagicResist}");

            stringBuilder.Append($" HitValue：{HitValue}");
            stringBuilder.Append($" DodgeValue：{DodgeValue}");
            stringBuilder.Append($" CritValue：{CritValue}");
            stringBuilder.Append($" AntiCritValue：{AntiCritValue}");
            stringBuilder.Append($" CritHurtRatio：{CritHurtRatio}");
            stringBuilder.Append($" ExtraAttackSpeed：{ExtraAttackSpeed}");
            stringBuilder.Append($" BaseAttackTime：{BaseAttackTime}");
            stringBuilder.Append($" AttackTime：{AttackTime}");

            stringBuilder.Append($" SysMaxHP：{(m_FightAttrInfo != null ? m_FightAttrInfo.SysMaxHP.ToString() : "null")}");
            stringBuilder.Append($" SysPhysicAttack：{(m_FightAttrInfo != null ? m_FightAttrInfo.SysPhyAttack.ToString() : "null")}");
            stringBuilder.Append($" SysMagicAttack：{(m_FightAttrInfo != null ? m_FightAttrInfo.SysMagicAttack.ToString() : "null")}");

            stringBuilder.Append("\r\n");
        }


        /// <summary>
        /// Hashtable.Add throws on a duplicate key, so the table passed in must not already hold
        /// any of these keys. Each refresh needs a fresh table.
        /// </summary>
        public override void RefreshStatusForEditor(Hashtable data)
		{
            // HP MaxHP
            data.Add("HP", HP);
			// A MaxHP of 0 is reported as -1.
			if (MaxHP == 0)
			{
				data.Add("MaxHP", -1);
			}
			else
            {
                data.Add("MaxHP", MaxHP);
            }
            data.Add("SysMaxHP", SysMaxHP);
			RefreshAttributeInternalForEditor(data, AttriType.血量);

			// PhysicAttack MagicAttack
			data.Add("PhysicAttack", PhysicAttack);
			data.Add("SysPhyAttack", SysPhyAttack);
			RefreshAttributeInternalForEditor(data, AttriType.物理攻击);

			data.Add("MagicAttack", MagicAttack);
			data.Add("SysMagicAttack", SysMagicAttack);
			RefreshAttributeInternalForEditor(data, AttriType.魔法攻击);

			data.Add("Armour", Armour);
			data.Add("SysArmour", SysArmour);
			RefreshAttributeInternalForEditor(data, AttriType.护甲);

			data.Add("MagicResist", MagicResist);
			data.Add("SysMagicResist", SysMagicResist);
			RefreshAttributeInternalForEditor(data, AttriType.魔抗);


			// HitValue DodgeValue CritValue AntiCritValue CritHurtRatio ExtraAttackSpeed BaseAttackTime AttackTime
			data.Add("HitValue", HitValue);
			data.Add("SysHitValue", SysHitValue);
			RefreshAttributeInternalForEditor(data, AttriType.命中);

			data.Add("DodgeValue", DodgeValue);
			data.Add("SysDodgeValue", SysDodgeValue);
			RefreshAttributeInternalForEditor(data, AttriType.闪避);

			data.Add("CritValue", CritValue);
			data.Add("SysCritValue", SysCritValue);
			RefreshAttributeInternalForEditor(data, AttriType.暴击率);

			data.Add("AntiCritValue", AntiCritValue);
			data.Add("SysAntiCritValue", SysAntiCritValue);
			RefreshAttributeInternalForEditor(data, AttriType.暴击抵抗);

			data.Add("CritHurtRatio", CritHurtRatio);
			data.Add("SysCritHurtValue", SysCritHurtValue);
			RefreshAttributeInternalForEditor(data, AttriType.暴击伤害);

			data.Add("ExtraAttackSpeed", ExtraAttackSpeed);
			data.Add("SysExtraAttackSpeed", SysExtraAttackSpeed);
			RefreshAttributeInternalForEditor(data, AttriType.额外攻击速度);

			data.Add("BaseAttackTime", BaseAttackTime);
			data.Add("AttackTime", AttackTime);

			data.Add("Ability_Move", IsEnableAbility(EAbilityFlag.Move));
			data.Add("Ability_Rotate", IsEnableAbility(EAbilityFlag.Rotate));
			data.Add("Ability_Attack", IsEnableAbility(EAbilityFlag.Attack));
			data.Add("Ability_Skill", IsEnableAbility(EAbilityFlag.Skill));
			data.Add("Ability_BeAttack", IsEnableAbility(EAbilityFlag.BeAttack));

			AddBuffToughnessData(data);
			AddBuffStatesData(data);
		}	


		private void AddBuffToughnessData(Hashtable data)
		{
			Hashtable buffToughnessData = new Hashtable();
			data.Add("ToughnessData", buffToughnessData); 
			
			// Adds one entry per EBuffStatus value, keyed by its int value.
			foreach (int status in System.Enum.GetValues(typeof(EBuffStatus)))
			{
				buffToughnessData.Add(status, GetBuffToughnessRatio((EBuffStatus)status));
			}
		}


		private void AddBuffStatesData(Hashtable data)
		{
			Hashtable buffStatesData = new Hashtable();
			data.Add("CharacterBuffStatesData", buffStatesData);
			foreach (int states in System.Enum.GetValues(typeof(ECharacterStatus)))
			{
				// Max is skipped because it equals the array length and has no pack.
				if (states == (int) ECharacterStatus.Max)
					continue;
				Hashtable characterBuffStatesData = new Hashtable();

				foreach (int status in System.Enum.GetValues(typeof(EBuffStatus)))
				{
					characterBuffStatesData.Add(status, m_BuffStatusBitField[states].IsEnable(status));
				}
				buffStatesData.Add(states, characterBuffStatesData);
			}
		}

		private void RefreshAttributeInternalForEditor(Hashtable data, AttriType attriType)
		{
			data.Add("SysAttriBase_" + attriType, GetSysFightAttributeBase(attriType));
			data.Add("AttrRatio_" + attriType, GetAttributeRatio(attriType));
			data.Add("AttrPlus_" + attriType, GetAttributePlus(attriType));
			// The Spec entries are always written as zero.
			data.Add("SpecRatio_" + attriType, 0f);
			data.Add("SpecPlus_" + attriType, 0);
			data.Add("HaloRatio_" + attriType, GetHaloAttrRatio(attriType));
			data.Add("HaloPlus_" + attriType, GetHaloAttrPlus(attriType));

		}
	
	}
}
