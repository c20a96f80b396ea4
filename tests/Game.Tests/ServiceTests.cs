using System;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using net;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Installs the services the way GameAppInstaller._AddService does: bound in the container under their
    /// service type and listed by the lifecycle interfaces they implement.
    /// </summary>
    internal class ServiceTestInstaller : IGameInstaller
    {
        private readonly List<KeyValuePair<EServiceType, object>> m_Services = new List<KeyValuePair<EServiceType, object>>();
        private readonly List<Type> m_Init = new List<Type>();
        private readonly List<Type> m_Update = new List<Type>();
        private readonly List<Type> m_FixedUpdate = new List<Type>();
        private readonly List<Type> m_LateUpdate = new List<Type>();
        private readonly List<Type> m_ServerEvent = new List<Type>();

        public ServiceTestInstaller Add(EServiceType type, object service)
        {
            m_Services.Add(new KeyValuePair<EServiceType, object>(type, service));
            return this;
        }

        public void PreInstall() { }

        public void DoInstall(IServiceLocator binder)
        {
            foreach (KeyValuePair<EServiceType, object> pair in m_Services)
            {
                binder.BindService(pair.Key, pair.Value);
                Type tp = pair.Value.GetType();
                if (pair.Value is IInitializeable) { ((IInitializeable)pair.Value).uiServiceLevel = (uint)eServiceLevel.eLogin; m_Init.Add(tp); }
                if (pair.Value is IUpdateable) m_Update.Add(tp);
                if (pair.Value is IFixedUpdateable) m_FixedUpdate.Add(tp);
                if (pair.Value is ILateUpdateable) m_LateUpdate.Add(tp);
                if (pair.Value is IServerEventHandler) m_ServerEvent.Add(tp);
            }
        }

        public IList<Type> InitializeablesOrder { get { return m_Init; } }
        public IList<Type> UpdateablesOrder { get { return m_Update; } }
        public IList<Type> FixedUpdateablesOrder { get { return m_FixedUpdate; } }
        public IList<Type> LateUpdateablesOrder { get { return m_LateUpdate; } }
        public IList<Type> ServerEventHandlerOrder { get { return m_ServerEvent; } }
    }

    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// A kernel holding the network and resource services (message handlers, table loading) and the
        /// service under test; each is initialised as the kernel's level pass would.
        /// </summary>
        private static void CreateKernel(EServiceType type, object service)
        {
            ServiceTestInstaller installer = new ServiceTestInstaller()
                .Add(EServiceType.NetworkSys, new NetworkSys())
                .Add(EServiceType.ResourceManager, new ResourceManager())
                .Add(type, service);
            GameKernel.Create(installer);
            ((IInitializeable)GameKernel.Get(EServiceType.NetworkSys)).Initialize();
            ((IInitializeable)GameKernel.Get(type)).Initialize();
        }

        /// <summary>
        /// A package as the server sends it, handed to the handler registered for its command on the
        /// game-server connector, as YlmConnector does when it dequeues it.
        /// </summary>
        private static void Dispatch(EnmCmdID cmd, Action<CSMsgBody> fill)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)cmd, 0);
            fill(msg.stBody);
            MsgProcessCallback callback = Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr).GetMsgHandler((uint)cmd);
            Assert.NotNull(callback);
            callback(CSMsgResult.NoError, msg);
        }

        public void Dispose()
        {
            GameKernel.Shutdown();
        }

        [Fact]
        public void ChatSysKeepsPrivateMessageAndRaisesEvent()
        {
            CreateKernel(EServiceType.ChatSys, new ChatSys());
            IChatSys chatSys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            List<ChatContentInfo> received = new List<ChatContentInfo>();
            chatSys.OnNotifyPrivateChatEvent += received.Add;

            Dispatch(EnmCmdID.CS_NOTIFY_SPEAK, body =>
            {
                body.stCSNotifySpeak.dwType = 15;
                body.stCSNotifySpeak.ullSpeakerRoleID = 1001;
                body.stCSNotifySpeak.szSpeakerRoleName = StringUtility.StringToUTF8Bytes("Speaker");
                body.stCSNotifySpeak.szContent = StringUtility.StringToUTF8Bytes("{\"LinkType\":2,\"Text\":\"join\",\"RoleID\":\"42\"}");
            });

            Assert.Single(received);
            Assert.Equal((uint)EnmChatChannelType.eChatChannelType_Private, received[0].Type);
            Assert.Equal("join", received[0].OriContent);
            Assert.Same(received[0], chatSys.GetChatContentMgr().GetChatContent((uint)EnmChatChannelType.eChatChannelType_Private)[0]);
            ulong ullRoleID = 0;
            chatSys.GenerateTextTeamLink(received[0], ref ullRoleID);
            Assert.Equal(42ul, ullRoleID);
        }

        [Fact]
        public void OperationActivitySysTakesActInfoAndReward()
        {
            CreateKernel(EServiceType.OperationSys, new OperationActivitySys());
            IOperationActivitySys operSys = GameKernel.Get<IOperationActivitySys>(EServiceType.OperationSys);
            int loaded = 0;
            List<bool> rewardActs = new List<bool>();
            List<uint> rewarded = new List<uint>();
            operSys.EventOnQiTianLeActLoaded.RegisterHandler(() => loaded++);
            operSys.EventRewardActsChanged += rewardActs.Add;
            operSys.EventOnQiTianLeActRewarded.RegisterHandler((actId, success) => { if (success) rewarded.Add(actId); });

            Dispatch(EnmCmdID.CS_RSP_GET_QI_TIAN_LE_ACT_INFO, body =>
            {
                CSRspGetQiTianLeActInfo rsp = body.stCSRspGetQiTianLeActInfo;
                rsp.wCurScore = 10;
                rsp.wTotalScore = 120;
                rsp.iFinalAwardItemCnt = 1;
                rsp.astFinalAwardItemInfo[0].iAwardItemID = 5001;
                rsp.astFinalAwardItemInfo[0].iAwardItemCnt = 2;
                rsp.wInfoCnt = 2;
                rsp.astInfo[0].iSeq = 101;
                rsp.astInfo[0].bIsFinished = 1;
                rsp.astInfo[1].iSeq = 102;
            });

            Assert.True(operSys.IsActLoaded);
            Assert.Equal(1, loaded);
            Assert.Equal(120, operSys.QiTianLeHeadInfo.TotalScore);
            Assert.Equal(5001u, operSys.QiTianLeHeadInfo.TotalAwardInfos[0].AwardItemID);
            Assert.Equal(2, operSys.QiTianLeActSvrInfo.Count);
            Assert.Equal(new List<bool> { true }, rewardActs);

            Dispatch(EnmCmdID.CS_RSP_GET_QI_TIAN_LE_AWARD, body =>
            {
                body.stCSRspGetQiTianLeAward.iSeq = 101;
                body.stCSRspGetQiTianLeAward.wCurScore = 20;
                body.stCSRspGetQiTianLeAward.bResult = 0;
            });

            Assert.Equal(new List<uint> { 101u }, rewarded);
            Assert.Equal(1, operSys.QiTianLeActSvrInfo[101].bIsAwarded);
            Assert.Equal(20, operSys.QiTianLeHeadInfo.CurrentScore);
            Assert.False(rewardActs[rewardActs.Count - 1]);
        }

        /// <summary>
        /// The scene's dynamic obstacles, let go, take none of the server's obstacle notices.
        /// </summary>
        [Fact]
        public void DynamicObstaclesLetGoTakeNoNotices()
        {
            GameKernel.Create(new ServiceTestInstaller().Add(EServiceType.NetworkSys, new NetworkSys()));
            ((IInitializeable)GameKernel.Get(EServiceType.NetworkSys)).Initialize();
            SceneDynamicObstacleManager obstacles = new SceneDynamicObstacleManager();
            obstacles.Init();
            obstacles.UnInit();
            Assert.Null(Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr).GetMsgHandler((uint)EnmCmdID.CS_NOTIFY_ADD_DYN_BLOCK));
        }

        /// <summary>
        /// The performance detector of a device whose config keeps actor attributes in the native library.
        /// </summary>
        private class NativeAttributeDetector : PerformanceDetector
        {
            public NativeAttributeDetector()
            {
                m_PerformanceConfig = new PerformanceConfig();
                m_PerformanceConfig.m_nNativeLibFlags = PerformanceConfig.NATIVE_LIB_ACTOR_ATTRIBUTE;
            }
        }

        /// <summary>
        /// An actor's attributes as the server sends them, kept in its native slot: read back, changes reported with
        /// the old value, gone with the slot.
        /// </summary>
        [Fact]
        public void ActorAttributesFromServerReadBackInNativeMode()
        {
            new NativeAttributeDetector();
            ActorAttribute.AllocNativeBuffer();
            ActorAttribute attribute = new ActorAttribute();
            List<int> oldLevels = new List<int>();
            attribute.OnModifyIntAttributeEvent.RegisterHandler((type, oldValue, newValue) => oldLevels.Add(oldValue));
            try
            {
                CuttingRoleBaseInfo info = new CuttingRoleBaseInfo();
                info.bTotal = 2;
                info.astAttr[0].nType = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME;
                info.astAttr[0].stValue.sValue = StringUtility.StringToUTF8Bytes("Hero");
                info.astAttr[1].nType = ActorAttribute.ATTR_LEVEL;
                info.astAttr[1].stValue.iValue = 12;
                attribute.SetActorAttribute(info);
                attribute.SetIntAttribute(ActorAttribute.ATTR_LEVEL, 12);
                attribute.SetIntAttribute(ActorAttribute.ATTR_LEVEL, 13);

                Assert.Equal("Hero", attribute.GetStringAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME));
                Assert.Equal(13, attribute.GetIntAttribute(ActorAttribute.ATTR_LEVEL));
                Assert.Equal(new List<int> { 0, 12 }, oldLevels);

                attribute.ReleaseNativeObject();
                Assert.Equal(0, attribute.GetIntAttribute(ActorAttribute.ATTR_LEVEL));
            }
            finally
            {
                attribute.ReleaseNativeObject();
                ActorAttribute.FreeNativeBuffer();
                // The detector of the other tests: attributes in managed tables.
                new PerformanceDetector();
            }
        }
    }
}
