/*
 * Singleton service behind sharing. Initialize loads the share config file asynchronously, and
 * _OnShareBinLoaded indexes it by sub-function type; the service state becomes Initialized only
 * after a successful load. Callers set the current info with SetWarShareInfo and then call Share,
 * which opens the anchor or war panel and gives that stored info to the panel's controller once it
 * has loaded. The panels use GetShareTip for text, use the scene and circle-result setters to
 * write into the same info object, and use ReportShare to tell the game server about a click.
 */
using UnityEngine;
using System;
using CyteTia.Framework;
using CyteTia;
using Apollo;
using tsf4g_tdr_csharp;
using System.Collections.Generic;
using UnityEngine.UI;
using pelnelix;
using net;
using System.Text;

namespace CyteTia
{
    public class ShareSystem :Singleton<ShareSystem>, IInitializeable, IShareSystem
    {
        
        public ShareType CurrentShareType;

        /// <summary>
        /// This object is shared by reference: GetCurrentShareInfo returns it and the setters write
        /// into it, so every panel sees the same object.
        /// </summary>
        private BaseShareInfo CurrentShareInfo;

        /// <summary>
        /// Stays at its default value until the config loads; UnInitialize sets it to Shutdown.
        /// </summary>
        protected eServiceState m_eServiceState;
        public uint uiServiceLevel { get; set; }

        #region IShareSystem
        private List<C_ShareConf> share_confs;//配置文件
        private Dictionary<SubFunctionTypeDef, C_ShareConf> share_confs_dict;//配置文件
        #endregion

        public void Initialize()
        {
            share_confs = new List<C_ShareConf>();
            share_confs_dict = new Dictionary<SubFunctionTypeDef, C_ShareConf>();
            RegisterEventHandler(); 

            // Loading finishes later in _OnShareBinLoaded. Until then share_confs_dict is empty,
            // and GetShareTextByType returns an empty string.
            BinFileLoader.LoadBinFileData<C_ShareConf>("BinFile/share/c_share_info.bin", _OnShareBinLoaded);
        }

        public void UnInitialize()
        {
            share_confs = null;
            share_confs_dict = null;
            UnRegisterEventHandler();
            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }


        #region 事件注册
        private void RegisterEventHandler()
        {
            
        }

        private void UnRegisterEventHandler()
        {

        }
        #endregion

        public void Share(ShareType type, object param=null)
        {
            // The type is recorded before the UI check, so it reflects the request even when no
            // panel can open.
            CurrentShareType = type;
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys == null)
            {
                Debug.Error("KUISys Error!");
                return;
            }
            if(type == ShareType.AnchorShare)
            {
                uiSys.ReqLoadUI(UIID.UIID_AnchorShare, _OnAnchorShareLoaded, param);
            }
            else if(IsShareWare(type))
            {
                uiSys.ReqLoadUI(UIID.UIID_WarShare, _OnWarShareLoaded,param);
            }
        }

        void _OnWarShareLoaded(object para, GameObject go)
        {
            WarShareCtrl ctrl = go.GetComponent<WarShareCtrl>();
            if(ctrl != null)
            {
                // The panel receives CurrentShareInfo, not the param passed to ReqLoadUI, so
                // SetWarShareInfo must already hold the info to show.
                ctrl.ShowShareInfo(CurrentShareInfo);
            }
        }

        void _OnAnchorShareLoaded(object para, GameObject go)
        {
            AnchorShareCtrl ctrl = go.GetComponent<AnchorShareCtrl>();
            if(ctrl!=null)
            {
                ctrl.ShowShareInfo(CurrentShareInfo);
            }
        }

        public bool IsShareWare(ShareType shareType)
        {
            // Returns true only for the three war share types; Share uses this to choose the war
            // panel.
            return shareType == ShareType.GuoZhanShare || shareType == ShareType.HuangChengZhanShare || shareType == ShareType.WangChengZhanShare;
        }

        #region IShareSystem

        //加载配置文件
        private void _OnShareBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On an error or null data, the existing tables and service state are kept unchanged.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
            {
                return;
            }

            share_confs.Clear();
            share_confs_dict.Clear();

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                C_ShareConf share = listLoadedBinData[i] as C_ShareConf;
                share_confs.Add(share);
                SubFunctionTypeDef _function = (SubFunctionTypeDef)share.SubFunction;
                // A later entry with the same SubFunction replaces the earlier one in the
                // dictionary, while the list keeps both entries.
                if(!share_confs_dict.ContainsKey(_function))
                {
                    share_confs_dict.Add(_function, share);
                }
                else
                {
                    share_confs_dict[_function] = share;
                }
            }
            m_eServiceState = eServiceState.Initialized;
        }

        //获取分享战报的战报标题
        public string GetShareTip(ShareType shareType)
        {
            // The anchor tip comes from game text whenever that service exists; the literal string
            // is only a fallback.
            if (shareType == ShareType.AnchorShare)
            {
                string tips = "我在禦龍在天手遊主播頻道與主播暢聊，你也來吧！";
                IGameTextManager gameText = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (gameText != null)
                {
                    tips = gameText.GetGameText(ENMGameTextID.TEXTID_ANCHOR_SHARE_TIP);
                }
                return tips;
            }

            string serverName = string.Empty;
            serverName += EnterGameData.m_LoginServerName;

            string countryName = ActorUtility.GetCountryNameWithNoBracket((net.ENMCountryID)ActorUtility.GetHeroCountryID());

            string typeTxt = GetShareTextByType(shareType);
            // Example: the template "X %s1 Y %s2" becomes "X Srv Y Cty", where Srv is the login
            // server name and Cty is the hero's country name.
            StringBuilder sb = new StringBuilder(typeTxt);
            sb.Replace("%s2", countryName);
            sb.Replace("%s1", serverName);

            return sb.ToString();
        }

        //根据分享类型获取展开文本
        public string GetShareTextByType(ShareType shareType)
        {
            SubFunctionTypeDef _function = GetSubFunctionTypeByShareType(shareType);
            C_ShareConf share;
            if(share_confs_dict.TryGetValue(_function, out share))
            {
                return StringUtility.UTF8BytesToString(ref share.ShareText);
            }

            // If the type has no config entry, the text is empty, and GetShareTip then returns an
            // empty string for it.
            return string.Empty;
        }

        //根据分享类型灰国传枚举的功能ID
        public SubFunctionTypeDef GetSubFunctionTypeByShareType(ShareType shareType)
        {
            SubFunctionTypeDef _function;
            switch(shareType)
            {
                case ShareType.GuoZhanShare:        _function = SubFunctionTypeDef.SUB_TYPE_COUNTRY_WAR;    break;
                case ShareType.HuangChengZhanShare: _function = SubFunctionTypeDef.SUB_TYPE_HUANGCHEN_WAR;  break;
                case ShareType.WangChengZhanShare:  _function = SubFunctionTypeDef.SUB_TYPE_WANGCHEN_WAR;   break;
                // Every other type, including the anchor share, maps to SUB_TYPE_PHOTOGRAPH.
                default:                            _function = SubFunctionTypeDef.SUB_TYPE_PHOTOGRAPH;     break;
            }
            return _function;
        }

        public string GetShareTitle(ShareType shareType)
        {
            // Types other than the three war shares get an empty title.
            string title = string.Empty;
            if(shareType == ShareType.GuoZhanShare)
            {
                title = "國戰";
            }
            else if(shareType == ShareType.HuangChengZhanShare)
            {
                title = "皇城戰";
            }
            else if(shareType == ShareType.WangChengZhanShare)
            {
                title = "王城戰";
            }

            return title;
        }

        public void SetWarShareInfo(BaseShareInfo info)
        {
            this.CurrentShareInfo = info;
        }

        public BaseShareInfo GetCurrentShareInfo()
        {
            return CurrentShareInfo; 
        }

        public void SetCurrentShareToCircleResult(ShareToCirclResult result)
        {
            // Does nothing when no info has been set.
            if(CurrentShareInfo!=null)
                CurrentShareInfo.CurrentShareToCircleResult = result;
        }

        public void SetCurrentShareScene( bool bSessionMode)
        {
            // CurrentShareInfo must already be set, because it is written here without a null
            // check.
            CurrentShareInfo.shareScene = bSessionMode;
        }
        //report to server
        public bool ReportShare(SubFunctionTypeDef type)
        {
            CSPKG package = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SHARE_CLICK_OSS, 0);
            package.stBody.stCSReqShareClickOss.iChannel = (int)type;

            NetworkSys.Instance.SendCSMsg(ref package, eYlmConnectorType.GameSvr);

            // Returns true as soon as the message is handed to the send call; no reply is awaited.
            return true;
        }

        //获取渠道   
        public string GetShareChannel()
        {
            string channel = string.Empty;
            if (EnterGameData.m_ePlatForm == ApolloPlatform.Facebook)
            {
                channel = "facebook_share";
            }
            return channel;
        }

        //构建ExtraJson
        public string BuildShareExtraJson()
        {
            string extraJson = string.Empty;
            string channel = GetShareChannel();
            // Only the Facebook platform gets extra JSON, which on Facebook is
            // {"shareType":"facebook_share"}; on every other platform the result is an empty
            // string.
            if (channel == string.Empty)
            {
                return extraJson;
            }

            extraJson = "{\"shareType\":\"" + channel + "\"}";
            return extraJson;
        }

        public iMSDKAdapter.ApolloMessageType GetShareMessageType()
        {
            // Every call returns IMAGE_DIALOG.
            iMSDKAdapter.ApolloMessageType messageType = iMSDKAdapter.ApolloMessageType.IMAGE_DIALOG;
            return messageType;
        }

        #endregion
    }

}
