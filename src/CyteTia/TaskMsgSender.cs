/*
 * Builds client-to-server task requests and sends each one on the game server connection. Each
 * public method fills one request body with the given IDs and counts and sends it at once.
 * RequestAcceptTask is the exception: for task 3002, if the player holds one of the listed items,
 * it shows a dialog and leaves the sending to one of that dialog's callbacks.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    #region 客户端向服务器发送的消息
    public class TaskMsgSender
    {
        /**
        * 发送请求接任务消息
        */
        public static void RequestAcceptTask(uint uiNpcNo, int iTaskID)
        {
            // For task 3002 the listed item IDs are checked in order. The first item the player
            // holds whose base info is found brings up an OK/CANCEL box naming that item and its
            // colour quality.
            if (iTaskID == 3002)
            {
                uint[] pettalIds = new uint[]
                {
                    110865,
                    110864,
                    110863,
                    110862,
                    110861
                };
                IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                if (propsSys != null)
                {
                    for (int i = 0; i < pettalIds.Length; i++)
                    {
                        // itemid is declared inside the loop, so the first callback captures the
                        // item that was actually found.
                        var itemid = pettalIds[i];
                        if (propsSys.GetItemNum(itemid) > 0)
                        {
                            IGameTextManager tm = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                            if (tm != null)
                            {
                                ClientGoodsBaseInfo info = propsSys.GetPropsItemBaseAttrByItemID(itemid);
                                if (info != null)
                                {
                                    // The quality comes from the first value of the item's first
                                    // function parameter, cast to the colour quality enum, with 色
                                    // appended.
                                    string qua = TextUtility.GetChineseColorString((net.EnmColorQuality)info.FuncParams[0].value[0]) + "色";
                                    string message = tm.GetGameText(ENMGameTextID.TASK_ACCEPT_TASK_USE_PETALS, new string[] { info.ItemName, qua });

									// Of the two callbacks, the first uses the item from the prop
									// bag and the second sends the real accept request.
									Singleton<UISys>.Instance.NotifyMessage(
										ENMMessageBoxType.OK_CANCEL, 
										message, 
										true, 
										(para) =>
										{
											propsSys.UseItemByID(itemid, net.EnmBagType.BAG_TYPE_PROP);
										}, 
										null, 
										(para) =>
										{
											_RealRequestAcceptTask(uiNpcNo, iTaskID);
									}
									);

                                    // The NPC task panel's countdown is stopped while the box is
                                    // up. The method then returns, so the request is not also sent
                                    // below.
                                    NpcTaskUI npcTaskUI = NpcTaskUI.GetNpcTaskUI();
                                    if (npcTaskUI != null)
                                        npcTaskUI.StopCountDown();
                                    return;

                                }
                            }
                        }
                    }
                }
            }

            // Reached for any other task, and for 3002 when no listed item is held or when the
            // props system, text manager or item info is missing.
            _RealRequestAcceptTask(uiNpcNo, iTaskID);


        }

        private static void _RealRequestAcceptTask(uint uiNpcNo, int iTaskID)
        {
            net.CSPKG sendPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_ACCEPT_TASK, 0u);
            sendPkg.stBody.stCSRequestAcceptTask.dwNPCID = uiNpcNo;
            sendPkg.stBody.stCSRequestAcceptTask.iTaskID = iTaskID;
            NetworkSys.Instance.SendCSMsg(ref sendPkg, eYlmConnectorType.GameSvr);
        }

        /**
         * 发送请求提交任务消息
         */
        public static void RequestCommitTask(uint uiNpcNo, int iTaskID, int iSelectNum = 0, int[] aiSelectedIndexs = null)
        {
            net.CSPKG sendPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_COMMIT_TASK, 0u);
            sendPkg.stBody.stCSRequestCommitTask.dwNPCID = uiNpcNo;
            sendPkg.stBody.stCSRequestCommitTask.iTaskID = iTaskID;
            sendPkg.stBody.stCSRequestCommitTask.iSelectNum = iSelectNum;
            // A null selection is sent as an empty array, so this field is never null in the
            // package; iSelectNum is sent as given and is not checked against the array length.
            if (aiSelectedIndexs != null)
                sendPkg.stBody.stCSRequestCommitTask.aiSelectedIndexs = aiSelectedIndexs;
            else
                sendPkg.stBody.stCSRequestCommitTask.aiSelectedIndexs = new int[] { };
            NetworkSys.Instance.SendCSMsg(ref sendPkg, eYlmConnectorType.GameSvr);
        }

        /**
         * 发送放弃任务请求消息
         */
        public static void RequestGiveUpTask(int iTaskID)
        {
            net.CSPKG sendPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GIVEUP_TASK, 0u);
            sendPkg.stBody.stCSReqGiveUpTask.iTaskID = iTaskID;

            NetworkSys.Instance.SendCSMsg(ref sendPkg, eYlmConnectorType.GameSvr);
        }

        /**
        * 发送额外接任务次数请求消息
        */
        public static void RequestExtraAcceptTask(int iTaskID, byte btExtraTimes)
        {
            net.CSPKG sendPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_EXTRA_ACCEPT_TASK, 0u);
            sendPkg.stBody.stCSReqExtraAcceptTask.iTaskID = iTaskID;
            // The extra accept count is sent as a single byte.
            sendPkg.stBody.stCSReqExtraAcceptTask.bExtraNum = btExtraTimes;
            NetworkSys.Instance.SendCSMsg(ref sendPkg, eYlmConnectorType.GameSvr);
        }

        /**
        * 发送一键完成主线任务请求消息
        */
        public static void RequestMianZuoTask(int iTaskID)
        {
            net.CSPKG sendPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_MIANZUO_TASK, 0u);
            sendPkg.stBody.stCSReqMianZuoTask.iTaskID = iTaskID;
            NetworkSys.Instance.SendCSMsg(ref sendPkg, eYlmConnectorType.GameSvr);
        }

        /**
        * 发送请求剧情任务对话消息
        */
        public static void RequestNpcTalk(int iTaskID)
        {
            net.CSPKG sendPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NPC_TALK, 0u);
            sendPkg.stBody.stCSReqNpcTalk.iTaskID = iTaskID;
            NetworkSys.Instance.SendCSMsg(ref sendPkg, eYlmConnectorType.GameSvr);
        }
    }
    #endregion
}
