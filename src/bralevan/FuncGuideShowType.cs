/*
 * Function guide show rules: 1 shows after the previous one finishes, and 2 on reaching a level.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum FuncGuideShowType
    {
        FUNC_GUIDE_SHOW_TYPE_FINISH_PREVIOUS = 1,
        FUNC_GUIDE_SHOW_TYPE_REACH_LEVEL = 2,
    }
}
