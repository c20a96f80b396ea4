using System;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using net;
using Xunit;

namespace Game.Tests
{
    public class SavageAssaultTests : IDisposable
    {
        public void Dispose()
        {
            // The test initializes the system itself, which the kernel's shutdown does not undo; the war betting the
            // system starts is process-wide and would stay started on this kernel's network.
            ((IInitializeable)GameKernel.Get(EServiceType.SavageAssault)).UnInitialize();
            GameKernel.Shutdown();
        }

        [Fact]
        public void KingChooseTargetReplyReachesSavageAssaultSys()
        {
            GameKernel.Create(new ServiceTestInstaller()
                .Add(EServiceType.NetworkSys, new NetworkSys())
                .Add(EServiceType.ResourceManager, new ResourceManager())
                .Add(EServiceType.BaseProtocalSys, new BaseProtocalSys())
                .Add(EServiceType.SavageAssault, new SavageAssaultSys()));
            ((IInitializeable)GameKernel.Get(EServiceType.NetworkSys)).Initialize();
            ((IInitializeable)GameKernel.Get(EServiceType.SavageAssault)).Initialize();
            ISavageAssaultSys savageSys = GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
            List<int[]> received = new List<int[]>();
            savageSys.RecvNanManEventCallback.RegisterHandler((type, result, zone) => received.Add(new int[] { (int)type, result, zone }));

            // The reply as the server sends it, under its own id, to the handler the game-server connector holds for it.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_RES_NANMAN_KING_CHOOSE_TARGET, 0);
            msg.stBody.stCSResNanmanKingChooseTarget.Result = 0;
            msg.stBody.stCSResNanmanKingChooseTarget.DestWorldID = 7;
            MsgProcessCallback callback = Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr).GetMsgHandler(msg.stHead.dwCmdID);
            Assert.NotNull(callback);
            callback(CSMsgResult.NoError, msg);

            Assert.Single(received);
            Assert.Equal(new int[] { (int)ERecvSAInfoType.EM_SA_KINGCHOOSETARGET, 0, 7 }, received[0]);
        }
    }
}
