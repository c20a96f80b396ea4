/*
 * Shows a popup when an assistant is gained or activated, with a title, one assistant card and a
 * two-stage animator effect. Init records the pop type first, because PlayTween picks the sound
 * from it and OnCloseBtnClick checks it later. The card is created once under m_CardRoot and then
 * reused, and all three titles take the same text from m_TitleTexts. After 1.3 seconds the burst
 * animator gives way to the steady one.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{

    public class AssistantPopUI : MonoBehaviour
    {
        ///副将获得文本（底部）
        public Text m_Title;

        ///副将获得文本1（顶部）
        public Text m_Title2;

        ///副将获得文本2（中间）
        public Text m_Title3;

        ///副将卡片
        public AssistantCard m_AssistantPrefab;        

        ///SSR动画
        public Animator m_Anima;
        ///SSR常亮动画
        public Animator m_Anima2;

        ///卡片根节点
        public Transform m_CardRoot;

        /// <summary>
        /// 副将获得的时候使用的卡片
        /// </summary>
        private AssistantCard m_AssistantCard;

        /// <summary>
        /// Set by Init; it decides the sound in PlayTween and whether closing opens the assistant
        /// activity view.
        /// </summary>
        private ePopType m_ePopType;

        /// <summary>
        /// Indexed by the integer value of ePopType, so popType must cast to 0 or 1.
        /// </summary>
        private string[] m_TitleTexts = { "恭喜您獲得新副將", "恭喜您啟動新副將" };

        private void OnDestroy()
        {
            m_Title = null;
            m_Title2 = null;
            m_Title3 = null; 
            m_AssistantPrefab = null;
            m_Anima = null;
            m_Anima2 = null;    
            m_CardRoot = null;  
            m_AssistantCard = null;
        }

        public float m_LargeTime = 0.8f;
        public float m_ResumeTime = 0.5f;

        /// <summary>
        /// Hides both animators on every enable, so each showing starts from the burst stage that
        /// PlayTween turns on.
        /// </summary>
        private void OnEnable()
        {
            //SSR动画
            if (m_Anima)
            {
                m_Anima.gameObject.SetActive(false);
            }

            //SSR常亮动画
            if (m_Anima2)
            {
                m_Anima2.gameObject.SetActive(false);
            }
        }

        public void Init(int AssistantId, int level,ePopType popType)
        {
            m_ePopType = popType;
            PlayTween();
            // The card is built only on the first Init that has both root and prefab assigned;
            // later calls just refresh it.
            if (m_AssistantCard == null && m_CardRoot != null && m_AssistantPrefab != null)
            {
                //创建卡片
                GameObject go = Object.Instantiate(m_AssistantPrefab.gameObject) as GameObject;
                m_AssistantCard = go.GetComponent<AssistantCard>();
                m_AssistantCard.transform.localScale = Vector3.one;
                m_AssistantCard.transform.localPosition = Vector3.zero;
                m_AssistantCard.transform.localRotation = Quaternion.identity;
                // Local values are reset before SetParent with worldPositionStays false, so the
                // card lands at the root's origin with unit scale.
                m_AssistantCard.transform.SetParent(m_CardRoot, false);
                
            }
            if (m_AssistantCard != null)
            {
                m_AssistantCard.InitAssistantCard(AssistantId);
                m_AssistantCard.SetLevel(level);
            }

            if (m_Title)
            {
                m_Title.text = m_TitleTexts[(int)popType];
            }
            if (m_Title2)
            {
                m_Title2.text = m_TitleTexts[(int)popType];
            }
            if (m_Title3)
            {
                m_Title3.text = m_TitleTexts[(int)popType];
            }
        }


        public void OnCloseBtnClick()
        {
            var uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uisys != null)
            {
                uisys.DestroyUI(UIID.UIID_AssistantPopUI, false);
            }
            // Closing an activation popup opens the activity view of the assistant panel in the
            // Hero UI, if that UI is open and has the panel.
            if (m_ePopType == ePopType.eActive)
            {
                var assistantui = Singleton<UISys>.Instance.GetUI<Hero>(UIID.UIID_Hero);
                if(assistantui != null && assistantui.m_assistantUI != null)
                {
                    assistantui.m_assistantUI.ShowAssistantActivityUI();
                }
            }
        }

        public void OnShareBtnClick()
        {
            var snsSys = (ISnsSys)GameKernel.Get(EServiceType.SnsSys);
            if (snsSys != null)
            {
            }

            IShareSystem shareSys = GameKernel.Get<IShareSystem>(EServiceType.ShareSys);
            if (shareSys != null)
            {
                shareSys.ReportShare(pelnelix.SubFunctionTypeDef.SUB_TYPE_ASSISTANT);
            }

        }

        [ContextMenu("PlayTween")]
        private void PlayTween()
        {
            if (Singleton<AudioManager>.Instance != null)
            {
                // eGet plays the get sound; any other type plays the activate sound.
                Singleton<AudioManager>.Instance.PlayEvent((int)(m_ePopType == ePopType.eGet ? ProjDefine.AudioType.ST_ASSISTGET : ProjDefine.AudioType.ST_ASSISTACTIVE));
            }

            if (m_Title)
            {
                //中间字变大
                var st = m_Title.transform.DOScale(1.0f, 1.3f);
                //放到大视大
                var big = m_Title.transform.DOScale(1.2f, m_LargeTime);
                //回复大小
                var resume = m_Title.transform.DOScale(1.0f, m_ResumeTime);
                //顺序播放三个动画
                Sequence seq = DOTween.Sequence();
                seq.Append(st);
                seq.Append(big);
                seq.Append(resume);
                if (m_Anima != null)
                {
                    m_Anima.gameObject.SetActive(true);
                }
                // The delay equals the first 1.3 s tween step; the scheduled swap is skipped if
                // the object is inactive by then.
                Invoke("OnFirstAnimaComplete", 1.3f);

            }
        }

        private void OnFirstAnimaComplete()
        {
            if (this.gameObject && this.gameObject.activeSelf)
            {
                //升级动画
                if (m_Anima)
                {
                    m_Anima.gameObject.SetActive(false);                    
                }

                //常量动画
                if (m_Anima2)
                {
                    m_Anima2.gameObject.SetActive(true);
                }
            }
        }        
    }
    

}
