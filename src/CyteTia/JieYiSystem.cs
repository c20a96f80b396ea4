/*
 * Keeps the client's copy of the hero's JieYi group and turns server replies, NPC dialog choices
 * and a story playback into window and network actions. Initialize hooks twelve response handlers,
 * the task-finish, story and NPC-hint events and the NPC dialog callbacks, and UnInitialize
 * removes the network, task, story and hint hooks again. Requests go out from NPC dialog callbacks
 * or public methods. Reply handlers store what the getters later read (group info, creation cost,
 * added members) and then notify m_ActionOnJieYiInfoUpdated or open and close windows. A team
 * snapshot taken on commit and add-member success is read when the swear story loads, to place one
 * hero model per member.
 */
#define YLM_LOG_ERROR_ON

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using net;
using pelnelix;
using CyteTia.Framework;


namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Singleton holding the JieYi state for the local hero; its service state is Initialized after
    /// Initialize and Shutdown after UnInitialize.
    /// </summary>
    public class JieYiSystem : Framework.Singleton<JieYiSystem>, Framework.IInitializeable
    {
        //结义任务ID
        private const int JIEYI_TASK_ID = 7032;
        #region 专门对外的数据接口
        //结义状态变更回掉。
        public System.Action m_ActionOnJieYiInfoUpdated;
        //刘备NPCID
        private uint m_NpcLuiBeiID = 50027;
        #endregion
        /// <summary>
        /// Assigned only by Initialize and UnInitialize in this class; GetServiceState returns it
        /// unchanged.
        /// </summary>
        protected Framework.eServiceState m_eServiceState;
        public Framework.eServiceState GetServiceState() { return m_eServiceState; }
        //结义信息
        private net.CSResJieYiInfo m_JeiYiInfo;
        //结义金额
        private net.CSResCheckCommitJieYi m_CreateMoneyInfo;
        //结义队友
        private net.CSResAddJieYiMember m_AddJieyiMember;
        //缓存结义兄弟的名称
        private string m_CachJieYiName = string.Empty;
        //播放剧情标记
        private bool m_PlayingMove = false;
        //buff队员信息
        private List<JieYiBufferInfo> m_BuffMemInfo = null;
        //缓存选择入结义队伍情况
        private bool m_IsAddBrother = false;
        // 是否显示请求界面
        private bool m_NeedShowRedPoint = false;
        // 第一次登陆消息到达后设置为false,阻止初始登陆界面请求
        private bool m_isFirstLoginMsg = true;
        /// <summary>
        /// 结义称号的文字绑定表格
        /// </summary>
        private BinStringTable m_OfficalNameBinStringTable = null;
        //结义等级
        public uint uiServiceLevel { get; set; }
        /// <summary>
        /// 结义称号
        /// </summary>
        private List<ResJieYiOfficalName> m_OfficalNames = new List<ResJieYiOfficalName>();
        // 结义英雄模型
        private List<MovieModelData> m_lstModel = null;
        // 缓存命名的结义名字
        public string JieYiName { get { return m_CachJieYiName; } set { m_CachJieYiName = value; } }
        /// <summary>
        /// Snapshot of the team's role id, job and gender, rebuilt by SetJieyiTeamInfoToBuff and
        /// read through GetMemInfoFromTeamBuff when the swear story places its models. Members
        /// whose actor was not loaded are absent from it.
        /// </summary>
        private List<JieYiTeamInfo> m_lstJieyiTeamBuff = null;

        /// <summary>
        /// Any assignment, even of the same value, also asks FriendSys to refresh its red-dot
        /// button, so the setter has a side effect beyond storing the flag.
        /// </summary>
        public bool NeedShowRedPoint
        {
            get { return m_NeedShowRedPoint; }
            set { m_NeedShowRedPoint = value; FriendSys sys = GameKernel.Get<FriendSys>(EServiceType.FriendSys); if (sys != null) { sys.SetFriendIconRedBtn(); } }
        }


        /// <summary>
        /// Initialize this instance.
        /// </summary>
        public void Initialize()
        {
            //注册NPC对话事件。
            RegisterNpcTalkItemShowCallBack();

            // Both registration helpers unregister before registering, so a repeated Initialize
            // leaves one callback per talk type instead of two.
            RegisterNpcFunctionCallBack();

            //加载称号表格
            BinFileLoader.LoadBinFileData<ResJieYiOfficalName>("BinFile/JieYi/c_JieYiOfficalName.bytes", new BinFileLoader.BinFileLoadedCallback(OnJieyiOfficlNameLoaded));

            // Every handler registered here is removed in UnInitialize with the same command id
            // and delegate; a new response handler has to be added to both lists.
            NetworkSys Networksys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            //业务逻辑通知消息
            if (Networksys != null)
            {
                //获取结义信息
                Networksys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_JIEYI_INFO, OnGetJieYiInfo, eYlmConnectorType.GameSvr);
                // 成功接受结义任务
                Networksys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_ACCEPT_JIEYI_TASK, OnJieYiTaskAcceptSucc, eYlmConnectorType.GameSvr);
                // 创建结义检查
                Networksys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_CHECK_COMMIT_JIEYI, OnGetJieYiCheck, eYlmConnectorType.GameSvr);
                // 添加结义兄弟检查
                Networksys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_CHECK_ADD_JIEYI_MEMBER, OnGetJieYiAddBrotherCheck, eYlmConnectorType.GameSvr);
                // 结义成功
                Networksys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_COMMIT_JIEYI_TASK_SUCC, OnJieYiSucc, eYlmConnectorType.GameSvr);
                //添加队员
                Networksys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_ADD_JIEYI_MEMBER, OnAddJieYiBrother, eYlmConnectorType.GameSvr);
                //更换结义称谓
                Networksys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_CHG_JIEYI_NICK_NAME, OnChangeJieYiMemeNick, eYlmConnectorType.GameSvr);
                //修改结义宣言
                Networksys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_SET_JIEYI_ANNOUNCEMENT, OnChangeJieYiNotice, eYlmConnectorType.GameSvr);
                //任命职位
                Networksys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_APPOINT_JIEYI_POS, OnAppointJieYiPos, eYlmConnectorType.GameSvr);
                //罢免职位
                Networksys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_DEPOSE_JIEYI_POS, OnDeposeJieYiPos, eYlmConnectorType.GameSvr);
                //结拜大哥易主
                Networksys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_TRANS_JIEYI_MASTER, OnJieYiTransMaster, eYlmConnectorType.GameSvr);
                //踢出结义队伍
                Networksys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_DEL_JIEYI_MEMBER, OnDeleteJieYiMember, eYlmConnectorType.GameSvr);
            }

            // If the task service is missing, OnTaskFinish is never hooked and finishing task 7032
            // does not start the walk to the NPC.
            ITaskSystem tasksys = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            //监听结义任务完成事件
            if (tasksys != null)
            {
                tasksys.eventOnTaskFinish.RegisterHandler(OnTaskFinish);
            }
            //注册剧情的加载
            Singleton<StorySys>.Instance.eventOnStoryPrefabLoaded.RegisterHandler(OnStoryPrefabLoaded);
            // The end event is received for every story; OnJieyiMoviePlayEnd filters through
            // m_PlayingMove, which only a Swear story prefab load sets.
            Singleton<StorySys>.Instance.eventOnStoryEnd.RegisterHandler(OnJieyiMoviePlayEnd);
            NPCHintUI.OnNPCActorHintedEvent += _OnNpcHintUIChange;
            // Marked Initialized only after all the hooks above are in place.
            m_eServiceState = Framework.eServiceState.Initialized;
        }

        /// <summary>
        /// 反初始化
        /// </summary>
        public void UnInitialize()
        {
            NetworkSys Networksys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            //业务逻辑通知消息处理中心
            if (Networksys != null)
            {
                //获取结义信息
                Networksys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_JIEYI_INFO, OnGetJieYiInfo, eYlmConnectorType.GameSvr);
                // 成功接受结义任务
                Networksys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_ACCEPT_JIEYI_TASK, OnJieYiTaskAcceptSucc, eYlmConnectorType.GameSvr);
                // 创建结义检查
                Networksys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_CHECK_COMMIT_JIEYI, OnGetJieYiCheck, eYlmConnectorType.GameSvr);
                // 添加结义兄弟检查
                Networksys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_CHECK_ADD_JIEYI_MEMBER, OnGetJieYiAddBrotherCheck, eYlmConnectorType.GameSvr);
                // 结义成功
                Networksys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_COMMIT_JIEYI_TASK_SUCC, OnJieYiSucc, eYlmConnectorType.GameSvr);
                //添加队员
                Networksys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_ADD_JIEYI_MEMBER, OnAddJieYiBrother, eYlmConnectorType.GameSvr);
                //更换结义称谓
                Networksys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_CHG_JIEYI_NICK_NAME, OnChangeJieYiMemeNick, eYlmConnectorType.GameSvr);
                //修改结义宣言
                Networksys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_SET_JIEYI_ANNOUNCEMENT, OnChangeJieYiNotice, eYlmConnectorType.GameSvr);
                //任命职位
                Networksys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_APPOINT_JIEYI_POS, OnAppointJieYiPos, eYlmConnectorType.GameSvr);
                //罢免职位
                Networksys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_DEPOSE_JIEYI_POS, OnDeposeJieYiPos, eYlmConnectorType.GameSvr);
                //结拜大哥易主
                Networksys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_TRANS_JIEYI_MASTER, OnJieYiTransMaster, eYlmConnectorType.GameSvr);
                //踢出结义队伍
                Networksys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_DEL_JIEYI_MEMBER, OnDeleteJieYiMember, eYlmConnectorType.GameSvr);
            }

            ITaskSystem tasksys = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            //取消监听结义任务完成事件
            if (tasksys != null)
            {
                tasksys.eventOnTaskFinish.UnregisterHandler(OnTaskFinish);
            }
            //注销剧情的加载
            Singleton<StorySys>.Instance.eventOnStoryPrefabLoaded.UnregisterHandler(OnStoryPrefabLoaded);
            Singleton<StorySys>.Instance.eventOnStoryEnd.UnregisterHandler(OnJieyiMoviePlayEnd);
            NPCHintUI.OnNPCActorHintedEvent -= _OnNpcHintUIChange;
            m_eServiceState = Framework.eServiceState.Shutdown;
        }

        // 这里播放结义动画，放在任务了的事件里，不然会有闪烁
        // 图片出来然后结义动画之前的界面又显示
        private void OnTaskFinish(TaskData data)
        {
            // Only task 7032 reacts; finishing it sends the hero walking to NPC m_NpcLuiBeiID and
            // opens that NPC's dialog.
            if (data.TaskBase.iTaskID == JIEYI_TASK_ID)
            {
                OnClickJieYiTaskitem();
            }
        }
        //解析称号表格
        private void OnJieyiOfficlNameLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On a load error nothing is cached, so GetOfficialName returns an empty string for
            // every id.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            //缓存数据
            int iDataCount = listLoadedBinData.Count;
            for (var i = 0; i < iDataCount; i++)
            {
                ResJieYiOfficalName resData = listLoadedBinData[i] as ResJieYiOfficalName;
                m_OfficalNames.Add(resData);
            }
            // The string table is kept with the rows because GetOfficialName passes szOfficalName
            // to GetStringByID to get the text.
            m_OfficalNameBinStringTable = binStringTable;

        }
        //获取称号
        public string GetOfficialName(int posNameID)
        {
            if (m_OfficalNames == null) { return string.Empty; }
            if (m_OfficalNames.Count == 0) { return string.Empty; }
            // Linear search that returns the text of the first row whose nameID matches; with rows
            // whose ids are 3, 7, 7 a lookup of 7 resolves the second row.
            for (int i = 0; i < m_OfficalNames.Count; i++)
            {
                if (m_OfficalNames[i].nameID == posNameID)
                {
                    return m_OfficalNameBinStringTable.GetStringByID(m_OfficalNames[i].szOfficalName);
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取所有结义角色的详情
        /// </summary>
        public List<JieYiBufferInfo> GetJieYiMemBufferInfo()
        {
            // Returns the stored list reference, so callers that change it change the cache; null
            // until SetJieYiMemBufferInfo has been called.
            return m_BuffMemInfo;
        }
        /// <summary>
        /// 设置buff信息
        /// </summary>
        /// <param name="lst"></param>
        public void SetJieYiMemBufferInfo(List<JieYiBufferInfo> lst)
        {
            m_BuffMemInfo = lst;
        }
        /// <summary>
        /// 从buff缓存中查找对应队友信息。
        /// </summary>
        /// <param name="memUid"></param>
        /// <returns></returns>
        public string GetJieYiMemBuffNickName(ulong memUid)
        {
            if (m_BuffMemInfo == null) { return string.Empty; }
            // Matches on memUid and returns that entry's buffName; empty when the list is unset or
            // no entry matches.
            for (int i = 0; i < m_BuffMemInfo.Count; i++)
            {
                JieYiBufferInfo buffInfo = m_BuffMemInfo[i];
                if (buffInfo.memUid == memUid)
                {
                    return m_BuffMemInfo[i].buffName;
                }
            }
            return string.Empty;
        }

        private void _OnNpcHintUIChange(NPCActor npc, bool ifShow)
        {
            // Only the NPC with id m_NpcLuiBeiID is handled, and only once the hero reaches the
            // open level; for any other NPC the hint is left untouched.
            if (npc != null && npc.npcNO == m_NpcLuiBeiID)
            {
                if (!isJieYiFuncOpen()) { return; }
                if (ifShow)
                {
                    // With an NPC manager the hint shows the MainUI sprite "MeiHua_RGB"; without
                    // one, and whenever the hint is hidden, text and image are reset.
                    INPCManager npcManger = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
                    if (npcManger != null)
                    {
                        Sprite npcHintUiImageSprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.MainUI, "MeiHua_RGB");
                        NPCHintUI.SetImage(npcHintUiImageSprite, PublicResource.data.MainUIMaterial);
                    }
                    else
                    {
                        NPCHintUI.SetText(string.Empty);
                        NPCHintUI.ResetImage();
                    }
                }
                else
                {
                    NPCHintUI.SetText(string.Empty);
                    NPCHintUI.ResetImage();
                }

            }

        }
        //结义任务成功回复
        private void OnJieYiTaskAcceptSucc(CSMsgResult result, CSPKG msg)
        {
            // Failed results are ignored; success clears the first-login flag and starts automatic
            // execution of task 7032.
            if (result != CSMsgResult.NoError) return;
            m_isFirstLoginMsg = false;
            AutoTaskMgr.Instance.AutoTask(JIEYI_TASK_ID);
        }
        //结义成功
        private void OnJieYiSucc(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            m_isFirstLoginMsg = false;
            // The snapshot is taken before the confirm window opens, so the swear story later
            // finds each member's job and gender in it.
            SetJieyiTeamInfoToBuff();
            IUISys uisys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uisys != null)
            {
                // The create window is destroyed before the confirm window is requested, so the
                // two are not open together.
                uisys.DestroyUI(UIID.UIID_JieYiCreate);
                uisys.ReqLoadUI(UIID.UIID_JieYiConfirm);
            }
        }
        //设置结义队伍信息到buff中
        public void SetJieyiTeamInfoToBuff()
        {
            if (m_lstJieyiTeamBuff == null)
            {
                // The list object is reused and cleared on each call, so the snapshot reflects
                // only the latest team.
                m_lstJieyiTeamBuff = new List<JieYiTeamInfo>();
            }
            m_lstJieyiTeamBuff.Clear();
            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            // Without an actor manager the snapshot stays empty, and every member is then skipped
            // when the story places models.
            if (actorManager == null) { return; }
            List<TeamMemberInfo> lstTeamInfo = Singleton<TeamSys>.Instance.GetMyTeam();
            for (int i = 0; i < lstTeamInfo.Count; i++)
            {
                JieYiTeamInfo curJieyiTeam = new JieYiTeamInfo();
                curJieyiTeam.uid = lstTeamInfo[i].ullRoleID;
                // Members whose actor is not loaded in the scene are skipped and left out of the
                // buff.
                SceneActor curActor = actorManager.GetActorByRoleId(curJieyiTeam.uid);
                // A member whose actor is not found gets no entry, even though its JieYiTeamInfo
                // was already created.
                if (curActor == null) { continue; }
                int iconId = curActor.Attribute.GetIntAttribute((int)EnumProp.BattleProf);
                // Values of 1 or less become 5, so such a member maps to one of the job models 2
                // to 6 built by FindChildModelToList; a member reporting 1 is shown with the job-5
                // model.
                if (iconId <= 1)
                {
                    iconId = 5;
                }
                curJieyiTeam.iJob = iconId;
                curJieyiTeam.bGender = curActor.Attribute.GetByteAttribute((int)EnumProp.Gender);
                m_lstJieyiTeamBuff.Add(curJieyiTeam);
            }
        }
        /// <summary>
        /// Returns the first snapshot entry with this uid, or null when the snapshot was never
        /// built or the member was skipped.
        /// </summary>
        private JieYiTeamInfo GetMemInfoFromTeamBuff(ulong uid)
        {
            if (m_lstJieyiTeamBuff == null) { return null; }
            for (int i = 0; i < m_lstJieyiTeamBuff.Count; i++)
            {
                if (m_lstJieyiTeamBuff[i].uid == uid) { return m_lstJieyiTeamBuff[i]; }
            }
            return null;
        }
        // 查询结义消息回复
        private void OnGetJieYiInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;

            // hasJieYi still reads the previous m_JeiYiInfo here, so this branch compares old and
            // new state; the assignment below must stay after it.
            if (hasJieYi())
            {
                //结义人数显示-1
                if (msg.stBody.stCSResJieYiInfo.ullJieYiID == 0)
                {
                    // The hero had a group and the server now reports id 0, so the tip is shown
                    // and the friend window is closed.
                    ShowErrorCodeTips(800069);
                    IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                    if (uiSys != null)
                    {
                        uiSys.DestroyUI(UIID.UIID_FriendUI);
                    }
                }
            }
            else
            {
                //发现邀请。
                if (msg.stBody.stCSResJieYiInfo.ullJieYiID > 0)
                {
                    // The first info reply after login only records state; a later reply that
                    // shows a group where none was known raises the red point.
                    if (!m_isFirstLoginMsg)
                    { NeedShowRedPoint = true; }
                }
            }
            // Also cleared by the accept, success, check and add-member handlers, so only a reply
            // that comes before all of them counts as the login message.
            m_isFirstLoginMsg = false;
            // Stored with the current protocol version so getters such as GetJieyiMemList can read
            // it after the handler returns; listeners are notified only once the new value is in
            // place.
            m_JeiYiInfo = SysUtl.Clone<CSResJieYiInfo>(ref msg.stBody.stCSResJieYiInfo, CSResJieYiInfo.CURRVERSION);
            OnUpdateJieYiInfo();
        }
        //更新数据回复
        private void OnUpdateJieYiInfo()
        {
            // Listeners run synchronously inside the reply handler; with no subscriber the call is
            // skipped.
            if (m_ActionOnJieYiInfoUpdated != null)
            {
                m_ActionOnJieYiInfoUpdated();
            }
        }


        // 结义检查回复
        private void OnGetJieYiCheck(CSMsgResult result, CSPKG msg)
        {
            // The cost data is stored before the create window is requested, so
            // GetJieYiCreateMoneyInfo already returns it when the window opens.
            if (result != CSMsgResult.NoError || msg == null) return;

            m_CreateMoneyInfo = SysUtl.Clone<CSResCheckCommitJieYi>(ref msg.stBody.stCSResCheckCommitJieYi, CSResCheckCommitJieYi.CURRVERSION);
            m_isFirstLoginMsg = false;
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_JieYiCreate);
            }
        }

        // 结义兄弟检查回复
        private void OnGetJieYiAddBrotherCheck(CSMsgResult result, CSPKG msg)
        {
            // Unlike the create check, this reply stores nothing; it opens the same create window.
            if (result != CSMsgResult.NoError || msg == null) return;

            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_JieYiCreate);
            }

        }

        //结义兄弟成功
        private void OnAddJieYiBrother(CSMsgResult result, CSPKG msg)
        {

            if (result != CSMsgResult.NoError || msg == null) return;
            // A nonzero iResult is passed straight to ShowErrorCodeTips, and neither the member
            // list nor the snapshot is changed.
            int iRestul = msg.stBody.stCSResAddJieYiMember.iResult;
            if (iRestul != 0)
            {
                ShowErrorCodeTips(iRestul);
                return;
            }
            m_isFirstLoginMsg = false;
            // Read by GetJieyiAddBrotherList, and by the movie's member list when m_IsAddBrother
            // is set.
            m_AddJieyiMember = SysUtl.Clone<CSResAddJieYiMember>(ref msg.stBody.stCSResAddJieYiMember, CSResAddJieYiMember.CURRVERSION);
            SetJieyiTeamInfoToBuff();
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_JieYiCreate);
                // OnLoadConfirmWindow marks the confirm window as an add-member confirmation once
                // the window object exists.
                uiSys.ReqLoadUI(UIID.UIID_JieYiConfirm, OnLoadConfirmWindow, null);
            }
            // Listeners are notified right after the load request, not after the confirm window
            // has finished loading.
            OnUpdateJieYiInfo();
        }
        private void OnLoadConfirmWindow(object para, GameObject go)
        {
            if (go == null) { return; }
            JieYiConfirmUi confirmGo = go.GetComponent<JieYiConfirmUi>();
            if (confirmGo != null)
            {
                confirmGo.SetIsAddBrother(true);
            }
        }

        //修改结义称谓
        private void OnChangeJieYiMemeNick(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null) return;
            int iRestul = msg.stBody.stCSResChgJieYiNickName.iResult;
            // Same pattern as the other edit replies: a nonzero iResult shows its tip and leaves
            // the edit window open, zero closes the window and notifies listeners.
            if (iRestul != 0)
            {
                ShowErrorCodeTips(iRestul);
            }
            else
            {
                //关闭界面
                IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_JieYiModifyNick);
                }
                OnUpdateJieYiInfo();
            }
        }
        //修改结义宣言
        void OnChangeJieYiNotice(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null) return;
            int iRestul = msg.stBody.stCSResSetJieYiAnnouncement.iResult;
            // A failed announcement change keeps UIID_JieYiModifyNotice open so the text can be
            // edited again.
            if (iRestul != 0)
            {
                ShowErrorCodeTips(iRestul);
            }
            else
            {
                //关闭界面
                IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_JieYiModifyNotice);
                }
                OnUpdateJieYiInfo();
            }
        }
        //删除结拜队伍成功。
        private void OnDeleteJieYiMember(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null) return;
            int iRestul = msg.stBody.stCSResDelJieYiMember.iResult;
            if (iRestul != 0)
            {
                ShowErrorCodeTips(iRestul);
            }
            else
            {
                //关闭界面
                if (msg.stBody.stCSResDelJieYiMember.ullTargetRoleID == ActorUtility.GetHeroRoleID())
                {

                    // The removed role is the hero itself, so the tip is shown and the friend
                    // window closed; listeners are not notified in this case.
                    ShowErrorCodeTips(800069);
                    IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                    if (uiSys != null)
                    {
                        uiSys.DestroyUI(UIID.UIID_FriendUI);
                    }

                }
                else
                {
                    // Someone else was removed, so the hero's windows stay open and listeners are
                    // notified.
                    OnUpdateJieYiInfo();
                }
            }
        }
        //任命官职成功
        void OnAppointJieYiPos(CSMsgResult result, CSPKG msg)
        {
            // Appoint, depose and transfer replies only report errors or notify listeners; none of
            // them stores data, and fresh member info has to come from a later info reply.
            if (result != CSMsgResult.NoError || msg == null) return;
            int iRestul = msg.stBody.stCSResAppointJieYiPos.iResult;
            if (iRestul != 0)
            {
                ShowErrorCodeTips(iRestul);
            }
            else
            {
                OnUpdateJieYiInfo();
            }
        }
        //罢免官职成功
        void OnDeposeJieYiPos(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null) return;
            int iRestul = msg.stBody.stCSResDeposeJieYiPos.iResult;
            if (iRestul != 0)
            {
                ShowErrorCodeTips(iRestul);
            }
            else
            {
                OnUpdateJieYiInfo();
            }
        }
        //移交大哥
        void OnJieYiTransMaster(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null) return;
            int iRestul = msg.stBody.stCSResTransJieYiMaster.iResult;
            if (iRestul != 0)
            {
                ShowErrorCodeTips(iRestul);
            }
            else
            {
                OnUpdateJieYiInfo();
            }
        }
        /// <summary>
        /// 响应服务器返回的错误码接口
        /// </summary>
        /// <param name="errorCode"></param>
        public void ShowErrorCodeTips(int errorCode)
        {
            // Zero means success and shows nothing; any other value is cast straight to
            // ENMGameTextID, so server error codes and local text ids share one numbering.
            if (errorCode != 0)
            {
                IGameTextManager gameTextMng = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (gameTextMng != null)
                {
                    gameTextMng.ShowGameText((ENMGameTextID)errorCode);
                }
            }
        }
        //获取结义金额信息
        public CSResCheckCommitJieYi GetJieYiCreateMoneyInfo()
        {
            // Null until the first successful create-check reply.
            return m_CreateMoneyInfo;
        }

        //是否有结义
        public bool hasJieYi()
        {
            // False both before any info reply and when the last reply's ullJieYiID is 0.
            if (m_JeiYiInfo == null) { return false; }
            if (m_JeiYiInfo.ullJieYiID != 0) { return true; }
            return false;
        }
        //通过UID查找名字
        public string GetMemNameByUID(ulong uid)
        {
            if (m_JeiYiInfo == null) { return string.Empty; }
            // Only the first wMemberNum slots of astMemberList are read; null slots are skipped
            // and the first matching role id wins.
            for (int i = 0; i < m_JeiYiInfo.wMemberNum; i++)
            {
                if (m_JeiYiInfo.astMemberList[i] != null && m_JeiYiInfo.astMemberList[i].ullRoleID == uid)
                {
                    return StringUtility.UTF8BytesToString(ref m_JeiYiInfo.astMemberList[i].szRoleName);
                }
            }
            return string.Empty;
        }
        //获取加入结义信息
        public List<CSJieYiMemberInfo> GetJieyiAddBrotherList()
        {
            // Builds a new list on each call from the non-null slots among the first wMemberNum;
            // null, not empty, before any add-member success.
            if (m_AddJieyiMember == null) { return null; }
            List<CSJieYiMemberInfo> retLst = new List<CSJieYiMemberInfo>();
            for (int i = 0; i < m_AddJieyiMember.wMemberNum; i++)
            {
                if (m_AddJieyiMember.astMemberList[i] != null)
                {
                    retLst.Add(m_AddJieyiMember.astMemberList[i]);
                }
            }
            return retLst;
        }
        //获取队员列表
        public List<CSJieYiMemberInfo> GetJieyiMemList()
        {
            // Null, not empty, before any info reply, so callers have to check for null as well as
            // for a count of zero.
            if (m_JeiYiInfo == null) { return null; }
            List<CSJieYiMemberInfo> retLst = new List<CSJieYiMemberInfo>();
            for (int i = 0; i < m_JeiYiInfo.wMemberNum; i++)
            {
                if (m_JeiYiInfo.astMemberList[i] != null)
                {
                    retLst.Add(m_JeiYiInfo.astMemberList[i]);
                }
            }
            return retLst;
        }

        //返回兄弟姐妹名字
        public string GetJieyiName()
        {
            if (m_JeiYiInfo == null) { return string.Empty; }
            // Decoded from the UTF-8 name bytes of the last info reply.
            return StringUtility.UTF8BytesToString(ref m_JeiYiInfo.szName);
        }
        //是否是结拜老二
        public bool IsJieYiLaoEr(ulong uid)
        {
            if (m_JeiYiInfo == null) { return false; }
            for (int i = 0; i < m_JeiYiInfo.wMemberNum; i++)
            {
                // Stops at the first member holding the second position and reports whether that
                // member's role id equals uid.
                if (m_JeiYiInfo.astMemberList[i] != null
                    && m_JeiYiInfo.astMemberList[i].bOfficialPos == (byte)CSJieYiOfficialPos.CS_JIEYI_POS_SECOND)
                {
                    if (uid == m_JeiYiInfo.astMemberList[i].ullRoleID)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;

        }
        //是否是结义大哥
        public bool IsJieyiBoss()
        {
            if (m_JeiYiInfo == null) { return false; }
            for (int i = 0; i < m_JeiYiInfo.wMemberNum; i++)
            {
                // Same scan as IsJieYiLaoEr but for the chief position, compared against the
                // hero's own role id.
                if (m_JeiYiInfo.astMemberList[i] != null
                    && m_JeiYiInfo.astMemberList[i].bOfficialPos == (byte)CSJieYiOfficialPos.CS_JIEYI_POS_CHIEF)
                {
                    if (ActorUtility.GetHeroRoleID() == m_JeiYiInfo.astMemberList[i].ullRoleID)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            return false;
        }
        /// <summary>
        /// 通过UID查找玩家是否有结义
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public bool MemHasJieyi(ulong uid)
        {
            if (m_JeiYiInfo == null) { return false; }
            for (int i = 0; i < m_JeiYiInfo.wMemberNum; i++)
            {
                // Only the hero's own cached group is searched, so false also covers players who
                // belong to some other group.
                if (m_JeiYiInfo.astMemberList[i] != null
                    && m_JeiYiInfo.astMemberList[i].ullRoleID == uid)
                {
                    return true;
                }
            }
            return false;
        }
        //获取老大名字
        //获取大哥姓名
        public string GetJieYiBossName()
        {
            if (m_JeiYiInfo == null) { return string.Empty; }
            for (int i = 0; i < m_JeiYiInfo.wMemberNum; i++)
            {
                if (m_JeiYiInfo.astMemberList[i] != null
                    && m_JeiYiInfo.astMemberList[i].bOfficialPos == (byte)CSJieYiOfficialPos.CS_JIEYI_POS_CHIEF)
                {
                    return StringUtility.UTF8BytesToString(ref m_JeiYiInfo.astMemberList[i].szRoleName);
                }
            }
            return string.Empty;
        }
        //获取结义帮会宣言
        public string GetJieYiNoticeAndContract()
        {
            if (m_JeiYiInfo == null) { return string.Empty; }
            StringBuilder noticeBuilder = new StringBuilder();
            // Announcement, a line break, then the contact text; when both are empty the result is
            // just the newline.
            noticeBuilder.Append(StringUtility.UTF8BytesToString(ref m_JeiYiInfo.stBaseInfo.szAnnouncement));
            noticeBuilder.AppendLine(string.Empty);
            noticeBuilder.Append(StringUtility.UTF8BytesToString(ref m_JeiYiInfo.stBaseInfo.szContactWay));
            return noticeBuilder.ToString();
        }
        //结义队伍数量
        public int GetJieYiMemCount()
        {
            if (m_JeiYiInfo == null) return 0;
            // wMemberNum from the last info reply, or 0 before any reply.
            return m_JeiYiInfo.wMemberNum;
        }
        /// <summary>
        /// 查询结义与队伍检查---------------------
        /// </summary>
        public void OnReqGetJieYiInfo()
        {
            // The reply arrives in OnGetJieYiInfo.
            CSPKG msgBody = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_JIEYI_INFO, 0u);
            NetworkSys Networksys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (Networksys != null)
            {
                Networksys.SendCSMsg(ref msgBody,
                    eYlmConnectorType.GameSvr, false, bImportMsg: false);
            }
        }

        //结义检查-------------------------
        void OnReqJieYiCheck()
        {
            // Answered in OnGetJieYiCheck, which stores the cost data and opens the create window.
            CSPKG msgBody = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_CHECK_COMMIT_JIEYI, 0u);
            NetworkSys Networksys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (Networksys != null)
            {
                Networksys.SendCSMsg(ref msgBody,
                    eYlmConnectorType.GameSvr, false, bImportMsg: false);
            }
        }
        //结义兄弟检查--------------
        void OnReqJieYiAddBrotherCheck()
        {
            // Answered in OnGetJieYiAddBrotherCheck.
            CSPKG msgBody = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_CHECK_ADD_JIEYI_MEMBER, 0u);
            NetworkSys Networksys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (Networksys != null)
            {
                Networksys.SendCSMsg(ref msgBody,
                    eYlmConnectorType.GameSvr, false, bImportMsg: false);
            }
        }
        //请求接受自动任务
        void OnReqJieYiTask()
        {
            // Answered by the accept notification handled in OnJieYiTaskAcceptSucc.
            CSPKG msgBody = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_ACCEPT_JIEYI_TASK, 0u);
            NetworkSys Networksys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (Networksys != null)
            {
                Networksys.SendCSMsg(ref msgBody,
                    eYlmConnectorType.GameSvr, false, bImportMsg: false);
            }
        }
        #region NPC对话事件
        //注册NPC对话添加自定义图标事件。
        private void RegisterNpcTalkItemShowCallBack()
        {
            // Unregistering first keeps a single filter for the JieYi type if this runs more than
            // once.
            NPCDialog.UnregisterTalkItemFilterCallback(TalkItemFilterType.JieYi);
            NPCDialog.RegisterTalkItemFilterCallback(TalkItemFilterType.JieYi, OnShowTalkItem);
        }
        //注册NPC对话框事件
        private void RegisterNpcFunctionCallBack()
        {
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.JieYi_Task);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.JieYi_Task, OnReqJieYiTask);

            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.JieYi_Create);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.JieYi_Create, OnReqJieYiCreate);

            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.JieYi_AddBrother);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.JieYi_AddBrother, OnReqJieYiAddBrother);

            //打开帮助界面
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.JieYi_OpenHelp);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.JieYi_OpenHelp, OnReqJieYiOpenHelp);
        }
        //NPC对话事件处理
        //过滤NPC对话框中自定义项的显示
        private bool OnShowTalkItem(bralevan.ClientNpcTalkTreeType talkItem)
        {
            // Talk items for any other event are always shown; the filter only decides the four
            // JieYi items listed here.
            if (talkItem.uiEvent1 != (uint)eTalkEventType.JieYi_Create
                && talkItem.uiEvent1 != (uint)eTalkEventType.JieYi_AddBrother
                && talkItem.uiEvent1 != (uint)eTalkEventType.JieYi_ChangeNick
                && talkItem.uiEvent1 != (uint)eTalkEventType.JieYi_OpenHelp) { return true; }

            // Below the open level all four JieYi items are hidden, the help item included.
            if (!isJieYiFuncOpen()) return false;

            switch ((eTalkEventType)talkItem.uiEvent1)
            {
                case eTalkEventType.JieYi_Create:
                    // Create is shown only when there is no group. AddBrother is shown only to a
                    // chief who already has a group, and ChangeNick only when there is no group.
                    return !hasJieYi();

                case eTalkEventType.JieYi_AddBrother:
                    // AddBrother needs an existing group with the hero as its chief.
                    return hasJieYi() && IsJieyiBoss();

                case eTalkEventType.JieYi_ChangeNick:
                    return !hasJieYi();

                case eTalkEventType.JieYi_OpenHelp:
                    return true;

                default: break;
            }
            return true;
        }
        //NPC对话事件 执行接义任务
        private void OnReqJieYiTask(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            // Sends the request and closes the dialog at once, without waiting for the reply.
            OnReqJieYiTask();
            CloseNpcDialog();
        }
        //NPC对话事件 执行结义创建
        private void OnReqJieYiCreate(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            OnReqJieYiCheck();
            CloseNpcDialog();
        }
        // 邀请结义兄弟
        private void OnReqJieYiAddBrother(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            ITeamSys teamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (teamSys == null) { return; }
            // Without a team the hero gets tip 800024, no check request is sent and the dialog
            // stays open.
            if (!teamSys.ifHasTeam)
            {
                IGameTextManager gameTextMng = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (gameTextMng == null) { return; }
                gameTextMng.ShowGameText((ENMGameTextID)800024);
                return;
            }
            OnReqJieYiAddBrotherCheck();
            CloseNpcDialog();
        }
        //NPC对话事件 打开帮助界面
        private void OnReqJieYiOpenHelp(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            OpenJieyiHelpWindow();
            CloseNpcDialog();
        }


        #endregion

        #region 特殊操作
        //等级是否满足
        public bool isJieYiFuncOpen()
        {
            // Open once the hero level reaches the configured level; the int.MaxValue fallback of
            // GetJieYiOpenLevel keeps the feature closed.
            if (GetJieYiOpenLevel() <= ActorUtility.GetHeroLevel())
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// 获取开放等级
        /// </summary>
        /// <returns></returns>
        public int GetJieYiOpenLevel()
        {
            IGuideSystem guideSys = GameKernel.Get(EServiceType.GuideSystem) as IGuideSystem;
            // A missing service, a missing tab entry or no LEVEL condition yields int.MaxValue;
            // otherwise the first LEVEL condition's Value wins, so conditions [other, LEVEL 30,
            // LEVEL 40] give 30.
            if (guideSys == null) { return int.MaxValue; }
            FunctionUnlockModule unLockModule = guideSys.GetFunctionUnlockModule();
            if (unLockModule == null) { return int.MaxValue; }
            TabUnlock tabUnLock = unLockModule.GetTabUnlock((int)TcommonTabType.TAB_JIEYI);
            if (tabUnLock == null) { return int.MaxValue; }
            for (int i = 0; i < tabUnLock.Conditions.Length; i++)
            {
                if (tabUnLock.Conditions[i].Type
                        == (int)EFunctionOpenConditionType.LEVEL)
                {
                    return tabUnLock.Conditions[i].Value;
                }
            }
            return int.MaxValue;
        }
        //点击接受剧情
        public void OnClickJieYiTaskitem()
        {
            IAutoFindPathSys findPathSyc = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
            if (findPathSyc != null)
            {
                CyteTia.PlayerActor playerActor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHeroPlayer();
                int curCountry = playerActor.Attribute.GetByteAttribute((int)EnumProp.Country);
                // The hero's country attribute is passed together with the NPC id to the path
                // search.
                findPathSyc.AutoFindNpcAndOpenNPCDialog(m_NpcLuiBeiID, (eCountryType)curCountry);
            }
        }
        /// <summary>
        /// 关闭npc对话
        /// </summary>
        private void CloseNpcDialog()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                // Does nothing when the NPC dialog is not currently loaded.
                GameObject uiObj = uiSys.GetUI(UIID.UIID_NPCDialog);
                if (uiObj != null)
                {
                    NPCDialog npcDialog = uiObj.GetComponent<NPCDialog>();
                    npcDialog.CloseDlg();
                }
            }
        }
        #endregion


        #region 剧情
        //播放结义剧情
        public void OnPlayJieyiMovie(bool isAddbrother)
        {
            // The flag has to be set before the story request, because GetMovieShowActorList reads
            // it when the story prefab loads.
            m_IsAddBrother = isAddbrother;
            Singleton<StorySys>.Instance.ReqPlayStory(40);
        }
        private void OnStoryPrefabLoaded(int iStoryID, bralevan.EnmStoryType eStoryType, GameObject loadedObj)
        {
            // Only the Swear story type places models; m_PlayingMove then marks that the next end
            // event belongs to this story.
            if (eStoryType != bralevan.EnmStoryType.Swear) return;
            m_PlayingMove = true;
            ShowMovieModel(loadedObj);
        }
        /// <summary>
        /// 剧情播放结束
        /// </summary>
        private void OnJieyiMoviePlayEnd()
        {
            // Ignores the end of any story whose prefab did not pass the Swear check, and clears
            // the flag so one playback yields one effect.
            if (!m_PlayingMove) { return; }
            m_PlayingMove = false;
            GameObject uiRoot = GameObject.Find("UIRoot_YL");
            // The effect is parented under MessageBoxLayer of UIRoot_YL; when the root is not
            // found nothing is played.
            if (uiRoot == null) { return; }
            Transform messageBox = uiRoot.transform.Find("MessageBoxLayer");
            //播放特效
            UI_Utl.AttachPrefabToUIObj("Resources/Effect/skill/Y_taoyuanjieyi_hua_02.prefab", messageBox.gameObject, delegate(GameObject attachedObj)
            {
                // The effect is reset to unit scale at the parent's origin, and the auto-release
                // component gets 8 seconds of play time.
                attachedObj.transform.localScale = Vector3.one;
                attachedObj.transform.localPosition = Vector3.zero;
                JieYiEffPlayAutoRelease playCmpt = attachedObj.AddComponent<JieYiEffPlayAutoRelease>();
                playCmpt.SetAnimationPlayTime(8.0f);
            });
        }
        #region 模型处理
        //遍历子模型
        private GameObject GetChildByName(GameObject obj, string objName)
        {
            // Depth-first, pre-order search: the object itself is tested first, then each child
            // subtree in order, and the first match in that order is returned; null when nothing
            // matches.
            if (obj == null) { return null; }
            if (obj.name == objName) { return obj; }
            GameObject retObj = null;
            for (int j = 0; j < obj.transform.childCount; j++)
            {
                Transform trans = obj.transform.GetChild(j);
                retObj = GetChildByName(trans.gameObject, objName);
                if (retObj != null) { return retObj; }
            }
            return null;

        }
        //获取动画中要显示的队伍人员名单
        private List<ulong> GetMovieShowActorList()
        {
            List<ulong> retUIDList = new List<ulong>();
            // In add-member mode the ids come from the last add-member reply; otherwise from the
            // live team. The order of this list decides each member's slot below.
            if (m_IsAddBrother)
            {
                for (int i = 0; i < m_AddJieyiMember.wMemberNum; i++)
                {
                    retUIDList.Add(m_AddJieyiMember.astMemberList[i].ullRoleID);
                }
            }
            else
            {
                List<TeamMemberInfo> curTeamUid = Singleton<TeamSys>.Instance.GetMyTeam();
                for (int i = 0; i < curTeamUid.Count; i++)
                {
                    retUIDList.Add(curTeamUid[i].ullRoleID);
                }
            }
            return retUIDList;
        }

        /// <summary>
        /// 显示剧情中带模型的门派人物
        /// </summary>
        /// <param name="goMovieObject"></param>
        private void ShowMovieModel(GameObject goMovieObject)
        {
            if (goMovieObject == null)
            {
                return;
            }
            //获取子类模型
            FindChildModelToList(goMovieObject);
            //获取队员UID
            List<ulong> uidList = GetMovieShowActorList();

            IActorManager actorMng = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            // Models are placed along local z, 3 units apart, around a base of 222 for an odd
            // member count and 223.5 for an even one.
            float fBaseLocalPos = 222;
            float fInterval = 3;
            if ((uidList.Count % 2) == 0)
            {
                fBaseLocalPos = 223.5f;
            }
            //输出角色
            for (int i = 0; i < uidList.Count; i++)
            {
                //获取角色性别
                JieYiTeamInfo info = GetMemInfoFromTeamBuff(uidList[i]);
                // Members absent from the snapshot, or whose gender and job have no model, are
                // skipped but still use up their index i, so their slot stays empty.
                if (info == null) { continue; }
                Byte gender = info.bGender;
                int job = info.iJob;
                if (job <= 1) { job = 5; }
                GameObject showModel = null;
                MovieModelData pData = GetModelData(gender, (byte)job);
                if (pData == null) { continue; }
                //表示没有对象则进行复制
                if (pData.useTime == 0)
                {
                    // The first use of a template takes the scene object itself; later members
                    // with the same gender and job get a clone under the same parent.
                    showModel = pData.model;
                }
                else
                {
                    showModel = GameObject.Instantiate(pData.model) as GameObject;
                    showModel.transform.parent = pData.model.transform.parent;
                }
                if (showModel == null) { continue; }
                // Counting the use here makes the next member with this gender and job clone
                // instead of reusing, and keeps the template visible in ClearMovieModelData.
                AddReferForModel(gender, (byte)job);
                //摆放模型位置
                Vector3 localPos = showModel.transform.localPosition;
                // The base replaces the model's own z; x and y are kept from its current local
                // position.
                localPos.z = fBaseLocalPos;
                if ((i % 2) == 1)
                {
                    // Odd indices go below the base and even ones above, alternating outward: 4
                    // members give 223.5, 220.5, 226.5, 217.5 and 3 members give 222, 219, 225.
                    localPos.z = localPos.z - fInterval * ((i / 2) + 1);
                }
                else { localPos.z = localPos.z + fInterval * (i / 2); }
                showModel.transform.localPosition = localPos;

            }
            // Runs right after placement: templates that no member used are hidden for this
            // playback and the list is emptied, so the next playback builds it again.
            ClearMovieModelData();
        }
        //清理动作中模型数据
        private void ClearMovieModelData()
        {
            //关闭模型显示
            for (int i = 0; i < m_lstModel.Count; i++)
            {
                // Only templates with no use this time are hidden; used templates and their clones
                // stay active.
                if (m_lstModel[i].useTime <= 0 && m_lstModel[i].model != null)
                {
                    m_lstModel[i].model.SetActive(false);
                }
            }
            m_lstModel.Clear();
        }
        //遍历结拜模型模型,把模型存储到遍历中
        private void FindChildModelToList(GameObject goMovieObject)
        {
            //模型列表初始化
            if (m_lstModel == null) { m_lstModel = new List<MovieModelData>(); }
            // Cleared before the scan so entries from a previous playback are dropped.
            m_lstModel.Clear();
            if (goMovieObject == null) { return; }
            // Builds 10 entries, genders 1 and 2 times jobs 2 to 6; i=2, j=4 looks up
            // "P1HeroLongsword_W". A name that is not found leaves model null, and ShowMovieModel
            // then skips that member.
            for (int i = 1; i < 3; i++)
            {
                for (int j = 2; j < 7; j++)
                {
                    StringBuilder modelPath = new StringBuilder();
                    switch (j)
                    {
                        case 2:
                            modelPath.Append("P1HeroBroadsword");
                            break;
                        case 5:
                            modelPath.Append("P1HeroBow");
                            break;
                        case 3:
                            modelPath.Append("P1HeroFan");
                            break;
                        case 4:
                            modelPath.Append("P1HeroLongsword");
                            break;
                        case 6:
                            modelPath.Append("P1HeroSpear");
                            break;
                    }
                    if (i == 1) { modelPath.Append("_M"); }
                    else { modelPath.Append("_W"); }
                    MovieModelData pData = new MovieModelData();
                    pData.gender = (byte)i;
                    pData.job = (byte)j;
                    pData.model = GetChildByName(goMovieObject, modelPath.ToString());
                    pData.useTime = 0;
                    m_lstModel.Add(pData);
                }
            }
        }
        //获取模型信息
        private MovieModelData GetModelData(byte gender, byte job)
        {
            // Returns the first entry matching both gender and job, or null before
            // FindChildModelToList has run.
            if (m_lstModel == null) { return null; }
            for (int i = 0; i < m_lstModel.Count; i++)
            {
                if (m_lstModel[i].gender == gender && m_lstModel[i].job == job)
                {
                    return m_lstModel[i];
                }
            }
            return null;
        }
        //为模型添加引用
        void AddReferForModel(byte gender, byte job)
        {
            // Increments every entry with this gender and job; FindChildModelToList creates one
            // entry per pair.
            for (int i = 0; i < m_lstModel.Count; i++)
            {
                if (m_lstModel[i].gender == gender && m_lstModel[i].job == job)
                {
                    m_lstModel[i].useTime++;
                }
            }
        }

        #endregion
        #endregion


        /// <summary>
        /// 打开结拜帮助界面。
        /// </summary>
        public void OpenJieyiHelpWindow()
        {
            if (Framework.Singleton<HelpSys>.Instance != null)
            {
                Framework.Singleton<HelpSys>.Instance.ActiveHelpPage(1009u);
            }
        }

        //修改结拜称谓
        public void ChangeJieYiNick(ulong uid)
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                // The target uid travels as the load parameter and reaches the edit window in
                // OnLoadChangeNickWindow.
                uiSys.ReqLoadUI(UIID.UIID_JieYiModifyNick, OnLoadChangeNickWindow, uid);
            }
        }
        private void OnLoadChangeNickWindow(object para, GameObject go)
        {
            if (go == null) { return; }
            // The parameter comes from ChangeJieYiNick as a boxed ulong, so the unboxing cast
            // matches.
            ulong modifyUid = (ulong)para;
            JieyiModifyNickName confirmGo = go.GetComponent<JieyiModifyNickName>();
            if (confirmGo != null)
            {
                confirmGo.SetUid(modifyUid);
            }
        }

        /// <summary>
        /// 发送改名的消息
        /// </summary>
        /// <param name="strNewNickName"></param>
        public void SendChangeJieYiNickMsg(ulong uid,string strNewNickName)
        {
            NetworkSys Networksys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (Networksys != null)
            {
                CSPKG msgBody = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_CHG_JIEYI_NICK_NAME, 0u);
                // The nickname is written as UTF-8 into the request's byte field;
                // OnChangeJieYiMemeNick handles the reply.
                StringUtility.StringToUTF8Bytes(strNewNickName, ref msgBody.stBody.stCSReqChgJieYiNickName.szNewNickName);
                msgBody.stBody.stCSReqChgJieYiNickName.ullTargetRoleID = uid;
                Networksys.SendCSMsg(ref msgBody,
                    eYlmConnectorType.GameSvr, false, bImportMsg: false);
            }
        }
        //打开修改结义宣言界面
        public void OpenChangeJieyiNotice()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_JieYiModifyNotice);
            }
        }
        public void SendChangeJieYiNoticeMsg(string strNotice, string strContact)
        {
            NetworkSys Networksys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (Networksys != null)
            {
                CSPKG msgBody = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SET_JIEYI_ANNOUNCEMENT, 0u);
                // Announcement and contact are both written as UTF-8 into one request;
                // OnChangeJieYiNotice handles the reply.
                StringUtility.StringToUTF8Bytes(strNotice, ref msgBody.stBody.stCSReqSetJieYiAnnouncement.szAnnouncement);
                StringUtility.StringToUTF8Bytes(strContact, ref msgBody.stBody.stCSReqSetJieYiAnnouncement.szContactWay);
                Networksys.SendCSMsg(ref msgBody,
                    eYlmConnectorType.GameSvr, false, bImportMsg: false);
            }
        }

        #region 结义任命
        //任命为老二
        public void SetJieYiLaoEr(ulong uid)
        {
            IGameTextManager gameText = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (gameText == null) { return; }
            string playerName = GetMemNameByUID(uid);
            string showText = string.Empty;
            // Slot 1 of the text template is filled with the member name before the text is
            // fetched, so these two calls must stay in this order; an unknown uid fills in an
            // empty name.
            gameText.SetCustomStringData(1, playerName);
            gameText.GetGameText((ENMGameTextID)800054, out showText);
            // Nothing is sent until the message box calls back; the request is built inside the
            // callback, which captures uid.
            Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, showText, true, delegate(object obj)
            {
                NetworkSys Networksys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
                if (Networksys != null)
                {
                    CSPKG msgBody = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_APPOINT_JIEYI_POS, 0u);
                    msgBody.stBody.stCSReqAppointJieYiPos.ullTargetRoleID = uid;
                    msgBody.stBody.stCSReqAppointJieYiPos.bOfficialPos = (byte)CSJieYiOfficialPos.CS_JIEYI_POS_SECOND;
                    Networksys.SendCSMsg(ref msgBody,
                        eYlmConnectorType.GameSvr, false, bImportMsg: false);
                }
            });
        }
        //解除结义任命
        public void RemoveJieYiLaoEr(ulong uid)
        {
            IGameTextManager gameText = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (gameText == null) { return; }
            string playerName = GetMemNameByUID(uid);
            string showText = string.Empty;
            gameText.SetCustomStringData(1, playerName);
            gameText.GetGameText((ENMGameTextID)800055, out showText);
            Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, showText, true, delegate(object obj)
            {
                NetworkSys Networksys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
                if (Networksys != null)
                {
                    CSPKG msgBody = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_DEPOSE_JIEYI_POS, 0u);
                    msgBody.stBody.stCSReqDeposeJieYiPos.ullTargetRoleID = uid;
                    // The depose request names the same second position that SetJieYiLaoEr
                    // appoints.
                    msgBody.stBody.stCSReqDeposeJieYiPos.bOfficialPos = (byte)CSJieYiOfficialPos.CS_JIEYI_POS_SECOND;
                    Networksys.SendCSMsg(ref msgBody,
                        eYlmConnectorType.GameSvr, false, bImportMsg: false);
                }
            });
        }
        //任命为大哥。
        public void SetBoss(ulong uid)
        {
            IGameTextManager gameText = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (gameText == null) { return; }
            string playerName = GetMemNameByUID(uid);
            string showText = string.Empty;
            gameText.SetCustomStringData(1, playerName);
            gameText.GetGameText((ENMGameTextID)800053, out showText);
            // The transfer request carries only the target role id; its reply goes to
            // OnJieYiTransMaster.
            Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, showText, true, delegate(object obj)
            {
                NetworkSys Networksys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
                if (Networksys != null)
                {
                    CSPKG msgBody = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_TRANS_JIEYI_MASTER, 0u);
                    msgBody.stBody.stCSReqTransJieYiMaster.ullTargetRoleID = uid;
                    Networksys.SendCSMsg(ref msgBody,
                        eYlmConnectorType.GameSvr, false, bImportMsg: false);
                }
            });
        }
        /// <summary>
        /// 踢出结义队伍。
        /// </summary>
        /// <param name="uid"></param>
        public void RemoveJieyiMember(ulong uid)
        {
            IGameTextManager gameText = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (gameText == null) { return; }
            // While others remain, the chief cannot remove their own role id and only gets tip
            // 800047.
            if (GetJieYiMemCount() > 1 && IsJieyiBoss() && ActorUtility.GetHeroRoleID() == uid)
            {
                ShowErrorCodeTips(800047);
                return;
            }
            string showText = string.Empty;
            // A chief removing someone else sees a text naming that member; any other case, such
            // as a member leaving or a sole chief leaving, uses the generic text.
            if (IsJieyiBoss() && ActorUtility.GetHeroRoleID() != uid)
            {
                string playerName = GetMemNameByUID(uid);
                gameText.SetCustomStringData(1, playerName);
                gameText.GetGameText((ENMGameTextID)800068, out showText);
            }
            else { gameText.GetGameText((ENMGameTextID)800060, out showText); }
            Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, showText, true, delegate(object obj)
            {
                // The count is read when the box calls back, not when it opened; with one member
                // left, a second confirmation must pass before the request is sent.
                if (GetJieYiMemCount() == 1)
                {
                    string lastText = string.Empty;
                    gameText.GetGameText((ENMGameTextID)800074, out lastText);
                    Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, lastText, true, delegate(object ob)
                    {
                        SendDelMemMsg(uid);
                    });
                }
                else { SendDelMemMsg(uid); }
            });
        }
        //发送删除队员消息
        private void SendDelMemMsg(ulong uid)
        {
            NetworkSys Networksys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (Networksys != null)
            {
                // Its reply is handled by OnDeleteJieYiMember, which closes the friend window when
                // the target is the hero.
                CSPKG msgBody = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_DEL_JIEYI_MEMBER, 0u);
                msgBody.stBody.stCSReqDelJieYiMember.ullTargetRoleID = uid;
                Networksys.SendCSMsg(ref msgBody,
                    eYlmConnectorType.GameSvr, false, bImportMsg: false);
            }
        }
        #endregion

    }

}
