/*
 * Runs in-game purchases through the pay service from IApollo, and keeps the first-recharge reward
 * list from the game server. Initialize must run first: it reads the pay environment and hooks the
 * network, game-state and role-login events. The pay service itself starts later, on role login,
 * reconnect or the first request, using the account record read from the login service. A
 * game-server disconnect disposes it. Three flags hold the shared state: m_bInitPay, mbWalkable
 * (the service initialized) and mbInPaying (one request in flight). Requests fill pay info for
 * currency, subscription cards or goods, and RealPay submits it.
 */
#define CALRINOR_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using System.Text;
using MidasUnityPay;
using Apollo;
using iMSDKAdapter;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class PaySys : IInitializeable, IServerEventHandler, IPaySys
    {
        /// <summary>
        /// Prefix passed as the first format argument of the error logs written by this class.
        /// </summary>
        const string LOGTAG = "[CALRINOR-PAY]";

        /// <summary>
        /// Holds the callback of the latest Pho_GetRechargeInfo until GetInfoCallback runs. Because
        /// mbInPaying blocks a second request, only one callback is pending at a time.
        /// </summary>
        GetRechargeInfoEvent mGetRechargeInfoEvent;

        eServiceState m_eServiceState;
        /// <summary>
        /// Set from the submission of a payment or info request until its response. RealPay and
        /// Pho_GetRechargeInfo refuse to start while it is true.
        /// </summary>
        bool mbInPaying;
        /// <summary>
        /// True only after pay_service.Initialize succeeded. PaySvrUninit clears it.
        /// </summary>
        bool mbWalkable;
        /// <summary>
        /// Copied from mbWalkable after each init attempt. While it is false, the next role login,
        /// reconnect, Pay, BuyGoods or GetRechargeInfo runs PaySvrInit again.
        /// </summary>
        bool m_bInitPay;

        /// <summary>
        /// Country, currency and channel are copied into every pay info by FillPathData, and
        /// nothing in this class changes them.
        /// </summary>
        string mCurContry = "TW";
        string mCurCurrency = "TWD";
        string mPayChannel = "os_prironor";
        /// <summary>
        /// Default environment. GetPayEnv replaces it only when the ini entry is non-empty.
        /// </summary>
        string ms_PayEnvironment = "release";

        /// <summary>
        /// One register-info object is reused across init attempts. InitRegistInfoData overwrites
        /// its fields each time.
        /// </summary>
        MidasPayInitInfo mRegistInfo = new MidasPayInitInfo();
        /// <summary>
        /// Cleared and refilled on each 7064 response. GetRewardList hands out this same instance.
        /// </summary>
        List<RewardStruct> m_listReward = new List<RewardStruct>();

        event Action<bool> mRechargeStatusEvent;
        /// <summary>
        /// The add and remove accessors lock on the instance, so concurrent subscribe and
        /// unsubscribe calls are serialized and do not lose handlers.
        /// </summary>
        public event Action<bool> RechargeStatusEvent
        {
            add
            {
                lock (this)
                {
                    mRechargeStatusEvent += value;
                }
            }

            remove
            {
                lock (this)
                {
                    mRechargeStatusEvent -= value;
                }
            }
        }

        event Action<bool> mRewardStatusEvent;
        public event Action<bool> RewardStatusEvent
        {
            add
            {
                lock (this)
                {
                    mRewardStatusEvent += value;
                }
            }

            remove
            {
                lock (this)
                {
                    mRewardStatusEvent -= value;
                }
            }
        }

        public uint uiServiceLevel
        {
            get;
            set;
        }
        
        /// <summary>
        /// Sets the state and reads the environment before the handlers are registered, so a role
        /// login that triggers PaySvrInit already uses the configured environment. The pay service
        /// is not started here.
        /// </summary>
        public void Initialize()
        {
            m_eServiceState =  eServiceState.Initialized;
            GetPayEnv();
            _RegisterMsgHandlers();
        }

        // 获取当前的PayEnvironment
        void GetPayEnv()
        {
            // 如果没有相应的配置内容，就采取默认的内容
            string env = IniMgr.Instance.GetValue("PayEnv");
            // A missing or empty "PayEnv" value keeps the "release" default.
            if (!string.IsNullOrEmpty(env))
            {
                ms_PayEnvironment = env;
            }
        }

        /// <summary>
        /// Hooks three inputs. Message 7064 from the game server fills the reward list. A
        /// game-state change can send request 7063. Role login starts the pay service. If the
        /// protocol system is absent, no login hook is added, and init waits for the first pay
        /// request.
        /// </summary>
        void _RegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(7064u, _OnResponseReqFirstRewardInfo, eYlmConnectorType.GameSvr);

            Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(ReqRechargeFirstRewardInfo);
            var protocolSys = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
            if (protocolSys != null)
            {
                protocolSys.m_RoleLoginEventHandler += _OnRoleLoginEventHandler;
            }
        }

        /// <summary>
        /// Must pass the same method groups as _RegisterMsgHandlers so that the same handlers are
        /// removed.
        /// </summary>
        void _UnRegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(7064u, _OnResponseReqFirstRewardInfo, eYlmConnectorType.GameSvr);

            Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(ReqRechargeFirstRewardInfo);
            var protocolSys = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
            if (protocolSys != null)
            {
                protocolSys.m_RoleLoginEventHandler -= _OnRoleLoginEventHandler;
            }
        }

        /// <summary>
        /// Clearing m_bInitPay makes any later request run PaySvrInit again.
        /// </summary>
        public void UnInitialize()
        {
            m_bInitPay  =  false;
            m_eServiceState = eServiceState.Shutdown;
            _UnRegisterMsgHandlers();
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// Runs for any connector type, because the type argument is not checked. It disposes the
        /// pay service only if it was initialized, and clears the flag so that reconnect or login
        /// starts it again.
        /// </summary>
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            // disconnected from game server 
            if (m_bInitPay)
            {
                PaySvrUninit();
                m_bInitPay = false;
            }
        }
        
        public void OnSrvReConnected(eYlmConnectorType type)
        {
            // m_bInitPay is set only when PaySvrInit succeeds, so a failed init is retried on
            // the next request, and mbWalkable stays false meanwhile.
            if (!m_bInitPay)
                PaySvrInit();
            // If init was skipped because the flag was already true, mbWalkable is still true, so
            // the flag stays set.
            m_bInitPay = mbWalkable;
        }
        
        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
            // do not implement reconnect login
        }
        
        /// <summary>
        /// Reads the account record, fills mRegistInfo and initializes the pay service. Only
        /// success sets mbWalkable to true. A missing service, a failed record read or a failed
        /// Initialize logs an error and returns without touching mbWalkable.
        /// </summary>
        void PaySvrInit()
        {
            var pay_service = IApollo.Instance.GetService(eServiceType.Pay) as IiMSDKPayService;
            if (pay_service != null)
            {
                IiMSDKAccountService login_service = IApollo.Instance.GetService(eServiceType.Login) as IiMSDKAccountService;
                var loginfo_iMSDK = new IMSDKAccountInfo();
                // GetRecord takes a ref of the base account type, so the derived object goes
                // through a base-typed variable. OpenId and Pf are then read from loginfo_iMSDK,
                // not from loginfo.
                ApolloAccountInfo loginfo = loginfo_iMSDK;
                var result = login_service.GetRecord(ref loginfo);
                if (result != ApolloResult.Success)
                {
                    CyteTia.Debug.Error("{0} {1} {2}", LOGTAG, " get record failed", result);
                    return;
                }

                // Register info is built only after the account record was read successfully.
                InitRegistInfoData(loginfo_iMSDK, ms_PayEnvironment);
                
                var bRet = pay_service.Initialize(mRegistInfo);
                if (bRet)
                {
                    mbWalkable = true;
                }
                else
                {
                    CyteTia.Debug.Error("{0} {1}", LOGTAG, "Init Pay failed");
                }
            }
            else
            {
                CyteTia.Debug.Error("{0} {1}", LOGTAG, "Init Pay: GetService IiMSDKPayService = null");
            }
        }
        
        /// <summary>
        /// Clears mbWalkable first, so payments and info requests are refused even when no pay
        /// service is found to dispose.
        /// </summary>
        void PaySvrUninit()
        {
            mbWalkable = false;
            var pay_service = IApollo.Instance.GetService(eServiceType.Pay) as IiMSDKPayService;
            if (pay_service != null)
            {
                pay_service.Dipose();
            }
        }

        /// <summary>
        /// The zone comes from the role data and is 0 when no role data exists. The IDC is a fixed
        /// string, and debug logging is always off.
        /// </summary>
        void InitRegistInfoData(IMSDKAccountInfo loginfo, string environment)
        {            
            UInt64 zoonID = GetHerorZoonID();
            mRegistInfo.EnableDebugLog = false;
            mRegistInfo.Environment = environment;
            mRegistInfo.IDC = "taiwan_prironor";
            mRegistInfo.OpenId = loginfo.OpenId;
            mRegistInfo.OfferId = ApolloManager.ApolloSdkInfo.GetPayOfferId();
            mRegistInfo.ZoneId = zoonID.ToString();
            mRegistInfo.Pf = loginfo.Pf;
        }
      
        /// <summary>
        /// Same lazy start as on reconnect: try only when not yet initialized, then mirror the
        /// outcome.
        /// </summary>
        void _OnRoleLoginEventHandler()
        {
            if (!m_bInitPay)
                PaySvrInit();
            m_bInitPay = mbWalkable;
        }

        /// <summary>
        /// Reads role data slot 0 as HeroCreateData. Returns 0 when that data is absent or of
        /// another type.
        /// </summary>
        UInt64 GetHerorRoleID()
        { 
            UInt64 le_RoleID = 0;
            var creadata = CyteTia.Framework.GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
            if (creadata != null)
            {
                le_RoleID = creadata.UID; 
            }
            return le_RoleID;
        }

        /// <summary>
        /// Unlike GetHerorRoleID, this checks the data center for null. The zone is cast through
        /// UInt32 before widening to UInt64. Missing data gives zone 0.
        /// </summary>
        UInt64 GetHerorZoonID()
        {
            UInt64 le_ZoonID = 0;
            var ie_DataCenter = CyteTia.Framework.GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (ie_DataCenter != null)
            {
                var le_RoleInfo = ie_DataCenter.GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
                if (le_RoleInfo != null)
                {
                    le_ZoonID = (UInt32)(le_RoleInfo.iPayZoneID);
                }
            }
            return le_ZoonID;
        }

        /// <summary>
        /// Asks the protocol system to authenticate again. Nothing happens when that system is
        /// absent.
        /// </summary>
        void OnPayTokenExpired()
        {
            var ss = CyteTia.Framework.GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
            if (ss != null)
            {
                ss.ReAuthenticateWhenTokenExpired(false, null);
            }
        }

        /// <summary>
        /// A failed account-record read counts as an expired token: re-authentication is started
        /// and false is returned. If the login service is missing, the method returns true and the
        /// pay flow goes on.
        /// </summary>
        bool ValidatePayToken()
        {
            var login_service = IApollo.Instance.GetService(eServiceType.Login) as IiMSDKAccountService;
            if (login_service != null)
            {
                var loginfo = new IMSDKAccountInfo();
                ApolloAccountInfo loginfo_temp = loginfo;
                var result = login_service.GetRecord(ref loginfo_temp);
                if (result != ApolloResult.Success)
                {
                    OnPayTokenExpired();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Immediately reports success through the callback, with the pay type and 0, and returns
        /// false. Zone, role, count and the modified flag are not read.
        /// </summary>
        bool Win_Pay(int iPayType, int iCount, UInt64 uZoonID, UInt64 ulRoleID, bool bModified, RefreshPayResultEvent callback)
        {
            bool bIsSuccess = false;
            if( callback != null)
            {
                callback(true, iPayType, 0);
            }
            return bIsSuccess;
        }

        /// <summary>
        /// Builds a JsonParse from a fixed literal and hands it to the callback. It returns false
        /// in every case and ignores zone and role.
        /// </summary>
        public bool Win_GetRechargeInfo(UInt64 uZoonID, UInt64 ulRoleID, GetRechargeInfoEvent callback)
        {
 
            string str_data = "{\"ret\":0,\"list\":\"[100,200,500,1000]\",\"rate\":10,\"firstsave_present_count\":0,\"present_level\":\"[60,0,300,300,500,500,1000,1000,2000,2000,5000,5000]\",\"begin_time\":\"\",\"end_time\":\"\",\"mp_info\":{\"utp_mpinfo\":[{\"num\":\"19800\", \"send_rate\":\"0\", \"send_num\":\"0\", \"send_type\":\"2\", \"send_ext\":\"\",\"ex_send\":[]}, {\"num\":\"32800\", \"send_rate\":\"0\", \"send_num\":\"300\", \"send_type\":\"2\", \"send_ext\":\"限1次\", \"ex_send\":[]}, {\"num\":\"32800\", \"send_rate\":\"0\", \"send_num\":\"500\", \"send_type\":\"2\", \"send_ext\":\"限1次\", \"ex_send\":[]}],\"utp_mpinfo_ex\":{\"title\":\"\", \"type\":\"\"}}}";
                
            JsonParse parse = new JsonParse(str_data);
            if (callback != null)
            {
                callback(parse);
            }

            return false;
        }

        /// <summary>
        /// Maps a pay result code to a game text ID and shows it. Code 18 starts re-authentication
        /// instead of showing text. Any code not listed is only logged.
        /// </summary>
        bool DoResult(uint uiResultCode)
        {
            bool bstate = false;
            uint str_log_id = 0;
            //需要们弹窗提示的
            switch (uiResultCode)
            {
                case 11:
                    {
                        str_log_id = 380104;//登录验证已经过期(11)，请重新登录
                        break;
                    }
                case 18:
                    {
                        OnPayTokenExpired();
                        break;
                    }
                case 4:
                    {
                        str_log_id = 380109;//您的账号涉及交易风险，无法进行交易，请联系客服
                        break;
                    }
                case 55:
                    {
                        str_log_id = 380112;//充值异常(55)，请联系客服
                        break;
                    }
                case 1025:
                    {
                        str_log_id = 380113;//请求输入的超时或不符合规定(1025)，请联系客服
                        break;
                    }
                case 1002://网络异常
                    {
                        str_log_id = 380114;//充值异常(%d)，请联系客服
                        break;
                    }
                case 1034:
                    {
                        str_log_id = 380115;
                        break;
                    }
                default:
                    {
                        CyteTia.Debug.Error("{0}AplloPay.DoResult:{1}", LOGTAG, uiResultCode);
                        break;
                    }
            }

            // Zero means no message was chosen, which happens for code 18 and for unknown codes.
            if (str_log_id != 0)
            {
                var game_text_mgr = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (game_text_mgr != null)
                {
                    game_text_mgr.ShowGameText((ENMGameTextID)str_log_id); 
                }
            }

            return bstate;
        }
       
      
        /// <summary>
        /// Builds a '*'-separated string: app id chosen by platform, a literal 1, open id, hero
        /// level, server id (0 without a protocol system), and the role id only when it is
        /// non-zero. For example, app id A, open id O, level 30, server 5 and role 0 give
        /// "A*1*O*30*5"; role 42 adds "*42".
        /// </summary>
        string GetPfExtDescriptor(ulong ulRoleID = 0UL)
        {
            StringBuilder sbPf = new StringBuilder();
            if (EnterGameData.m_ePlatForm == ApolloPlatform.QQ)
            {
                sbPf.Append(ApolloManager.ApolloSdkInfo.ms_QQAppId);
            }
            else if (EnterGameData.m_ePlatForm == ApolloPlatform.Guest)
            {
                sbPf.AppendFormat("G_{0}", ApolloManager.ApolloSdkInfo.ms_QQAppId); // 测试
            }
            else
            {
                sbPf.Append(ApolloManager.ApolloSdkInfo.yla_Wechat_Appid);
            }

            // 因为现在没有归类系统,所以用1来占位
            sbPf.Append("*1");
            sbPf.AppendFormat("*{0}", ApolloManager.TDIR_OPEN_ID);

            sbPf.AppendFormat("*{0}", ActorUtility.GetHeroLevel());
            int iZoneID = 0;
            var servers = CyteTia.Framework.GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
            if (servers != null)
            {
                iZoneID = servers.GetServerID();
            }
            // 角色所在游戏分区
            sbPf.AppendFormat("*{0}", iZoneID);

            // 角色角色ID
            if (ulRoleID != 0UL)
            {
                sbPf.AppendFormat("*{0}", ulRoleID);
            }

            return sbPf.ToString();
        }


        /// <summary>
        /// Fills the fields shared by every pay request. On a failed account-record read, it logs
        /// and returns with payinfo unfilled, and callers go on to submit it anyway. The count,
        /// modified flag and role ID parameters only feed ProductId, or are not read at all.
        /// </summary>
        void FillPathData(ref MidasBasePayInfo payinfo, int iCount, bool bModified,  UInt64 uZoonID, UInt64 ulRoleID, string OfferId)
        {
            var login_service = IApollo.Instance.GetAccountService();
            var logInfo_iMSDK = new IMSDKAccountInfo();
            ApolloAccountInfo loginfo = logInfo_iMSDK;
            var result = login_service.GetRecord(ref loginfo);
            if (result != ApolloResult.Success)
            {
                CyteTia.Debug.Error("{0} {1} {2}", LOGTAG, " get ApolloAccountInfo failed In FillPathData", result);
                return;
            }
           
            payinfo.OpenId = logInfo_iMSDK.OpenId;
            payinfo.OfferId = OfferId;
            payinfo.ZoneId = uZoonID.ToString();
            payinfo.Pf = logInfo_iMSDK.Pf;
            payinfo.Country = mCurContry;
            payinfo.CurrencyType = mCurCurrency;
            payinfo.PayChannel = mPayChannel;
            // The product id is built from the count, so a count of 300 gives
            // "tw.dranoren.yld.300"; subscriptions overwrite it afterwards.
            payinfo.ProductId = string.Format("tw.dranoren.yld.{0}", iCount);
        }

        //包月/周卡
        bool FillTimeCardData(ref MidasSubscribeInfo pay4MCInfo, int Cardtype, UInt64 uZoonID, UInt64 ulRoleID, string OfferId)
        {
            bool bRet = true;

            // The as-cast gives a base-typed reference to the same object, so FillPathData writes
            // into pay4MCInfo. Count 1 yields a product id ending in ".1", which the switch below
            // replaces for known card types.
            MidasBasePayInfo BasePath = pay4MCInfo as MidasBasePayInfo;
            FillPathData(ref BasePath, 1, false, uZoonID, ulRoleID, OfferId);

            // For an unknown card type, the base fields and AppExtends are still set, but the
            // false result makes Pho_Pay drop the object.
            switch (Cardtype)
            {
                case (int)iMSDKAdapter.PayUp.MCOST_FLAG_MONTH:
                    {
                        pay4MCInfo.ProductId = "com.tencent.ylzt.month_30";
                        pay4MCInfo.ServiceCode = "1001";
                        pay4MCInfo.ServiceName = "月卡";
                        pay4MCInfo.ChannelExtras = "payItem=30";
                        break;
                    }
                case (int)iMSDKAdapter.PayUp.MCOST_FLAG_WEEK:
                    {                        
                        pay4MCInfo.ProductId = "com.tencent.ylzt.week7";
                        pay4MCInfo.ServiceCode = "1002";
                        pay4MCInfo.ServiceName = "周卡";
                        pay4MCInfo.ChannelExtras = "payItem=7";
                        break;
                    }
                default:
                    {
                        bRet = false;
                        break;
                    }
            }
            // Set for every card type, including an unknown one.
            pay4MCInfo.AppExtends = "a=b&c=d";

            return bRet;
        }



        //会员/超级会员
        bool FillVIPCardData(ref MidasSubscribeInfo pay4MonthInfo, int Cardtype, UInt64 uZoonID, UInt64 ulRoleID, string OfferId)
        {
            bool bRet = true;

            MidasBasePayInfo BasePath = pay4MonthInfo as MidasBasePayInfo;            
            FillPathData(ref BasePath, 1, false, uZoonID, ulRoleID, OfferId);

            string sVip = ApolloManager.ApolloSdkInfo.GetQQVIPAID();
            switch (Cardtype)
            {
                case (int)iMSDKAdapter.PayUp.MCOST_FLAG_QQVIP:
                    {
                        pay4MonthInfo.ServiceCode = "LTMCLUB";
                        pay4MonthInfo.ServiceName = "QQ會員";
                        bRet = true;
                        break;
                    }
                case (int)iMSDKAdapter.PayUp.MCOST_FLAG_SUPER_QQVIP:
                    {
                        pay4MonthInfo.ServiceCode = "CJCLUBT";
                        pay4MonthInfo.ServiceName = "超級QQ會員";
                        bRet = true;
                        break;
                    }
                default:
                    {                        
                        bRet = false;
                        break;
                    }
            }

            return bRet;
        }

    
        //实际支付过程
        bool RealPay(MidasBasePayInfo payInfo, int iPayType, RefreshPayResultEvent callback)
        {
            if (!mbWalkable)
            {
                CyteTia.Debug.Error("{0} {1}", LOGTAG, "ApolloPay:Pay Init failure!");
                return false;
            }
            if (mbInPaying)
            {
                CyteTia.Debug.Error("{0} {1} {2}", LOGTAG, "ApolloPay:mbInPaying:", mbInPaying);
                return false;
            }

            IiMSDKPayService PayService = IApollo.Instance.GetService(eServiceType.Pay) as IiMSDKPayService;
            // Removing earlier handlers first keeps a previous payment's closure from firing its
            // own callback on this payment's result.
            PayService.ClearPayEvent();
            PayService.PayEvent += (payResponseInfo) =>
            {
                bool bIsSuccess = false;
                bool bIsRefresh = false;
                int iRetParam = 0;
                mbInPaying = false;
                MidasPayResponseInfo responceInfo = (payResponseInfo as MidasPayResponseInfo);
                if (responceInfo != null)
                {
                    bIsSuccess = (responceInfo.Result.RetCode == 0);//0：成功
                    bIsRefresh = true;
                    if (responceInfo.Result.RetCode == 59)
                    {
                        //需要重新登录验证
                        OnPayTokenExpired();
                    }
                    if (bIsRefresh && callback != null)
                    {
                        callback(bIsSuccess, iPayType, iRetParam);
                    }
                }
            };
            // Set before calling Pay. Either the result handler or the failure branch below clears
            // it again.
            mbInPaying = true;
            var bRet = PayService.Pay(payInfo);
            if (!bRet)
            {
                CyteTia.Debug.Error("{0}{1}", LOGTAG, "pay failed!");                
                mbInPaying = false;
            }
            return true;
        }


        /// <summary>
        /// Shares mbInPaying with payments, so an info request and a payment never overlap. Count 0
        /// gives a product id ending in ".0". The result is delivered to GetInfoCallback.
        /// </summary>
        bool Pho_GetRechargeInfo(UInt64 uZoonID, UInt64 ulRoleID, GetRechargeInfoEvent callback)
        {
            if (!mbWalkable)
            {
                return false;
            }
            if (mbInPaying)
            {
                return false;
            }

            IiMSDKPayService payService = IApollo.Instance.GetService(eServiceType.Pay) as IiMSDKPayService;
            if (payService == null)
            {
                CyteTia.Debug.Error("{0}{1}", LOGTAG, "IApolloPayService payService == null ");
                return false;
            }
           
            MidasGameInfo payInfo = new MidasGameInfo();

            // Set only after the service lookup succeeded, so an early return never leaves the
            // flag stuck.
            mbInPaying = true;
                        
            MidasBasePayInfo basePayInfo = payInfo as MidasBasePayInfo;
            string OfferId = ApolloManager.ApolloSdkInfo.GetPayOfferId();
            FillPathData(ref basePayInfo, 0, false, uZoonID, ulRoleID, OfferId);
            

            // Kept in a field because the service callback passes only the result dictionary.
            mGetRechargeInfoEvent = callback;
            payService.GetInfo("mp", payInfo, GetInfoCallback);

            return true;
        }

        /// <summary>
        /// Clears the busy flag and serializes the dictionary back to JSON for JsonParse. Ret 0
        /// sends the parse result to the stored callback; any other value sends null. A missing
        /// "ret" key, or a value not boxed as long, throws before the callback runs.
        /// </summary>
        void GetInfoCallback(Dictionary<string, object> result)
        {           
            mbInPaying = false;
            string strJosn = MiniJSON.Json.Serialize(result);
                       
            if ((long)result["ret"] == 0)
            {
                JsonParse parse = new JsonParse(strJosn);
                if (mGetRechargeInfoEvent != null)
                {
                    mGetRechargeInfoEvent(parse);
                }
            }
            else if (mGetRechargeInfoEvent != null)
            {
                mGetRechargeInfoEvent(null);
            }
        }

        /// <summary>
        /// Builds a different pay info per type. Currency uses MidasGameInfo with the count in the
        /// product id. Week and month cards use subscription info with fixed product ids. The two
        /// membership types use subscription info with service codes.
        /// </summary>
        public bool Pho_Pay(int iPayType, int iCount, UInt64 uZoonID, UInt64 ulRoleID, bool bModified, RefreshPayResultEvent callback)
        {
            bool bIsSuccess = false;
            MidasBasePayInfo payInfo = null;
            string OfferId = ApolloManager.ApolloSdkInfo.GetPayOfferId();
            switch (iPayType)
            {
                case (int)iMSDKAdapter.PayUp.MCOST_XINGDOU:
                    {
                        payInfo = new MidasGameInfo();
                        // payInfo is already of the base type, so it can be passed by ref
                        // directly.
                        FillPathData(ref payInfo, iCount, bModified, uZoonID, ulRoleID, OfferId);
                        break;
                    }
                // Both card types share one branch, and FillTimeCardData chooses the product from
                // iPayType.
                case (int)iMSDKAdapter.PayUp.MCOST_FLAG_WEEK://周卡
                case (int)iMSDKAdapter.PayUp.MCOST_FLAG_MONTH://月卡
                    {
                        MidasSubscribeInfo monInfo = new iMSDKAdapter.MidasSubscribeInfo();
                        bool bRet = FillTimeCardData(ref monInfo, iPayType, uZoonID, ulRoleID, OfferId);
                        if (bRet)
                        {
                            payInfo = monInfo;

                        }
                        else
                        {
                            CyteTia.Debug.Error("{0}{1}", LOGTAG, " ApolloPay: FillTimeCardData type parameter Error !");                            
                        }
                        break;
                    }
                case (int)iMSDKAdapter.PayUp.MCOST_FLAG_QQVIP:
                case (int)iMSDKAdapter.PayUp.MCOST_FLAG_SUPER_QQVIP://超级会员
                    {
                        MidasSubscribeInfo vipInfo = new iMSDKAdapter.MidasSubscribeInfo();
                        bool bRet = FillVIPCardData(ref vipInfo, iPayType, uZoonID, ulRoleID, OfferId);
                        if (bRet)
                        {
                            payInfo = vipInfo;
                        }
                        else
                        {
                            CyteTia.Debug.Error("{0}{1}", LOGTAG, "ApolloPay: FillTimeCardData type parameter Error !");                           
                        }
                        break;
                    }
            }
            

            // Unknown pay types and failed fill steps leave payInfo null, so false is returned and
            // no payment is made; otherwise the result of RealPay is returned.
            if (payInfo != null)
            {
                bIsSuccess = RealPay(payInfo, iPayType, callback);
            }

            return bIsSuccess;
        }

        /// <summary>
        /// Fills the base fields with an empty offer id, then overwrites it with the goods offer
        /// id. Pf gets the role ID appended, for example "p" with role 42 gives "p-42". The goods
        /// name becomes the product id. With no callback, the result only clears mbInPaying.
        /// </summary>
        public bool Pho_BuyGoods(string strGoodsDesc, string strGoodsName)
        {
            bool bIsSuccess = false;

            string OfferId = ApolloManager.ApolloSdkInfo.GetBuyGoodsOfferId();
            UInt64 zoonID = GetHerorZoonID();
            UInt64 roleID = GetHerorRoleID();

            MidasGoodsInfo buyGoodinfo = new MidasGoodsInfo();
            
            MidasBasePayInfo goodsInfo = buyGoodinfo as MidasBasePayInfo;                         
            FillPathData(ref goodsInfo, 0, false, zoonID, roleID, string.Empty);

            buyGoodinfo.OfferId = OfferId;
            buyGoodinfo.ChannelExtras = strGoodsDesc;
            buyGoodinfo.Pf = buyGoodinfo.Pf + "-" + roleID.ToString();
            buyGoodinfo.ProductId = strGoodsName;
            bIsSuccess = RealPay(buyGoodinfo, 0, null);

            return bIsSuccess;
        }       

        /// <summary>
        /// Only the move from login to adventure sends the reward-info request. Every other
        /// transition is ignored.
        /// </summary>
        private void ReqRechargeFirstRewardInfo(ENMGameState oldState, ENMGameState newState, int oldSceneId, int param)
        {
            if (oldState == ENMGameState.GS_LOGIN && newState == ENMGameState.GS_ADVENTURE)
            {
                ReqRechageFirstInfo();
            }
        }

        /// <summary>
        /// Error results return early, so the previous reward list stays in place.
        /// </summary>
        void _OnResponseReqFirstRewardInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            var csInfo = msg.stBody.stCSRspFirstSaveGiftInfo;
            _InitRechargeFirstInfo(csInfo);
        }

        /// <summary>
        /// Rebuilds the list from the first bItemInfoCnt entries. A count of 0 leaves it empty.
        /// </summary>
        void _InitRechargeFirstInfo(CSRspFirstSaveGiftInfo info)
        {
            m_listReward.Clear();
            for (int i = 0; i < info.bItemInfoCnt; i++)
            {
                RewardStruct reward = new RewardStruct();
                reward.IdProps = info.astItemInfo[i].iItemID;
                reward.IdText = info.astItemInfo[i].iItemDescID;
                reward.IdTextDetail = info.astItemInfo[i].iItemDetailID;
                reward.Num = info.astItemInfo[i].iItemNum;
                m_listReward.Add(reward);
            }
        }

        /// <summary>
        /// Order matters: the token check comes first, then the lazy pay init, then the role and
        /// zone lookup, which falls back to 0 without role data. A failed init still reaches
        /// Pho_Pay, and RealPay then refuses on mbWalkable.
        /// </summary>
        public bool Pay(int iPayType, int iCount, bool bModified, RefreshPayResultEvent callback)
        {
            bool bIsSuccess = false;
            
            if (!ValidatePayToken())
                return bIsSuccess;
            
            // The flag is set only when PaySvrInit succeeded, so a failed init is tried again
            // on the next request; RealPay still checks mbWalkable.
            if (!m_bInitPay)
            {
                PaySvrInit();
                m_bInitPay = mbWalkable;
            }

            UInt64 roleID = GetHerorRoleID();
            UInt64 zoonID = GetHerorZoonID();

            bIsSuccess = Pho_Pay(iPayType, iCount, zoonID, roleID, bModified, callback);

            return bIsSuccess;
        }

        /// <summary>
        /// A null or empty description is rejected before the token check. The goods name is not
        /// checked.
        /// </summary>
        public bool BuyGoods(string strGoodsDesc, string strGoodsName)
        {
            bool bIsSuccess = false;
            if (string.IsNullOrEmpty(strGoodsDesc))
            {
                return bIsSuccess;
            }

            if (!ValidatePayToken())
                return bIsSuccess;

            if (!m_bInitPay)
            {
                PaySvrInit();
                m_bInitPay = mbWalkable;
            }

            bIsSuccess = Pho_BuyGoods(strGoodsDesc, strGoodsName);

            return bIsSuccess;
        }

        /// <summary>
        /// Clears the busy flag so a new request can start if a response never arrived. The
        /// attached pay handler is left in place.
        /// </summary>
        public void ReFreshPayState()
        {
            mbInPaying = false;
        }

        /// <summary>
        /// Unlike Pay and BuyGoods, this does not validate the token first.
        /// </summary>
        public bool GetRechargeInfo(GetRechargeInfoEvent callback)
        {
            bool bIsSuccess = false;

            if (!m_bInitPay)
            {
                PaySvrInit();
                m_bInitPay = mbWalkable;
            }

            UInt64 roleID = GetHerorRoleID();
            UInt64 zoonID = GetHerorZoonID();

            bIsSuccess = Pho_GetRechargeInfo(zoonID, roleID, callback);

            return bIsSuccess;
        }

        /// <summary>
        /// Returns the live list, which the next 7064 response clears and refills.
        /// </summary>
        public List<RewardStruct> GetRewardList()
        {
            return m_listReward;
        }

        /// <summary>
        /// Sends message 7063 to the game server. The reward list changes only when a 7064 message
        /// reaches the handler registered in Initialize.
        /// </summary>
        public void ReqRechageFirstInfo()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg(7063u, 0u);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Sends message 7065 to the game server. No response to it is handled here.
        /// </summary>
        public void ReqAcquireReward()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg(7065u, 0u);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }
    }
}
