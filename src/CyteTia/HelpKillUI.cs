/*
 * Shows an assist count as digit sprites and hides it again after about five seconds.
 * ShowHelpKillNumber chooses a one-, two- or three-digit layout by the count's size, sets each
 * digit image from the ten-entry m_Numbers table, and activates the object with m_showTime armed.
 * Update accumulates frame time into m_showTime and deactivates the object once it passes five
 * seconds. A new call while the count is visible restarts the five seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class HelpKillUI : MonoBehaviour
    {
        public Image m_SingleNumberImg;

        public GameObject m_multipleNumbersGO;
        public Image m_multipleNumberTensImg;     //十位数
        public Image m_multipleNumberUnitImg; //個位数

        public GameObject m_ThreeNumberGo;
        public Image m_ThreeNumberUnitImg; //個位数
        public Image m_ThreeNumberTensImg; //十位数
        public Image m_ThreeNumberHundredImg; //百位数
        public Image m_ThreeNumberPlusImg;

        /// <summary>
        /// Position n must hold the sprite for digit n, because digits are used as indexes.
        /// </summary>
        public Sprite[] m_Numbers; // 0-9

        /// <summary>
        /// Negative means idle; Update only counts while the value is positive.
        /// </summary>
        float m_showTime = -1;

        void Update()
        {

            if (m_showTime > 0)
            {
                m_showTime += Time.deltaTime;

                if (m_showTime > 5f)
                {
                    m_showTime = -1;
                    this.gameObject.SetActive(false);
                }
            }

        }
        
        void OnDestroy()
        {
            m_SingleNumberImg = null;
            m_multipleNumbersGO = null;
            m_multipleNumberTensImg = null;
            m_multipleNumberUnitImg = null;
            m_ThreeNumberGo = null;
            m_ThreeNumberUnitImg = null;
            m_ThreeNumberTensImg = null;
            m_ThreeNumberHundredImg = null;
            m_ThreeNumberPlusImg = null;
            m_Numbers = null;
        }
        public void ShowHelpKillNumber(int number)
        {
            // Played first, so it sounds even if the checks below stop the method.
            Framework.Singleton<AudioManager>.Instance.PlayEvent(75);
            
            // All layouts are checked up front so that no branch can use an unassigned image.
            if (m_Numbers.Length < 10 || m_multipleNumbersGO == null || m_multipleNumberTensImg == null
                || m_multipleNumberUnitImg == null || m_SingleNumberImg == null || m_ThreeNumberGo == null
                || m_ThreeNumberUnitImg == null || m_ThreeNumberTensImg == null || m_ThreeNumberHundredImg == null
                || m_ThreeNumberPlusImg == null)
                return;


            if (number <= 0)
                return;

            // Anything above 999 is shown as 999 followed by the plus image.
            if (number > 999)//999以上的助攻
            {
                m_ThreeNumberGo.SetActive(true);
                m_multipleNumbersGO.SetActive(false);
                m_SingleNumberImg.gameObject.SetActive(false);

                m_ThreeNumberUnitImg.sprite = m_Numbers[9];
                m_ThreeNumberTensImg.sprite = m_Numbers[9];
                m_ThreeNumberHundredImg.sprite = m_Numbers[9];

                m_ThreeNumberPlusImg.gameObject.SetActive(true);
            }
            else if (number > 99)//99到999 以内的助攻
            {
                m_ThreeNumberGo.SetActive(true);
                m_multipleNumbersGO.SetActive(false);
                m_SingleNumberImg.gameObject.SetActive(false);
                // Clears a plus image that a previous count above 999 may have turned on.
                m_ThreeNumberPlusImg.gameObject.SetActive(false);

                //num便变成0-9 之间的数值
                int hundleNum = number / 100;
                // Example 305: hundreds 305 / 100 = 3, units 305 % 10 = 5, tens (305 / 10) % 10 =
                // 30 % 10 = 0, so the middle image shows the zero sprite.
                int unitNum = number % 10;
                int tensNum = (number / 10) % 10;

                m_ThreeNumberTensImg.sprite = m_Numbers[tensNum];
                m_ThreeNumberUnitImg.sprite = m_Numbers[unitNum];
                m_ThreeNumberHundredImg.sprite = m_Numbers[hundleNum];
            }
            else if (number > 9)//9以上的助攻
            {
                m_ThreeNumberGo.SetActive(false);
                m_multipleNumbersGO.SetActive(true);
                m_SingleNumberImg.gameObject.SetActive(false);

                //num便变成0-9 之间的数值
                int tensNum = number / 10;
                // Example 42: tens 42 / 10 = 4, units 42 % 10 = 2.
                int unitNum = number % 10;


                m_multipleNumberTensImg.sprite = m_Numbers[tensNum];
                m_multipleNumberUnitImg.sprite = m_Numbers[unitNum];
            }
            else//1-9
            {
                m_ThreeNumberGo.SetActive(false);
                m_multipleNumbersGO.SetActive(false);
                m_SingleNumberImg.gameObject.SetActive(true);

                m_SingleNumberImg.sprite = m_Numbers[number];
            }

            this.gameObject.SetActive(true);
            // Any positive value starts the countdown in Update; the tiny value makes the five
            // seconds run from now.
            m_showTime = 0.0001f;

        }


    }//class HelpKillUI
}//YL namespace
