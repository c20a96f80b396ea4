using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine;
using Xunit;

// GameKernel, the service singletons and the Lua state are process-wide: test classes must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// The game-server stand-in, run in-process on a free loopback port, reached through the game's
    /// NetworkSys and YlmConnector over the connector replacement.
    /// </summary>
    public class GameServerTests : IDisposable
    {
        private readonly StringWriter m_Log = new StringWriter();
        private readonly GameServer.Server m_Server;
        private readonly Dictionary<uint, int> m_Received = new Dictionary<uint, int>();

        public GameServerTests()
        {
            m_Server = new GameServer.Server(0, new int[] { 1, 2500, 3700 }, m_Log);
            m_Server.Start();
            // The scene's ApolloManager, which the connector reads on connecting.
            new GameObject("ApolloManager").AddComponent<ApolloManager>();
            GameKernel.Create(new ServiceTestInstaller().Add(EServiceType.NetworkSys, new NetworkSys()));
            ((IInitializeable)GameKernel.Get(EServiceType.NetworkSys)).Initialize();
        }

        public void Dispose()
        {
            GameKernel.Shutdown();
            m_Server.Stop();
        }

        private static NetworkSys Net
        {
            get { return Singleton<NetworkSys>.Instance; }
        }

        private string Url
        {
            get { return "tcp://127.0.0.1:" + m_Server.Port; }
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

        /// <summary>
        /// Registers a handler for cmd that reads the shared decoded package, then waits for the reply
        /// after send().
        /// </summary>
        private void Exchange(uint cmd, Action send, MsgProcessCallback read)
        {
            int before;
            m_Received.TryGetValue(cmd, out before);
            MsgProcessCallback handler = (result, msg) =>
            {
                Assert.Equal(CSMsgResult.NoError, result);
                read(result, msg);
                m_Received[cmd] = before + 1;
            };
            Net.RegisterMsgHandler(cmd, handler, eYlmConnectorType.GameSvr);
            send();
            RunUntil(() => m_Received.ContainsKey(cmd) && m_Received[cmd] > before);
            Net.UnRegisterMsgHandler(cmd, handler, eYlmConnectorType.GameSvr);
        }

        private void Connect(Func<bool> create)
        {
            Assert.True(create());
            RunUntil(() => Net.GetConnector(eYlmConnectorType.GameSvr).isConnected);
        }

        /// <summary>
        /// 1001 as BaseProtocalSys sends it on connecting; returns the player id of the 1002.
        /// </summary>
        private int SignIn()
        {
            int playerID = 0;
            Exchange(1002u, () =>
            {
                CSPKG msg = ProtocolUtility.BuildCSMsg(1001u, 0u);
                msg.stBody.stCSReqAccLogin.szPf = StringUtility.StringToUTF8Bytes("desktop");
                msg.stBody.stCSReqAccLogin.szDeviceID = StringUtility.StringToUTF8Bytes("test-device");
                Net.SendInstantly(ref msg, eYlmConnectorType.GameSvr);
            }, (result, msg) =>
            {
                Assert.Equal(0, msg.stBody.stCSResAccLogin.bResult);
                playerID = msg.stBody.stCSResAccLogin.iPlayerID;
                Assert.True(msg.stBody.stCSResAccLogin.bTotalCountryNum > 0);
            });
            return playerID;
        }

        private List<RoleListBriefData> ListRoles()
        {
            List<RoleListBriefData> roles = new List<RoleListBriefData>();
            Exchange(1008u, () =>
            {
                CSPKG msg = ProtocolUtility.BuildCSMsg(1007u, 0u);
                Net.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
            }, (result, msg) =>
            {
                CSResGetRoleList rsp = msg.stBody.stCSResGetRoleList;
                Assert.Equal(0, rsp.bResult);
                for (int i = 0; i < rsp.iRoleCount; i++)
                {
                    RoleListBriefData role = new RoleListBriefData();
                    role.ullUID = rsp.astRoleList[i].ullUID;
                    role.szRolename = (byte[])rsp.astRoleList[i].szRolename.Clone();
                    role.bCountryID = rsp.astRoleList[i].bCountryID;
                    role.iCharacterType = rsp.astRoleList[i].iCharacterType;
                    role.iServerID = rsp.astRoleList[i].iServerID;
                    roles.Add(role);
                }
            });
            return roles;
        }

        [Fact]
        public void SignsInCreatesRoleAndEntersGame()
        {
            Connect(() => Net.CreateConnection(eYlmConnectorType.GameSvr, Url, 1u, 1u));
            int playerID = SignIn();
            Assert.NotEqual(0, playerID);
            Assert.Empty(ListRoles());

            byte created = 1;
            Exchange(1010u, () =>
            {
                CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_CREATE_ROLE, (uint)EnmCmdID.CS_RES_CREATE_ROLE);
                msg.stBody.stCSReqCreateRole.szRoleName = StringUtility.StringToUTF8Bytes("Hero");
                msg.stBody.stCSReqCreateRole.bGender = 1;
                msg.stBody.stCSReqCreateRole.iCharacterType = 2;
                msg.stBody.stCSReqCreateRole.bCountryID = 3;
                Net.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
            }, (result, msg) => created = msg.stBody.stCSResCreateRole.bResult);
            Assert.Equal(0, created);

            List<RoleListBriefData> roles = ListRoles();
            Assert.Single(roles);
            Assert.Equal("Hero", StringUtility.UTF8BytesToString(ref roles[0].szRolename));
            Assert.Equal(3, roles[0].bCountryID);
            Assert.Equal(2, roles[0].iCharacterType);

            // Entering the game opens a new connection routed to the role's server and signs in again.
            Connect(() => Net.CreateConnection(eYlmConnectorType.GameSvr, Url, (ulong)roles[0].iServerID));
            Assert.Equal(playerID, SignIn());

            // 1013 sent tracked (as after a reconnect): the reply echoes its sequence number.
            int map = 0, x = 0, z = 0, country = 0;
            uint pworld = 1, sentSeq = 0, echoedSeq = 0;
            Exchange(1014u, () =>
            {
                CSPKG msg = ProtocolUtility.BuildCSMsg(1013u, 1014u);
                msg.stBody.stCSReqRoleLogin.ullRoleID = roles[0].ullUID;
                Net.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, true, true, 0, 0f, NetExceptionProcessType.NO_PROCESS);
                sentSeq = ProtocolUtility.mMsgSequeue;
            }, (result, msg) =>
            {
                CSResRoleLogin rsp = msg.stBody.stCSResRoleLogin;
                map = rsp.iMapStaticID;
                x = rsp.stMapPos.x;
                z = rsp.stMapPos.z;
                country = rsp.iCurrCountryID;
                pworld = rsp.dwPWorldID;
                echoedSeq = msg.stHead.dwCliSeq;
            });
            Assert.Equal(new int[] { 1, 2500, 3700, 3 }, new int[] { map, x, z, country });
            Assert.Equal(0u, pworld);
            Assert.NotEqual(0u, sentSeq);
            Assert.Equal(sentSeq, echoedSeq);

            Exchange(1104u, () =>
            {
                CSPKG msg = ProtocolUtility.BuildCSMsg(1103u, 1104u);
                Net.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
            }, (result, msg) => { });
        }

        [Fact]
        public void UnknownCommandIsLoggedAndNotAnswered()
        {
            Connect(() => Net.CreateConnection(eYlmConnectorType.GameSvr, Url, 1u, 1u));
            bool echoed = false;
            MsgProcessCallback onTime = (result, msg) => echoed |= msg.stBody.stCSResCmpTime.m_dwSec == 1234u;
            Net.RegisterMsgHandler(1204u, onTime, eYlmConnectorType.GameSvr);
            CSPKG unknown = ProtocolUtility.BuildCSMsg(60000u, 0u);
            Net.SendInstantly(ref unknown, eYlmConnectorType.GameSvr);
            CSPKG time = ProtocolUtility.BuildCSMsg(1203u, 0u);
            time.stBody.stCSReqCmpTime.m_dwSec = 1234u;
            Net.SendInstantly(ref time, eYlmConnectorType.GameSvr);
            RunUntil(() => echoed);

            // One connection is served in order: whatever answered 60000 would be logged before 1203.
            List<string> lines = new List<string>(m_Log.ToString().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            int at = lines.FindIndex(l => l.StartsWith("recv 60000 "));
            Assert.True(at >= 0);
            Assert.Contains("unknown", lines[at]);
            Assert.StartsWith("recv 1203 ", lines[at + 1]);
        }
    }
}
