/*
 * Actor used for monsters. It creates its view asynchronously at high priority, or synchronously
 * with no model when resource loading is skipped, and places the model at the logical transform
 * once loading finishes.
 */
using MMLib;

namespace BELVOLOR
{
	/*
	 * 怪物类，普通怪，精英怪，boss皆为怪物，控制形为统一
	 */
	public class Monster : Actor
	{
		public Monster()
		{
			UnitTargetType = EUnitTargetType.Monster;
		}

		protected override void CreateVisibleEntity()
		{
			m_EntityView = new EntityView(this);
            if (GameManager.Instance.ShouldIgnoreLoadRes())
            {
	            OnModelLoadFinish(null, null);
			}
            else
            {
	            // Loading is asynchronous, so the actor can be destroyed before OnModelLoadFinish
	            // runs.
	            ObjectManager.Instance.InstantiateAsync(Attr.ModelPath, null, ELoadRequestPrior.HIGH, OnModelLoadFinish);
            }
		}

		/// <summary>
		/// If the actor was destroyed while loading, the returned object is released and the actor
		/// is never marked loaded.
		/// </summary>
		private void OnModelLoadFinish(UnityEngine.GameObject cloneObject, object param1)
		{
			//加载完成前，即逻辑层已经销毁，则直接释放可见单位(PoolObjectHandle)
			if(IsDestroy)
            {
				MMLogger.Log($"异步加载之前销毁了: {nInstanceID}");
				ObjectManager.Instance.ReleaseObject(cloneObject);
				return;
			}
            // IsLoaded and the load-complete hook are also set in skip-resource mode, where no
            // object is attached.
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
