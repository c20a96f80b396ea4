/*
 * Bullet track shapes, where 0 is NA so a default value names no track.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmSkillBulletTrackType
    {
        eSkillBulletTrackType_NA = 0,
        eSkillBulletTrackType_Line = 1,
        eSkillBulletTrackType_Fallen = 2,
        eSkillBulletTrackType_Upthrow = 3,
    }
}
