/*
 * War award kinds numbered 1 to 6.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum ENM_WAR_AWARD_TYPE
    {
        ENM_WAR_AWARD_EXP = 1,
        ENM_WAR_AWARD_BIND_GOLD = 2,
        ENM_WAR_AWARD_ITEM = 3,
        ENM_WAR_AWARD_ARMMERIT = 4,
        ENM_WAR_AWARD_SILVER = 5,
        ENM_WAR_AWARD_SALARY = 6,
        /// <summary>
        /// Alias of the item award, so both names hold 3 and a value of 3 matches both.
        /// </summary>
        ENM_WAR_AWARD_PROPS = ENM_WAR_AWARD_ITEM,
    }
}
