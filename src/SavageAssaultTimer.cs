/*
 * Counts whole seconds down on a Text label and calls _EndtimerEventHandler when time runs out.
 * BeginTimer sets the length, and StartTimer shows the object and arms the clock. Update then
 * advances one second at a time until EndTimer hides the object.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class SavageAssaultTimer : MonoBehaviour {

    public delegate void EndtimerEventHandler();
    public EndtimerEventHandler _EndtimerEventHandler;
    public int m_LeftSecond = 0;
    public Text m_Text;
    int m_lastSecond = 0;
    /// <summary>
    /// A value of -1 means stopped. Update counts only while this is above zero, so BeginTimer
    /// alone does not start the ticking until StartTimer arms it.
    /// </summary>
    float m_timer = -1f;
    bool bstarttimer = false;
    void Start () {
        m_Text.text = string.Empty;
	}
    public void BeginTimer(int iLeftSecond)
    {
        m_LeftSecond = iLeftSecond;
        bstarttimer = true;
    }
    void Update ()
    {
        if(m_timer >0&&bstarttimer)
        {
            m_timer += Time.deltaTime;
            // At most one second is added per frame. For example, with m_LeftSecond 3, after about
            // 1 s the label shows 3-1=2, and once m_lastSecond reaches 3, EndTimer runs.
            if (m_timer-m_lastSecond>=1)
            {
                m_lastSecond++;
                SetTimerText();
                if(m_LeftSecond <= m_lastSecond)
                {
                    EndTimer();
                }
            }
        }
	}
	void SetTimerText()
    {
        if(m_Text == null)
        {
            return;
        }
        int itime = m_LeftSecond - m_lastSecond;
        m_Text.text = TimeUtility.GetLeftTimeString(itime);
    }
    public void StartTimer()
    {
        this.gameObject.SetActive(true);
        m_timer = 0.00001f;
        m_lastSecond = 0;
        bstarttimer = true;
    }

    void OnDestroy()
    {
        bstarttimer = false;
        m_Text =  null;
    }
    public void EndTimer()
    {
        this.gameObject.SetActive(false);
        m_timer = -1f;
        m_lastSecond = 0;
        if(_EndtimerEventHandler != null)
        {
            _EndtimerEventHandler();
        }
    }
}
