// Stand-in for the Apollo SDK's plain data types: platforms, services, tokens, account and login records, route info.
using System.Collections.Generic;

namespace Apollo
{
    public enum ApolloPlatform
    {
        None = 0,
        Wechat = 1,
        QQ = 2,
        Guest = 5,
        AutoLogin = 6,
        QRWechat = 0x101,
        QRQQ = 0x102,
        Facebook = 0x1000,
        GooglePlay = 0x1001,
        GooglePlus = 0x1002,
        AppleGameCenter = 0x1003,
        Twitter = 0x1004,
        Line = 0x1005,
        Email = 0x1006,
        Link = 0x1007,
        Gmei = 0x1008,
        Kakao = 0x1009,
        Garena = 0x100a,
        BeeTalk = 0x100b,
        Toy = 0x100c,
        Efun = 0x100d,
        MTO = 0x100e,
        Stove = 0x100f,
        Zing = 0x1010,
        Zalo = 0x1011,
        VNG_VNM = 0x1012,
        VNG_THA = 0x1013,
        LD = 0x1014
    }

    /// <summary>
    /// Service ids for IApollo.GetService; other enums the game passes there must carry the same numbers.
    /// </summary>
    public enum ApolloServiceType
    {
        Account = 0,
        ACCOUNT = 0,
        Pay = 1,
        SNS = 2,
        Social = 2,
        LD = 207
    }

    public enum ApolloTokenType
    {
        None = 0,
        Access = 1,
        Refresh = 2,
        Pay = 3
    }

    public class ApolloToken
    {
        public ApolloTokenType Type;
        public string Value;
        public long Expire;
    }

    public class ApolloAccountInfo
    {
        public ApolloPlatform Platform;
        public string OpenId;
        public string UserId;
        public string Pf;
        public int Channel;
        public List<ApolloToken> TokenList = new List<ApolloToken>();

        public ApolloToken GetToken(ApolloTokenType type)
        {
            foreach (ApolloToken token in TokenList)
            {
                if (token.Type == type)
                {
                    return token;
                }
            }
            return null;
        }
    }

    public class ApolloServerInfo
    {
        public ulong ServerId;
    }

    public class ApolloWaitingInfo
    {
        public uint Pos;
        public uint EstimateTime;
    }

    public class ApolloLoginInfo
    {
        public ApolloAccountInfo AccountInfo;
        public ApolloServerInfo ServerInfo = new ApolloServerInfo();
        public ApolloWaitingInfo WaitingInfo;
    }

    public class ApolloZoneRouteInfo
    {
        public uint TypeId;
        public uint ZoneId;

        public ApolloZoneRouteInfo(uint typeId, uint zoneId)
        {
            TypeId = typeId;
            ZoneId = zoneId;
        }
    }

    public class ApolloServerRouteInfo
    {
        public ulong ServerId;

        public ApolloServerRouteInfo(ulong serverId)
        {
            ServerId = serverId;
        }
    }

    public delegate void RefreshAccessTokenHandler(ApolloResult result, List<ApolloToken> tokenList);

    public delegate void RealNameAuthHandler(ApolloResult result, ApolloRealNameAuthInfo info);

    public class ApolloObject
    {
    }

    public interface IApolloServiceBase
    {
    }
}

namespace Apollo.ApolloCommon
{
    public static class ApolloInfo
    {
        public const int MaxMessageBufferSize = 256 * 1024;
    }
}

namespace ApolloHelper
{
    public enum APOLLO_SCREENDIR
    {
        APO_SCREENDIR_SENSOR = 0
    }
}
