/*
 * Integer codes 0, 1 and 2 for appoint, depose and resign official changes.
 */
namespace net
{
    public class MACROS_COUNTRY_PROTO
    {
        public const int ENM_OFFICIAL_CHANGE_APPOINT = 0;
        public const int ENM_OFFICIAL_CHANGE_DEPOSE = 1;
        public const int ENM_OFFICIAL_CHANGE_RESIGN = 2;
    }
}
