using UnityEngine;
using Apollo;
using iMSDKAdapter;

namespace CyteTia
{
    /// <summary>
    /// The game's front to the sign-in SDK: starts it, signs in through its account service and
    /// keeps the SDK settings the connectors and payment read. A component of the first scene;
    /// Instance is set in its Awake.
    /// </summary>
    public class ApolloManager : MonoBehaviour
    {
        /// <summary>
        /// App ids, connection security and payment offer ids of this build.
        /// </summary>
        public static class ApolloSdkInfo
        {
            public static ulong ms_QQAppId = 0;
            public static string ms_WXAppId = string.Empty;
            public static string yla_Wechat_Appid = string.Empty;
            public static ApolloEncryptMethod ms_Enc = ApolloEncryptMethod.None;
            public static ApolloKeyMaking ms_KeyMaking = ApolloKeyMaking.None;
            public static string ms_DH = string.Empty;
            public static string ms_PayOfferId = string.Empty;
            public static string ms_BuyGoodsOfferId = string.Empty;
            public static string ms_QQVIPAID = string.Empty;

            public static string GetPayOfferId()
            {
                return ms_PayOfferId;
            }

            public static string GetBuyGoodsOfferId()
            {
                return ms_BuyGoodsOfferId;
            }

            public static string GetQQVIPAID()
            {
                return ms_QQVIPAID;
            }
        }

        public static ApolloManager Instance { get; private set; }

        /// <summary>
        /// Open id of the signed-in account, used for the server list query and reports.
        /// </summary>
        public static string TDIR_OPEN_ID = string.Empty;

        /// <summary>
        /// Set when the game is started from a platform app signed in with another account.
        /// </summary>
        public static bool Is_Diff_Account = false;
        public static bool Is_Select_Account = false;

        private bool m_bInitialized = false;

        /// <summary>
        /// Platform app the game was started from; None when started directly.
        /// </summary>
        public ApolloPlatform StartupPlatform { get; private set; }

        void Awake()
        {
            Instance = this;
            StartupPlatform = ApolloPlatform.None;
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// Starts the account and LD services once; later calls do nothing.
        /// </summary>
        public void InitializeMSDK()
        {
            if (m_bInitialized)
            {
                return;
            }
            IApollo.Instance.GetAccountService().Initialize();
            IiMSDKLDService ldService = IApollo.Instance.GetService(ApolloServiceType.LD) as IiMSDKLDService;
            if (ldService != null)
            {
                ldService.Initialize();
            }
            m_bInitialized = true;
        }

        public bool IsInitialized()
        {
            return m_bInitialized;
        }

        /// <summary>
        /// This SDK cannot see which platform apps are installed, so it reports none.
        /// </summary>
        public bool IsPlatformInstalled(ApolloPlatform platform)
        {
            return false;
        }

        /// <summary>
        /// True when the SDK keeps no signed-in account to log in with automatically.
        /// </summary>
        public bool IsEmptyAccount()
        {
            ApolloAccountInfo accountInfo = new IMSDKAccountInfo();
            ApolloResult result = IApollo.Instance.GetAccountService().GetRecord(ref accountInfo);
            return result != ApolloResult.Success || accountInfo == null || string.IsNullOrEmpty(accountInfo.OpenId);
        }

        /// <summary>
        /// Signs in again with the kept account; callback, if given, gets the result through the
        /// account service's LoginEvent and unsubscribes itself there.
        /// </summary>
        public void AuthenticateAutoLogin(AccountLoginHandle callback = null)
        {
            Authenticate(ApolloPlatform.AutoLogin, callback);
        }

        public void AuthenticateMobile(ApolloPlatform platform, AccountLoginHandle callback = null)
        {
            Authenticate(platform, callback);
        }

        /// <summary>
        /// The PC login of the QQ number; this SDK signs it in as a QQ login.
        /// </summary>
        public void AuthenticatePC(uint uin, string password, AccountLoginHandle callback = null)
        {
            Authenticate(ApolloPlatform.QQ, callback);
        }

        private void Authenticate(ApolloPlatform platform, AccountLoginHandle callback)
        {
            InitializeMSDK();
            IApolloAccountService accountService = IApollo.Instance.GetAccountService();
            if (callback != null)
            {
                accountService.LoginEvent -= callback;
                accountService.LoginEvent += callback;
            }
            accountService.Login(platform);
        }

        /// <summary>
        /// Push notifications need a device push service, which this build does not have.
        /// </summary>
        public void RegisterPushService()
        {
        }
    }
}
