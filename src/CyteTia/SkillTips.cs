/*
 * Popup that shows a ride skill's name and description, looked up through the ride system.
 * ShowTips stays hidden and logs an error when the skill is not found, and OnCloseTips hides the
 * popup again.
 */
#define YLM_LOG_ERROR_ON

using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
	public class SkillTips : MonoBehaviour
	{
		public Text m_SkillName;
		public Text m_SkillDesc;

		void OnDestroy()
		{
			m_SkillDesc = null;
			m_SkillName = null;
		}

		public void OnCloseTips()
		{
			gameObject.SetActive(false);
		}

		public void ShowTips(uint skillid, RideInfo rideinfo)
		{
			IRideSystem rideSystem = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
			if (rideSystem == null)
			{
				return;
			}
			// The uint id is cast to byte, so ids above 255 wrap; for example, 300 becomes 44.
			RideSkillInfo skillInfo = rideSystem.GetRideSkillInfo((byte)skillid);
			if (skillInfo != null)
			{
				m_SkillName.text = skillInfo.m_strSkillName;
				m_SkillDesc.text = skillInfo.m_strSkillDesc;
				gameObject.SetActive(true);
			}
			else
			{
				Debug.Error("Skillid " + skillid + "not exist");
			}
		}
	}
}
