/*
 * Unit whose model loads asynchronously. CreateVisibleEntity builds the EntityView, then either
 * finishes at once without a model when resource loading is skipped, or requests the model from
 * ObjectManager and finishes in the load callback. The callback returns the model if the unit was
 * destroyed meanwhile; otherwise it attaches the model, copies the logic pose onto it and runs the
 * shared load-complete path.
 */
using FrameSync;
using TrueSync;
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 怪物类型
    /// </summary>
    public class Boss : Actor
    {
        public Boss() :
            base()
        {
            UnitTargetType = EUnitTargetType.Hero;
        }

        // 加载逻辑
        protected override void CreateVisibleEntity()
        {
            m_EntityView = new EntityView(this);
            if (HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                OnModelLoadFinish(null, null);
                return;
            }
            MMLib.MMSingleton<ObjectManager>.Instance.InstantiateAsync(Attr.ModelPath, null, (ELoadRequestPrior)ELoadResPrior.EPrior_Lv0, OnModelLoadFinish, null);
        }

        // Boss资源加载完毕回调
        void OnModelLoadFinish(GameObject cloneObject, object param1)
        {
            // OnDestroy can run before the load finishes. The model is then handed back to
            // ObjectManager and IsLoaded stays false.
            if (IsDestroy)
            {// 当一个角色 异步加载之前 销毁了
                MMLib.MMLogger.Log("异步加载之前销毁了: " + nInstanceID);
                MMLib.MMSingleton<ObjectManager>.Instance.ReleaseObject(cloneObject);
                return;
            }
            IsLoaded = true;

            if (!HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                // The new object takes the current logic position and rotation, so rendering
                // starts at the logic pose.
                m_EntityView.GameObj = cloneObject;
                //临时修复，部分的obj transform 不一样
                PositionLocal = Position.ToVector();
                RotationLocal = Rotation.ToQuaternion();
            }

            m_EntityView.PrefabPath = Attr.ModelPath;

            OnVisibleEntityLoadComplate();
        }
    }
}
