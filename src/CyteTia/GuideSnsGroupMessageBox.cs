/*
 * Closes the sns group prompt box and reports to the game server that the prompt was handled; OK
 * and Cancel both go through this one close-and-report path.
 */
using UnityEngine;
using UnityEngine.UI;
using net;

namespace CyteTia
{
    public class GuideSnsGroupMessageBox : MonoBehaviour
    {
        /// <summary>
        /// 提示内容
        /// </summary>
        public Text m_Desc;

        // Use this for initialization
        void Start ()
        {
            
        }


        /// <summary>
        /// 点击确定按钮
        /// </summary>
        public void OnOK()
        {
            OnCancel();
        }



        /// <summary>
        /// 关闭GuideSnsGroupMessageBox
        /// </summary>
        public void OnCancel()
        {
            // The box is destroyed before the report is built, so it closes no matter what happens
            // to the send that follows.
            CyteTia.IUISys UISys = CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys);

            UISys.DestroyUI(UIID.UIID_GuideSnsGroupMessageBox, false);

            // 向服务器发送请求
            net.CSPKG commandPacket = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REPORT_FAMILY_SNS_GROUP_DO_PROMPT, 0u);
            // The report carries only the command id and a zero argument, and is sent with no
            // exception processing requested.
            CyteTia.Framework.Singleton<CyteTia.NetworkSys>.Instance.SendCSMsg(ref commandPacket, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }
    }
}
