/// <summary>
/// Six team kinds: host, arena, monster, boss, guild boss and hero teams.
/// </summary>
public enum ETeamType
{
    HostTeam,
    ArenaTeam,
    MonsterTeam,
    BossTeam,
    GuildBossTeam,
    HeroTeam,
}
