/*
 * Holds integer constants for team features: caps named MAX_TEAM_*, and ENM_* codes for experience
 * sharing, join mode, member flag, online flag, info-request reason, near-player team status and
 * fast-join source.
 */
using System.Runtime.CompilerServices;
namespace net
{
	public class MACROS_TEAM_MACRO
	{
		public const int MAX_TEAM_MEMBER_COUNT = 5;
		public const int MAX_TEAM_NEAR_TEAM_COUNT = 20;
		public const int MAX_TEAM_NAER_PLAYER_COUNT = 30;
		public const int MAX_TEAM_RECRUIT_INFO_LEN = 128;
		public const int MAX_TEAM_RECRUIT_LIST_NUM = 40;
		public const int MAX_TEAM_FAST_TEAM_LIST_NUM = 10;
		public const int ENM_TEAM_EXP_SHARE_TYPE_NORMAL = 0;
		public const int ENM_TEAM_EXP_SHARE_TYPE_SPECIAL = 1;
		public const int ENM_TEAM_JOIN_TEAM_TYPE_HAND = 0;
		public const int ENM_TEAM_JOIN_TEAM_TYPE_AUTO = 1;
		public const int ENM_TEAM_MEMBER_FLAG_NORMAL = 0;
		public const int ENM_TEAM_MEMBER_FLAG_LEADER = 1;
		/// <summary>
		/// The online codes run opposite to a true/false reading: 0 means online and 1 means
		/// offline.
		/// </summary>
		public const int ENM_TEAM_ONLINE_FLAG_ONLINE = 0;
		public const int ENM_TEAM_ONLINE_FLAG_OFFLINE = 1;
		/// <summary>
		/// The info-reason codes start at 1, not 0.
		/// </summary>
		public const int ENM_TEAM_GET_INFO_REASON_LOGIN = 1;
		public const int ENM_TEAM_GET_INFO_REASON_CHANGE_ZONE = 2;
		public const int ENM_NEAR_PLAYER_TEAM_STATUS_NO_TEAM = 0;
		public const int ENM_NEAR_PLAYER_TEAM_STATUS_TEAM_MEMBER = 1;
		public const int ENM_NEAR_PLAYER_TEAM_STATUS_TEAM_LEADER = 2;
		public const int ENM_FAST_JOIN_TEAM_SRC_NEAR = 0;
		public const int ENM_FAST_JOIN_TEAM_SRC_RECRUIT = 1;
	}
}
