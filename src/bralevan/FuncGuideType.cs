/*
 * Function guide kinds numbered 1 to 3: prompt, award and experience.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum FuncGuideType
    {
        FUNC_GUIDE_TYPE_PROMPT = 1,
        FUNC_GUIDE_TYPE_AWARD = 2,
        FUNC_GUIDE_TYPE_EXPERIENCE = 3,
    }
}
