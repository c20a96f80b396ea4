/*
 * Bullet hit behaviour: the default 0 is EndFly and 1 passes Through.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmSkillBulletHitType
    {
        eSkillBulletHitType_EndFly = 0,
        eSkillBulletHitType_Through = 1,
    }
}
