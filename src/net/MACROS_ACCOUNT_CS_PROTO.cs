/*
 * Protocol constants: a test-data length limit of 0x2710 (10000) and 0/1 values for whitelist
 * status and an iOS check flag.
 */
namespace net
{
    public class MACROS_ACCOUNT_CS_PROTO
    {
        public const int MAX_TEST_DATA_LEN = 0x2710;
        public const int ENM_ACC_USER_TYPE_NOT_IN_WHITELIST = 0;
        public const int ENM_ACC_USER_TYPE_IN_WHITELIST = 1;
        public const int ENM_IOS_CHECK_FLAG_NO = 0;
        public const int ENM_IOS_CHECK_FLAG_YES = 1;
    }
}
