/*
 * Drop strategies numbered 0 to 6, mostly by monster colour. Since 5 is the no-level-reduce case,
 * orange follows it at 6.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmDropStrategy
    {
        ENM_DROP_STRATEGY_WHITE_MONSTER = 0,
        ENM_DROP_STRATEGY_BLUE_MONSTER = 1,
        ENM_DROP_STRATEGY_YELLOW_MONSTER = 2,
        ENM_DROP_STRATEGY_GREEN_MONSTER = 3,
        ENM_DROP_STRATEGY_PURPLE_MONSTER = 4,
        ENM_DROP_STRATEGY_NO_LEVEL_REDUCE = 5,
        ENM_DROP_STRATEGY_ORANGE_MONSTER = 6,
    }
}
