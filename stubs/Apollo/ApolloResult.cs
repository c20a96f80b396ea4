// Stand-in for the Apollo SDK's result codes (ApolloResult) and the code fields the adapters read and write on them.
namespace Apollo
{
    public enum ApolloResult
    {
        Success = 0,
        AR_SUCCESS = 0,
        AR_Ok = 0,
        kAPOLLO_SUCCESS = 0,
        AR_Error = 1,
        Fail = 6,
        AUTHENTICATION_RET_REJECT = 10,
        Error_TokenExpired = 11,
        PeerClosed = 121,
        DataEmpty = 130,
        AR_NoQueuedPkgsRemain = 130
    }
}

/// <summary>
/// The code is the value itself; the iMSDK code and messages set beside it are not kept.
/// </summary>
public static class ApolloResultFields
{
    extension(ref Apollo.ApolloResult result)
    {
        public int RetCode
        {
            get { return (int)result; }
            set { result = (Apollo.ApolloResult)value; }
        }

        public int Extend { set { } }

        public string Message { set { } }

        public int ThirdCode { set { } }

        public string ThirdMessage { set { } }
    }
}
