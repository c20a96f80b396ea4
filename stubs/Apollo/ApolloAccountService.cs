// Stand-in for the Apollo SDK's account service with its "Custom" plugin: it keeps the account the sign-in stand-in hands it.
using System.Collections.Generic;

namespace Apollo
{
    public class CustomAccountInitInfo
    {
        public string AppId;
        public ApolloPlatform Platform;
        public string OpenId;
        public List<ApolloToken> TokenList = new List<ApolloToken>();
    }

    public class CustomAccountAdapter
    {
        private static readonly CustomAccountAdapter s_Instance = new CustomAccountAdapter();

        public static CustomAccountAdapter Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// The Custom plugin is built in here; there is nothing to install.
        /// </summary>
        public void Install()
        {
        }
    }

    public class ApolloAccountService
    {
        private static readonly ApolloAccountService s_Instance = new ApolloAccountService();

        public static ApolloAccountService Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// The signed-in account, or null before Initialize; connections log in with it.
        /// </summary>
        public ApolloAccountInfo Account { get; private set; }

        public void Initialize(CustomAccountInitInfo info)
        {
            ApolloAccountInfo account = new ApolloAccountInfo();
            account.Platform = info.Platform;
            account.OpenId = info.OpenId;
            account.Pf = string.Empty;
            account.TokenList.AddRange(info.TokenList);
            Account = account;
        }

        /// <summary>
        /// No platform app (QQ, WeChat ...) is installed on this machine.
        /// </summary>
        public bool IsPlatformInstalled(ApolloPlatform platform)
        {
            return false;
        }
    }
}
