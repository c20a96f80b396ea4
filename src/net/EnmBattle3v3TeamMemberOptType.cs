/*
 * Three team-member operation codes from 1 to 3, so a default zero value names no member.
 */
namespace net
{
	public enum EnmBattle3v3TeamMemberOptType
	{
		ENM_BATTLE_3V3_OPT_TEAM_MEMBER_JOIN = 1,
		ENM_BATTLE_3V3_OPT_TEAM_MEMBER_LEAVE = 2,
		ENM_BATTLE_3V3_OPT_TEAM_UPDATE = 3,
	}
}
