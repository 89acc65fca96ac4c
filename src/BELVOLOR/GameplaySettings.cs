/*
 * Groups three named integer constants for gameplay cooldowns and delays.
 */
namespace BELVOLOR
{
    public class GameplaySettings
    {
        public const int FightAreaCooldown = 500;
        public const int ForceSkillCooldown = 2000;
        public const int ReturnMainDelayTime = 1000;

    }
}
