/*
 * Function guide conditions: 1 is a level condition and 2 is a task condition.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum FuncGuideCondType
    {
        FUNC_GUIDE_COND_TYPE_LEVEL = 1,
        FUNC_GUIDE_COND_TYPE_TASK = 2,
    }
}
