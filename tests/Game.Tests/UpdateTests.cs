using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void UpdatePassEndsInSuccessAfterDolphinCallbacks()
        {
            // A shared singleton: the handlers are removed in finally so later tests don't receive
            // these events.
            UpdateManager mgr = UpdateManager.Instance();
            List<string> progress = new List<string>();
            List<string> succeeded = new List<string>();
            Action<bool, string, float, uint, ulong, ulong> onProgress = (isDownloading, msg, percent, speed, now, total) => progress.Add(msg);
            Action<eUpdateType, string> onSuccess = (type, version) => succeeded.Add(type + ":" + version);
            mgr.OnUpdateProgressEvent += onProgress;
            mgr.OnUpdateSuccessEvent += onSuccess;
            try
            {
                // While paused, UpdateProcess must not report success.
                mgr.DoUpdate(eUpdateType.eResourceUpdate, false);
                mgr.PauseUpdate();
                mgr.UpdateProcess();
                Assert.Empty(succeeded);

                mgr.GoOnUpdate();
                mgr.UpdateProcess();
                mgr.UpdateProcess();
                // The updater answers that the resource version the client holds is current: no new version.
                Assert.Equal(new List<string> { VersionHelper.GetResVersion() }, progress);
                Assert.Equal(new List<string> { "eResourceUpdate:" }, succeeded);
            }
            finally
            {
                mgr.OnUpdateProgressEvent -= onProgress;
                mgr.OnUpdateSuccessEvent -= onSuccess;
            }
        }

        [Fact]
        public void PlayerLikeRequestCarriesItsArguments()
        {
            // Port 0 lets the system choose a free port, read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                new GameObject("ApolloManager").AddComponent<ApolloManager>();
                GameKernel.Create(new ServiceTestInstaller().Add(EServiceType.NetworkSys, new NetworkSys()));
                ((IInitializeable)GameKernel.Get(EServiceType.NetworkSys)).Initialize();
                NetworkSys net = Singleton<NetworkSys>.Instance;
                Assert.True(net.CreateConnection(eYlmConnectorType.GameSvr, "tcp://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port, 1u, 1u));
                // Waits at most 500 steps with 10 ms sleeps, about 5 seconds.
                for (int i = 0; i < 500 && !net.GetConnector(eYlmConnectorType.GameSvr).isConnected; i++)
                {
                    Engine.Step();
                    Thread.Sleep(10);
                }

                WarGambleMgr.Instance.RequestDoPlayerLike(77ul, eWarGambleType.CountryWar, 9ul, EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER);
                // Steps so the queued request goes out.
                for (int i = 0; i < 10; i++)
                {
                    Engine.Step();
                }

                // The packets that went out, in order, until the like request.
                NetworkStream stream = listener.AcceptTcpClient().GetStream();
                // A missing packet ends the read with an IOException after 5 seconds instead of
                // hanging.
                stream.ReadTimeout = 5000;
                // The connector's first packet, the account.
                Apollo.ApolloConnector.ReadPacket(stream);
                CSPKG sent = new CSPKG();
                // Packets sent before the like request are skipped. The same CSPKG is reused for
                // each one.
                do
                {
                    byte[] data = Apollo.ApolloConnector.ReadPacket(stream);
                    TdrReadBuf reader = new TdrReadBuf(ref data, data.Length);
                    Assert.Equal(TdrError.ErrorType.TDR_NO_ERROR, sent.unpack(ref reader, 0));
                }
                while (sent.stHead.dwCmdID != (uint)EnmCmdID.CS_BETTING_REQ_DO_PALYER_LIKE);

                CSReqDoPlayerLike req = sent.stBody.stCSReqDoPlayerLike;
                Assert.Equal(77ul, req.ullBettingID);
                // Both enums go out narrowed to a byte.
                Assert.Equal((byte)eWarGambleType.CountryWar, req.bBettingType);
                Assert.Equal(9ul, req.ullCampID);
                Assert.Equal((byte)EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, req.bMoneyType);
            }
            finally
            {
                // Runs even when an assert fails, so the kernel and the port are released.
                GameKernel.Shutdown();
                listener.Stop();
            }
        }
    }
}
