/*
 * Family skill ids numbered 1 to 10, which leaves zero unnamed.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmFamilySkillName
    {
        ENM_FAMILY_SKILL_REN_XING = 1,
        ENM_FAMILY_SKILL_ZHAH_HUN_WU = 2,
        ENM_FAMILY_SKILL_ZHAN_HUN_FA = 3,
        ENM_FAMILY_SKILL_HU_JIA_WU = 4,
        ENM_FAMILY_SKILL_HU_JIA_FA = 5,
        ENM_FAMILY_SKILL_JIANG_JIN_JIU = 6,
        /// <summary>
        /// Ids 7 to 10 are the four element defence skills: fire, water, wind and earth.
        /// </summary>
        ENM_FAMILY_SKILL_ELEMENT_FIRE_DEFENCE = 7,
        ENM_FAMILY_SKILL_ELEMENT_WATER_DEFENCE = 8,
        ENM_FAMILY_SKILL_ELEMENT_WIND_DEFENCE = 9,
        ENM_FAMILY_SKILL_ELEMENT_EARTH_DEFENCE = 10,
    }
}
