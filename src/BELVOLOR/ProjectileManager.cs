/*
 * Keeps each kind of projectile alive in a pool keyed by config ID and drives the live ones once
 * per frame. A CreateProjectile overload takes a projectile from the pool and queues it with its
 * launch data. The next OnKeyFrame starts every queued projectile, moves it to the active list,
 * and ticks the active ones. A projectile whose own OnKeyFrame returns false is stopped and
 * recycled into the pool. UnloadUnusedAssets, when called now and then, destroys pooled
 * projectiles that have sat unused too long. Initialize must run before any other member.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;
using FrameSync;

namespace BELVOLOR
{
    /// <summary>
    /// 弹道工厂
    /// </summary>
    public class ProjectileManager : HUSingleton<ProjectileManager>
    {
        /// <summary>
        /// Only the starting capacity of the two lists and the pool dictionary; each grows past it
        /// as needed.
        /// </summary>
        public const int MAX_CACHE_CAPACITY = 20;
        
        // 因为技能使用阶段很多时候，是不允许物品实例化的阶段，所以需要有个队列来投递实例化的指令
        public List<ProjectileEntity> m_DelayAddProjectileList;

        /// <summary>
        /// Projectiles started by OnKeyFrame and still flying; OnKeyFrame and OnUpdate tick them
        /// until they report they are done.
        /// </summary>
        protected List<BaseProjectile> m_ProjectileList;
        // 子弹池 KEY是子弹ID
        protected Dictionary<int, List<BaseProjectile>> m_ProjectilePool;
        /// <summary>
        /// Starts at 0, so the first pool cleanup happens once RealtimeSinceStartup passes 600.
        /// </summary>
        protected float m_fLastUnloadTime;

        /// <summary>
        /// Until this runs the three collections are null, so every other member throws if called
        /// first.
        /// </summary>
        public void Initialize()
        {
            m_DelayAddProjectileList = new List<ProjectileEntity>(MAX_CACHE_CAPACITY);
            m_ProjectileList = new List<BaseProjectile>(MAX_CACHE_CAPACITY);
            m_ProjectilePool = new Dictionary<int, List<BaseProjectile>>(MAX_CACHE_CAPACITY);
        }

        /// <summary>
        /// Destroys the active projectiles and every pooled one, then empties all collections, so
        /// the manager is left as it was just after Initialize.
        /// </summary>
        public void Terminate()
        {
            for (int i = m_ProjectileList.Count - 1; i >= 0; --i)
            {
                m_ProjectileList[i].OnDestroy();
            }
            m_ProjectileList.Clear();
            m_DelayAddProjectileList.Clear();

            foreach (KeyValuePair<int, List<BaseProjectile>> kv in m_ProjectilePool)
            {
                List<BaseProjectile> projectileList = kv.Value;
                for (int i = projectileList.Count - 1; i >= 0; --i)
                {
                    projectileList[i].OnDestroy();
                }
            }
            m_ProjectilePool.Clear();
        }

        /// <summary>
        /// The projectile is returned at once but does not start until the next OnKeyFrame drains
        /// the pending list. Returns null when the pool cannot supply one because the ID has no
        /// template.
        /// </summary>
        public BaseProjectile CreateProjectile(Actor source, TSVector3 startPos, TSVector3 targetPos, TSQuaternion startRot, int nProjectileID, BaseSkill skill)
        {
            BaseProjectile projectile = GetProjectileFromPool(nProjectileID);
            if (projectile == null)
            {
                return null;
            }
            projectile.SourceSkill = skill;
            ProjectileEntity projectileEntity = new ProjectileEntity();
            projectileEntity.Source = source;
            projectileEntity.TargetPos = targetPos;
            projectileEntity.Projectile = projectile;
            projectileEntity.StartPos = startPos;
            projectileEntity.StartRot = startRot;
            projectileEntity.EntityType = EProjectileEntityType.BeginAndTarget;
            
            m_DelayAddProjectileList.Add(projectileEntity);
            return projectile;
        }
        
        /// <summary>
        /// Queues a launch toward a fixed position only; the start point and rotation are left for
        /// StartProjectile to decide.
        /// </summary>
        public BaseProjectile CreateProjectile(Actor source, TSVector3 targetPos, int nProjectileID, BaseSkill skill)
        {
            BaseProjectile projectile = GetProjectileFromPool(nProjectileID);
            if (projectile == null)
            {
                return null;
            }
            projectile.SourceSkill = skill;
            ProjectileEntity projectileEntity = new ProjectileEntity();
            projectileEntity.Source = source;
            projectileEntity.TargetPos = targetPos;
            projectileEntity.Projectile = projectile;
            projectileEntity.EntityType = EProjectileEntityType.TargetPosition;
            
            m_DelayAddProjectileList.Add(projectileEntity);
            return projectile;
        }
        
        /// <summary>
        /// A null target passes this check. A non-null target whose ShouldBeModifier is false is
        /// refused before the pool is touched, so no projectile is taken.
        /// </summary>
        public BaseProjectile CreateProjectile(Actor source, Actor target, int nProjectileID, BaseSkill skill)
        {
            if (target != null && !target.ShouldBeModifier())
            {
                return null;
            }
            BaseProjectile projectile = GetProjectileFromPool(nProjectileID);
            if (projectile == null)
            {
                return null;
            }
            projectile.SourceSkill = skill;
            ProjectileEntity projectileEntity = new ProjectileEntity();
            projectileEntity.Source = source;
            projectileEntity.Target = target;
            projectileEntity.Projectile = projectile;
            projectileEntity.EntityType = EProjectileEntityType.Target;
            
            m_DelayAddProjectileList.Add(projectileEntity);
            return projectile;
        }

        /// <summary>
        /// 触发关键帧
        /// </summary>
        public void OnKeyFrame(int nFrameDelta)
        {
            // 激活一些激活一帧的技能
            for (int i = m_DelayAddProjectileList.Count - 1; i >= 0; --i)
            {
                // The pending list is walked from the end so RemoveAt(i) never shifts entries not
                // yet visited. As a result, entries queued in one frame start in reverse order of
                // creation.
                ProjectileEntity entity = m_DelayAddProjectileList[i];
                
                switch (entity.EntityType)
                {
                    case EProjectileEntityType.Target:
                        entity.Projectile.StartProjectile(entity.Source, entity.Target);
                        break;
                    case EProjectileEntityType.TargetPosition:
                        entity.Projectile.StartProjectile(entity.Source, entity.TargetPos);
                        break;
                    case EProjectileEntityType.BeginAndTarget:
                        entity.Projectile.StartProjectile(entity.Source,entity.StartPos, entity.TargetPos,entity.StartRot);
                        break;
                }

                
                // Started projectiles join the active list before the tick loop below, so each
                // gets its first OnKeyFrame in the same call that started it.
                m_ProjectileList.Add(entity.Projectile);
                m_DelayAddProjectileList.RemoveAt(i);
            }

            for (int i = m_ProjectileList.Count - 1; i >= 0; --i)
            {
                BaseProjectile projectile = m_ProjectileList[i];
                // False means the projectile is finished: it is stopped, returned to its pool and
                // dropped from the active list. The backward walk keeps RemoveAt safe.
                if (!projectile.OnKeyFrame(nFrameDelta))
                {
                    projectile.OnStopProjectile();

                    RecycleToPool(projectile);

                    m_ProjectileList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Per-render update for active projectiles only; queued ones are not updated until
        /// OnKeyFrame starts them.
        /// </summary>
        public void OnUpdate()
        {
            for (int i = m_ProjectileList.Count - 1; i >= 0; --i)
            {
                m_ProjectileList[i].OnUpdate();
            }
        }

        #region 子弹池机制
        public void RecycleToPool(BaseProjectile projectile)
        {
            // IsPool is set here and cleared on checkout, so a second recycle of the same object
            // is logged and ignored instead of adding a duplicate to the pool.
            if (projectile.IsPool)
            {
                MMLogger.LogError("缓存池重复回收: " + projectile.ToString());
                return;
            }

            // The bucket is chosen by projectile.Config.ID and created on first recycle of that
            // ID.
            int nTempID = projectile.Config.ID;
            if (!m_ProjectilePool.ContainsKey(nTempID))
            {
                m_ProjectilePool[nTempID] = new List<BaseProjectile>();
            }
            projectile.OnDeative();
            projectile.IsPool = true;
            // 回收到池中
            m_ProjectilePool[nTempID].Add(projectile);
        }

        /// <summary>
        /// Reuses the oldest pooled projectile (taken from the front) and resets it, or builds a
        /// new one from the template when the bucket is missing or empty. LastUseTime is stamped at
        /// checkout, so CleanupPoolRes measures the time since a projectile was last taken out, not
        /// since it was recycled.
        /// </summary>
        public BaseProjectile GetProjectileFromPool(int nProjectileID)
        {
            BaseProjectile projectile = null;
            List<BaseProjectile> projectileList = null;
            if (m_ProjectilePool.TryGetValue(nProjectileID, out projectileList))
            {
                if (projectileList.Count > 0)
                {
                    projectile = projectileList[0];
                    projectileList.RemoveAt(0);
                    projectile.Reset();
                }
                else
                {
                    projectile = CreateByTemplateID(nProjectileID);
                }
            }
            else
            {
                // 没有就创建
                projectile = CreateByTemplateID(nProjectileID);
            }

            if (projectile != null)
            {
                projectile.LastUseTime = FrameSyncManager.Instance.RealtimeSinceStartup;
                projectile.IsPool = false;
            }
            return projectile;
        }

        /// <summary>
        /// 创建一个实体
        /// </summary>
        /// <returns></returns>
        private BaseProjectile CreateByTemplateID(int nTemplateID)
        {
            // An unknown template ID gives null, which every CreateProjectile overload passes
            // straight back to its caller.
            ProjectileInfoTemplate template = ProjectileDataProvider.Instance.GetInfoTemplate(nTemplateID);
            if (template == null)
            {
                return null;
            }

            // The template's Script names a class resolved with the "BELVOLOR." prefix, so it must
            // be a BaseProjectile subclass in this namespace.
            BaseProjectile projectile = (BaseProjectile)System.Activator.CreateInstance(TypeUtility.GetType(template.Script, "BELVOLOR."));
            projectile.Config = template;
            return projectile;
        }

        /// <summary>
        /// 预分配资源
        /// </summary>
        public void PreloadResource(int nProjectileID)
        {
            // Checks out one projectile, creating it if none is pooled, preloads its effect, and
            // puts it back so the first real CreateProjectile for this ID finds it ready.
            BaseProjectile projectile = GetProjectileFromPool(nProjectileID);
            if (projectile != null)
            {
                // Effect
                HUSingleton<EffectManager>.Instance.PreloadResource(projectile.Config.EffectID);

                // 预加载子弹
                projectile.OnDeative();
                HUSingleton<ProjectileManager>.Instance.RecycleToPool(projectile);
            }
        }
        #endregion


        /// <summary>
        /// Stops and recycles both the queued projectiles, which never started, and the active
        /// ones, but keeps the pool. Terminate, by contrast, destroys everything.
        /// </summary>
        public void Cleanup()
        {
            foreach (ProjectileEntity entity in m_DelayAddProjectileList)
            {
                entity.Projectile.OnStopProjectile();
                RecycleToPool(entity.Projectile);
            }
            m_DelayAddProjectileList.Clear();

            for (int i = m_ProjectileList.Count - 1; i >= 0; --i)
            {
                BaseProjectile projectile = m_ProjectileList[i];
                projectile.OnStopProjectile();
                RecycleToPool(projectile);
            }
            m_ProjectileList.Clear();
        }

        /// <summary>
        /// 定时清除内存
        /// </summary>
        public void UnloadUnusedAssets()
        {
            float nCurTime = FrameSyncManager.Instance.RealtimeSinceStartup;
            // Example: last unload at 100, now 750; 650 > 600, so the pool is swept and the timer
            // moves to 750.
            if (nCurTime - m_fLastUnloadTime > 600)
            {
                //卸载没使用的资源
                CleanupPoolRes();
                // 更新下一次时间
                m_fLastUnloadTime = FrameSyncManager.Instance.RealtimeSinceStartup;
            }
        }

        private void CleanupPoolRes()
        {
            float nCurTime = FrameSyncManager.Instance.RealtimeSinceStartup;

            foreach (KeyValuePair<int, List<BaseProjectile>> kv in m_ProjectilePool)
            {
                List<BaseProjectile> projectileList = kv.Value;
                for (int i = projectileList.Count - 1; i >= 0; --i)
                {
                    BaseProjectile projectile = projectileList[i];
                    // Example: a sweep at 1350 destroys a pooled projectile last checked out at
                    // 1000 (350 > 300) but keeps one checked out at 1100 (250).
                    if (nCurTime - projectile.LastUseTime > 300)
                    {
                        // 释放资源
                        projectile.OnDestroy();

                        // 缓存池里移除
                        projectileList.RemoveAt(i);
                    }
                }
            }
        }
    } // Class_end
} // Namespace_end
