// Stand-in for the Midas pay SDK's request and response types (MidasUnityPay); the billing answers come from iMSDKPayService.
using Apollo;

namespace MidasUnityPay
{
    public class APMidasBasePayRequest
    {
    }

    public class APMidasInitRequest
    {
    }

    public class APMidasReprovideRequest
    {
    }

    public class APMidasResponse
    {
    }
}

namespace iMSDKAdapter
{
    public class MidasPayInitInfo : ApolloBufferBase
    {
        public bool EnableDebugLog;
        public string Environment;
        public string IDC;
        public string OpenId;
        public string OfferId;
        public string ZoneId;
        public string Pf;
    }

    public class MidasBasePayInfo : ApolloBufferBase
    {
        public string OpenId;
        public string OfferId;
        public string ZoneId;
        public string Pf;
        public string Country;
        public string CurrencyType;
        public string PayChannel;
        public string ProductId;
    }

    public class MidasGameInfo : MidasBasePayInfo
    {
    }

    public class MidasGoodsInfo : MidasBasePayInfo
    {
        public string ChannelExtras;
    }

    public class MidasPayResponseInfo : ApolloBufferBase
    {
        public ApolloResult Result;
    }

    public class MidasSubscribeInfo : MidasBasePayInfo
    {
        public string ServiceCode;
        public string ServiceName;
        public string ChannelExtras;
        public string AppExtends;
    }

    /// <summary>
    /// Cost flags of the pay kinds the game offers.
    /// </summary>
    public enum PayUp
    {
        MCOST_XINGDOU = 0,
        MCOST_FLAG_MONTH = 1,
        MCOST_FLAG_WEEK = 2,
        MCOST_FLAG_QQVIP = 3,
        MCOST_FLAG_SUPER_QQVIP = 4
    }
}
