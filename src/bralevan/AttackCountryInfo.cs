/*
 * Country-relation attack filter whose values count from 0 to 5, with 255 set apart as the
 * skip-check value.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum AttackCountryInfo
    {
        ENM_ATTACK_ALL_COUNTRY_PLAYER = 0,
        ENM_ATTACK_OTHER_COUNTRY_PLAYER = 1,
        ENM_ATTACK_ENEMY_COUNTRY_PLAYER = 2,
        ENM_ATTACK_LOCAL_COUNTRY_PLAYER = 3,
        ENM_ATTACK_FRIENDS_COUNTRY_PLAYER = 4,
        ENM_ATTACK_ZSG_ENEMY_COUNTRY_PLAYER = 5,
        ENM_SKIP_CHECK_ATTACK_COUNTRY = 255,
    }
}
