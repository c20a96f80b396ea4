// Stand-in for the IIPS update library's stage and error codes that the Dolphin callback interfaces name.
namespace IIPSMobile
{
    public class IIPSMobileVersionCallBack
    {
        public enum VERSIONSTAGE
        {
            VS_Start = 0,
            VS_Fail = 1,
            VS_Success = 2
        }
    }

    public class IIPSMobileErrorCodeCheck
    {
        public enum error_type
        {
            error_type_succ = 0,
            error_type_net = 1,
            error_type_other = 2
        }
    }
}
