/*
 * Which countries' players an operation covers. 0 means all, and 3 names the local-plus-friend
 * case as one value.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum OperationCountryInfo
    {
        ENM_OPER_ALL_COUNTRY_PLAYER = 0,
        ENM_OPER_LOCAL_COUNTRY_PLAYER = 1,
        ENM_OPER_FRIEND_COUNTRY_PLAYER = 2,
        ENM_OPER_LOCAL_AND_FRIEND_COUNTRY_PLAYER = 3,
        ENM_OPER_OTHER_COUNTRY_PLAYER = 4,
        ENM_OPER_ENEMY_COUNTRY_PLAYER = 5,
    }
}
