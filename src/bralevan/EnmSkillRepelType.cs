/*
 * Repel kinds: 0 is NA, 1 is forward and 2 is radiate.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmSkillRepelType
    {
        eSkillRepelType_NA = 0,
        eSkillRepelType_Forward = 1,
        eSkillRepelType_Radiate = 2,
    }
}
