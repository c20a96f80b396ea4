/*
 * Maps NPC numbers to carter rows loaded from a bin table. It opens the carter panel when a carter
 * talk event fires, and it sends transfer requests to the game server and handles the replies.
 * Initialize starts the load and registers the talk callback; the load callback builds the lookup,
 * registers the reply handler and only then marks the service Initialized. RequestTransfer sends a
 * request whose reply reaches _OnRecvResDriverTrans, which closes the carter UI and raises
 * OnCarterTransEnd on success. FindAllCaters joins the NPC manager's per-map NPC list with the
 * same lookup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using bralevan;
using tsf4g_tdr_csharp;
using CyteTia.Framework;

namespace CyteTia
{
    public class CarterManager : IInitializeable, ICarterManager
    {
        #region IInitializeable

        /// <summary>
        /// Moves from Initializing in Initialize to Initialized only inside the bin load callback,
        /// and to Shutdown in UnInitialize; a failed load leaves it at Initializing.
        /// </summary>
        protected eServiceState m_eServiceState;

        #endregion

        #region IServiceModule

        public uint uiServiceLevel { get; set; }

        #endregion

        #region IService

        /// <summary>
        /// 初始化服务模块。GameKernel 在构造时会先后调用此函数，
        /// 初始化方法必须保证服务模块开始对外提供服务；
        /// 服务初始完毕后调用 GetServiceState()，应返回 eServiceState.Initialized。
        /// </summary>
        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;

            // 加载 Bin 文件里的车夫信息
            BinFileLoader.LoadBinFileData<CarterData>("BinFile/carter/c_carter_data.bin", _BinLoadedCarterDataCallback);

            // 注册对话事件行为响应
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.Carter, _OnCarterTalkActionClicked);
        }

        /// <summary>
        /// 反初始化服务模块。GameKernel 在回收前会先后调用此函数，
        /// 应保证函数里进行扫尾工作、清警示状态；
        /// 反初始化完毕后调用 GetServiceState()，应返回 eServiceState.Shutdown。
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            // 注销响应协议
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.UnRegisterMsgHandler((int)net.EnmCmdID.CS_RES_DRIVER_TRANS, _OnRecvResDriverTrans, eYlmConnectorType.GameSvr);

            // 注销响应对话事件
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.Carter);

            // 清理车夫数据
            m_NpcToCarterDataList.Clear();
        }

        /// <summary>
        /// 获取服务状态。
        /// </summary>
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        #endregion


        /// <summary>
        /// Raised with the country and map ID taken from the server reply, and only when that
        /// reply's result is 0.
        /// </summary>
        public event Action<int, int> OnCarterTransEnd;

        // 按 NPC 分类的车夫数据集合，以 NPC 编号为键，车夫数据列表为值
        protected Dictionary<uint, List<CarterData>> m_NpcToCarterDataList = new Dictionary<uint, List<CarterData>>();

        /// <summary>
        /// Returns the list stored in the lookup itself rather than a copy, so a caller that
        /// changes it changes the lookup; an unknown NPC number logs an error and yields null.
        /// </summary>
        public List<CarterData> FindCarterData(uint uiNpcNumber)
        {
            List<CarterData> listOutResult = null;
            if (!m_NpcToCarterDataList.TryGetValue(uiNpcNumber, out listOutResult))
                Debug.Error("在 Bin 表中找不到指定 NPC (NPC Number = {0}) 的車夫信息。", uiNpcNumber);

            return listOutResult;
        }

        public bool IsLocalCarter(NPCActor carter)
        {
            if (carter == null || carter.m_PropertyInfo == null)
            {
                return false;
            }

            List<CarterData> carterDatas = FindCarterData(carter.m_PropertyInfo.NpcNO);
            // Only the NPC's first row is checked: the carter counts as local when that row's
            // bUIType is anything other than 1. A null actor, missing property info or no rows
            // gives false.
            if (carterDatas != null && carterDatas.Count > 0 && carterDatas[0].bUIType != 1)
            {
                return true;
            }
            return false;
        }

        public void RequestTransfer(CarterData carterData)
        {
            // Builds a driver-transfer request and fills its body from the chosen row. Nothing is
            // awaited here; the answer arrives later in _OnRecvResDriverTrans, once the load
            // callback has registered it.
            net.CSPKG cspkgBodyReq = ProtocolUtility.BuildCSMsg((int)net.EnmCmdID.CS_REQ_DRIVER_TRANS);

            // 包体初始化
            net.CSReqDriverTrans stCSReqDriverTrans = cspkgBodyReq.stBody.stCSReqDriverTrans;
            stCSReqDriverTrans.dwNpcNO = carterData.uiNpcNumber;
            stCSReqDriverTrans.iCountryID = carterData.bTargetCountryID;
            stCSReqDriverTrans.iMapID = carterData.iTargetMapID;

            // 请求客户端到 GameSvr 的连接器发送车夫传送请求
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.SendCSMsg(ref cspkgBodyReq, eYlmConnectorType.GameSvr);
        }

        public void _OnCarterTalkActionClicked(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            // Every event ID and value is unused; any carter talk action just opens the panel for
            // the clicked NPC.
            CarterUI.ShowCarterPanel(npcActor);
        }

        #region ~ Callback

        protected void _BinLoadedCarterDataCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On a load error the lookup is left as it was, the reply handler is not registered
            // and the state stays Initializing.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            m_NpcToCarterDataList.Clear();

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                CarterData carterData = listLoadedBinData[i] as CarterData;
                List<CarterData> carterDataList = null;
                // Groups rows by NPC number in load order; for example, rows for NPCs 5, 7, 5 give
                // 5 → [row0, row2] and 7 → [row1].
                if (!m_NpcToCarterDataList.TryGetValue(carterData.uiNpcNumber, out carterDataList))
                {
                    carterDataList = new List<CarterData>();
                    m_NpcToCarterDataList.Add(carterData.uiNpcNumber, carterDataList);
                }
                carterDataList.Add(carterData);
            }

            // 全部数据装载完成，注册响应协议
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;

            // 响应协议
            networkSys.RegisterMsgHandler((int)net.EnmCmdID.CS_RES_DRIVER_TRANS, _OnRecvResDriverTrans, eYlmConnectorType.GameSvr);

            m_eServiceState = eServiceState.Initialized;
        }

        protected void _OnRecvResDriverTrans(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            net.CSResDriverTrans stCSResDriverTrans = msg.stBody.stCSResDriverTrans;
            // An iResult of 0 is success; 1 and 2 each show their own game text, and any other
            // value shows a third text.
            switch ((int)stCSResDriverTrans.iResult)
            {
                case 0:
                {
                    // 车夫传送成功
                    IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uiSys != null)
                        uiSys.DestroyUI(UIID.UIID_CarterUI);
                    if (OnCarterTransEnd != null)
                        OnCarterTransEnd((int)stCSResDriverTrans.iCountryID, (int)stCSResDriverTrans.iMapID);
                    break;
                }
                case 1:
                    gameTextManager.ShowGameText(ENMGameTextID.ENM_CGT_340001);
                    break;
                case 2:
                    gameTextManager.ShowGameText(ENMGameTextID.ENM_CGT_340002);
                    break;
                default:
                    gameTextManager.ShowGameText(ENMGameTextID.ENM_CGT_340003);
                    break;
            }
        }

        /// <summary>
        /// 寻找从 curMapId 到达 dstMapId 地图的车夫信息
        /// </summary>
        public void FindAllCaters(int curMapId, int dstMapId, out List<ClientNpcDistributionInfo> distributionInfo, out List<CarterData> caterDataInfo)
        {
            // Both outputs stay null when the NPC manager is unavailable or the current map has no
            // NPCs; otherwise both are non-null and may be empty.
            distributionInfo = null;
            caterDataInfo = null;

            INPCManager mgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            if (mgr == null)
            {
                return;
            }
            List<ClientNpcDistributionInfo> infoList = mgr.GetNPCList(curMapId);
            if (infoList == null || infoList.Count == 0)
            {
                return;
            }

            // The two lists are parallel: index n of distributionInfo is the placed NPC that
            // offers the carter row at index n of caterDataInfo, so one NPC can appear several
            // times.
            distributionInfo = new List<ClientNpcDistributionInfo>();
            caterDataInfo = new List<CarterData>();
            for (int i = 0; i < infoList.Count; ++i)
            {
                ClientNpcDistributionInfo item = infoList[i];
                ClientNpcPropertyInfo info = mgr.GetNpcPropertyInfo(item.uiNpcNumber);
                if (info != null)
                {
                    // The talk tree is looked up by the NPC's FunctionValue, not by its NPC
                    // number.
                    List<ClientNpcTalkTreeType> talkList = mgr.FindNpcTalkTree((uint)info.FunctionValue);
                    if (talkList == null || talkList.Count == 0)
                    {
                        continue;
                    }
                    for (int j = 0; j < talkList.Count; ++j)
                    {
                        ClientNpcTalkTreeType talk = talkList[j];
                        // Only the first event slot of each talk entry is checked for the carter
                        // type; if several entries of one NPC match, its rows are added once per
                        // entry.
                        if (talk.uiEvent1 == (byte)eTalkEventType.Carter)
                        {
                            // A null result, for an NPC with a carter talk event but no bin
                            // rows, is skipped.
                            List<CarterData> caterDataList = FindCarterData(info.NpcNO);
                            for (int k = 0; caterDataList != null && k < caterDataList.Count; ++ k)
                            {
                                CarterData caterData = caterDataList[k];
                                // For example, with dstMapId 12, an NPC whose rows target maps 12,
                                // 30 and 12 is added twice, paired with the two rows for map 12.
                                if (caterData.iTargetMapID == dstMapId)
                                {
                                    distributionInfo.Add(item);
                                    caterDataInfo.Add(caterData);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
