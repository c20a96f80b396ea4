// Stand-in for the Apollo SDK's entry point (IApollo) and account service interface: services are the iMSDK adapter's, connections are ApolloConnector.
using System;

namespace Apollo
{
    public interface IApolloAccountService : IApolloServiceBase
    {
        event AccountInitializeHandle InitializeEvent;
        event AccountLoginHandle LoginEvent;
        event AccountLogoutHandle LogoutEvent;
        event RefreshAccessTokenHandler RefreshAtkEvent;

        bool Initialize(ApolloBufferBase initInfo = null);
        void Login(ApolloPlatform platform);
        void Logout();
        ApolloResult GetRecord(ref ApolloAccountInfo accountInfo);
    }

    public class IApollo
    {
        private static readonly IApollo s_Instance = new IApollo();

        public static IApollo Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// Ids as in ApolloServiceType: 0 account, 1 pay, 2 social, 207 LD.
        /// </summary>
        public IApolloServiceBase GetService(uint serviceType)
        {
            switch (serviceType)
            {
                case (uint)ApolloServiceType.Account:
                    return iMSDKAdapter.iMSDKAccountService.Instance;
                case (uint)ApolloServiceType.Pay:
                    return iMSDKAdapter.iMSDKPayService.Instance;
                case (uint)ApolloServiceType.SNS:
                    return iMSDKAdapter.iMSDKSnsService.Instance;
                case (uint)ApolloServiceType.LD:
                    return iMSDKAdapter.iMSDKLDService.Instance;
                default:
                    return null;
            }
        }

        public IApolloServiceBase GetService(Enum serviceType)
        {
            return GetService(Convert.ToUInt32(serviceType));
        }

        public IApolloAccountService GetAccountService()
        {
            return iMSDKAdapter.iMSDKAccountService.Instance;
        }

        /// <summary>
        /// Only the Custom account plugin exists here, so there is nothing to switch.
        /// </summary>
        public void SwitchPlugin(string plugin)
        {
        }

        public IApolloConnector CreateApolloConnection(ApolloPlatform platform, string url)
        {
            return new ApolloConnector(url);
        }

        public void DestroyApolloConnector(IApolloConnector connector)
        {
            connector.Disconnect();
        }
    }
}
