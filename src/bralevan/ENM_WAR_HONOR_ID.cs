/*
 * War honour ids 1 to 3, with the win entry set apart at 100.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum ENM_WAR_HONOR_ID
    {
        ENM_WAR_HONOR_KILLER = 1,
        ENM_WAR_HONOR_REVIVER = 2,
        ENM_WAR_HONOR_ROYAL = 3,
        ENM_WAR_WIN = 100,
    }
}
