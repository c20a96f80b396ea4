/*
 * Ranks score judgments as integers, with INIT at 0, then D rising through S at 5.
 */
namespace net
{
	public enum EnmBattle3v3SocreJudge
	{
		ENM_BATTLE_3V3_SCORE_JUDGE_INIT = 0,
		ENM_BATTLE_3V3_SCORE_JUDGE_D = 1,
		ENM_BATTLE_3V3_SCORE_JUDGE_C = 2,
		ENM_BATTLE_3V3_SCORE_JUDGE_B = 3,
		ENM_BATTLE_3V3_SCORE_JUDGE_A = 4,
		ENM_BATTLE_3V3_SCORE_JUDGE_S = 5,
	}
}
