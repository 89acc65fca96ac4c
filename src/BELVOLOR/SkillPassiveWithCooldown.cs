/*
 * Skill type that adds no behaviour of its own to BaseSkill.
 */
using FrameSync;
using MMLib;
namespace BELVOLOR
{
  public class SkillPassiveWithCooldown : BaseSkill
  {
  }
}
