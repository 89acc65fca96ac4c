/*
 * Actor for a passive unit that counts as a monster for targeting. Its custom attribute component
 * takes the configured start HP ratio as a direct HP value, and it loads its model asynchronously
 * like a monster.
 */
using MMLib;

namespace BELVOLOR
{
	public class ComponentAttr_SpecialBoss : ComponentAttr
	{
		public ComponentAttr_SpecialBoss(Actor owner) : base(owner)
		{
		}

		/// <summary>
		/// A ratio of 0 or less starts at full HP. Any positive value is returned as the HP itself,
		/// so ratio 0 with max 5000 gives 5000, and ratio 300 gives 300.
		/// </summary>
		protected override int CalculateStartHpValue(int nStartHpRatio, int nMaxHp)
		{
			return nStartHpRatio <= 0 ? nMaxHp : nStartHpRatio;
		}
	}

	/// <summary>
	/// 特殊朋友，能移动不会攻击的BOSS(这个词不准确，应该说是被动型单位)
	/// </summary>
	public class SpecialBoss : Actor
	{
		public SpecialBoss()
		{
			UnitTargetType = EUnitTargetType.Monster;
		}

		public override void InitComponenAttr()
		{
			Attr = new ComponentAttr_SpecialBoss(this);
			AddCompnentByType(EComponentType.Attr, Attr);
		}

		protected override void CreateVisibleEntity()
		{
			m_EntityView = new EntityView(this);
			if (GameManager.Instance.ShouldIgnoreLoadRes())
			{
				// With resource loading skipped, the finish handler runs immediately with no
				// object.
				OnModelLoadFinish(null, null);
			}
			else
			{
				ObjectManager.Instance.InstantiateAsync(Attr.ModelPath, null, ELoadRequestPrior.HIGH, OnModelLoadFinish);
			}
		}

		/// <summary>
		/// The actor may be destroyed before async loading returns. The clone is then released and
		/// the actor stays unloaded.
		/// </summary>
		private void OnModelLoadFinish(UnityEngine.GameObject cloneObject, object param1)
		{
			//加载完成前，即逻辑层已经销毁，则直接释放可见单位(PoolObjectHandle)
			if (IsDestroy)
			{
				MMLogger.Log($"异步加载之前销毁了: {nInstanceID}");
				ObjectManager.Instance.ReleaseObject(cloneObject);
				return;
			}
			IsLoaded = true;

			if (!GameManager.Instance.ShouldIgnoreLoadRes())
			{
				m_EntityView.GameObj = cloneObject;
				PositionLocal = Position.ToVector();
				RotationLocal = Rotation.ToQuaternion();
			}
			m_EntityView.PrefabPath = Attr.ModelPath;
			OnVisibleEntityLoadComplate();
		}
	}
}
