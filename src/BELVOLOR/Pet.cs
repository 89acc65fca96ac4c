/*
 * Actor for a pet that cannot be selected, steered, or used as a modifier, and has no status bar.
 * Initialize must be called with pet info. It resets state, builds actions, and loads attributes
 * and skills from the pet config. An energy bar handles skill triggering. It calls
 * NotifyPetEnergyChanged on change, which sends fill progress through an args object tagged with
 * the owner's user id.
 */
using MMLib;

namespace BELVOLOR
{
	public class Pet : Actor
	{
		/// <summary>
		/// 宠物能量条，用来触发技能
		/// </summary>
		protected EnergyBar_Pet m_EngeryBar;
		protected IPetInfo m_PetInfo;
		protected UpdatePetEnergyArgs m_UpdatePetEnergyArgs;

		public IPetInfo PetInfo => m_PetInfo;

		public Pet()
		{
			UnitTargetType = EUnitTargetType.Pet;
			// The energy bar calls NotifyPetEnergyChanged whenever its value changes.
			m_EngeryBar = new EnergyBar_Pet(this, NotifyPetEnergyChanged);
		}

		/*
		* @override
		*/
		public override bool ShouldApplySteering()
		{
			return false;
		}
		/*
		* @override
		*/
		public override bool ShouldCreateStatusBar()
		{
			return false;
		}

		/*
		 * @override
		 */
		public override bool ShouldBeModifier()
		{
			return false;
		}

		/*
		 * @overrid
		 */
		public override bool ShouldSelectable()
		{
			return false;
		}

		public override void InitComponenAttr()
		{
			Attr = new ComponentAttr_Pet(this);
			AddCompnentByType(EComponentType.Attr, Attr);
		}

		public override void OnActivate()
		{
			base.OnActivate();
			if (m_EngeryBar != null)
			{
				m_EngeryBar.OnActivate();
			}
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
			if (m_EngeryBar != null)
			{
				m_EngeryBar.OnDeactivate();
			}
		}
		public override void PreloadResource()
		{
			// * Pet独有的特殊预加载
			base.PreloadResource();
			Skill.PreloadFxResource();
			Death.PreloadResource();
		}
		/// <summary>
		/// 通过传入宠物数据配置初始化宠物信息
		/// </summary>
		/// <param name="petInfo"></param>
		public void Initialize(IPetInfo petInfo)
		{
			// Pets are reused, so the destroy flag and child lists are reset on every Initialize.
			IsDestroy = false;
			// Pet没有角色信息，此处赋值为Null，避免使用的地方出问题
			m_ActorInfo = null;
			m_PetInfo = petInfo;
			m_DelayAddChildList.Clear();
			m_ChildDeathList.Clear();
			// A null petInfo gives an empty owner id here. InitPreByActorInfo below then
			// dereferences petInfo.
			m_UpdatePetEnergyArgs = new UpdatePetEnergyArgs(petInfo != null ? petInfo.OwnerUserId : string.Empty, 0);
			// * 必须在InitPreByActorInfo之前调用
			InitActions();
			InitPreByActorInfo(petInfo);
			AfterInitialize();
		}
		/// <summary>
		/// 根据宠物信息初始化必须的模块
		/// </summary>
		/// <param name="petInfo"></param>
		protected void InitPreByActorInfo(IPetInfo petInfo)
		{
			// * 根据配置初始化属性
			Attr.LoadAttriData(null, petInfo.BaseConfig, null, null);
			// * 根据配置初始化技能信息
			Skill.LoadSkillData(petInfo);
		}

		protected override void CreateVisibleEntity()
		{
			base.CreateVisibleEntity();
			UnityEngine.GameObject go = null;
			if (!GameManager.Instance.ShouldIgnoreLoadRes())
			{
				go = ObjectManager.Instance.Instantiate(Attr.ModelPath);
			}
			m_EntityView = new EntityView(this);
			/*
			 * 召唤类单位初始化时就可以赋值可见单位的位置
			 */
			IsLoaded = true;

			if (!GameManager.Instance.ShouldIgnoreLoadRes())
			{
				m_EntityView.GameObj = go;
				PositionLocal = Position.ToVector();
				RotationLocal = Rotation.ToQuaternion();
			}
			m_EntityView.PrefabPath = Attr.ModelPath;
			// 可见单位加载完成
			OnVisibleEntityLoadComplate();
		}

		#region  EnergyComponent
		/// <summary>
		/// Both energy checks use the pet's configured trigger energy and ignore the value passed
		/// in. With no energy bar, energy is never enough and nothing is spent.
		/// </summary>
		public override bool IsEnergyEnough(int nEnergyValue) => m_EngeryBar == null ? false : m_EngeryBar.IsEnergyEnough(SkillTriggerEnery);

		public override void CostEnergy(int nEnergyValue)
		{
			if (m_EngeryBar == null)
			{
				return;
			}
			m_EngeryBar.CostEnergy(SkillTriggerEnery);
		}

		/// <summary>
		/// Without pet info the trigger energy is 0.
		/// </summary>
		public int SkillTriggerEnery => PetInfo == null ? 0 : PetInfo.SkillTriggerEnery;

		public int CurrentEnergy => m_EngeryBar == null ? 0 : m_EngeryBar.CurrentEnergy;

		protected void NotifyPetEnergyChanged()
		{
			// Progress is current energy over trigger energy, clamped to 0..1. For example, 30 of
			// 50 gives 0.6, and 80 of 50 gives 1.
			float energyPercent = (float)CurrentEnergy / SkillTriggerEnery;
			energyPercent = UnityEngine.Mathf.Clamp01(energyPercent);
			if (m_UpdatePetEnergyArgs != null)
			{
				m_UpdatePetEnergyArgs.EnergyProgress = energyPercent;
				m_UpdatePetEnergyArgs.Cast();
			}
		}

		public void RefreshPetEnergy()
		{
			NotifyPetEnergyChanged();
		}

		/// <summary>
		/// 传入皮肤配置对应的技能配置，获取对应宠物天赋技能等级，0表示不存在
		/// </summary>
		/// <param name="skillInfo"></param>
		/// <returns></returns>
		public int GetTalentLevel(ISkillInfo skillInfo)
		{
			// * 先默认返回一级
			if (PetInfo == null || PetInfo.TalentData == null)
				return 1;
			// Without pet info or talent data, and when no talent matches, it returns level 1. A
			// talent matches only when its skill is compared with == against the info passed in.
			var talentCount = PetInfo.TalentData.Length;
			for (int i = 0; i < talentCount; i++)
			{
				var talent = PetInfo.TalentData[i];
				if (talent != null && talent.TalentSkill == skillInfo)
				{
					return talent.Level;
				}
			}
			return 1;
		}
		#endregion
	}
}
