/*
 * Shows a kill-streak counter built from digit sprites for about five seconds. ShowComboKillNumber
 * picks a one-, two- or three-digit layout by the size of the count. It fills that layout's images
 * from the ten-entry m_Numbers table, shows the title that matches the streak type, and activates
 * the object. Update then adds frame time to m_showTime and hides the object once it passes five
 * seconds. Calling ShowComboKillNumber again while the counter is visible restarts that countdown.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class ComboKillUI : MonoBehaviour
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
        /// Indexed by digit value, so entry n must be the sprite for n; ShowComboKillNumber refuses
        /// to run with fewer than ten entries.
        /// </summary>
        public Sprite[] m_Numbers; // 0-9

        /// <summary>
        /// Seconds the counter has been visible. Zero or below means no countdown, so Update does
        /// nothing until ShowComboKillNumber sets a small positive start value.
        /// </summary>
        float m_showTime = -1;
        
        public GameObject m_TitleComboKilObj;
        public GameObject m_TitleQunYingKillObj;

        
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
            m_TitleComboKilObj = null;
            m_TitleQunYingKillObj = null;
        }
        void Update()
        {

            // A start value of 0.0001 passes this test. After about five seconds of frame time the
            // object hides and the timer returns to -1.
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

        public void ShowComboKillNumber(int number, eComboKillType eType = eComboKillType.eComboKill)
        {

            // The sound plays before any check, so it is heard even when a missing reference or a
            // non-positive count makes the method return without showing anything.
            Framework.Singleton<AudioManager>.Instance.PlayEvent(70);
            
            // Every layout's images must be assigned. One missing reference stops the whole
            // display, so no branch below can reach an unassigned image.
            if (m_Numbers.Length < 10 || m_multipleNumbersGO == null || m_multipleNumberTensImg == null
                || m_multipleNumberUnitImg == null || m_SingleNumberImg == null || m_ThreeNumberGo == null
                || m_ThreeNumberUnitImg == null || m_ThreeNumberTensImg == null || m_ThreeNumberHundredImg == null
                || m_ThreeNumberPlusImg == null)
                return;


            if (number <= 0)
                return;

            // Each title is shown only for its own type, so any other eComboKillType value hides
            // both; a title left unassigned is skipped.
            if (m_TitleComboKilObj != null)
            {
                m_TitleComboKilObj.SetActive((eType == eComboKillType.eComboKill) ? true : false);
            }
            if (m_TitleQunYingKillObj != null)
            {
                m_TitleQunYingKillObj.SetActive((eType == eComboKillType.eQunYingKill) ? true : false);
            }




            // Counts of 1000 or more are capped: all three digits show 9 and the plus image is
            // turned on, so the counter reads 999 with a plus mark.
            if (number > 999)//999以上的连杀
            {
                m_ThreeNumberGo.SetActive(true);
                m_multipleNumbersGO.SetActive(false);
                m_SingleNumberImg.gameObject.SetActive(false);

                m_ThreeNumberUnitImg.sprite = m_Numbers[9];
                m_ThreeNumberTensImg.sprite = m_Numbers[9];
                m_ThreeNumberHundredImg.sprite = m_Numbers[9];

                m_ThreeNumberPlusImg.gameObject.SetActive(true);
            }
            else if (number > 99)//99到999 以内的连杀
            {
                m_ThreeNumberGo.SetActive(true);
                m_multipleNumbersGO.SetActive(false);
                m_SingleNumberImg.gameObject.SetActive(false);
                // The plus image is turned off here because an earlier count above 999 may have
                // left it on.
                m_ThreeNumberPlusImg.gameObject.SetActive(false);

                //num便变成0-9 之间的数值
                int hundleNum = number / 100;
                // Worked example for 472: hundreds 472 / 100 = 4, units 472 % 10 = 2, tens (472 /
                // 10) % 10 = 47 % 10 = 7. The count is at most 999 here, so every index stays
                // within 0 to 9.
                int unitNum = number % 10;
                int tensNum = (number / 10) % 10;

                m_ThreeNumberTensImg.sprite = m_Numbers[tensNum];
                m_ThreeNumberUnitImg.sprite = m_Numbers[unitNum];
                m_ThreeNumberHundredImg.sprite = m_Numbers[hundleNum];
            }
            else if (number > 9)//9以上的连杀
            {
                m_ThreeNumberGo.SetActive(false);
                m_multipleNumbersGO.SetActive(true);
                m_SingleNumberImg.gameObject.SetActive(false);

                //num便变成0-9 之间的数值
                int tensNum = number / 10;
                // For 57, tens 57 / 10 = 5 and units 57 % 10 = 7; with the count at most 99 the
                // tens digit cannot exceed 9.
                int unitNum = number % 10;


                m_multipleNumberTensImg.sprite = m_Numbers[tensNum];
                m_multipleNumberUnitImg.sprite = m_Numbers[unitNum];
            }
            else//1-9
            {
                m_ThreeNumberGo.SetActive(false);
                m_multipleNumbersGO.SetActive(false);
                m_SingleNumberImg.gameObject.SetActive(true);

                // The count is 1 to 9 here, so it indexes the sprite table directly.
                m_SingleNumberImg.sprite = m_Numbers[number];
            }

            // Activation comes last, after the right layout and sprites are set. The small
            // positive start value arms the five-second hide in Update.
            this.gameObject.SetActive(true);
            m_showTime = 0.0001f;

        }


    }//class ComboKillUI
}//YL namespace
