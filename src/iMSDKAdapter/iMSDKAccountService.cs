using System;
using System.Collections.Generic;
using Apollo;
using UnityEngine;
using Tencent.iMSDK;

namespace iMSDKAdapter
{
    internal class iMSDKAccountService : ApolloObject, IiMSDKAccountService
    {
        private const int RetCodeSuccess = 1;
        private const uint LDServiceType = 207;

        /// <summary>
        /// imsdk account service instance
        /// </summary>
        private static iMSDKAccountService instance;
        private string gameid;

        private iMSDKAccountService()
        {
        }

        // imsdk account service instance
        public static iMSDKAccountService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new iMSDKAccountService();
                }
                return instance;
            }
        }

        public event AccountInitializeHandle InitializeEvent;
        public event AccountLoginHandle LoginEvent;
        public event AccountLogoutHandle LogoutEvent;
        public event AccountResetHandle ResetEvent;
        public event RefreshAccessTokenHandler RefreshAtkEvent;
        public event RealNameAuthHandler RealNameAutEvent;
        private static bool isLoginInitialized = false;
        private static bool isExtendInitialized = false;

        private static List<string> permissionList = new List<string>();

        #region IApolloService implementation

        public bool Initialize(ApolloBufferBase initInfo = null)
        {
            IMLogin.Instance.Initialize();

            IMSDKAccountInitInfo imsdkInitInfo = initInfo as IMSDKAccountInitInfo;
            if (imsdkInitInfo == null)
            {
                permissionList.Clear();
            }
            else
            {
                gameid = imsdkInitInfo.GameID;
                permissionList.Clear();
                permissionList.AddRange(imsdkInitInfo.PermissionList);
            }

            if (iMSDKAdapter.SDKType == IMSDKType.LD)
            {
                IMLogin.Instance.SetChannel("LD");
            }

            if (InitializeEvent != null)
            {
                InitializeEvent(ApolloResult.Success, null);
            }

            return true;
        }

        public void Login(ApolloPlatform platform)
        {
            if (platform == ApolloPlatform.AutoLogin)
            {
                IMLogin.Instance.QuickLogin(this.OnLogin);
            }
            else
            {
                IMLogin.Instance.SetChannel(iMSDKCommon.ConvertToiMSDKChannel(platform));

                if (iMSDKAdapter.SDKType != IMSDKType.IMSDK)
                {
                    IMLogin.Instance.SetType(iMSDKCommon.ConvertToiMSDKType(platform));
                }

                IMLogin.Instance.Login(OnLogin, permissionList);
            }   
        }

        private void OnLogin(IMLoginResult result)
        {
            if (result.IMSDKRetCode == RetCodeSuccess)
            {
                CustomAccountAdapter.Instance.Install();

                IApollo.Instance.SwitchPlugin("Custom");

                CustomAccountInitInfo info = new CustomAccountInitInfo();
                info.AppId = result.GameId.ToString();

                if (iMSDKAdapter.SDKType == IMSDKType.LD)
                {
                    IiMSDKLDService ld = IApollo.Instance.GetService(LDServiceType) as IiMSDKLDService; 
                    info.Platform = ld.CurrentLoginType();
                }
                else
                {
                    //imsdk登录方式
                    info.Platform = iMSDKCommon.ConvertFromChannel(result.Channel);
                }
                            
                info.OpenId = result.OpenId;

                ApolloToken access_token = new ApolloToken();
                access_token.Type = ApolloTokenType.Access;
                access_token.Value = result.InnerToken;
                info.TokenList.Add(access_token);


                ApolloAccountService.Instance.Initialize(info);
            }

            if (LoginEvent != null)
            {
                IMSDKAccountInfo accountInfo = new IMSDKAccountInfo();
                GetAccountInfoFromImsdkResult(result, ref accountInfo);
                LoginEvent(iMSDKCommon.ConvertFromIMSDKResult(result), accountInfo);
            }

        }

        public void Logout()
        {
            IMLogin.Instance.Logout();
            if (LogoutEvent != null)
            {
                LogoutEvent(ApolloResult.Success);
            }
        }


        public ApolloResult GetRecord(ref ApolloAccountInfo accountInfo)
        {
            IMLoginResult result = IMLogin.Instance.GetLoginResult();

            IMSDKAccountInfo imsdkAccountInfo = accountInfo as IMSDKAccountInfo;
            GetAccountInfoFromImsdkResult(result, ref imsdkAccountInfo);
            return iMSDKCommon.ConvertFromIMSDKResult(result);
        }

        public string GetAppId(ApolloPlatform platform)
        {
			IMLoginResult result = IMLogin.Instance.GetLoginResult ();
			if(result!=null){
				return result.GameId.ToString();
			}
            return null;
        }

        #endregion

        #region IApolloAccountService implementation

        public void BindChannel(ApolloBufferBase info, AccountBindDelegate callback = null)
        {
            IMSDKAccountBindInfo bindInfo = info as IMSDKAccountBindInfo;
            if (bindInfo == null)
            {
                if (callback != null)
                {
                    ApolloResult result = ApolloResult.Fail;
                    callback(result, null);
                }
            }
            else
            {
                string channel = iMSDKCommon.ConvertToiMSDKChannel(bindInfo.Platform);
                string openType = iMSDKCommon.ConvertToiMSDKType(bindInfo.Platform);
                IMLogin.Instance.Bind(channel, result =>{

                    IMSDKAccountInfo accountInfo = new IMSDKAccountInfo();
                    GetAccountInfoFromImsdkResult(result, ref accountInfo);
                    if (callback != null)
                    {
                        ApolloResult apolloResult = iMSDKCommon.ConvertFromIMSDKResult(result);
                        callback(apolloResult, accountInfo);
                    }

                }, openType, bindInfo.ExtraInfo);
            }
        }

        public bool IsLogin()
        {
            return IMLogin.Instance.IsLogin();
        }

        [Obsolete("not support for imsdk", true)]
        public bool IsPlatformInstalled(ApolloPlatform platform)
        {
            return false;
        }

        [Obsolete("not support for imsdk", true)]
        public bool IsPlatformSupportApi(ApolloPlatform platform)
        {
            return false;
        }

        [Obsolete("not support for imsdk", true)]
        public void Reset()
        {

        }

        [Obsolete("not support for imsdk", true)]
        public void SetAccount(ulong uin, string password, string qqAppId = "")
        {

        }

        [Obsolete("not support for imsdk", true)]
        public void RefreshAccessToken()
        {

        }

        [Obsolete("not support for imsdk", true)]
        public void RealNameAuth(ApolloRealNameAuthInfo info)
        {

        }
        #endregion

        private void GetAccountInfoFromImsdkResult(IMLoginResult result, ref IMSDKAccountInfo accountInfo)
        {
            accountInfo.Platform = iMSDKCommon.ConvertFromChannel(result.Channel);

            if (result.IMSDKRetCode == RetCodeSuccess)
            {
                accountInfo.OpenId = result.OpenId;     //游戏openid
                accountInfo.UserId = result.ChannelUserId; // guidid
                accountInfo.UserName = result.GuidUserNick; // 用户名称
                accountInfo.UserBirthday = result.GuidUserBirthday; // 用户生日
                accountInfo.UserSex = result.GuidUserSex; // 用户性别
                accountInfo.UserPortrait = result.GuidUserPortrait; // 用户头像
                accountInfo.Channel = result.ChannelId; // IMSDK渠道种类
                accountInfo.ExtraJson = result.RetExtraJson; // 登录过程中的额外返回信息 (一般为Json结构)
                accountInfo.Token = result.ChannelToken;

                if (!string.IsNullOrEmpty(result.OpenId) && !string.IsNullOrEmpty(gameid))
                {
                    if (iMSDKAdapter.SDKType == IMSDKType.LD)
                    {

                        IiMSDKLDService ld = IApollo.Instance.GetService(LDServiceType) as IiMSDKLDService;

                        //如果使用的LD单独登录方式 PF重新赋值
                        if (ld.IsPrepareDone())
                        {
                            ApolloPlatform platform = ld.CurrentLoginType();
                            string platformStr = "LD";
                            if (platform == ApolloPlatform.LD)
                            {
                                platformStr = "LD";
                            }
                            else if (platform == ApolloPlatform.Guest)
                            {
                                platformStr = "LD_GU";
                            }
                            else if (platform == ApolloPlatform.Facebook)
                            {
                                platformStr = "LD_FB";
                            }
                            else if (platform == ApolloPlatform.Wechat)
                            {
                                platformStr = "LD_WX";
                            }
                            accountInfo.Pf = GetPf(result.OpenId, platformStr);
                        }
                        else
                        {
                            accountInfo.Pf = string.Empty;
                        }
                        
                    }
                    else
                    {
                       accountInfo.Pf = GetPf(result.OpenId, result.Channel);
                    }
                    
                }


                //权限
                if (result.ChannelPermissions != null && result.ChannelPermissions.Count != 0)
                {
                    accountInfo.PermissionList.Clear();
                    accountInfo.PermissionList.AddRange(result.ChannelPermissions);
                }

                ApolloToken token_channel = new ApolloToken();
                token_channel.Type = ApolloTokenType.Access;
                token_channel.Value = result.InnerToken;
                accountInfo.TokenList.Clear();
                accountInfo.TokenList.Add(token_channel);
            }
        }

        private string GetPf(string openid, string loginChannel)
        {
            if (gameid == null)
            {
                return null;
            }

            string platform = string.Empty;
#if UNITY_ANDROID && !UNITY_EDITOR
            platform = "android";
#elif UNITY_IOS && !UNITY_EDITOR
            platform = "ios";
#endif
            string partition = "2001";
            string idipId = "2011";

            System.Text.StringBuilder sb = new System.Text.StringBuilder("IEG_iTOP");
            sb.Append("-" + partition);
            sb.Append("-" + platform);
            sb.Append("-" + idipId);

            sb.Append("-" + loginChannel);
            sb.Append("-" + gameid);
            sb.Append("-" + openid);
            sb.Append("-AppCode");
            return sb.ToString();
        }
    }
}
