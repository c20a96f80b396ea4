/*
 * Counts down a preparation time and then a battle time, in whole seconds, on two UI texts.
 * SetTextTime starts both counts from real time. Update runs the preparation count first and moves
 * to the battle count only once the preparation value is no longer positive. Each text stays
 * hidden until its count shows a positive value, and hides again at zero.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
	class Battle3v3infopanel : MonoBehaviour
	{
		public Text Pretimetext;
		public Text Battimetext;

		/// <summary>
		/// Whole seconds left. Both start at -1, so Update does nothing until SetTextTime is
		/// called.
		/// </summary>
		int m_prepareTime = -1;
		int m_battleTime = -1;

		float m_fprepareTime = -1;
		float m_fbattleTime = -1;
		float m_lastTime = 0;
		float m_curTime = 0;
		float dis;

		public void SetTextTime(int preTime,int battleTime)
		{
			m_prepareTime = preTime;
			m_battleTime = battleTime;

			m_fprepareTime = m_prepareTime;
			m_fbattleTime = m_battleTime;
			m_lastTime = Time.realtimeSinceStartup;
		}

		void Awake()
		{
			Pretimetext.gameObject.SetActive(false);
			Battimetext.gameObject.SetActive(false);
		}

		void Update()
		{
			
			m_curTime = Time.realtimeSinceStartup;
			dis = (m_curTime - m_lastTime);
			// Elapsed time keeps adding up from m_lastTime until the truncated remainder drops a
			// whole second. For example, 30 with 0.5 s passed gives 29, shown as 0:29, and leaves
			// 29.5 for the next step.
			if (dis > 0.4)
			{
				if (m_prepareTime > 0)
				{
					int timei = 0;
					timei = (int)(m_fprepareTime - dis);
					if (timei != m_prepareTime)
					{
						m_lastTime = m_curTime;
						m_prepareTime = timei;

						m_fprepareTime -= dis;
						// Splits the seconds into minutes and seconds padded to two digits: 75
						// gives 1:15 and 5 gives 0:05.
						int min = (int)(m_prepareTime / 60d);
						int max = m_prepareTime - min * 60;
						if (max >= 10)
						{
							Pretimetext.text = string.Format("{0}:{1}", min, max);
						}
						else
						{
							Pretimetext.text = string.Format("{0}:0{1}", min, max);
						}
						if (timei <= 0)
						{
							Pretimetext.gameObject.SetActive(false);
						}
					}
					
					if (!Pretimetext.gameObject.activeSelf)
					{
						Pretimetext.gameObject.SetActive(timei > 0);
					}
					
				}
				else if (m_battleTime > 0)
				{
					int timei = 0;
					// Counts the battle time down in the same way as the preparation time.
					timei = (int)(m_fbattleTime - dis);
					if (timei != m_battleTime)
					{
                        m_lastTime = m_curTime;
                        m_battleTime = timei;

                        m_fbattleTime -= dis;
                        int min = (int)(m_battleTime / 60d);
                        int max = m_battleTime - min * 60;
                        if (max >= 10)
                        {
                            Battimetext.text = string.Format("{0}:{1}", min, max);
                        }
                        else
                        {
                            Battimetext.text = string.Format("{0}:0{1}", min, max);
                        }
                        if (timei <= 0)
                        {
                            Battimetext.gameObject.SetActive(false);
                        }
                    }
                    
					if (!Battimetext.gameObject.activeSelf)
					{
						Battimetext.gameObject.SetActive(timei > 0);
					}
					 
				}
			}
			
		}

	}
}
