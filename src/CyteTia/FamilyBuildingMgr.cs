/**
 * FamilyBuildingMgr
 * 家族建筑管理器
 * 升级的配置：建立了一个字典，key 为 建筑类型，value为对应的配置
 */

using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using UnityEngine;

using net;
using bralevan;
using CyteTia.Framework;

namespace CyteTia
{
	using tsf4g_tdr_csharp = net;
	public class FamilyBuildingMgr 
    {
        /// <summary>
        /// String table delivered with the building config file; GetFamilyBuindingDesc resolves
        /// each config's Desc ID against it, so descriptions are null until the config callback has
        /// run.
        /// </summary>
        private BinStringTable m_kBuildingLevelUpStringTable = null;

        /// <summary>
        /// Config rows grouped by building type, each list in file order; it stays null until
        /// OnFamilyBuildingConfDataLoaded succeeds, and lookups return null until then.
        /// </summary>
        private Dictionary<int, List<FamilyBuildingConfData>> m_kFamilyBuildingDic;

        //客户端表现用
        private int m_iFamilyManorState = eFamilyBuildingMgr.EFBMS_EXIST;
        /// <summary>
        /// Current level per building type, indexed by type, so only types 0 to 4 exist; type 0
        /// starts at level 1 and the others at 0.
        /// </summary>
        private int[] m_kFamilyBuildingLevelDic = new int[] { 1, 0, 0, 0, 0 };
        //是否可以降级
        private bool m_bCanDegradeBuilding = false;

        #region 事件
        /// <summary>
        /// Raised with the new manor state, only when the stored state actually changes.
        /// </summary>
        public System.Action<int> OnFamilyManorStateChage;
        /// <summary>
        /// Raised with (building type, new level), only when SetFamilyBuildingLevel changes the
        /// stored level.
        /// </summary>
        public System.Action<int, int> OnFamilyBuildingUpgrade;
        #endregion

        #region 接口
        /// <summary>
        /// Starts the config load, whose callback fills the lookup dictionary, then registers the
        /// open-manor response handler and the six manor NPC talk callbacks; UnInitialize removes
        /// exactly these registrations, so both lists must be kept in step.
        /// </summary>
        public void Initialize()
        {
            BinFileLoader.LoadBinFileData<FamilyBuildingConfData>("BinFile/family/c_familybuilding_conf.bytes", OnFamilyBuildingConfDataLoaded);

            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_OPEN_FAMILY_MANOR, OnResOpenFamilyManor, eYlmConnectorType.GameSvr);

            //莊園npc對話函數
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.OpenFamilyBuildingUI, OnOpenFamilyBuildingUI);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.EnterZuiLongYuanDrink, OnEnterZuiLongYuanDrink);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.EnterZuiLongYuanSpa, OnEnterZuiLongYuanSpa);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.EnterFamilyManorMap, OnEnterFamilyManorMap);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.GetFamilyManorMap, OnGetFamilyManorMap);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.ExitFamiliManor, OnExitFamilyManor);
        }

        public void UnInitialize()
        {
            // The same command, handler and connector used to register must be passed here.
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_OPEN_FAMILY_MANOR, OnResOpenFamilyManor, eYlmConnectorType.GameSvr);

            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.OpenFamilyBuildingUI);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.EnterZuiLongYuanDrink);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.EnterZuiLongYuanSpa);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.EnterFamilyManorMap);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.GetFamilyManorMap);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.ExitFamiliManor);
        }

        //解析".../c_familybuilding_conf.bytes"文件
        private void OnFamilyBuildingConfDataLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> lst, BinStringTable binStringTable, string error)
        {
            // On a load error the error is logged and the old table and dictionary are left as
            // they were.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (null == lst)
                return;

            //初始化相关建筑物的升级描述的字符串表
            m_kBuildingLevelUpStringTable = binStringTable;

            // The dictionary is rebuilt from scratch, so a second load replaces all earlier rows
            // rather than adding to them.
            m_kFamilyBuildingDic = new Dictionary<int, List<FamilyBuildingConfData>>();

            for (int i = 0; i < lst.Count; i++)
            {
                // Entries that are not FamilyBuildingConfData are skipped.
                FamilyBuildingConfData conf = lst[i] as FamilyBuildingConfData;
                if (null != conf)
                {
                    List<FamilyBuildingConfData> arr = null;
                    // Rows are appended per type in file order; with two rows of the same type and
                    // level, lookups find the first one.
                    if (m_kFamilyBuildingDic.TryGetValue(conf.type, out arr))
                    {
                        arr.Add(conf);
                    }
                    else
                    {
                        arr = new List<FamilyBuildingConfData>();
                        arr.Add(conf);

                        m_kFamilyBuildingDic[conf.type] = arr;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the row whose type and level both match with a linear scan of that type's list,
        /// for example (1, 3) returns the first type-1 row with level 3; an unknown type, a missing
        /// level or an unloaded table gives null.
        /// </summary>
        public FamilyBuildingConfData GetFamilyBuildingConfData(int iBuildingType, int iLevel)
        {
            if (null == m_kFamilyBuildingDic)
            {
                return null;
            }

            List<FamilyBuildingConfData> arr = null;
            if (m_kFamilyBuildingDic.TryGetValue(iBuildingType, out arr))
            {
                for (int i = 0; i < arr.Count; i++)
                {
                    if (null != arr[i] && arr[i].level == iLevel)
                    {
                        return arr[i];
                    }
                }
            }

            return null;
        }

        public string GetFamilyBuindingDesc(FamilyBuildingConfData stData)
        {
            // Returns null when there is no row or the string table has not been loaded.
            if (null == stData || null == m_kBuildingLevelUpStringTable)
            {
                return null;
            }

            return m_kBuildingLevelUpStringTable.GetStringByID(stData.Desc);
        }

        //在莊園中
        public bool inManor
        {
            get
            {
                // Being in the manor means the current dungeon's map type is 4; a missing dungeon
                // manager or dungeon data counts as not in the manor.
                IDungeonManager dungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
                if (dungeonMgr != null)
                {
                    pelnelix.PWorldInfo dungeonInfo = dungeonMgr.GetDungeonData();
                    if (dungeonInfo != null)
                    {
                        return (dungeonInfo.PWorldMapType == 4);
                    }
                }

                return false;
            }
        }

        //是否可以降級
        public bool bCanDegradeBuilding
        {
            get { return m_bCanDegradeBuilding; }
            set { m_bCanDegradeBuilding = value; }
        }

        //取莊園狀態
        public int GetFamilyManorState()
        {
            return m_iFamilyManorState;
        }

        //設置莊園狀態
        public void SetFamilyManorState(int iManorState)
        {
            // The stored state is compared with the value it held before, and the change event
            // fires only when the two differ.
            int iOldState = m_iFamilyManorState;
            m_iFamilyManorState = (int)eFamilyBuildingMgr.EFBMS_EXIST; //不再需要开封妖了

            if (m_iFamilyManorState != iOldState)
            {
                if (OnFamilyManorStateChage != null)
                {
                    OnFamilyManorStateChage.Invoke(m_iFamilyManorState);
                }
            }
        }

        public void SetFamilyBuildingLevel(int iBuildingType, int iLevel)
        {
            // Building types outside 0 to 4 are ignored without raising any event.
            if (iBuildingType >= 0 && iBuildingType < m_kFamilyBuildingLevelDic.Length)
            {
                int iOldLevel = m_kFamilyBuildingLevelDic[iBuildingType];
                // The level is stored before the event fires, so handlers that call
                // GetFamilyBuildingLevel see the new value.
                m_kFamilyBuildingLevelDic[iBuildingType] = iLevel;
                if (iOldLevel != iLevel)
                {
                    if (null != OnFamilyBuildingUpgrade)
                    {
                        OnFamilyBuildingUpgrade(iBuildingType, iLevel);
                    }
                }
            }
        }

        /// <summary>
        /// Out-of-range types read as level 0.
        /// </summary>
        public int GetFamilyBuildingLevel(int iBuildingType)
        {
            if (iBuildingType >= 0 && iBuildingType < m_kFamilyBuildingLevelDic.Length)
            {
                return m_kFamilyBuildingLevelDic[iBuildingType];
            }

            return 0;
        }

        /// <summary>
        /// Sums each building's daily cost at its current level, using the array index as the
        /// building type; with the initial levels {1,0,0,0,0} it adds the cost of rows (0,1),
        /// (1,0), (2,0), (3,0) and (4,0), and any pair without a config row adds nothing.
        /// </summary>
        public int GetFamilyBuildingTotolDailyCost()
        {
            int iTotalCost = 0;
            for (int i = 0; i < m_kFamilyBuildingLevelDic.Length; i++)
            {
                int iLevel = m_kFamilyBuildingLevelDic[i];
                FamilyBuildingConfData conf = GetFamilyBuildingConfData(i, iLevel);
                if (null != conf)
                {
                    iTotalCost += conf.dailyCost;
                }
            }

            return iTotalCost;
        }

        #region 协议
        //升级家族建筑
        public void OnReqUpgradeFamilyBuilding(int iBuildingType)
        {
            CSPKG stPKG = ProtocolUtility.BuildCSMsg((ushort)EnmCmdID.CS_REQ_FAMILY_BUILD_UPGRADE, 0);
            // The building type is narrowed to sbyte for the upgrade request field.
            stPKG.stBody.stCSReqUpgradeFamilyBuild.iBuildType = (sbyte)iBuildingType;

            NetworkSys.Instance.SendCSMsg(ref stPKG);
        }

        //降级家族建筑
        public void OnReqDegradeFamilyBuilding(int iBuildingType)
        {
            CSPKG stPKG = ProtocolUtility.BuildCSMsg((ushort)EnmCmdID.CS_REQ_DEGRADE_FAMILY_BUILD, 0);
            // Unlike the upgrade request, the degrade request carries the type as an int.
            stPKG.stBody.stCSReqDegradeFamilyBuild.iBuildType = iBuildingType;

            NetworkSys.Instance.SendCSMsg(ref stPKG);
        }

        public void OnReqGetManor(EnmMoneyType eUseMoneyType)
        {
            CSPKG stPKG = ProtocolUtility.BuildCSMsg((ushort)EnmCmdID.CS_REQ_OPEN_FAMILY_MANOR, 0);
            // The money type is narrowed to sbyte to fit the request field.
            stPKG.stBody.stCSReqOpenManor.iType = (sbyte)eUseMoneyType;

            NetworkSys.Instance.SendCSMsg(ref stPKG);
        }
        #endregion

        /// <summary>
        /// Chooses the manor action from the cached state: a missing manor leads to the open
        /// prompt, an existing one to the enter request and a frozen one to the unfreeze prompt;
        /// any other state does nothing.
        /// </summary>
        public void HanderEnterFamilyManorByState()
        {
            switch (m_iFamilyManorState)
            {
                case eFamilyBuildingMgr.EFBMS_NOT_EXIST:
                    {
                        OpenFamilyManor();
                    }
                    break;
                case eFamilyBuildingMgr.EFBMS_EXIST:
                    {
                        EnterFamilyManor();
                    }
                    break;
                case eFamilyBuildingMgr.EFBMS_FREEZE:
                    {
                        UnFreezeFamilyManor();
                    }
                    break;
                default:
                    break;
            }
        }

        //進入莊園
        public void EnterFamilyManor(sbyte type = 0)
        {
            // Without a family system nothing happens, not even a message.
            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys != null)
            {
                // Sends the enter request only when the hero is in a family and the manor exists;
                // every other case shows the no-manor text.
                if (familySys.IfHasFamily() && m_iFamilyManorState == eFamilyBuildingMgr.EFBMS_EXIST)
                {
                    //send request enter manor
                    OnReqEnterManor(type);
                }
                else
                {
                    //not exist manor or you don't have family
                    IGameTextManager txtMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (txtMgr != null)
                    {
                        txtMgr.ShowGameText(ENMGameTextID.TEXTID_FAMILY_NO_MANOR);
                    }
                }
            }
        }

        //解冻莊園
        public void UnFreezeFamilyManor()
        {
            // Only the family master gets the confirm box; other players just see the frozen-manor
            // text.
            if (IsHeroFamilyMaster())
            {
                IGameTextManager gameTxtMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (gameTxtMgr != null)
                {
                    // The summed daily cost of all buildings is stored as custom string 1 before
                    // the tip text is fetched, so the tip can include it.
                    int iDailyCost = GetFamilyBuildingTotolDailyCost();
                    gameTxtMgr.SetCustomStringData(1, iDailyCost.ToString());
                    string szText = gameTxtMgr.GetGameText(ENMGameTextID.TEXTID_UNFREEZE_MANOR_TIPS);

                    IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uiSys != null)
                    {
                        uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, szText, true, (para) =>
                        {
                            // The unfreeze request is sent only when the player confirms the box.
                            OnReqUnFreezeManor();
                        });
                    }
                }
            }
            else
            {
                IGameTextManager txtMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (txtMgr != null)
                {
                    txtMgr.ShowGameText(ENMGameTextID.TEXTID_FAMILY_MANOR_FREEZE);
                }
            }
        }

        //开启莊園
        public void OpenFamilyManor()
        {
            // Only the family master may open the manor; everyone else sees the no-manor text.
            if (IsHeroFamilyMaster())
            {
                string szText = string.Empty;
                IGameTextManager gameTxtMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (gameTxtMgr != null)
                {
                    // Game config entry 2's value is formatted as a family fund string and stored
                    // as custom string 1; if the entry is missing, the text is fetched without
                    // setting it.
                    GameBaseConfData stData = SysUtl.GetGameConfData(2);
                    if (null != stData)
                    {
                        gameTxtMgr.SetCustomStringData(1, TextUtility.GetFamilyFundString(stData.value));
                    }
				
                    szText = gameTxtMgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_OPEN_MANOR_TEXT);
                }

                // If the text manager is missing, the confirm box is still shown, with an empty
                // text.
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, szText, true, (para) =>
                    {
                        // Confirming requests the manor with silver as the money type.
                        OnReqGetManor(EnmMoneyType.ENM_MONEY_TYPE_SILVER);
                    });
                }
            }
            else
            {
                IGameTextManager txtMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (txtMgr != null)
                {
                    txtMgr.ShowGameText(ENMGameTextID.TEXTID_FAMILY_NO_MANOR);
                }
            }
        }

        //莊園建築升級時的人數增加
        public int GetFamilyMaxMemberNumByLevel(int iLevel)
        {
            int iMaxMemberNum = 0;
            // Reads building type 1's row at the given level and returns its first Param entry; a
            // level without a row gives 0.
            FamilyBuildingConfData conf = GetFamilyBuildingConfData(1, iLevel);
            if (null != conf)
            {
                iMaxMemberNum = conf.Param[0];
            }

            return iMaxMemberNum;
        }
        #endregion

        #region 莊園npc對話函數
        private void OnOpenFamilyBuildingUI(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            // Only event ID 103 opens the building UI and closes the NPC dialog; any other ID is
            // ignored and the dialog stays open.
            switch (nEventID1)
            {
                case 103:
                    {
                        FamilyBuildingUI.OpenDlg();
                        //关闭对话框
                        NPCDialog dialog = NPCDialog.GetNpcDialog();
                        if (dialog != null)
                        {
                            dialog.CloseDlg();
                        }
                    }
                    break;
            }
        }

        private void OnEnterZuiLongYuanDrink(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            switch (nEventID1)
            {
                // Only event ID 114 sends the enter-public-map request with act type 2; the spa
                // handler below is the same apart from its event ID and act type.
                case 114:
                    {
                        CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)EnmCmdID.CS_REQ_ENTER_PUBLIC_MAP, 0);
                        msg.stBody.stCSReqEnterPublicMap.bActType = 2;
                        NetworkSys.Instance.SendCSMsg(ref msg);

                        NPCDialog dialog = NPCDialog.GetNpcDialog();
                        if (dialog != null)
                        {
                            dialog.CloseDlg();
                        }
                    }
                    break;
            }
        }

        private void OnEnterZuiLongYuanSpa(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            switch (nEventID1)
            {
                case 113:
                    {
                        CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)EnmCmdID.CS_REQ_ENTER_PUBLIC_MAP, 0);
                        msg.stBody.stCSReqEnterPublicMap.bActType = 1;
                        NetworkSys.Instance.SendCSMsg(ref msg);

                        NPCDialog dialog = NPCDialog.GetNpcDialog();
                        if (dialog != null)
                        {
                            dialog.CloseDlg();
                        }
                    }
                    break;
            }
        }

        private void OnEnterFamilyManorMap(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            switch (nEventID1)
            {
                case 111:
                    {
                        // A missing or frozen manor only shows the matching text; any other state
                        // sends the enter request with type 0, and the dialog closes in every
                        // case.
                        if ((int)eFamilyBuildingMgr.EFBMS_NOT_EXIST == m_iFamilyManorState)
                        {
                            IGameTextManager txtMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                            if (txtMgr != null)
                            {
                                txtMgr.ShowGameText(ENMGameTextID.TEXTID_FAMILY_NO_MANOR);
                            }
                        }
                        else if ((int)eFamilyBuildingMgr.EFBMS_FREEZE == m_iFamilyManorState)
                        {
                            IGameTextManager txtMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                            if (txtMgr != null)
                            {
                                txtMgr.ShowGameText(ENMGameTextID.TEXTID_FAMILY_MANOR_FREEZE);
                            }
                        }
                        else
                        {
                            OnReqEnterManor(0);
                        }

                        NPCDialog dialog = NPCDialog.GetNpcDialog();
                        if (dialog != null)
                        {
                            dialog.CloseDlg();
                        }
                    }
                    break;
            }
        }

        private void OnExitFamilyManor(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            switch (nEventID1)
            {
                case 110:
                    {
                        // If the actor manager or the dungeon manager is missing, the handler
                        // returns before leaving the dungeon or closing the dialog.
                        IActorManager _as = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                        if (null == _as) return;

                        IDungeonManager dungeonMgr = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
                        if (null == dungeonMgr) return;
                      
                        dungeonMgr.LeaveDungeon();

                        NPCDialog dialog = NPCDialog.GetNpcDialog();
                        if (dialog != null)
                        {
                            dialog.CloseDlg();
                        }
                    }
                    break;
            }
        }

        private void OnGetFamilyManorMap(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            switch (nEventID1)
            {
                case 112:
                    {
                        // Only a missing manor leads to the open prompt; in any other state the
                        // player is told the manor already exists.
                        if ((int)eFamilyBuildingMgr.EFBMS_NOT_EXIST == m_iFamilyManorState)
                        {
                            OpenFamilyManor();
                        }
                        else
                        {
                            IGameTextManager txtMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                            if (txtMgr != null)
                            {
                                txtMgr.ShowGameText(ENMGameTextID.TEXTID_FAMILY_MANOR_ISOK);
                            }
                        }

                        NPCDialog dialog = NPCDialog.GetNpcDialog();
                        if (dialog != null)
                        {
                            dialog.CloseDlg();
                        }
                    }
                    break;
            }
        }
        #endregion

        #region private method
        private bool IsHeroFamilyMaster()
        {
            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            // True only when the family system exists, the hero has a family and holds the master
            // position.
            if (familySys != null && familySys.IfHasFamily() && familySys.GetHeroOfficialPos() == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Msg Handler
        private void OnResOpenFamilyManor(CSMsgResult result, CSPKG msg)
        { 
           // Failed responses show nothing.
           if(result != CSMsgResult.NoError)
                return;

           MessageBoxUI msgbox = new MessageBoxUI();
           // The success text is hard-coded here rather than taken from the game text manager, and
           // the OK box has no callback.
           msgbox.notification = "家族莊園創建成功！";
           msgbox.msgboxType = ENMMessageBoxType.OK;
           msgbox.OKpara = null;
           IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
           uiSys.NotifyMessage(msgbox);
        }

        //请求解冻冻结的莊園
        private void OnReqUnFreezeManor()
        {
            CSPKG stPKG = ProtocolUtility.BuildCSMsg((ushort)EnmCmdID.CS_REQ_UNFREEZE_MANOR, 0);
            NetworkSys.Instance.SendCSMsg(ref stPKG);
        }

        //请求进入莊園
        private void OnReqEnterManor(sbyte type)
        {
            CSPKG stPKG = ProtocolUtility.BuildCSMsg((ushort)EnmCmdID.CS_REQ_ENTER_MANOR, 0);
            // The type is passed through unchanged; EnterFamilyManor defaults it to 0, and the NPC
            // enter-map handler sends 0.
            stPKG.stBody.stCSReqEnterManor.iType = type;

            NetworkSys.Instance.SendCSMsg(ref stPKG);
        }
        #endregion
	}
}
