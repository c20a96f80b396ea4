using System;
using System.IO;
using System.Threading;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// GameKernel, the service singletons and the Lua state are process-wide: test classes must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// Sign in, create a role and enter the game against the game-server stand-in, run in-process on a free
    /// loopback port: BaseProtocalSys with the services its path reads, and the calls the select-server and
    /// create-role screens make.
    /// </summary>
    public class LoginTests : IDisposable
    {
        private readonly GameServer.Server m_Server = new GameServer.Server(0, new int[] { 1, 2500, 3700 }, TextWriter.Null);

        public LoginTests()
        {
            m_Server.Start();
            // The scene's ApolloManager, which the connector reads on connecting.
            new GameObject("ApolloManager").AddComponent<ApolloManager>();
            // The intro video of a first entry, which the stand-in engine ends at once.
            Engine.RegisterPrefab(CGManager.CG_CANVAS_PREFAB, () => new GameObject("CGCanvas", typeof(PlayCGProxy)));
            GameKernel.Create(new ServiceTestInstaller()
                .Add(EServiceType.PerformanceDetector, new PerformanceDetector())
                .Add(EServiceType.NetworkSys, new NetworkSys())
                .Add(EServiceType.BaseProtocalSys, new BaseProtocalSys())
                .Add(EServiceType.ResourceManager, new ResourceManager())
                .Add(EServiceType.DataCenter, new GameDataCentre())
                .Add(EServiceType.GameState, new GameState())
                .Add(EServiceType.SceneMgr, new SceneMgr())
                .Add(EServiceType.YLDebugInfo, new YLDebugInfo())
                .Add(EServiceType.ActorManager, new ActorManager())
                .Add(EServiceType.DungeonManager, new DungeonManager()));
            ((IInitializeable)GameKernel.Get(EServiceType.NetworkSys)).Initialize();
            ((IInitializeable)GameKernel.Get(EServiceType.DataCenter)).Initialize();
            ((IInitializeable)GameKernel.Get(EServiceType.BaseProtocalSys)).Initialize();
            CreateRole.roleList = null;
        }

        public void Dispose()
        {
            GameKernel.Shutdown();
            m_Server.Stop();
        }

        /// <summary>
        /// Runs frames until done() holds or about five seconds have passed.
        /// </summary>
        private static void RunUntil(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Engine.Step();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        [Fact]
        public void SignInCreateRoleAndEnterGame()
        {
            // The select-server screen's enter button: sign in (1001), then ask for the roles (1007) as EnterGamePanel does.
            bool signedIn = false;
            GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys).Login(Apollo.ApolloPlatform.Guest, "tcp://127.0.0.1:" + m_Server.Port, 1u, (ok, text, res) =>
            {
                signedIn = ok;
                CSPKG msg = ProtocolUtility.BuildCSMsg(1007u, 0u);
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
            });
            RunUntil(() => CreateRole.roleList != null);
            Assert.True(signedIn);
            Assert.Equal(0, CreateRole.roleList.iRoleCount);
            Assert.Equal(ENMGameState.GS_LOGIN, GameKernel.Get<IGameState>(EServiceType.GameState).GetCurGameState());

            // The create-role screen: a name typed, the create button (1009); a created role enters the game (1013).
            CreateRole createRole = new GameObject("CreateActor").AddComponent<CreateRole>();
            createRole.nameInputField = new GameObject("NameInput").AddComponent<InputField>();
            createRole.nameInputField.text = "Hero";
            createRole.OnCreateRole();

            HeroCreateData hero = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
            RunUntil(() => GameKernel.Get<IGameState>(EServiceType.GameState).GetCurGameState() == ENMGameState.GS_ADVENTURE);
            Assert.Equal("Hero", StringUtility.UTF8BytesToString(ref CreateRole.roleList.astRoleList[0].szRolename));
            Assert.Equal(CreateRole.roleList.astRoleList[0].ullUID, EnterGameData.m_uiHeroRoleID);
            Assert.Equal(1, hero.SceneID);
            Assert.Equal(new Vector3(2500, 0, 3700), hero.Pos);
        }
    }
}
