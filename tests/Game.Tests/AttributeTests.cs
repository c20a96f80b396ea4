using System;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using net;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and calls Dispose after it, so every test gets its
    /// own kernel.
    /// </summary>
    public class AttributeTests : IDisposable
    {
        /// <summary>
        /// NetworkSys and ResourceManager are always installed and initialized first, then the
        /// extras in the order given; each must implement IInitializeable or the cast throws.
        /// </summary>
        private static void CreateKernel(params KeyValuePair<EServiceType, object>[] services)
        {
            ServiceTestInstaller installer = new ServiceTestInstaller()
                .Add(EServiceType.NetworkSys, new NetworkSys())
                .Add(EServiceType.ResourceManager, new ResourceManager());
            foreach (KeyValuePair<EServiceType, object> pair in services)
            {
                installer.Add(pair.Key, pair.Value);
            }
            GameKernel.Create(installer);
            ((IInitializeable)GameKernel.Get(EServiceType.NetworkSys)).Initialize();
            ((IInitializeable)GameKernel.Get(EServiceType.ResourceManager)).Initialize();
            foreach (KeyValuePair<EServiceType, object> pair in services)
            {
                ((IInitializeable)pair.Value).Initialize();
            }
        }

        /// <summary>
        /// Calls the GameSvr handler directly with NoError, so the notify is processed before
        /// Dispatch returns.
        /// </summary>
        private static void Dispatch(EnmCmdID cmd, Action<CSMsgBody> fill)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)cmd, 0);
            fill(msg.stBody);
            MsgProcessCallback callback = Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr).GetMsgHandler((uint)cmd);
            // Fails with an assertion, not a NullReferenceException, when nothing has registered
            // for cmd.
            Assert.NotNull(callback);
            callback(CSMsgResult.NoError, msg);
        }

        public void Dispose()
        {
            GameKernel.Shutdown();
        }

        [Fact]
        public void ServerCountryReachesHeroByMacroKey()
        {
            CreateKernel(new KeyValuePair<EServiceType, object>(EServiceType.PerformanceDetector, new PerformanceDetector()),
                new KeyValuePair<EServiceType, object>(EServiceType.NativeLib, new NativeLib()),
                new KeyValuePair<EServiceType, object>(EServiceType.GameState, new GameState()),
                new KeyValuePair<EServiceType, object>(EServiceType.EffectManager, new EffectManager()),
                new KeyValuePair<EServiceType, object>(EServiceType.YLDebugInfo, new YLDebugInfo()),
                new KeyValuePair<EServiceType, object>(EServiceType.PKRelationMgr, new PKRelationMgr()),
                new KeyValuePair<EServiceType, object>(EServiceType.ActorManager, new ActorManager()));
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();

            Dispatch(EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR, body =>
            {
                // The notify names the hero by serial id, so the attributes go to the hero.
                body.stCSNotifyActorProp.dwPlayerID = (uint)hero.serialID;
                CuttingRoleBaseInfo prop = body.stCSNotifyActorProp.stActorProp;
                prop.bTotal = 2;
                prop.astAttr[0].nType = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY;
                prop.astAttr[0].stValue.bValue = (byte)ENMCountryID.ENM_CID_3;
                prop.astAttr[1].nType = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER;
                prop.astAttr[1].stValue.bValue = (byte)ENMGender.ENM_GENDER_FEMALE;
            });

            // Country is read from the hero and gender through ActorUtility, so both must see the
            // notify.
            Assert.Equal(ENMCountryID.ENM_CID_3, hero.GetCountryId());
            Assert.Equal(ENMGender.ENM_GENDER_FEMALE, ActorUtility.GetHeroGender());
        }

        [Fact]
        public void ClientSettingsKeepTheirOwnSlots()
        {
            CreateKernel(new KeyValuePair<EServiceType, object>(EServiceType.MiscSettingSys, new MiscSettingSys()));
            IMiscSettingSys settingSys = GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys);

            Dispatch(EnmCmdID.CS_NOTIFY_CLIENT_SETTING_EX, body =>
            {
                CSNotifyClientSettingEx notify = body.stCSNotifyClientSettingEx;
                notify.iSettingCnt = 2;
                notify.astSettingNode[0].iFuncID = (int)ENMClientSettingFuncId.CLIENTSET_DRESS;
                notify.astSettingNode[0].iFuncValue = 1;
                notify.astSettingNode[1].iFuncID = (int)ENMClientSettingFuncId.CLIENTSET_EAT_HP_PROPORTION;
                notify.astSettingNode[1].iFuncValue = 40;
            });
            // No reply is dispatched, so the asserts expect these requests to change stored values
            // at once: DRESS goes from the server's 1 to 0, and TEAM reads 1.
            settingSys.ReqModifySetting((int)EnumSettingType.SKILL_EFFECT, 1);
            settingSys.ReqModifySetting((int)EnumSettingType.DRESS, 0);

            Assert.Equal(0, settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_DRESS));
            Assert.Equal(1, settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_TEAM));
            Assert.Equal(40, settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_EAT_HP_PROPORTION));
        }
    }
}
