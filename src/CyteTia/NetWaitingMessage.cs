/*
 * Shows a network-waiting UI with an optional message that can appear after a delay.
 * ShowWaitingMessage updates the UI if it is already loaded; otherwise it stores its arguments in
 * the static ms_data and asks the UI system to load it, and the load callback reads ms_data to set
 * the text and then call the caller's callback. Because ms_data holds a single request, a second
 * call made before the load finishes overwrites the first one's arguments. HideWaitingMessage
 * destroys the UI.
 */
namespace CyteTia
{
    using UnityEngine;
    using System.Collections;
    using UnityEngine.UI;
    using CyteTia.Framework;

    /// <summary>
    /// Holds the latest request's arguments while the UI is loading.
    /// </summary>
    public class WaitMsgData
    {
        public string m_strMsg;
        public float m_fWaitTimeShow;
        public WaitingUILoadedCallback m_UILoadedCallback;
        public object m_CallbackParam;
    }

    public class NetWaitingMessage : MonoBehaviour
    {
        public GameObject m_JiuhuaObj;
        public Text m_MessageText;

        static public WaitMsgData ms_data = new WaitMsgData();

        void OnDestroy()
        {
            m_JiuhuaObj = null;
            m_MessageText = null;
        }

        /// <summary>
        /// Hides the text first, then shows it after the delay only when the message is not empty;
        /// with a delay of 1.5 the text appears 1.5 scaled seconds later, and an empty message
        /// leaves it hidden.
        /// </summary>
        IEnumerator WaitToShowMsg(string strMsg, float fWaitTimeToShow)
        {
            if (m_MessageText != null)
            {
                m_MessageText.gameObject.SetActive(false);

                if (false == string.IsNullOrEmpty(strMsg))
                {
                    if (fWaitTimeToShow > 0)
                    {
                        yield return new WaitForSeconds(fWaitTimeToShow);
                    }

                    m_MessageText.gameObject.SetActive(true);
                    m_MessageText.text = strMsg;
                }
            }

            yield return null;
        }

        public void SetMessageText(string strText, float fWaitTimeShowMsg = 0f)
        {
            // The coroutine runs on this component, so it stops if the object is deactivated or
            // destroyed before the delay ends.
            StartCoroutine(WaitToShowMsg(strText, fWaitTimeShowMsg));
        }

        /// <summary>
        /// Callback for the UI load: applies the stored message and then calls the stored callback
        /// with its parameter.
        /// </summary>
        static private void OnNetWaitingMessageUILoaded(object para, GameObject go)
        {
            if (go == null)
                return;

            NetWaitingMessage comp = go.GetComponent<NetWaitingMessage>();
            if (comp != null)
            {
                comp.SetMessageText(ms_data.m_strMsg, ms_data.m_fWaitTimeShow);
                if (ms_data.m_UILoadedCallback != null)
                {
                    ms_data.m_UILoadedCallback(ms_data.m_CallbackParam);
                }
            }
        }

        static public void ShowWaitingMessage(string msg = null, float fWaitTimeShowMsg = 0f, WaitingUILoadedCallback UILoadedCallback = null, object callbackParam = null)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                GameObject go = uiSys.GetUI(UIID.UIID_NetWaitingMessageUI);
                if (go != null)
                {
                    NetWaitingMessage comp = go.GetComponent<NetWaitingMessage>();
                    if (comp != null)
                    {
                        comp.SetMessageText(msg, fWaitTimeShowMsg);
                    }
                }
                else
                {
                    ms_data.m_strMsg = msg;
                    ms_data.m_fWaitTimeShow = fWaitTimeShowMsg;
                    ms_data.m_UILoadedCallback = UILoadedCallback;
                    ms_data.m_CallbackParam = callbackParam;

                    uiSys.ReqLoadUI(UIID.UIID_NetWaitingMessageUI, null, null, UILayer.UILayer_Illegal, OnNetWaitingMessageUILoaded, null);
                }
            }
        }

        /// <summary>
        /// Looks up the text for the ID and then takes the string path; nothing happens if the text
        /// manager is unavailable.
        /// </summary>
        static public void ShowWaitingMessage(ENMGameTextID eTextID, float fWaitTimeShowMsg = 0f, WaitingUILoadedCallback UILoadedCallback = null, object callbackParam = null)
        {
            IGameTextManager gtMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (gtMgr != null)
            {
                string msg = gtMgr.GetGameText(eTextID);
                ShowWaitingMessage(msg, fWaitTimeShowMsg, UILoadedCallback, callbackParam);
            }
        }

        /// <summary>
        /// Destroys the UI through the UI system; ms_data keeps its last values.
        /// </summary>
        static public void HideWaitingMessage()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_NetWaitingMessageUI);
            }
        }
    }
}
