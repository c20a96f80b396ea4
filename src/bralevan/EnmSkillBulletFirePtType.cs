/*
 * Start point of a skill bullet: the owner at the default 0, then the weapon, then the target.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmSkillBulletFirePtType
    {
        eEnmSkillBulletFirePtType_Owner = 0,
        eEnmSkillBulletFirePtType_Weapon = 1,
        eEnmSkillBulletFirePtType_Target = 2,
    }
}
