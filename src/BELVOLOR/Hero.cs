/*
 * Unit whose model loads synchronously. CreateVisibleEntity instantiates the prefab immediately
 * (unless resource loading is skipped), builds the view, marks it loaded and runs the
 * load-complete path in the same call, so the unit is active on return. PreloadResource also
 * preloads skill effects and death resources.
 */
using UnityEngine;
using FrameSync;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    public class Hero : Actor
    {
        public Hero() :
            base()
        {
            UnitTargetType = EUnitTargetType.Hero;
        }

        public override void PreloadResource()
        {
            base.PreloadResource();
            Skill.PreloadFxResource();
            Death.PreloadResource();
        }

        // 加载逻辑
        protected override void CreateVisibleEntity()
        {
            base.CreateVisibleEntity();

            GameObject item = null;
            if (!HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                item = MMLib.MMSingleton<ObjectManager>.Instance.Instantiate(Attr.ModelPath, null, 300f);
            }
            m_EntityView = new EntityView(this);
            IsLoaded = true;

            if (!HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                // The instantiated object takes the current logic position and rotation before the
                // load-complete path runs.
                m_EntityView.GameObj = item;
                //临时修复，部分的obj transform 不一样
                PositionLocal = Position.ToVector();
                RotationLocal = Rotation.ToQuaternion();
            }

            m_EntityView.PrefabPath = Attr.ModelPath;

            OnVisibleEntityLoadComplate();
        }
    }
}
