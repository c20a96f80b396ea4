using System;
using System.Collections.Generic;

#if (UNITY_WINDOWS&&!NGUI)//windows
using UnityResManager = CyteTia.ResManager;
#else
#endif
using UnityEngine;
namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    public class NPCInfo
    {
        public int m_bSQCNum;
        public int m_iSQCLeftNum;
        public int m_iGongchengcheGetNum;
        public int m_iGongchengcheKillNum;
        public int m_iGongchengcheLeftNum;
        public int m_iJiantaGetNum;
        public int m_iJiantaKillNum;
        public int m_iJiantaLeftNum;
        public void InitValue()
        {
            m_bSQCNum = 0;
            m_iSQCLeftNum = 0;
            m_iGongchengcheGetNum = 0;
            m_iGongchengcheKillNum = 0;
            m_iGongchengcheLeftNum = 0;
            m_iJiantaGetNum = 0;
            m_iJiantaKillNum = 0;
            m_iJiantaLeftNum = 0;
        }
    }
    public class BetNode
    {
        public int cityId;
        public int startTime;
    }
    public class SGZnode
    {
        public WarBtnStatus warBtnStatus;
        public int cityID;
    }
    public class SGZSys : CyteTia.Framework.IInitializeable, ISGZSys
    {
         public const int max_pool_num = 41;
        public Dictionary<int, SGZnode> m_dicCity;
         protected CyteTia.Framework.eServiceState m_eServiceState;
         public Dictionary<int, pelnelix.SgzBetConf> m_dicBetConf = new Dictionary<int, pelnelix.SgzBetConf>();
         public net.CSResSgzReadinessInfo m_cityInfo;
         public BinStringTable m_betConfBinStringTable;
         private NPCInfo m_NPCinfo = new NPCInfo();

         public event Action<WarBtnStatus> m_OnWarBtnStatusChanged;//新加事件订阅，需要跟上层界面接口对应
         public int m_currentStartTime { get; set; }//当前城池活动开始时间
         public int m_currentBetCity { get; set; }//当前城池活动
         public Dictionary<int, pelnelix.SgzBetConf> GetBetConf()
         {
             return m_dicBetConf;
         }
         public BinStringTable GetBetBinStringTable()
         {
             return m_betConfBinStringTable;
         }
         public net.CSResSgzReadinessInfo getCityInfo()
         {
             return m_cityInfo;
         }
         public Dictionary<int, SGZnode> getCityDic()
         {
             return m_dicCity;
         }
         public void TriggerWarBtn(WarBtnStatus status)
         {
             if (m_OnWarBtnStatusChanged != null)
             {
                 m_OnWarBtnStatusChanged(status);
             }
         }
         public void TriggerWarBtnBySGZnode(SGZnode node)
         {
             if (m_OnWarBtnStatusChanged != null)
             {
                 m_OnWarBtnStatusChanged(node.warBtnStatus);
             }
         }
         public void ReadyLevelUp(System.Object args)//OnWarBtnClickDelegate,准备领赏
         {
             BetNode node = (BetNode)args;
             m_currentBetCity = node.cityId;
             m_currentStartTime = node.startTime;
             ReqCityInfo();
         }
         public void InBattle(System.Object args)//OnWarBtnClickDelegate,进入战场
         {
             ReqEnterZC((int)args);
         }
         public bool CanWarButtonShow(int type)//OnWarBattleBtnCanShowDelegate
         {
             return true;
         }
         public bool NoWarButtonShow(int type)//OnWarBattleBtnCanShowDelegate
         {
             return false;
         }
         #region IInitializeable Implementation
         public CyteTia.Framework.eServiceState GetServiceState()
         {
             return m_eServiceState;
         }
         #endregion
         public uint uiServiceLevel { get; set; }
         public void Initialize()
         {
             m_eServiceState = CyteTia.Framework.eServiceState.Initialized;

             RegisterMsgHandlers();
             RegisterNpc();
             BinFileLoader.LoadBinFileData<pelnelix.SgzBetConf>("BinFile/SGZ/c_sgz_bet_conf.bin", _BinLoadSGZBetCallback);
         }
         private void RegisterNpc()
         {
             NPCDialog.m_EventOnShowNPCDialogAfterUpdateActions += _OnShowNpcDialog;
         }
         private void UnRegisterNpc()
         {
             NPCDialog.m_EventOnShowNPCDialogAfterUpdateActions -= _OnShowNpcDialog;
         }

         public void RegisterMsgHandlers()//注册协议回调
         {
             CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_ENTER_SGZ_CITY_BATTLE, _OnResEnterSGZCityBattle);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_SGZ_CITY_STATUS, _OnNotifySGZCityStatus);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_SGZ_MANOR_ROB_STATUS, _OnNotifySGZManorStatus);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SGZ_GET_SQC, _ResGetSQC);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SGZ_GET_GCC, _ResGetGCC);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SGZ_GET_JIANTA, _ResGetJIANTA);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SGZ_GET_FEINIAO, _ResGetFEINIAO);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_SGZ_BATTLE_INFO, _NotifySGZInfo);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SGZ_READINESS_INFO, _ResCityInfo);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_READINESS_SGZ_CITY, _ResCitylevel);//连续投入结果

         }
         public void UnInitialize()
         {
             UnRegisterMsgHandlers();
             UnRegisterNpc();

             m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
             m_dicCity = null;
             m_cityInfo = null;
             m_dicBetConf = null;
             m_betConfBinStringTable = null;
         }
         public void UnRegisterMsgHandlers()
         {
             CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_ENTER_SGZ_CITY_BATTLE, _OnResEnterSGZCityBattle);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_SGZ_CITY_STATUS, _OnNotifySGZCityStatus);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_SGZ_MANOR_ROB_STATUS, _OnNotifySGZManorStatus);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SGZ_GET_SQC, _ResGetSQC);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SGZ_GET_GCC, _ResGetGCC);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SGZ_GET_JIANTA, _ResGetJIANTA);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SGZ_GET_FEINIAO, _ResGetFEINIAO);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_SGZ_BATTLE_INFO, _NotifySGZInfo);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SGZ_READINESS_INFO, _ResCityInfo);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_READINESS_SGZ_CITY, _ResCitylevel);//连续投入结果

         }
         protected void _BinLoadSGZBetCallback(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
         {
             if (error != null)
             {
                 Debug.Error(error);
                 return;
             }

             for (int i = 0; i < listLoadedBinData.Count; i++)
             {
                 pelnelix.SgzBetConf entity = listLoadedBinData[i] as pelnelix.SgzBetConf;
                 if (m_dicBetConf.ContainsKey(entity.currentLevel))
                 {
                     Debug.Error("类型ID"+ entity.currentLevel+ "重复");
                 }
                 else
                 {
                     m_dicBetConf.Add(entity.currentLevel, entity);
                 }
             }
             m_betConfBinStringTable = binStringTable;
         }

         public void ReqBet(int cityId)//请求下注
         {
             net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_READINESS_SGZ_CITY);
             msg.stBody.stCSReqReadinessSgzCity.iCityID = cityId;
             CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
         }
         public void ReqCityInfo()//请求城池信息
         {
             net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SGZ_READINESS_INFO);
             CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
         }
         public void ReqEnterZC(int cityId)//请求进入战场
         {
             net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_ENTER_SGZ_CITY);
             msg.stBody.stCSReqEnterSgzCity.iCityID = cityId;
             CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
         }
         public void ReqGetSQC(int NPCNO)//请求获取水晶矿
         {
             net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SGZ_GET_SQC);
             msg.stBody.stCSReqSgzGetSQC.iNPCNO = NPCNO;
             CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
         }
         public void ReqGetGCC(int NPCNO)//请求获取攻城车
         {
             net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SGZ_GET_GCC);
            msg.stBody.stCSReqSgzGetGongchengche.iNPCNO = NPCNO;
             CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
         }
         public void ReqGetJIANTA(int NPCNO)//请求获取箭塔
         {
             net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SGZ_GET_JIANTA);
             msg.stBody.stCSReqSgzGetJianta.iNPCNO = NPCNO;
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
         }
         public void ReqGetFEINIAO(int NPCNO)//请求获取飞鸟
         {
             net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SGZ_GET_FEINIAO);
             msg.stBody.stCSReqSgzGetFeiNiao.iNPCNO = NPCNO;
             CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
         }
         public void _ResCitylevel(CSMsgResult result, net.CSPKG msg) // 连续投入结果
         {
             if (result != CSMsgResult.NoError)
             {
                 return;
             }
             var data = msg.stBody.stCSResReadinessSgzCity;
             IUISys ui = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
             if (ui != null)
             {
                 SGZZCbetUI betUi = ui.GetUI<SGZZCbetUI>(UIID.UIID_SGZZCbetUI);
                 if (betUi != null)
                 {
                     betUi.m_currentLevel = data.iCurrLevel;
                     betUi.m_silver = data.llWinSilver;
                     betUi.setData(true);
                 }
             }
         }
         public void _ResCityInfo(CSMsgResult result, net.CSPKG msg)
         {
             if (result != CSMsgResult.NoError)
             {
                 return;
             }
             var data = msg.stBody.stCSCSResSgzReadinessInfo;
             m_cityInfo = data;
        
             IUISys ui = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
             if (ui != null)
             {
                 ui.ReqLoadUI(UIID.UIID_SGZZCbetUI);
             }
       
         }
         public void _NotifySGZInfo(CSMsgResult result, net.CSPKG msg) //npc数据
         {
             if (result != CSMsgResult.NoError)
             {
                 return;
             }
             var data = msg.stBody.stCSNotifySgzBattleInfo;

             m_NPCinfo.m_bSQCNum = data.bSQCNum;
             m_NPCinfo.m_iSQCLeftNum = data.m_iSQCLeftNum;
             m_NPCinfo.m_iGongchengcheGetNum = data.m_iGongchengcheGetNum;
             m_NPCinfo.m_iGongchengcheKillNum = data.m_iGongchengcheKillNum;
             m_NPCinfo.m_iGongchengcheLeftNum = data.m_iGongchengcheLeftNum;
             m_NPCinfo.m_iJiantaGetNum = data.m_iJiantaGetNum;
             m_NPCinfo.m_iJiantaKillNum = data.m_iJiantaKillNum;
             m_NPCinfo.m_iJiantaLeftNum = data.m_iJiantaLeftNum;



         }
         public void _ResGetSQC(CSMsgResult result, net.CSPKG msg)//领取水晶矿结果
         {
             if (result != CSMsgResult.NoError)
             {
                 return;
             }

         }
         public void _ResGetGCC(CSMsgResult result, net.CSPKG msg)//领取攻城车结果
         {
             if (result != CSMsgResult.NoError)
             {
                 return;
             }
         }
         public void _ResGetJIANTA(CSMsgResult result, net.CSPKG msg)//领取箭塔结果
         {
             if (result != CSMsgResult.NoError)
             {
                 return;
             }
         }
         public void _ResGetFEINIAO(CSMsgResult result, net.CSPKG msg)//领取飞鸟结果
         {
             if (result != CSMsgResult.NoError)
             {
                 return;
             }
         }
         public void _OnNotifySGZManorStatus(CSMsgResult result, net.CSPKG msg)//战令目标领主捷报
         {
             if (result != CSMsgResult.NoError)
             {
                 return;
             }
            net.CSNotifyManorRobStatus data = msg.stBody.stCSNotifyManorRobStatus;
               
                 WarBtnStatus status = new WarBtnStatus();
                 status.m_iTime = data.iBattleStartTm;        // 时间
                 status.m_iWarBattleType = 130;       // 为战争按钮类型
                 status.m_eGroupShowType = eWarBtnGroupShowType.eShowSGZ;
                 if (data.stAttacker.ullLegionID != 0)
                 {
                     status.m_bAttackerName = StringUtility.UTF8BytesToString(ref data.stAttacker.szLegionName);
                 }
                 if (data.stDefencer.ullLegionID != 0)
                 {
                     status.m_bDefenserName = StringUtility.UTF8BytesToString(ref data.stDefencer.szLegionName);
                 }
            if (data.iStatus == 1){
                status.m_iWarBattleStatus = 4;
                status.m_iTime = data.iBattleStartTm;
                status.m_OnClickHandler = ReadyLevelUp;
                BetNode node = new BetNode();
                node.cityId = 0;
                 node.startTime = data.iBattleStartTm;
                status.m_ClickPara = node;
                status.m_OnCanShowHandler = CanWarButtonShow;
            }
           else if (data.iStatus == 2){
                status.m_iTime = data.iBattleEndTm;
                 status.m_iWarBattleStatus = 5;
                 status.m_OnClickHandler = InBattle;
                 status.m_ClickPara = 0;
                 status.m_OnCanShowHandler = CanWarButtonShow;
                 
             }
             else
             {
                 status.m_iWarBattleStatus = 0;
                 status.m_OnCanShowHandler = NoWarButtonShow;
             }
             TriggerWarBtn(status);
             
         }
         public void _OnResEnterSGZCityBattle(CSMsgResult result, net.CSPKG msg)//进入城池返回结果
         {
             if (result != CSMsgResult.NoError)
             {
                 return;
             }
             m_NPCinfo.InitValue();
         }
         public void _OnNotifySGZCityStatus(CSMsgResult result, net.CSPKG msg)//城池状态
         {
             if (result != CSMsgResult.NoError)
             {
                 return;
             }
             net.CSNotifySgzCityStatus data = msg.stBody.stCSNotifySgzCityStatus;
            
             if (data.iCityCnt == 0)
             {
                 ClearAllSGZWarEntry(false);
             }
             for (int chg = 0; chg < data.iCityCnt; ++chg)
             {
                 net.CSSgzOneCityStatus status = data.astCityStatus[chg];
     
                 WarBtnStatus statuss = new WarBtnStatus();
                 statuss.m_iWarBattleType = (int)Constants.SGZ_BATTLE + status.iCityID;
                 statuss.m_iTime = status.iBattleStartTm;        // 时间
                 statuss.m_eGroupShowType = eWarBtnGroupShowType.eShowSGZ;
                 statuss.m_bAttackerName = StringUtility.UTF8BytesToString(ref status.stAttacker.szLegionName);
                 statuss.m_bDefenserName = StringUtility.UTF8BytesToString(ref status.stDefencer.szLegionName);
                 if (status.bStatus == 1 || status.bStatus == 2)
                 {
                     statuss.m_iWarBattleStatus = 4;
                     statuss.m_iTime = status.iBattleStartTm;
                     statuss.m_OnClickHandler = ReadyLevelUp;
                     BetNode node = new BetNode();
                     node.cityId = status.iCityID;
                     node.startTime = status.iBattleStartTm;
                     statuss.m_ClickPara = node;
                     statuss.m_OnCanShowHandler = CanWarButtonShow;
                 }
                 else if (status.bStatus == 3)
                 {
                     statuss.m_iWarBattleStatus = 5;
                     statuss.m_iTime = status.iBattleEndTm;
                     statuss.m_OnClickHandler = InBattle;
                     statuss.m_ClickPara = status.iCityID;
                     statuss.m_OnCanShowHandler = CanWarButtonShow;     
                 }
                 else
                 {
                     statuss.m_iWarBattleStatus = 0;
                     statuss.m_OnCanShowHandler = NoWarButtonShow;
                 }
                 TriggerWarBtn(statuss);
             }
         }

         public void ClearAllSGZWarEntry(bool bAll = true)
         {
             int Num = 0;
             if (bAll)
             {
                 Num = 0;
             }
             else
             {
                 Num = 1;
             }
             for (int i = Num; i < max_pool_num; i++)
             {
                 WarBtnStatus status = new WarBtnStatus();
                 status.m_iWarBattleType = (int)Constants.SGZ_BATTLE + i;
                 status.m_iWarBattleStatus = 0;
                 status.m_OnCanShowHandler = NoWarButtonShow;
                 TriggerWarBtn(status);
             }
         }


         private void SGZCScallback(NPCActor npcActor, uint nEventID1, string strEventValue1,
                       uint nEventID2, string strEventValue2,
                       uint nEventID3, string strEventValue3,
                       uint nEventID4, string strEventValue4)//水晶传送
         {
             if (nEventID1 == 143)
             {
                 net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SGZ_TRANSFER);
                 msg.stBody.stCSReqSgzTransfer.iNPCNO = (int)npcActor.npcNO;
                 CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
                 NPCDialog npcDlg = NPCDialog.GetNpcDialog();
                 if (npcDlg != null)
                 {
                     npcDlg.CloseDlg();
                 }
             }
         }
         private void SGZFNcallback(NPCActor npcActor, uint nEventID1, string strEventValue1,
                       uint nEventID2, string strEventValue2,
                       uint nEventID3, string strEventValue3,
                       uint nEventID4, string strEventValue4)//领取飞鸟
         {
             if (nEventID1 == 142)
             {
                 net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SGZ_GET_FEINIAO);
                 CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
                 NPCDialog npcDlg = NPCDialog.GetNpcDialog();
                 if (npcDlg != null)
                 {
                     npcDlg.CloseDlg();
                 }
             }
         }

         private void SGZJTcallback(NPCActor npcActor, uint nEventID1, string strEventValue1,
                       uint nEventID2, string strEventValue2,
                       uint nEventID3, string strEventValue3,
                       uint nEventID4, string strEventValue4)//领取箭塔
         {
             if (nEventID1 == 141)
             {
                 net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SGZ_GET_JIANTA);
                 CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
                 NPCDialog npcDlg = NPCDialog.GetNpcDialog();
                 if (npcDlg != null)
                 {
                     npcDlg.CloseDlg();
                 }
             }
         }
         private void SGZGCCcallback(NPCActor npcActor, uint nEventID1, string strEventValue1,
                       uint nEventID2, string strEventValue2,
                       uint nEventID3, string strEventValue3,
                       uint nEventID4, string strEventValue4)//领取车
         {
             if (nEventID1 == 140)
             {
                 net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SGZ_GET_GCC);
                 CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
                 NPCDialog npcDlg = NPCDialog.GetNpcDialog();
                 if (npcDlg != null)
                 {
                     npcDlg.CloseDlg();
                 }
             }
         }
         private void SGZSQCcallback(NPCActor npcActor, uint nEventID1, string strEventValue1,
                       uint nEventID2, string strEventValue2,
                       uint nEventID3, string strEventValue3,
                       uint nEventID4, string strEventValue4)//领取矿
         {
             if (nEventID1 == 144)
             {
                 net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SGZ_GET_SQC);
                 CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
                 NPCDialog npcDlg = NPCDialog.GetNpcDialog();
                 if (npcDlg != null)
                 {
                     npcDlg.CloseDlg();
                 }
             }
         }
        
         private void _OnShowNpcDialog(NPCActor npc)//显示对话
         {
             IGameTextManager gameText = (IGameTextManager)CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager);
             switch (npc.npcNO)
             {
                 case 50531:
                 case 50532:
                     {
                         if (gameText != null)
                         {
                              
                             string temp = gameText.GetGameText((ENMGameTextID)810179, new string[] { m_NPCinfo.m_iJiantaLeftNum.ToString(), m_NPCinfo.m_iJiantaGetNum.ToString(), m_NPCinfo.m_iJiantaKillNum.ToString() });
                             GameObject go = ((IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_NPCDialog);
                             if (go != null)
                             {
                                 NPCDialog npcDialog = go.GetComponent<NPCDialog>();
                                 if (npcDialog != null && npcDialog.m_ConversationText != null)
                                 {
                                    npcDialog.m_ConversationText.text = temp;
                                 }
                             }
                         }
                     }
                     break;

                 case 50530:
                     {
                         if (gameText != null)
                         {
                           
                             string temp = gameText.GetGameText((ENMGameTextID)810178, new string[] { m_NPCinfo.m_iGongchengcheLeftNum.ToString(), m_NPCinfo.m_iGongchengcheGetNum.ToString(), m_NPCinfo.m_iGongchengcheKillNum.ToString() });
                             GameObject go = ((IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_NPCDialog);
                             if (go != null)
                             {
                                 NPCDialog npcDialog = go.GetComponent<NPCDialog>();
                                 if (npcDialog != null && npcDialog.m_ConversationText != null)
                                 {
                                     npcDialog.m_ConversationText.text = temp;
                                 }
                             }
                         }
                     }
                     break;
                 case 50536:
                 case 50537:
                     {
                         if (gameText != null)
                         {
                          
                             string temp = gameText.GetGameText((ENMGameTextID)810180, new string[] { m_NPCinfo.m_bSQCNum.ToString(), m_NPCinfo.m_iSQCLeftNum.ToString()});
                             GameObject go = ((IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_NPCDialog);
                             if (go != null)
                             {
                                 NPCDialog npcDialog = go.GetComponent<NPCDialog>();
                                 if (npcDialog != null && npcDialog.m_ConversationText != null)
                                 {
                                     npcDialog.m_ConversationText.text = temp;
                                 }
                             }
                         }
                     }
                     break;
                
             }
         
         }

    }
}
