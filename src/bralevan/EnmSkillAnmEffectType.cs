/*
 * Skill animation effect timing: 1 is instant and 2 is continuous.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmSkillAnmEffectType
    {
        eSkillEffectType_Instant = 1,
        eSkillEffectType_Continuous = 2,
    }
}
