/*
 * Keeps a client-side copy of the player's mailbox and sends the mail requests to the game server.
 * Initialize registers ten server-message handlers and starts two asynchronous template-config
 * loads, and the service reports Initialized only after both loads succeed. Request methods only
 * send packets; the matching handlers change local state when the replies arrive. Mail is held in
 * a dictionary keyed by mail GID plus an ordered ID list, and every removal goes through DelMail
 * so the two stay in step. After each change the handlers refresh the friend UI's MailPanel if it
 * is open, and a red-point flag stays forced on while the box holds 60 or more mails.
 */
#define CALRINOR_LOG_ERROR_ON

namespace CyteTia
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using net;
    using tsf4g_tdr_csharp;
    using UnityEngine;
    using bralevan;
    using CyteTia.Framework;

    public class MailSys : IInitializeable, IMailSys
    {
        /// <summary>
        /// Stays at its default value until both config loaders succeed, and is set to Shutdown by
        /// UnInitialize.
        /// </summary>
        protected eServiceState m_eServiceState;
        /// <summary>
        /// Starts true and is only read and written through HaveAppendixNotify; nothing else in
        /// this class uses it.
        /// </summary>
        private bool bHaveAppendixNotify = true;
        /// <summary>
        /// Null until the first successful mail-list reply arrives. Several handlers use null here
        /// to mean the mailbox has not been loaded yet, so they skip their local bookkeeping.
        /// </summary>
        private Dictionary<ulong, CSMailDetail> m_dicMailList;
        /// <summary>
        /// Holds the same GIDs as m_dicMailList in display order: server order from the full list,
        /// with newly arrived mail inserted at the front.
        /// </summary>
        private List<ulong> m_lstMailIDlst;
        /// <summary>
        /// The mailbox red-point flag. Every setter forces it back to true while IsMailBoxFull
        /// holds.
        /// </summary>
        private bool bRedPointNotify;
        /// <summary>
        /// Counts the config loads still pending. It is -1 before Initialize and is set to 2 there;
        /// each successful loader subtracts one, and reaching 0 marks the service Initialized.
        /// </summary>
        private int m_nNumBinNeedToLoad = -1;
        /// <summary>
        /// The mail count last pushed by the server. MailCount falls back to it while the full list
        /// is not loaded.
        /// </summary>
        private int iIniMailCount;
        private BinStringTable m_MailConfigBinStringTable;
        private BinStringTable m_YunyingMailConfigBinStringTable;
        private Dictionary<uint, ClientMailTemplateConfig> m_DicMailConfig;
        private Dictionary<uint, ClientYunyingMailTemplateConfig> m_DicYunyingMailConfig;
        public static readonly string strMoneyIconImgPath = "100504";
        public static readonly string strExpIconImgPath = "100315";
        private Action<ulong> m_OnNewMailNotify;
        /// <summary>
        /// Full-mailbox threshold. A count at or above it keeps the red point on; for example, 60
        /// mails counts as full and 59 does not.
        /// </summary>
        public static readonly byte bMailMaxCount = 60;

        public  event Action<ulong> OnNewMailNotify
        {
            // Synchronized on an instance method takes a lock on this object, so concurrent add
            // and remove calls cannot lose a combine. Raising the event in OnNotifyNewMail does
            // not take that lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_OnNewMailNotify = (Action<ulong>)Delegate.Combine(this.m_OnNewMailNotify, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_OnNewMailNotify = (Action<ulong>) Delegate.Remove(this.m_OnNewMailNotify, value);
            }
        }

        /// <summary>
        /// Sets up the ID list, hooks the game-server handlers, and starts loading both mail
        /// template tables.
        /// </summary>
        public void Initialize()
        {
            this.m_lstMailIDlst = new List<ulong>();
            this.m_lstMailIDlst.Clear();
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_MAIL_LIST, new MsgProcessCallback(this.OnResGetMailList), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_NEW_MAIL, new MsgProcessCallback(this.OnNotifyNewMail), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_NEW_MAIL, new MsgProcessCallback(this.OnResGetNewMail), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_DEL_MAIL, new MsgProcessCallback(this.OnResDelMail), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_DEL_MAIL_LIST, new MsgProcessCallback(this.OnResDelMailList), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DEL_OLD_MAIL, new MsgProcessCallback(this.OnNotifyDelOldMail), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_APPENDIX, new MsgProcessCallback(this.OnResGetAppendix), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_APPENDIX_LIST, new MsgProcessCallback(this.OnResGetAppendixList), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_MAIL_NUM, new MsgProcessCallback(this.OnNotifyMailNum), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_READ_MAIL, new MsgProcessCallback(this.OnResReadMail), eYlmConnectorType.GameSvr);
            // The counter must be set before either load starts, so a loader that completes
            // synchronously still decrements from 2.
            this.m_nNumBinNeedToLoad = 2;
            BinFileLoader.LoadBinFileData<ClientMailTemplateConfig>("BinFile/mail/c_mailclientconfig.bin", new BinFileLoader.BinFileLoadedCallback(this._OnMailTemplateConfigBinLoaded));
            BinFileLoader.LoadBinFileData<ClientYunyingMailTemplateConfig>("BinFile/mail/c_yunyingmailclientconfig.bin", new BinFileLoader.BinFileLoadedCallback(this._OnYunyingMailTemplateConfigBinLoaded));
        }

        /// <summary>
        /// Unhooks the same handlers that Initialize registered. Fresh delegate instances are
        /// passed, which works because delegates compare equal by target and method. Mail data
        /// already held is not cleared.
        /// </summary>
        public void UnInitialize()
        {
            this.m_eServiceState = eServiceState.Shutdown;
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_MAIL_LIST, new MsgProcessCallback(this.OnResGetMailList), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_NEW_MAIL, new MsgProcessCallback(this.OnNotifyNewMail), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_NEW_MAIL, new MsgProcessCallback(this.OnResGetNewMail), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_DEL_MAIL, new MsgProcessCallback(this.OnResDelMail), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_DEL_MAIL_LIST, new MsgProcessCallback(this.OnResDelMailList), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DEL_OLD_MAIL, new MsgProcessCallback(this.OnNotifyDelOldMail), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_APPENDIX, new MsgProcessCallback(this.OnResGetAppendix), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_APPENDIX_LIST, new MsgProcessCallback(this.OnResGetAppendixList), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_MAIL_NUM, new MsgProcessCallback(this.OnNotifyMailNum), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_READ_MAIL, new MsgProcessCallback(this.OnResReadMail), eYlmConnectorType.GameSvr);
        }

        public eServiceState GetServiceState()
        {
            return this.m_eServiceState;
        }

        /// <summary>
        /// Loader callback for the regular template table. On error it only logs, so the counter is
        /// never decremented and the service never reaches Initialized. On success it rebuilds the
        /// dictionary by TemplateID and keeps the string table that GetWebURLByMailID needs.
        /// </summary>
        public void _OnMailTemplateConfigBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_DicMailConfig = new Dictionary<uint, ClientMailTemplateConfig>();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    ClientMailTemplateConfig item = listLoadedBinData[i] as ClientMailTemplateConfig;
                    // Add throws on a repeated TemplateID, so each ID may appear only once in the
                    // bin file.
                    this.m_DicMailConfig.Add(item.TemplateID, item);
                }
                this.m_MailConfigBinStringTable = binStringTable;
                this.m_nNumBinNeedToLoad--;
                if (this.m_nNumBinNeedToLoad == 0)
                {
                    this.m_eServiceState = eServiceState.Initialized;
                }
            }
        }

        /// <summary>
        /// Same scheme as the regular loader, for the second template table. Whichever loader
        /// finishes second moves the counter from 1 to 0 and sets Initialized.
        /// </summary>
        public void _OnYunyingMailTemplateConfigBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_DicYunyingMailConfig = new Dictionary<uint, ClientYunyingMailTemplateConfig>();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    ClientYunyingMailTemplateConfig item = listLoadedBinData[i] as ClientYunyingMailTemplateConfig;
                    this.m_DicYunyingMailConfig.Add(item.TemplateID, item);
                }
                this.m_YunyingMailConfigBinStringTable = binStringTable;
                this.m_nNumBinNeedToLoad--;
                if (this.m_nNumBinNeedToLoad == 0)
                {
                    this.m_eServiceState = eServiceState.Initialized;
                }
            }
        }

        /// <summary>
        /// Asks for the whole mailbox. The reply is handled by OnResGetMailList, which replaces
        /// both local collections.
        /// </summary>
        public void OnReqMailList()
        {
            CSPKG bodyMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_MAIL_LIST, 0);
            bodyMsg.stBody.stCSReqGetMailList.dwReserved = 0;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref bodyMsg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Sends only the request. The mail is removed locally in OnResDelMail, and only when the
        /// reply's bResult is 0.
        /// </summary>
        public void OnReqDelMail(ulong ullMailID)
        {
            CSPKG bodyMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_DEL_MAIL, 0);
            bodyMsg.stBody.stCSReqDelMail.ullMailID = ullMailID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref bodyMsg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Bulk delete filtered by display type, sent as a byte. Each GID the server lists in
        /// OnResDelMailList is removed locally.
        /// </summary>
        public void OnReqDelAllMail(EnmClientDisplayType eType)
        {
            CSPKG bodyMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_DEL_MAIL_LIST, 0);
            bodyMsg.stBody.stCSReqDelMailList.bDisplayType = (byte) eType;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref bodyMsg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Claims one mail's attachments. OnResGetAppendix then removes that mail locally, whatever
        /// result code comes back.
        /// </summary>
        public void OnReqGetMailAppendix(ulong ullMailID)
        {
            CSPKG bodyMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_APPENDIX, 0);
            bodyMsg.stBody.stCSReqGetAppendix.ullMailID = ullMailID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref bodyMsg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Bulk attachment claim by display type. The reply's aDelMailID entries are dropped
        /// locally in OnResGetAppendixList.
        /// </summary>
        public void OnReqGetMailAppendixList(EnmClientDisplayType eType)
        {
            CSPKG bodyMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_APPENDIX_LIST, 0);
            bodyMsg.stBody.stCSReqGetAppendixList.bDisplayType = (byte) eType;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref bodyMsg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// The local bRead flag is set only when OnResReadMail arrives, not here.
        /// </summary>
        public void OnReqReadMail(ulong ullMailID)
        {
            CSPKG bodyMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_READ_MAIL, 0);
            bodyMsg.stBody.stCSReqReadMail.ullMailID = ullMailID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref bodyMsg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, and it is null until the first list reply.
        /// Callers must not mutate it, or the ID list will drift out of step.
        /// </summary>
        public Dictionary<ulong, CSMailDetail> GetMailList()
        {
            return this.m_dicMailList;
        }

        public List<ulong> GetMailIDlst()
        {
            return this.m_lstMailIDlst;
        }

        /// <summary>
        /// Returns true as soon as any listed mail has at least one attachment. The loop looks up
        /// each dictionary entry through the ID list, so it runs only when both collections exist
        /// and have equal counts; otherwise a missing key could throw, and the method returns
        /// false.
        /// </summary>
        public bool IsHaveAppendix()
        {
            bool hasAppendix = false;
            if ((this.m_lstMailIDlst != null) && ((this.m_dicMailList != null) && (this.m_dicMailList.Count == this.m_lstMailIDlst.Count)))
            {
                for (int i = 0; i < this.m_lstMailIDlst.Count; i++)
                {
                    if (this.m_dicMailList[this.m_lstMailIDlst[i]].iAppendixNum > 0)
                    {
                        hasAppendix = true;
                        break;
                    }
                }
            }
            return hasAppendix;
        }

        /// <summary>
        /// Finds the first mail that has attachments and is already read, or whose template does
        /// not require reading. For example, an unread mail with two attachments whose template has
        /// bNeedRead 0 makes this true. The guard is the same count check as IsHaveAppendix.
        /// </summary>
        public bool IsHaveAppendixAndNeedNotRead()
        {
            bool found = false;
            if ((this.m_lstMailIDlst != null) && ((this.m_dicMailList != null) && (this.m_dicMailList.Count == this.m_lstMailIDlst.Count)))
            {
                for (int i = 0; i < this.m_lstMailIDlst.Count; i++)
                {
                    if (this.m_dicMailList[this.m_lstMailIDlst[i]].iAppendixNum > 0)
                    {
                        if ((this.m_dicMailList[this.m_lstMailIDlst[i]].bRead == 1) || !this.bMailNeedRead((uint) this.m_dicMailList[this.m_lstMailIDlst[i]].stMailTempInfo.iMailTemplateID,this.m_dicMailList[this.m_lstMailIDlst[i]].ullMailGID))
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Returns null both when the mailbox is not loaded and when the GID is unknown.
        /// </summary>
        public CSMailDetail GetMailDetail(ulong ullMailID)
        {
            CSMailDetail detail = null;
            if (this.m_dicMailList != null)
            {
                this.m_dicMailList.TryGetValue(ullMailID, out detail);
            }
            return detail;
        }

        /// <summary>
        /// Decodes the inviter and family names from UTF-8 byte fields and forwards them with the
        /// family GID to the family service. The UI service is only checked for presence before
        /// forwarding.
        /// </summary>
        public void NotifyRecruitInvite(MailFunctionFamily kInfo)
        {
            if (kInfo != null)
            {
                string inviteName = StringUtility.UTF8BytesToString(ref kInfo.szInvitorName);
                string familyName = StringUtility.UTF8BytesToString(ref kInfo.szFamilyName);
                IUISys uisys = (IUISys) GameKernel.Get(EServiceType.UISys);
                IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
                if ((uisys != null) && (familySys != null))
                {
                    familySys.NotifyRecruitInvite(familyName,inviteName,kInfo.ullFamilyGID);
                }
            }
        }

        public bool GetNewMailNotify()
        {
            return this.bRedPointNotify;
        }

        /// <summary>
        /// A request to clear is overridden while the box is full. For example,
        /// SetNewMailNotify(false) with 60 mails leaves the flag true.
        /// </summary>
        public void SetNewMailNotify(bool bNew)
        {
            this.bRedPointNotify = bNew;
            if (!bNew && IsMailBoxFull())
            {
                this.bRedPointNotify = true;
            }
        }

        public bool IsMailBoxFull()
        {
            if ((this.m_dicMailList != null) && (this.m_dicMailList.Count >= bMailMaxCount))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates the flag and then the red dot on the friend UI's mail tab toggle. If that tab is
        /// currently on, the requested state is ignored and the dot shows only when the box is
        /// full. For example, bShow true with the tab on and 20 mails hides the dot and clears the
        /// flag.
        /// </summary>
        public void ShowOrHideMailRedPoint(bool bShow)
        {
            bool showRedPoint = bShow;
            if (!bShow && this.IsMailBoxFull())
            {
                showRedPoint = true;
            }
            this.bRedPointNotify = showRedPoint;
            IUISys uisys = (IUISys) GameKernel.Get(EServiceType.UISys);
            if (uisys != null)
            {
                GameObject friendUIObj = uisys.GetUI(UIID.UIID_FriendUI);
                if (friendUIObj != null)
                {
                    FriendUI friendUI = friendUIObj.GetComponent<FriendUI>();
                    if ((friendUI != null) && (friendUI.m_TogEmail != null))
                    {
                        if (friendUI.m_TogEmail.isOn)
                        {
                            if (this.IsMailBoxFull())
                            {
                                showRedPoint = true;
                                this.bRedPointNotify = true;
                            }
                            else
                            {
                                showRedPoint = false;
                                this.bRedPointNotify = false;
                            }
                        }
                        // The two numbers are passed straight to ShowRedPoint as given.
                        UI_Utl.ShowRedPoint(friendUI.m_TogEmail.gameObject, showRedPoint, 10f, 13f);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the regular table first and the second table only on a miss, so the regular
        /// entry wins when both share an ID. An unknown ID gives None. Both dictionaries are
        /// assigned only by the loaders, so this needs the service to be Initialized.
        /// </summary>
        public EnmMailType GetMailViewTypeByMailID(uint uiMailID)
        {
            EnmMailType viewType = EnmMailType.None;
            ClientMailTemplateConfig config;
            if (this.m_DicMailConfig.TryGetValue(uiMailID, out config))
            {
                return (EnmMailType) config.ViewType;
            }
            ClientYunyingMailTemplateConfig config2;
            if (this.m_DicYunyingMailConfig.TryGetValue(uiMailID, out config2))
            {
                viewType = (EnmMailType) config2.ViewType;
            }
            return viewType;
        }

        /// <summary>
        /// Same two-table lookup order. The URL field is a string-table ID, resolved through the
        /// string table loaded with the same file. An unknown template gives an empty string.
        /// </summary>
        public string GetWebURLByMailID(uint uiMailID)
        {
            string url = string.Empty;
            ClientMailTemplateConfig config;
            if (this.m_DicMailConfig.TryGetValue(uiMailID, out config))
            {
                return this.m_MailConfigBinStringTable.GetStringByID(config.strURL);
            }
            ClientYunyingMailTemplateConfig config2;
            if (this.m_DicYunyingMailConfig.TryGetValue(uiMailID, out config2))
            {
                url = this.m_YunyingMailConfigBinStringTable.GetStringByID(config2.strURL);
            }
            return url;
        }

        /// <summary>
        /// Same two-table order. The fallback for an unknown template is 0.
        /// </summary>
        public uint GetUIIDByMailID(uint uiMailID)
        {
            uint uiid = 0;
            ClientMailTemplateConfig config;
            if (this.m_DicMailConfig.TryGetValue(uiMailID, out config))
            {
                return config.UIID;
            }
            ClientYunyingMailTemplateConfig config2;
            if (this.m_DicYunyingMailConfig.TryGetValue(uiMailID, out config2))
            {
                uiid = config2.UIID;
            }
            return uiid;
        }

        /// <summary>
        /// Starts from the template's bNeedRead flag, with the regular table checked before the
        /// second one. A template that requires reading then counts as needing it only while the
        /// local copy is unread. If the mail is not held locally, the template flag alone decides.
        /// For example, a flag of 1 with bRead 1 gives false, and a flag of 0 always gives false.
        /// </summary>
        public bool bMailNeedRead(uint uiMailConfigID,ulong ullMailID)
        {
            bool needRead = false;
            ClientMailTemplateConfig config = null;
            if (this.m_DicMailConfig.TryGetValue(uiMailConfigID, out config))
            {
                needRead = config.bNeedRead == 1;
            }
            else
            {
                ClientYunyingMailTemplateConfig config2 = null;
                if (this.m_DicYunyingMailConfig.TryGetValue(uiMailConfigID, out config2))
                {
                    needRead = config2.bNeedRead == 1;
                }
            }
            if (needRead)
            {
                CSMailDetail detail = null;
                // Reads m_dicMailList directly, so this path expects the mailbox to have been
                // loaded.
                this.m_dicMailList.TryGetValue(ullMailID, out detail);
                if (detail == null)
                {
                    return needRead;
                }
                needRead = detail.bRead != 1;
            }
            return needRead;
        }

        /// <summary>
        /// Returns true for a null or empty mailbox. Otherwise it returns true only if
        /// bMailNeedRead holds for every mail, and it stops at the first mail that does not need
        /// reading.
        /// </summary>
        public bool bAllMailNeedRead()
        {
            bool allNeedRead = true;
            if ((this.m_dicMailList != null) && (this.m_dicMailList.Count > 0))
            {
                Dictionary<ulong, CSMailDetail>.Enumerator enumerator = this.m_dicMailList.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    KeyValuePair<ulong, CSMailDetail> current = enumerator.Current;
                    CSMailDetail detail = current.Value;
                    allNeedRead = this.bMailNeedRead((uint) detail.stMailTempInfo.iMailTemplateID,detail.ullMailGID);
                    if (!allNeedRead)
                    {
                        break;
                    }
                }
            }
            return allNeedRead;
        }

        /// <summary>
        /// Rebuilds both collections from scratch on success. Only mails whose template displayType
        /// is 1 are kept, in the order the server sent them, so hidden mail never reaches the
        /// panel.
        /// </summary>
        private void OnResGetMailList(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSResGetMailList stCSResGetMailList = msg.stBody.stCSResGetMailList;
                if (stCSResGetMailList != null)
                {
                    if (stCSResGetMailList.bResult == 0)
                    {
                        this.m_dicMailList = new Dictionary<ulong, CSMailDetail>();
                        this.m_dicMailList.Clear();
                        if (this.m_lstMailIDlst == null)
                        {
                            this.m_lstMailIDlst = new List<ulong>();
                        }
                        this.m_lstMailIDlst.Clear();
                        for (int i = 0; i < stCSResGetMailList.iMailCount; i++)
                        {
                            // A null clone is skipped, so that entry is dropped from both
                            // collections.
                            CSMailDetail detail = SysUtl.Clone<CSMailDetail>(ref stCSResGetMailList.astMailList[i],CSMailDetail.CURRVERSION);
                            if ((detail != null) && (stCSResGetMailList.astMailList[i].stMailTempInfo.displayType == 1))
                            {
                                // Add throws on a repeated key, so GIDs within one reply must be
                                // distinct.
                                this.m_dicMailList.Add(stCSResGetMailList.astMailList[i].ullMailGID, detail);
                                this.m_lstMailIDlst.Add(stCSResGetMailList.astMailList[i].ullMailGID);
                            }
                        }
                        IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
                        if (uisys != null)
                        {
                            GameObject uiObj = uisys.GetUI(UIID.UIID_FriendUI);
                            if (uiObj != null)
                            {
                                MailPanel mailPanel = uiObj.GetComponentInChildren<MailPanel>();
                                if (mailPanel != null)
                                {
                                    mailPanel.UpdateMailPanel();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the red point and raises OnNewMailNotify even before the mailbox is loaded. The
        /// follow-up work runs only once a list exists: it requests the new mail and drops any
        /// local copy and panel row for the notified ID. A zero ID skips the drop.
        /// </summary>
        private void OnNotifyNewMail(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSNotifyNewMail stCSNotifyNewMail = msg.stBody.stCSNotifyNewMail;
                if (stCSNotifyNewMail != null)
                {
                    this.ShowOrHideMailRedPoint(true);
                    if (this.m_OnNewMailNotify != null)
                    {
                        this.m_OnNewMailNotify(stCSNotifyNewMail.ullMailID);
                    }
                    if (this.m_dicMailList != null)
                    {
                        this.OnReqGetNeWMail();
                        if (stCSNotifyNewMail.ullMailID != 0)
                        {
                            this.DelMail(stCSNotifyNewMail.ullMailID);
                            IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
                            if (uisys != null)
                            {
                                GameObject uiObj = uisys.GetUI(UIID.UIID_FriendUI);
                                if (uiObj != null)
                                {
                                    MailPanel mailPanel = uiObj.GetComponentInChildren<MailPanel>();
                                    if (mailPanel != null)
                                    {
                                        mailPanel.MailPanelDelMail(stCSNotifyNewMail.ullMailID);
                                        mailPanel.UpdateMailBtn();
                                        mailPanel.UpdateMailDesc();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the server's count for MailCount and turns on the red point at the threshold; for
        /// example, a count of 61 sets the flag. A lower count never clears a flag that is already
        /// set.
        /// </summary>
        private void OnNotifyMailNum(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSNotifyMailNum stCSNotifyMailNum = msg.stBody.stCSNotifyMailNum;
                if (stCSNotifyMailNum != null)
                {
                    if (stCSNotifyMailNum.iMailNum >= bMailMaxCount)
                    {
                        this.bRedPointNotify = true;
                    }
                    this.iIniMailCount = stCSNotifyMailNum.iMailNum;
                }
            }
        }

        /// <summary>
        /// Merges new mail in two passes over the same array. The first pass removes existing
        /// entries and panel rows for every incoming displayable GID, so the Add calls in the
        /// second pass do not hit duplicate keys.
        /// </summary>
        private void OnResGetNewMail(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSResGetNewMail stCSResGetNewMail = msg.stBody.stCSResGetNewMail;
                if (stCSResGetNewMail != null)
                {
                    if (stCSResGetNewMail.bResult == 0)
                    {
                        List<ulong> list = new List<ulong>();
                        MailPanel mailPanel = null;
                        IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
                        if (uisys != null)
                        {
                            GameObject uiObj = uisys.GetUI(UIID.UIID_FriendUI);
                            if (uiObj != null)
                            {
                                mailPanel = uiObj.GetComponentInChildren<MailPanel>();
                            }
                        }
                        for (int k = 0; k < stCSResGetNewMail.iNewMailCount; k++)
                        {
                            CSMailDetail detail = SysUtl.Clone<CSMailDetail>(ref stCSResGetNewMail.astNewMailList[k],CSMailDetail.CURRVERSION);
                            if ((detail != null) && (stCSResGetNewMail.astNewMailList[k].stMailTempInfo.displayType == 1))
                            {
                                ulong ullMailGID = stCSResGetNewMail.astNewMailList[k].ullMailGID;
                                if ((this.m_dicMailList != null) && this.m_dicMailList.ContainsKey(ullMailGID))
                                {
                                    this.m_dicMailList.Remove(ullMailGID);
                                    if (mailPanel != null)
                                    {
                                        mailPanel.MailPanelDelMail(ullMailGID);
                                    }
                                }
                                if ((this.m_lstMailIDlst != null) && (this.m_lstMailIDlst.IndexOf(ullMailGID) != -1))
                                {
                                    this.m_lstMailIDlst.Remove(ullMailGID);
                                }
                            }
                        }
                        // insertIndex puts new mail at the front in server order. For example, a
                        // list of [5, 3] with new mail [9, 7] becomes [9, 7, 5, 3].
                        int insertIndex = 0;
                        for (int j = 0; j < stCSResGetNewMail.iNewMailCount; j++)
                        {
                            CSMailDetail detail2 = SysUtl.Clone<CSMailDetail>(ref stCSResGetNewMail.astNewMailList[j],CSMailDetail.CURRVERSION);
                            if (detail2 != null)
                            {
                                if (stCSResGetNewMail.astNewMailList[j].stMailTempInfo.displayType == 1)
                                {
                                    ulong ullMailGID = stCSResGetNewMail.astNewMailList[j].ullMailGID;
                                    // If the mailbox was never loaded, the dictionary is skipped
                                    // but the ID list still receives the GID. The equal-count
                                    // guards in the appendix checks exist for this mismatch.
                                    if (this.m_dicMailList != null)
                                    {
                                        this.m_dicMailList.Add(ullMailGID, detail2);
                                    }
                                    if (this.m_lstMailIDlst != null)
                                    {
                                        this.m_lstMailIDlst.Insert(insertIndex++, ullMailGID);
                                    }
                                }
                                // Every successfully cloned GID goes to the panel, including mails
                                // whose displayType is not 1.
                                list.Add(stCSResGetNewMail.astNewMailList[j].ullMailGID);
                            }
                        }
                        if (mailPanel != null)
                        {
                            mailPanel.MailPanelAddNew(list);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a bResult of 0 removes the mail. The open detail window is closed before the panel
        /// row is removed and the buttons and description are refreshed.
        /// </summary>
        private void OnResDelMail(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSResDelMail stCSResDelMail = msg.stBody.stCSResDelMail;
                if (stCSResDelMail != null)
                {
                    if (stCSResDelMail.bResult == 0)
                    {
                        this.DelMail(stCSResDelMail.ullMailID);
                        IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
                        if (uisys != null)
                        {
                            GameObject uiObj = uisys.GetUI(UIID.UIID_MailDetail_UI);
                            if (uiObj != null)
                            {
                                MailDetail mailDetail = uiObj.GetComponent<MailDetail>();
                                if (mailDetail != null)
                                {
                                    mailDetail.OnCloseBtnClick();
                                }
                            }
                            uiObj = uisys.GetUI(UIID.UIID_FriendUI);
                            if (uiObj != null)
                            {
                                MailPanel mailPanel = uiObj.GetComponentInChildren<MailPanel>();
                                if (mailPanel != null)
                                {
                                    mailPanel.MailPanelDelMail(stCSResDelMail.ullMailID);
                                    mailPanel.UpdateMailBtn();
                                    mailPanel.UpdateMailDesc();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes every GID the server lists, without checking a result field, and then updates
        /// the panel once after all of its rows are removed.
        /// </summary>
        private void OnResDelMailList(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSResDelMailList stCSResDelMailList = msg.stBody.stCSResDelMailList;
                if (stCSResDelMailList != null)
                {
                    for (int j = 0; j < stCSResDelMailList.iDelMailCount; j++)
                    {
                        this.DelMail(stCSResDelMailList.aDelMailID[j]);
                    }
                    IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
                    if (uisys != null)
                    {
                        GameObject uiObj = uisys.GetUI(UIID.UIID_FriendUI);
                        if (uiObj != null)
                        {
                            MailPanel mailPanel = uiObj.GetComponentInChildren<MailPanel>();
                            if (mailPanel != null)
                            {
                                for (int i = 0; i < stCSResDelMailList.iDelMailCount; i++)
                                {
                                    mailPanel.MailPanelDelMail(stCSResDelMailList.aDelMailID[i]);
                                }
                                mailPanel.UpdateMailBtn();
                                mailPanel.UpdateMailDesc();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A server-pushed removal, handled like a single delete reply but without a detail window
        /// to close.
        /// </summary>
        private void OnNotifyDelOldMail(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSNotifyDelOldMail stCSNotifyDelOldMail = msg.stBody.stCSNotifyDelOldMail;
                if (stCSNotifyDelOldMail != null)
                {
                    this.DelMail(stCSNotifyDelOldMail.ullMailID);
                    IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
                    if (uisys != null)
                    {
                        GameObject uiObj = uisys.GetUI(UIID.UIID_FriendUI);
                        if (uiObj != null)
                        {
                            MailPanel mailPanel = uiObj.GetComponentInChildren<MailPanel>();
                            if (mailPanel != null)
                            {
                                mailPanel.MailPanelDelMail(stCSNotifyDelOldMail.ullMailID);
                                mailPanel.UpdateMailBtn();
                                mailPanel.UpdateMailDesc();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The mail is removed locally and in the UI for any result code. When bResult is 2, an
        /// OK/Cancel box with the clean-bag text also appears, and its OK button calls OKCallBack.
        /// </summary>
        private void OnResGetAppendix(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSResGetAppendix stCSResGetAppendix = msg.stBody.stCSResGetAppendix;
                if (stCSResGetAppendix != null)
                {
                    this.DelMail(stCSResGetAppendix.ullMailID);
                    IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
                    if (uisys != null)
                    {
                        GameObject uiObj = uisys.GetUI(UIID.UIID_MailDetail_UI);
                        if (uiObj != null)
                        {
                            MailDetail mailDetail = uiObj.GetComponent<MailDetail>();
                            if (mailDetail != null)
                            {
                                mailDetail.OnCloseBtnClick();
                            }
                        }
                        uiObj = uisys.GetUI(UIID.UIID_FriendUI);
                        if (uiObj != null)
                        {
                            MailPanel mailPanel = uiObj.GetComponentInChildren<MailPanel>();
                            if (mailPanel != null)
                            {
                                mailPanel.MailPanelDelMail(stCSResGetAppendix.ullMailID);
                                mailPanel.UpdateMailBtn();
                                mailPanel.UpdateMailDesc();
                            }
                        }
                    }
                    // uisys is reused from the UI refresh above and may be null, which skips the
                    // box.
                    if (stCSResGetAppendix.bResult == 2)
                    {
                        if (uisys != null)
                        {
                            uisys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_MAILBOX_CLEANBAG, true, new MessageboxCallBack(this.OKCallBack), null, null, null, false, true, 30, null, null, false, null, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bulk counterpart of OnResGetAppendix: it removes every listed GID and shows the same
        /// message box when bResult is 2.
        /// </summary>
        private void OnResGetAppendixList(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSResGetAppendixList stCSResGetAppendixList = msg.stBody.stCSResGetAppendixList;
                if (stCSResGetAppendixList != null)
                {
                    for (int j = 0; j < stCSResGetAppendixList.iDelMailCount; j++)
                    {
                        this.DelMail(stCSResGetAppendixList.aDelMailID[j]);
                    }
                    IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
                    if (uisys != null)
                    {
                        GameObject uiObj = uisys.GetUI(UIID.UIID_FriendUI);
                        if (uiObj != null)
                        {
                            MailPanel mailPanel = uiObj.GetComponentInChildren<MailPanel>();
                            if (mailPanel != null)
                            {
                                for (int i = 0; i < stCSResGetAppendixList.iDelMailCount; i++)
                                {
                                    mailPanel.MailPanelDelMail(stCSResGetAppendixList.aDelMailID[i]);
                                }
                                mailPanel.UpdateMailBtn();
                                mailPanel.UpdateMailDesc();
                            }
                        }
                    }
                    if (stCSResGetAppendixList.bResult == 2)
                    {
                        if (uisys != null)
                        {
                            uisys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_MAILBOX_CLEANBAG, true, new MessageboxCallBack(this.OKCallBack), null, null, null, false, true, 30, null, null, false, null, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The OK action for the clean-bag message box: it asks the function list to open the bag.
        /// </summary>
        private void OKCallBack(object para)
        {
            FunclistUI_Stable.ReqOpenBag();
        }

        /// <summary>
        /// Marks the stored detail as read in place, so later bMailNeedRead and
        /// IsHaveAppendixAndNeedNotRead calls see it. Only the snapshot rows showing this GID are
        /// redrawn, and the mail button is updated only when at least one snapshot exists.
        /// </summary>
        private void OnResReadMail(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSResReadMail stCSResReadMail = msg.stBody.stCSResReadMail;
                if (stCSResReadMail != null)
                {
                    CSMailDetail detail;
                    if (this.m_dicMailList != null)
                    {
                        detail = null;
                        this.m_dicMailList.TryGetValue(stCSResReadMail.ullMailID, out detail);
                        if (detail != null)
                        {
                            detail.bRead = 1;
                        }
                    }
                    IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
                    if (uisys != null)
                    {
                        GameObject uiObj = uisys.GetUI(UIID.UIID_FriendUI);
                        if (uiObj != null)
                        {
                            MailPanel mailPanel = uiObj.GetComponentInChildren<MailPanel>();
                            if (mailPanel != null)
                            {
                                MailSnapShot[] snapShots = mailPanel.GetComponentsInChildren<MailSnapShot>();
                                if ((snapShots != null) && (snapShots.Length > 0))
                                {
                                    for (int i = 0; i < snapShots.Length; i++)
                                    {
                                        MailSnapShot shot2 = snapShots[i];
                                        if ((shot2 != null) && (shot2.m_ullMailID == stCSResReadMail.ullMailID))
                                        {
                                            shot2.UpdateSnapShot();
                                        }
                                    }
                                    mailPanel.UpdateMailBtn();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used only by OnNotifyNewMail. The reply is merged by OnResGetNewMail.
        /// </summary>
        private void OnReqGetNeWMail()
        {
            CSPKG bodyMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_NEW_MAIL, 0);
            bodyMsg.stBody.stCSReqGetNewMail.dwReserved = 0;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref bodyMsg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// The single removal path for both collections. It does nothing while the mailbox is
        /// unloaded, and an unknown GID is a no-op. It relies on the ID list created in Initialize
        /// being non-null.
        /// </summary>
        private void DelMail(ulong ullMailID)
        {
            CSMailDetail detail = null;
            if (this.m_dicMailList != null)
            {
                if (this.m_dicMailList.TryGetValue(ullMailID, out detail))
                {
                    this.m_dicMailList.Remove(ullMailID);
                }
                if (this.m_lstMailIDlst.Contains(ullMailID))
                {
                    this.m_lstMailIDlst.Remove(ullMailID);
                }
            }
        }

        public bool HaveAppendixNotify
        {
            get
            {
                return this.bHaveAppendixNotify;
            }
            set
            {
                this.bHaveAppendixNotify = value;
            }
        }

        /// <summary>
        /// Uses the live dictionary size once it is loaded, and the server-pushed count before
        /// that. The byte cast wraps above 255; for example, 300 becomes 44.
        /// </summary>
        public byte MailCount
        {
            get
            {
                if (this.m_dicMailList != null)
                {
                    return (byte) this.m_dicMailList.Count;
                }
                return (byte) this.iIniMailCount;
            }
        }

        /// <summary>
        /// Exposed through the class's interfaces; it is neither read nor written anywhere in this
        /// class.
        /// </summary>
        public uint uiServiceLevel { get; set; }
    }
}
