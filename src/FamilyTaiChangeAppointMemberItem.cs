/*
 * Displays one family member row in a scroll list and lets the user pick that member. SetContent
 * fills the texts from a FamilyMemberInfo, and OnValueChanged, when turned on, copies the member's
 * name into the shared input field and stores the role ID on the FamilyTaiChangeAppointPanel found
 * on m_Panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using net;

public class FamilyTaiChangeAppointMemberItem : DynamicScrollItem
{
	public Text			m_TextRoleName;				//角色名
	public Text			m_TextGender;				//角色性别
	public Text			m_TextLevel;				//等级
	public Text			m_TextGongXian;				//贡献值
	public Text			m_TextPowerValue;			//战力值
	public Text			m_TextOnLine;				//在线信息
	public InputField 	m_InputFieldText;			//输入选中名字
	public GameObject	m_Panel;					//界面

	#region implements

	public override void SetContent()
	{
		if( m_Data is CyteTia.FamilyMemberInfo )
		{
			CyteTia.FamilyMemberInfo kInfo = m_Data as CyteTia.FamilyMemberInfo;
			if(kInfo == null)
				return;
			
			m_TextRoleName.text = kInfo.szRoleName;
			m_TextPowerValue.text = kInfo.iPower.ToString();
			// btSex 1 shows the male text; every other value shows the female text.
			if( kInfo.btSex == 1)
				m_TextGender.text = "男";
			else
				m_TextGender.text = "女";

			m_TextGongXian.text = kInfo.iContribute.ToString();
			m_TextLevel.text = kInfo.iLevel.ToString();
			if(m_TextOnLine != null)
			{
				if(kInfo.btOnlineStat == 1)
				{
					m_TextOnLine.text = "在線";
				}
				else
				{
					DateTime kLastLoginTime = CyteTia.TimeUtility.GetDateTime(kInfo.iLastLogoutTime);
					DateTime kServerTime = CyteTia.TimeUtility.GetDateTime((int)(CyteTia.Framework.GameKernel.Get<CyteTia.INetworkSys>(EServiceType.NetworkSys).GetServerSecond(CyteTia.eYlmConnectorType.GameSvr)));
					// Offline members are bucketed by whole days since the last logout, measured
					// against server time: up to 3 days gives "最近", 4–7 days gives "3天", and more
					// gives "7天". For example, 5 days shows "3天".
					TimeSpan ts = kServerTime - kLastLoginTime; 
					int iDays = ts.Days;
					if(iDays <= 3)
					{
						m_TextOnLine.text = "最近";
					}
					else if(iDays <= 7)
					{
						m_TextOnLine.text = "3天";
					}
					else
					{
						m_TextOnLine.text = "7天";
					}
				}
			}
		}
	}

	#endregion
    
	public void OnValueChanged(bool toggled)
	{
		// Only the switch to on is handled, and m_Panel must carry a FamilyTaiChangeAppointPanel
		// component.
		if(toggled)
		{
			CyteTia.FamilyMemberInfo kInfo = m_Data as CyteTia.FamilyMemberInfo;
			m_InputFieldText.text = kInfo.szRoleName;
			FamilyTaiChangeAppointPanel kAppointPanel = m_Panel.GetComponent<FamilyTaiChangeAppointPanel>();
			kAppointPanel.m_ullAppointRoleID = kInfo.ullRoleID;
		}
	}

    void OnDestroy()
    {
        m_TextRoleName = null;
        m_TextGender = null;
        m_TextLevel = null;
        m_TextGongXian = null;
        m_TextPowerValue = null;
        m_TextOnLine = null;
        m_InputFieldText = null;
    }
}
