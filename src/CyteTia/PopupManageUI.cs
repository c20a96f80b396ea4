/*
 * Shows queued text messages in groups of up to m_MaxShowCount, using a fixed pool of popup
 * instances. A group is taken from the queue and each popup is revealed and slid up in turn. After
 * the last slide every pool slot fades out one at a time before the next group starts. DOTween
 * completion callbacks chain both phases by re-entering DoAnimation, with bMessageMoveUp and
 * bMessageFadeOut marking which phase is running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

namespace CyteTia
{
    public class PopupManageUI : MonoBehaviour
    {

        public int m_MaxShowCount = 3;

        public float fMoveYDis = 40;

        public float fMoveYDeltaTime = 0.3f;

        public float fFadeOutTime = 0.6f;

        public GameObject m_PopPrefab;

        //缓存信息队列
        private Queue<string> m_QueCacheText = new Queue<string>();

        //弹出的UI
        public PopupMessageUI[] m_GoPopPrefabs;

        /// <summary>
        /// Texts of the current group, oldest first, sized to m_MaxShowCount in Start, with unused
        /// slots null.
        /// </summary>
        private string[] m_ShowMessageGroup;

        //当前显示的个数
        private int iCurShowMessageNum = 0;

        //当前UI是否在向上移动的状态
        private bool bMessageMoveUp = false;

        //向上移动的目标挡次
        private int iTarMoveUpLevel = 0;

        //当前是否在淡出的状态
        private bool bMessageFadeOut = false;

        //当前淡出进行的挡次
        private int iCurFadeOutLevel = 0;


        void Start()
        {
            // Both arrays get m_MaxShowCount slots here, so changing that field after Start does
            // not resize the pool.
            m_ShowMessageGroup = new string[m_MaxShowCount];

            m_GoPopPrefabs = new PopupMessageUI[m_MaxShowCount]; 
            for (int i = 0; i < m_GoPopPrefabs.Length; i++)
            {
                GameObject goTemp = Instantiate(m_PopPrefab) as GameObject;
                if (goTemp != null)
                {
                    goTemp.transform.SetParent(base.gameObject.transform);
                    goTemp.transform.localScale = new Vector3(1, 1, 1);
                    Vector3 vOriPos = goTemp.transform.localPosition;
                    goTemp.transform.localPosition= new Vector3(vOriPos.x, vOriPos.y, 0);
                    m_GoPopPrefabs[i] = goTemp.GetComponent<PopupMessageUI>();
                    m_GoPopPrefabs[i].gameObject.SetActive(false);
                }
            }
        }

        void OnDestroy()
        {
            m_PopPrefab = null;
            for (int i = 0; i < m_GoPopPrefabs.Length; i++)
            {
                m_GoPopPrefabs[i] = null;
            }
            m_GoPopPrefabs= null;
        }

        /// <summary>
        /// When idle, the message starts a new group at once. During the slide phase it joins the
        /// running group while there is room. Otherwise, including while fading, it waits in the
        /// queue for the next group.
        /// </summary>
        public void PopupMessage(string strMsg)
        {
            m_QueCacheText.Enqueue(strMsg);
            if (!bMessageFadeOut && !bMessageMoveUp)
            {
                ShowNextMessageGroup();
            }
            else if (bMessageMoveUp)
            {
                if (iCurShowMessageNum < m_MaxShowCount)
                {
                    if (iCurShowMessageNum < m_ShowMessageGroup.Length)
                    {
                        InsertMessage();
                    }
                }
            }
        }

        private void InsertMessage()
        {
            string strText = m_QueCacheText.Dequeue();
            m_ShowMessageGroup[iCurShowMessageNum] = strText;
            iCurShowMessageNum++;
        }

        private void ShowNextMessageGroup()
        {
            iCurShowMessageNum = 0;
            bMessageMoveUp = false;
            iTarMoveUpLevel = 0;
            bMessageFadeOut = false;
            iCurFadeOutLevel = 0;

            for (int i = 0; i < m_GoPopPrefabs.Length; i++)
            {
                if (m_GoPopPrefabs[i].gameObject.activeInHierarchy)
                {
                    m_GoPopPrefabs[i].gameObject.SetActive(false);
                }
            }

            if (m_ShowMessageGroup != null)
            {
                for (int i = 0; i < m_ShowMessageGroup.Length; i++)
                {
                    if (m_QueCacheText != null && m_QueCacheText.Count > 0)
                    {
                        m_ShowMessageGroup[i] = m_QueCacheText.Dequeue();
                        iCurShowMessageNum++;
                    }
                    else
                    {
                        m_ShowMessageGroup[i] = null;
                    }
                }
            }

            // With an empty queue everything stays idle, so the next PopupMessage call starts a
            // group directly.
            if (iCurShowMessageNum > 0)
            {
                bMessageMoveUp = true;
                iTarMoveUpLevel = 1;
                DoAnimation();
            }
        }

        public void DoAnimation()
        {
            if (bMessageMoveUp)
            {
                // iCurShowMessageNum can grow while sliding, because PopupMessage inserts into the
                // running group, so this phase ends only once the level passes the current count.
                if (iTarMoveUpLevel > iCurShowMessageNum)
                {
                    bMessageMoveUp = false;
                    iTarMoveUpLevel = 0;
                    StartFadeOutMessage();
                }
                else
                {
                    // Level L reveals popup L - 1; for a group of 3, the slides run on popups 0, 1
                    // and 2 in turn.
                    m_GoPopPrefabs[iTarMoveUpLevel - 1].gameObject.SetActive(true);
                    SetMessageText();
                    MoveUpMessage();
                }
            }
            else if (bMessageFadeOut)
            {
                // The fade level counts down: with 3 slots the fade began on popup 2, and each
                // completion steps to popup 1, then 0, after which the next group is shown.
                if (iCurFadeOutLevel > 0)
                {
                    iCurFadeOutLevel--;
                    FadeOutMessage();
                }
                else
                {
                    iCurFadeOutLevel = 0;
                    bMessageFadeOut = false;
                    ShowNextMessageGroup();
                }
            }
        }

        private void StartFadeOutMessage()
        {
            bMessageFadeOut = true;
            // Starts from the last pool slot whatever the number of shown messages, so every slot
            // gets faded.
            iCurFadeOutLevel = m_ShowMessageGroup.Length - 1;
            FadeOutMessage();
        }

        private void SetMessageText()
        {
            for (int i = 0; i < m_GoPopPrefabs.Length; i++)
            {
                if (i >= iCurShowMessageNum )
                {
                    break;
                }
                if (i >= m_ShowMessageGroup.Length)
                {
                    break;
                }
                if (m_ShowMessageGroup.Length <= iCurShowMessageNum - i - 1)
                {
                    break;
                }
                // Reverses the order so popup 0 always holds the newest message: with 3 messages,
                // popups 0, 1 and 2 show messages 2, 1 and 0.
                m_GoPopPrefabs[i].SetText(m_ShowMessageGroup[iCurShowMessageNum - i - 1]);
            }
        }

        private void MoveUpMessage()
        {
            if (m_GoPopPrefabs != null && m_GoPopPrefabs.Length >= iTarMoveUpLevel && m_ShowMessageGroup.Length >= iTarMoveUpLevel)
            {
                m_GoPopPrefabs[iTarMoveUpLevel - 1].Initialize(iTarMoveUpLevel);           
                PopupMessageUI message = m_GoPopPrefabs[iTarMoveUpLevel - 1];
                if (message != null && message.m_PanelTransform != null && message.m_PanelTransform.Length > 0)
                {
                    RectTransform tsPanel = message.m_PanelTransform[0];
                    if (tsPanel != null)
                    {
                        // Slides the popup's first panel up by fMoveYDis; only this tween's
                        // completion moves on to the next level.
                        Tween tMoveY = tsPanel.DOLocalMoveY(tsPanel.localPosition.y + fMoveYDis, fMoveYDeltaTime, false);
                        tMoveY.OnComplete(OnMoveUpEnd);
                    }
                }
            }
        }

        private void OnMoveUpEnd()
        {
            iTarMoveUpLevel++;
            DoAnimation();
        }

        private void FadeOutMessage()
        {
            if (m_GoPopPrefabs != null && m_GoPopPrefabs.Length > iCurFadeOutLevel && iCurFadeOutLevel >= 0)
            {
                CanvasGroup canvasGroup = m_GoPopPrefabs[iCurFadeOutLevel].m_CanvasGroup;
                if (canvasGroup != null)
                {
                    // Fades the slot's CanvasGroup to zero over fFadeOutTime, so with default
                    // values a 3-slot pool takes 1.8 seconds to fade.
                    Tween tFadeOut = canvasGroup.DOFade(0, fFadeOutTime);
                    tFadeOut.OnComplete(OnFadeOutEnd);
                }
            }
        }

        private void OnFadeOutEnd()
        {
            DoAnimation();
        }
    }
}
