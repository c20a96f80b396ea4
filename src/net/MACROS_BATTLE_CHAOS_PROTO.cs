/*
 * Declares a single Int32 constant, set to 10, for other code to reference.
 */
using System;

namespace net
{
	public class MACROS_BATTLE_CHAOS_PROTO
	{
        public const Int32	MAX_BATTLE_CHAOS_RT_SCORE_RANK_CNT			= 10;
	}
}
