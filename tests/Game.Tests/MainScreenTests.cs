using CyteTia;
using CyteTia.Framework;
using net;
using Xunit;

namespace Game.Tests
{
    [Collection(InGame.Collection)]
    public class MainScreenTests
    {
        /// <summary>
        /// Entering the world raises the role-login event, on which UISys opens the main screen; a 1034 from the
        /// server renames the hero, and the head panel follows. By then the data centre's preloaded tables have all
        /// loaded, none left pending.
        /// </summary>
        [Fact]
        public void RoleLoginOpensMainScreenAndHeadShowsTheServersName()
        {
            InGame.Enter();
            Assert.Equal(0, GameKernel.Get<GameDataCentre>(EServiceType.DataCenter).m_preLoadTableCount);
            UISys ui = Singleton<UISys>.Instance;
            foreach (UIID id in new UIID[] { UIID.UIID_GameTextUI, UIID.UIID_ExpUI, UIID.UIID_ChatUI, UIID.UIID_ChatHornContentUI,
                UIID.UIID_PaddleUI, UIID.UIID_StrongICON, UIID.UIID_HeadUI, UIID.UIID_TaskUI, UIID.UIID_FuncListUI, UIID.UIID_War_Gonglve,
                UIID.UIID_SmallMapUI, UIID.UIID_RealtimeVoice_Stable, UIID.UIID_OfflineVoice_Stable, UIID.UIID_CurrencyTipsUI,
                UIID.UIID_PopupManager, UIID.UIID_NPCHintUI, UIID.UIID_SysTime })
            {
                Assert.NotNull(ui.GetUI(id));
            }
            HeadUI head = ui.GetUI<HeadUI>(UIID.UIID_HeadUI);
            Assert.Equal(InGame.HeroName, head.m_textPlayerName.text);

            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR, body =>
            {
                body.stCSNotifyActorProp.dwPlayerID = (uint)hero.serialID;
                ActorBaseAttrPair name = body.stCSNotifyActorProp.stActorProp.astAttr[body.stCSNotifyActorProp.stActorProp.bTotal++];
                name.nType = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME;
                name.stValue.sValue = StringUtility.StringToUTF8Bytes("Renamed");
            });
            Assert.Equal("Renamed", head.m_textPlayerName.text);
        }
    }
}
