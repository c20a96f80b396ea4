/*
 * Score grades whose values rise from D at 1 to S at 5.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public enum EnuScoreJudge
    {
        ENM_SCORE_JUDGE_D = 1,
        ENM_SCORE_JUDGE_C = 2,
        ENM_SCORE_JUDGE_B = 3,
        ENM_SCORE_JUDGE_A = 4,
        ENM_SCORE_JUDGE_S = 5,
    };
}
