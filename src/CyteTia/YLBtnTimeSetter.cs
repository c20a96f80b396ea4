/*
 * Temporarily blocks a button after each click, either by greying it through UI_Utl.SetButtonGrey
 * or by clearing its interactable flag, and lifts the block after m_fEffectTime seconds through a
 * coroutine. Awake finds the button, hooks OnClick to it and records its interactable state.
 * OnDisable puts back the state recorded in Awake and then stops the most recent coroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class YLBtnTimeSetter : MonoBehaviour
    {
        public enum ENMBtnTimeSetType
        {
            ChangeInteractableAfterClick,
            DisableAfterClick
        }

        /// <summary>
        /// Read when a click arrives and again in OnDisable, so changing it while a coroutine runs
        /// makes OnDisable restore the other kind of state.
        /// </summary>
        public ENMBtnTimeSetType m_BtnType = ENMBtnTimeSetType.DisableAfterClick;

        public Button m_TargetBtn;

        public float m_fEffectTime;

        /// <summary>
        /// Captured once in Awake and used only by OnDisable to put the button back.
        /// </summary>
        bool m_OrigInteractable;

        /// <summary>
        /// Holds only the newest coroutine; a second click before the first finishes overwrites it,
        /// so stopping reaches only the latest one.
        /// </summary>
        private IEnumerator m_Coroutine;

        void Awake()
        {
            if (m_TargetBtn == null)
            {
                // Falls back to a Button on the same GameObject when none is assigned; with
                // neither, no listener is added and every later path checks for null.
                m_TargetBtn = GetComponent<Button>();
            }

            if (m_TargetBtn != null)
            {
                m_TargetBtn.onClick.AddListener(OnClick);

                m_OrigInteractable = m_TargetBtn.interactable;

            }
        }

        void OnDestroy()
        {
            m_TargetBtn = null;
        }

        /// <summary>
        /// Public, so it can also be called without a click; each call starts a fresh coroutine for
        /// the current m_BtnType.
        /// </summary>
        public void OnClick()
        {
            switch (m_BtnType)
            {
                case ENMBtnTimeSetType.ChangeInteractableAfterClick:
                    m_Coroutine = WaitForButtonInteracbleChange();

                    StartCoroutine(m_Coroutine);
                    break;
                case ENMBtnTimeSetType.DisableAfterClick:
                    m_Coroutine = WaitForButtonEnable();

                    StartCoroutine(m_Coroutine);
                    break;
            }
        }

        public void StopBtnCoroutine()
        {
            if (m_Coroutine != null)
            {
                switch (m_BtnType)
                {
                    case ENMBtnTimeSetType.ChangeInteractableAfterClick:

                        StopCoroutine(m_Coroutine);
                        break;
                    case ENMBtnTimeSetType.DisableAfterClick:

                        StopCoroutine(m_Coroutine);
                        break;
                }
            }
        }

        void OnDisable()
        {
            // Restores the pre-click state before stopping the coroutine, because a stopped
            // coroutine never reaches its own restoring step.
            switch (m_BtnType)
            {
                case ENMBtnTimeSetType.ChangeInteractableAfterClick:
                    if (m_TargetBtn != null)
                    {
                        m_TargetBtn.interactable = m_OrigInteractable;
                    }
                    break;
                case ENMBtnTimeSetType.DisableAfterClick:
                    if (m_TargetBtn != null)
                    {
                        UI_Utl.SetButtonGrey(m_TargetBtn.gameObject, !m_OrigInteractable);
                    }
                    break;
            }

            // 在切换场景时有可能造成报错（解决：m_Coroutine为空时不调用StopCoroutine）
            if (m_Coroutine != null)
            {
                StopCoroutine(m_Coroutine);
            }
        }

        IEnumerator WaitForButtonEnable()
        {
            if (m_TargetBtn != null)
            {
                UI_Utl.SetButtonGrey(m_TargetBtn.gameObject, true);
                yield return new WaitForSeconds(m_fEffectTime);
                // Ends ungreyed whatever state was captured in Awake.
                UI_Utl.SetButtonGrey(m_TargetBtn.gameObject, false);
            }
        }

        IEnumerator WaitForButtonInteracbleChange()
        {
            if (m_TargetBtn != null)
            {
                m_TargetBtn.interactable = false;
                yield return new WaitForSeconds(m_fEffectTime);
                // Ends interactable whatever state was captured in Awake.
                m_TargetBtn.interactable = true;
            }
        }
    }
}
