/*
 * Holds only compile-time integer constants: size limits and a run of ENM_NO_ACTKILL_REASON codes
 * numbered 0 to 7. Being const, each value is copied into calling code at build time, so changing
 * one requires rebuilding its users.
 */
namespace net
{
	public class MACROS_ACTIVITY_PROTO
	{
		public const int MAX_ACTKILL_INFO_CNT = 47;
		public const int MAX_LIMIT_FLOWER_ACT_AWARD_NUM = 3;
		public const int MAX_LIMIT_FLOWER_ACT_AWARD_DESC_CNT = 20;
		public const int MAX_MULTI_AWARD_ACT_COUNT = 20;
		public const int MAX_MULTI_AWARD_ACT_ITEM_COUNT = 10;
		public const int ENM_NO_ACTKILL_REASON_INVALID = 0;
		public const int ENM_NO_ACTKILL_REASON_LOW_LEVEL = 1;
		public const int ENM_NO_ACTKILL_REASON_COMPLETED = 2;
		public const int ENM_NO_ACTKILL_REASON_NOT_IN_TIME = 3;
		public const int ENM_NO_ACTKILL_REASON_NOT_EVER_DONE = 4;
		public const int ENM_NO_ACTKILL_REASON_ACCEPT_EVER_IN_CIRCLE = 5;
		public const int ENM_NO_ACTKILL_REASON_ACCEPT_KING_NOT_EXIST = 6;
		public const int ENM_NO_ACTKILL_REASON_NOT_IN_FAMILY = 7;
	}
}
