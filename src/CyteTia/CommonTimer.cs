/*
 * Shows a countdown of m_LeftSecond seconds in a text label and hides itself when it reaches zero
 * or when the player leaves the dungeon. StartTimer activates the object and arms m_timer. Update
 * then advances m_lastSecond once per elapsed second, rewrites the label with the remaining time,
 * and calls EndTimer after the last second. Awake hooks OnLeaveDungeon to the dungeon manager's
 * leave callback and OnDestroy unhooks it, so a leave event also stops the countdown.
 */
using UnityEngine;
using UnityEngine.UI;
using bralevan;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class CommonTimer : MonoBehaviour
    {
        public int m_LeftSecond;
        public Text m_Text;
        public EnmPWorldLeftSecsType m_TimerType;


        /// <summary>
        /// Whole seconds already counted down; the label shows m_LeftSecond minus this value.
        /// </summary>
        int m_lastSecond = 0;

        /// <summary>
        /// Negative while stopped; any positive value lets Update accumulate frame time.
        /// </summary>
        float m_timer = -1f;

        void Awake()
        {
            gameObject.SetActive(false);
            IDungeonManager _iDungeonManager = Framework.GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
            if (_iDungeonManager != null)
            {
                //-=一次 必然不重复
                DungeonManager _dungeonnmanager = _iDungeonManager as DungeonManager;
                // Removing before adding keeps the handler registered at most once.
                _dungeonnmanager.OnDungeonLeaveCallBack -= OnLeaveDungeon;
                _dungeonnmanager.OnDungeonLeaveCallBack += OnLeaveDungeon;
            }

        }

        void OnDestroy()
        {
            IDungeonManager _iDungeonManager = Framework.GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
            if (_iDungeonManager != null)
            {
                DungeonManager _dungeonnmanager = _iDungeonManager as DungeonManager;
                _dungeonnmanager.OnDungeonLeaveCallBack -= OnLeaveDungeon;
            }

            m_Text = null;
        }
       
        void Update()
        {
            if (m_timer > 0)
            {
                m_timer += Time.deltaTime;

                // At most one second is counted per frame, so after a long frame the count catches
                // up over the following frames. Example with m_LeftSecond 3: the label is first
                // written one second after StartTimer and shows 2, then 1, then 0 at three
                // seconds, when the timer ends.
                if (m_timer - m_lastSecond >= 1)
                {
                    m_lastSecond += 1;

                    SetTimerText();

                    if (m_LeftSecond <= m_lastSecond)
                    {
                        EndTimer();
                    }

                }
            }
        }

        public void EndTimer()
        {
		
            gameObject.SetActive(false);
            m_timer = -1f;
            m_lastSecond = 0;
        }

        public void StartTimer()
        {
            gameObject.SetActive(true);
            m_timer = 0.00001f;
            m_lastSecond = 0;
        }

        void SetTimerText()
        {
            if (m_Text == null)
                return;

            int leftSecond = m_LeftSecond - m_lastSecond;
            m_Text.text="剩餘時間:"+TextUtility.GetTimeString(leftSecond);
        }

        void DungeonStartMention()
        {
            // 準備時間才有這個
            if (m_TimerType == EnmPWorldLeftSecsType.ENM_PWORLD_LEFT_SECS_TYPE_PREPARE)
            {
                IUISys sys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
                if (sys != null)
                {
                    sys.ReqLoadUI(UIID.UIID_StartEffectUI, null, null);
                }
            }
        }

        void OnLeaveDungeon()
        {
            EndTimer();
        }
    }//class CommonTimer
} //YL namespace
