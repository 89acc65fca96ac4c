/// <summary>
/// Read-only combat stats: a float base attack time, an integer extra attack speed, and ten integer
/// system stats such as HP, attacks and crit values.
/// </summary>
public interface IFightAttrInfo
{
    float BaseAttackTime { get; }
    int ExtraAttackSpeed { get; }
    int SysMaxHP { get; }
    int SysPhyAttack { get; }
    int SysMagicAttack { get; }
    int SysArmour { get; }
    int SysMagicResist { get; }
    int SysHitValue { get; }
    int SysDodgeValue { get; }
    int SysCritValue { get; }
    int SysAntiCritValue { get; }
    int SysCritHurtValue { get; }
}
