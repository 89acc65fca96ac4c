/*
 * Places an area effect at the enemy team's mean position and damages every actor found in the
 * configured area on a timer. The effect object is passed to the timer as user data, so
 * DoImpactFinish can stop it.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillHeavenGold : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
			var team = HUSingleton<TeamManager>.Instance.GetEnemyTeam(Owner);
			var info = team?.GetMeanInfo();
			TrueSync.TSVector3 pos;
			if (info != null)
			{
				pos = info.position;
			}
			else // 如果队伍获取不到敌方，则使用朝向来计算目标点
			{
				pos = Owner.Position + Owner.Forward;
			}

			var fx = HUSingleton<EffectManager>.Instance.StartEffect(Owner, pos, Config.EffectArray[0]);
            // Timing comes from ValueIntArray[0] through ValueIntArray[2]. fx is the user data,
            // which DoImpactFinish casts back in order to stop the effect.
            HUSingleton<FrameTimerManager>.Instance.InvokeTime(Config.ValueIntArray[0], Config.ValueIntArray[1], Config.ValueIntArray[2], DoImpact, fx, DoImpactFinish);
        }

        private void DoImpact(object userData)
        {
            // Targets are looked up again on each call, so actors that enter or leave the area
            // between calls are picked up or skipped.
            var targets = HUSingleton<ActorManager>.Instance.FindActorsByArea(Owner, Config.AreaData);
            foreach (var target in targets)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(Owner, target, Config.SkillHurtPercent, Config.HurtType);
                HUSingleton<EffectManager>.Instance.StartEffect(Owner, target, Config.HitEffectID);
            }
        }

        private void DoImpactFinish(object userData)
        {
            var fx = userData as BaseEffect;
            if (fx != null)
            {
                fx.OnStopEffect();
            }
        }

		protected override void Cleanup(ECleanupReason reason)
		{
			base.Cleanup(reason);
            // When the cast is broken (BeBreak), pending DoImpact calls stay scheduled; any other
            // reason cancels them.
            if (reason != ECleanupReason.BeBreak)
            {
                HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoImpact);
            }
		}
	}
}
