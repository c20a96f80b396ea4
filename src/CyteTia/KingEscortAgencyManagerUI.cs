/*
 * Lets a player pick up to three opening times for the king escort agency and sends them to the
 * escort agency service. Awake fetches the service and its current open-time data. Start fills
 * three combo boxes with the country convey open times, presets the slots already chosen and hooks
 * the drop-down events. The three toggle handlers keep m_arrOpenTime and m_nSetOpenTimeCount in
 * step. OnClickOKButton re-reads the checked combos, sorts the times ascending and sends the
 * positive ones. Times travel as seconds, converted from the combo text by _ConvertTime.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace CyteTia
{
	internal class KingEscortAgencyManagerUI : MonoBehaviour
	{
		public Toggle						m_OpenTimeToggle1;
		public Toggle						m_OpenTimeToggle2;
		public Toggle						m_OpenTimeToggle3;
		public GameObject					m_OpenTimeComboBoxGameObject1;
		public GameObject					m_OpenTimeComboBoxGameObject2;
		public GameObject					m_OpenTimeComboBoxGameObject3;
		public GameObject					m_OnImage1;
        public GameObject                   m_OnImage2;
		public GameObject					m_OnImage3;

		private IEscortAgencySystem 		m_EscortAgencySystem;
		private KingEscortAgencyOpenTime	m_KingEscortAgencyOpenTime;
		private ComboBox					m_OpenTimeComboBox1;
		private ComboBox					m_OpenTimeComboBox2;
		private ComboBox					m_OpenTimeComboBox3;
		/// <summary>
		/// Seconds per slot, one per toggle; 0 marks an unchecked slot, which OnClickOKButton
		/// skips.
		/// </summary>
		private int[]						m_arrOpenTime = new int[3];
		/// <summary>
		/// Number of checked toggles; only the three toggle handlers change it, and it sizes the
		/// array sent on OK.
		/// </summary>
		private int							m_nSetOpenTimeCount;
		
		private void Awake()
		{
            // Start reads m_KingEscortAgencyOpenTime, so it depends on this lookup having found
            // the service.
            m_EscortAgencySystem = (IEscortAgencySystem)CyteTia.Framework.GameKernel.Get(EServiceType.EscortAgencySystem);
			if(m_EscortAgencySystem != null)
			{
				m_KingEscortAgencyOpenTime = m_EscortAgencySystem.GetKingEscortAgencyOpenTime();
			}
		}

		private void Start () 
		{
			List<string> openTimeList = new List<string>();
			// Every combo offers the same choices: one formatted entry per country convey open
			// time.
			for(int i = 0; i < m_KingEscortAgencyOpenTime.m_nCountryConveyOpenTimeNumber; i++)
			{
				openTimeList.Add(TimeUtility.GetLeftTimeString(m_KingEscortAgencyOpenTime.m_arrCountryConveyOpenTime[i]));
			}
			m_OpenTimeComboBox1 = m_OpenTimeComboBoxGameObject1.GetComponent<ComboBox>();
			m_OpenTimeComboBox1.InitComboBoxList(openTimeList);
			m_OpenTimeComboBox2 = m_OpenTimeComboBoxGameObject2.GetComponent<ComboBox>();
			m_OpenTimeComboBox2.InitComboBoxList(openTimeList);
			m_OpenTimeComboBox3 = m_OpenTimeComboBoxGameObject3.GetComponent<ComboBox>();
			m_OpenTimeComboBox3.InitComboBoxList(openTimeList);
			
			// The nested checks preset only a leading run of slots. With a count of 2, combos 1
			// and 2 show the stored times and toggles 1 and 2 turn on, while slot 3 keeps its
			// default.
			if(m_KingEscortAgencyOpenTime.m_nKingEscortAgencyOpenTimeCount > 0)
			{
				m_OpenTimeComboBox1.ShowedText.text = TimeUtility.GetLeftTimeString(m_KingEscortAgencyOpenTime.m_arrKingEscortAgencyOpenTime[0]);
				m_OpenTimeToggle1.isOn = true;
				if(m_KingEscortAgencyOpenTime.m_nKingEscortAgencyOpenTimeCount > 1)
				{
					m_OpenTimeComboBox2.ShowedText.text = TimeUtility.GetLeftTimeString(m_KingEscortAgencyOpenTime.m_arrKingEscortAgencyOpenTime[1]);
					m_OpenTimeToggle2.isOn = true;
					if(m_KingEscortAgencyOpenTime.m_nKingEscortAgencyOpenTimeCount > 2)
					{
						m_OpenTimeComboBox3.ShowedText.text = TimeUtility.GetLeftTimeString(m_KingEscortAgencyOpenTime.m_arrKingEscortAgencyOpenTime[2]);
						m_OpenTimeToggle3.isOn = true;
					}
				}
			}
         
            // Removing each handler before adding it leaves a single subscription even if one is
            // already attached.
            m_OpenTimeComboBox1.OnDownListShowHideEvent -= _OnClickDownListEvent1;
            m_OpenTimeComboBox1.OnDownListShowHideEvent += _OnClickDownListEvent1;
            m_OpenTimeComboBox2.OnDownListShowHideEvent -=_OnClickDownListEvent2;
            m_OpenTimeComboBox2.OnDownListShowHideEvent += _OnClickDownListEvent2;
            m_OpenTimeComboBox3.OnDownListShowHideEvent -= _OnClickDownListEvent3;
            m_OpenTimeComboBox3.OnDownListShowHideEvent += _OnClickDownListEvent3;
		}
		
		public void OnClickOKButton()
		{
			// Checked slots are read again here because the combo text may have changed after the
			// toggle was set.
			if(m_OpenTimeToggle1.isOn)
			{
				m_arrOpenTime[0] = _ConvertTime(m_OpenTimeComboBox1.ShowedText.text);
			}
			if(m_OpenTimeToggle2.isOn)
			{
				m_arrOpenTime[1] = _ConvertTime(m_OpenTimeComboBox2.ShowedText.text);
			}
			if(m_OpenTimeToggle3.isOn)
			{
				m_arrOpenTime[2] = _ConvertTime(m_OpenTimeComboBox3.ShowedText.text);
			}
			// Sorting a copy leaves m_arrOpenTime in slot order for the toggle handlers.
			int[] arrSortedOpenTime = (int[])m_arrOpenTime.Clone();
			_SortOpenTime(arrSortedOpenTime);
			int[] setOpenTime = new int[m_nSetOpenTimeCount];
			int index = 0;
			// Copies the positive times in ascending order, up to the checked count. Example:
			// slots {3600, 0, 1800} with a count of 2 sort to {0, 1800, 3600}, and {1800, 3600} is
			// sent.
			for(int i = 0; i < 3; i++)
			{
				if(arrSortedOpenTime[i] > 0 && index < setOpenTime.Length)
				{
					setOpenTime[index++] = arrSortedOpenTime[i];
				}
			}
			
			m_EscortAgencySystem.OnRequestSetKingEscortAgencyTime(m_nSetOpenTimeCount, setOpenTime);
		}
		
		public void OnClickCloseButton()
		{
            IUISys uiSys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
			if(uiSys != null)
			{
				uiSys.DestroyUI(UIID.UIID_KingEscortAgencyManagerUI, false);
			}
		}
		
		public void OnOpenTimeToggleValueChanged1(bool check)
		{
			if(check)
			{
				m_arrOpenTime[0] = _ConvertTime(m_OpenTimeComboBox1.ShowedText.text);
				m_nSetOpenTimeCount ++;
			}
			else 
			{
				m_arrOpenTime[0] = 0;
				m_nSetOpenTimeCount --;
			}
		}
		
		public void OnOpenTimeToggleValueChanged2(bool check)
		{
			if(check)
			{
				m_arrOpenTime[1] = _ConvertTime(m_OpenTimeComboBox2.ShowedText.text);
				m_nSetOpenTimeCount ++;
			}
			else 
			{
				m_arrOpenTime[1] = 0;
				m_nSetOpenTimeCount --;
			}
		}
		
		public void OnOpenTimeToggleValueChanged3(bool check)
		{
			if(check)
			{
				m_arrOpenTime[2] = _ConvertTime(m_OpenTimeComboBox3.ShowedText.text);
				m_nSetOpenTimeCount ++;
			}
			else 
			{
				m_arrOpenTime[2] = 0;
				m_nSetOpenTimeCount --;
			}
		}
		
		private int _ConvertTime(string strTime)
		{
			// Expects three colon-separated integer fields for hours, minutes and seconds:
			// "01:30:00" gives 1*3600 + 30*60 + 0 = 5400. With fewer than three fields the index
			// reads throw IndexOutOfRangeException, and a non-numeric field makes int.Parse throw.
			string[] strTimeSec = strTime.Split(':');
			int[] timeSec = new int[strTimeSec.Length];
			for(int i = 0; i < strTimeSec.Length; i++)
			{
				timeSec[i] = int.Parse(strTimeSec[i]);
			}
			return timeSec[0] * 3600 + timeSec[1] * 60 + timeSec[2];
		}
		
		/// <summary>
		/// Opening one combo hides the mask panels of the other two and flips this combo's
		/// on-image.
		/// </summary>
		private void _OnClickDownListEvent1(bool bDownFlag)
		{
			m_OpenTimeComboBox2.MaskPanel.SetActive(false);
			m_OpenTimeComboBox3.MaskPanel.SetActive(false);
			if(m_OnImage1 != null)
			{
				m_OnImage1.SetActive(!m_OnImage1.activeSelf);
			}
		}

		private void _OnClickDownListEvent2(bool bDownFlag)
		{
			m_OpenTimeComboBox1.MaskPanel.SetActive(false);
			m_OpenTimeComboBox3.MaskPanel.SetActive(false);
			if(m_OnImage2 != null)
			{
				m_OnImage2.SetActive(!m_OnImage2.activeSelf);
			}
		}

		private void _OnClickDownListEvent3(bool bDownFlag)
		{
			m_OpenTimeComboBox1.MaskPanel.SetActive(false);
			m_OpenTimeComboBox2.MaskPanel.SetActive(false);
			if(m_OnImage3 != null)
			{
				m_OnImage3.SetActive(!m_OnImage3.activeSelf);
			}
		}
		
		/// <summary>
		/// Sorts ascending in place: each position i is swapped with any later value smaller than
		/// it. {3600, 0, 1800} becomes {0, 3600, 1800} after i = 0 and {0, 1800, 3600} after i = 1.
		/// </summary>
		private void _SortOpenTime(int[] arrOpenTime)
		{
			for(int i = 0; i < arrOpenTime.Length; i ++)
			{
				int tempTime = arrOpenTime[i];
				for(int j = i + 1; j < arrOpenTime.Length; j++)
				{
					if(tempTime > arrOpenTime[j])
					{
						tempTime = arrOpenTime[j];
						arrOpenTime[j] = arrOpenTime[i];
						arrOpenTime[i] = tempTime;
					}
				}
			}
		}

        private void OnDestroy()
        {
            m_OpenTimeToggle1 = null;
            m_OpenTimeToggle2 = null;
            m_OpenTimeToggle3 = null;
            m_OpenTimeComboBoxGameObject1 = null;
            m_OpenTimeComboBoxGameObject2 = null;
            m_OpenTimeComboBoxGameObject3 = null;
            m_EscortAgencySystem = null;
            m_OpenTimeComboBox1 = null;
            m_OpenTimeComboBox2 = null;
            m_OpenTimeComboBox3 = null;
            m_OnImage1 = null;
            m_OnImage2 = null;
            m_OnImage3 = null;
        }
    }
}
