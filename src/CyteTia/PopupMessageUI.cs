/*
 * Sizes and places one popup message. Initialize sets the vertical slot and restores full scale
 * and alpha, and SetText writes the message and then fits the background panels to it. The slot
 * height comes from vecIniPos or from one of the manager's popup prefabs. The width is either a
 * fixed base width or one derived from the text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class PopupMessageUI : MonoBehaviour
    {
        public Vector3 vecIniPos;

        public RectTransform[] m_PanelTransform;
        public Text m_Text;
        public RectTransform m_PanelText;
        public CanvasGroup m_CanvasGroup;

        public PopupManageUI kPopupManageUI;

        public float fPanelBkgIniWidth = 238.0f;
        public float fPanelBkgIniHeight = 38.0f;
        public float fDeltaWidth = 50.0f;

        private void OnDestroy()
        {
            for (int i = 0; i < m_PanelTransform.Length; i++)
            {
                m_PanelTransform[i] = null;
            }
            m_PanelTransform = null;

            m_Text = null;
            m_CanvasGroup = null;
        }

        public void Initialize(int iTargetMoveLevel)
        {
            Vector3 vecPos = vecIniPos;

            // Levels 0 and 1 keep vecIniPos. A higher level reads prefab iTargetMoveLevel - 2, so
            // level 3 uses prefab 1.
            if (iTargetMoveLevel > 1 && kPopupManageUI != null && kPopupManageUI.m_GoPopPrefabs != null && kPopupManageUI.m_GoPopPrefabs.Length > 0)
            {
                RectTransform rPos = kPopupManageUI.m_GoPopPrefabs[iTargetMoveLevel - 2].GetComponent<RectTransform>();

                if (rPos != null)
                {
                    vecPos = rPos.localPosition;
                }
            }

            if (m_PanelTransform != null && m_PanelTransform.Length > 0)
            {
                // Only the y of the chosen position is used here; panel 0 keeps its own x, which
                // SetBkgSizeDelta sets.
                m_PanelTransform[0].localPosition = new Vector3(m_PanelTransform[0].localPosition.x, vecPos.y, 0.0f);
                m_PanelTransform[0].localScale = Vector3.one;
            }

            // Resetting alpha and scale means a reused popup starts fully visible, whatever
            // earlier code left in them.
            if (m_CanvasGroup != null)
            {
                m_CanvasGroup.alpha = 1.0f;
            }
        }

        public void SetText(string message)
        {
            // The text must be assigned first, because SetBkgSizeDelta reads preferredWidth, which
            // depends on the current text.
            m_Text.text = message;
            SetBkgSizeDelta();
        }

        private void SetBkgSizeDelta()
        {
            if (m_Text.preferredWidth > fPanelBkgIniWidth)
            {
                // The width is half the preferred width plus fDeltaWidth, so a preferred width of
                // 400 gives 200 + 50 = 250.
                float fNewWidth = m_Text.preferredWidth / 2.0f + fDeltaWidth;

                for (int i = 0; i < m_PanelTransform.Length; i++)
                {
                    m_PanelTransform[i].sizeDelta = new Vector2(fNewWidth, fPanelBkgIniHeight);

                    // Panels 1 and 3 are anchored half the width across and half the height down.
                    // Panel 0 moves left by half the width so the group stays centred.
                    if (i == 1 || i == 3)
                    {
                        m_PanelTransform[i].anchoredPosition = new Vector2(fNewWidth/2.0f, -fPanelBkgIniHeight / 2.0f);
                    }

                    if (i == 0)
                    {
                        m_PanelTransform[i].localPosition = new Vector3(-fNewWidth / 2.0f, m_PanelTransform[i].localPosition.y, 0.0f);
                    }
                }
                if (m_PanelText != null)
                {
                    m_PanelText.localPosition = new Vector3(fNewWidth / 2.0f, 2.0f, 0.0f);
                }
            }
            else
            {
                // Narrower text falls back to the base width and height with the same centring.
                // The text panel sits at y 0 here instead of 2.
                for (int i = 0; i < m_PanelTransform.Length; i++)
                {
                    m_PanelTransform[i].sizeDelta = new Vector2(fPanelBkgIniWidth, fPanelBkgIniHeight);

                    if (i == 1 || i == 3)
                    {
                        m_PanelTransform[i].anchoredPosition = new Vector2(fPanelBkgIniWidth / 2.0f, -fPanelBkgIniHeight / 2.0f);
                    }

                    if (i == 0)
                    {
                        m_PanelTransform[i].localPosition = new Vector3(-fPanelBkgIniWidth / 2.0f, m_PanelTransform[i].localPosition.y, 0.0f);
                    }
                }
                if (m_PanelText != null)
                {
                    m_PanelText.localPosition = new Vector3(fPanelBkgIniWidth / 2.0f, 0.0f, 0.0f);
                }
            }
        }
    }
}
