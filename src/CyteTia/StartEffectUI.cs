using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    /// <summary>
    /// Start-of-battle effect screen. Opened plainly it shows the effect and closes itself after
    /// m_WaitTime seconds; opened with a countdown it first counts the seconds down.
    /// </summary>
    public class StartEffectUI : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so it is null while no window exists.
        /// </summary>
        static private StartEffectUI ms_Instance;
        static public StartEffectUI Instance
        {
            get
            {
                return ms_Instance;
            }
        }

        public float m_WaitTime = 3f;
        public Text m_CountDownText;
        private int m_iCountDown;

        public static void ShowStartEffectUI(int iCountDown)
        {
            IUISys UISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
            if (UISys != null)
            {
                // The countdown travels as the load parameter; OnLoaded copies it onto the window.
                UISys.ReqLoadUI(UIID.UIID_StartEffectUI, OnLoaded, iCountDown);
            }
        }

        static void OnLoaded(object para, GameObject go)
        {
            StartEffectUI ui = go != null ? go.GetComponent<StartEffectUI>() : null;
            // Without an int parameter the countdown stays 0 and no seconds are counted.
            if (ui != null && para is int)
            {
                ui.m_iCountDown = (int)para;
            }
        }

        void Awake()
        {
            ms_Instance = this;
        }

        void OnDestroy()
        {
            ms_Instance = null;
        }

        void Start()
        {
            StartCoroutine(GameStart());
        }

        /// <summary>
        /// For example, a countdown of 3 shows 3, 2, 1 a second apart, hides the text, and closes
        /// m_WaitTime later: about 6 seconds with the default wait.
        /// </summary>
        IEnumerator GameStart()
        {
            while (m_iCountDown > 0)
            {
                if (m_CountDownText != null)
                {
                    m_CountDownText.text = m_iCountDown.ToString();
                }
                yield return new WaitForSeconds(1);
                --m_iCountDown;
            }
            if (m_CountDownText != null)
            {
                m_CountDownText.gameObject.SetActive(false);
            }
            yield return new WaitForSeconds(m_WaitTime);
            Close();
        }

        public void Close()
        {
            IUISys UISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
            if (UISys != null)
            {
                UISys.DestroyUI(UIID.UIID_StartEffectUI, false);
            }
        }
    }
}
