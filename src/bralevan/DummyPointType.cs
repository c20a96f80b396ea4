/*
 * Named dummy points on body and weapon locations, numbered 0 to 16. Each member has an explicit
 * value, so inserting a member does not shift the others.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum DummyPointType
    {
        DM_Light = 0,
        DM_R_Hand = 1,
        DM_ROOT = 2,
        DM_ROOT_MAN = 3,
        DM_L_Hand = 4,
        DM_M_Pelvis = 5,
        DM_Head = 6,
        DM_Breast = 7,
        DM_Back = 8,
        DM_Backup_L = 9,
        DM_Backup_R = 10,
        DM_wp_TL = 11,
        DM_wp_TR = 12,
        DM_wpPelvis_TL = 13,
        DM_wpPelvis_TR = 14,
        DM_Backup_Bow = 15,
        DM_M_Backup_Bow = 16,
    }
}
