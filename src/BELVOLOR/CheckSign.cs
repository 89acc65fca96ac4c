/*
 * Computes an integer checksum for an actor by adding its system attributes to its base attack
 * time scaled by 1000. UpdateSign stores the latest value in LastSign, so a later GenerateSign
 * result can be compared with it.
 */
namespace BELVOLOR
{
	public class CheckSign : ICheckSign
	{
		private IActorInfo Owner;
		public CheckSign(IActorInfo hero)
		{
			Owner = hero;
		}

		public int LastSign { get; set; }

		/*判断规则： 校验码=最大值+挨个属性值+动态属性值*/
		public int GenerateSign()
		{
			int tempSum = 0;
			int maxHp = Owner.AttriInfo.SysMaxHP;
			int phy = Owner.AttriInfo.SysPhyAttack;
			int magic = Owner.AttriInfo.SysMagicAttack;
			int armor = Owner.AttriInfo.SysArmour;
			int magicResist = Owner.AttriInfo.SysMagicResist;
			int hit = Owner.AttriInfo.SysHitValue;
			int dodge = Owner.AttriInfo.SysDodgeValue;
			int crit = Owner.AttriInfo.SysCritValue;
			int antiCrit = Owner.AttriInfo.SysAntiCritValue;
			int critHurt = Owner.AttriInfo.SysCritHurtValue;
			// Scaling by 1000 and then truncating keeps three decimals. For example, 1.2504
			// becomes 1250, and any finer fraction is dropped.
			int speedValue = (int)(Owner.AttriInfo.BaseAttackTime * 1000);

			tempSum = maxHp + phy + magic + armor + magicResist + hit + dodge + crit + antiCrit + critHurt + speedValue;

			return tempSum;
		}

		/// <summary>
		/// 重新计算校验码并缓存
		/// </summary>
		public void UpdateSign()
		{
			LastSign = GenerateSign();
		}
	}
}
