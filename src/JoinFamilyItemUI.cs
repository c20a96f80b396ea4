/*
 * Shows one family in the join-family scroll list, reading its data from m_Data as a
 * FamilyBriefInfo. It keeps the row's toggle in step with the family chosen in JoinFamilyUI.
 * Checking a row copies that family's ids and master name into JoinFamilyUI and ungreys the apply
 * and contact buttons. Despawning clears the check, so a reused row starts unchecked.
 */
using DG.Tweening;
using UnityEngine;
using CyteTia;
using CyteTia.Framework;

public class JoinFamilyItemUI : DynamicScrollItem
{
	public UnityEngine.UI.Text FamilyNameText;

	public UnityEngine.UI.Text FamilyLevelText;

	public UnityEngine.UI.Text FamilyMemberNumText;

	public UnityEngine.UI.Text MasterNameText;

	public UnityEngine.UI.Text RecruiteStatText;

	public UnityEngine.UI.Toggle SelfTog;

	public override void SetContent()
	{
		CyteTia.FamilyBriefInfo familyBriefInfo = (CyteTia.FamilyBriefInfo)this.m_Data;
		if (this.FamilyNameText != null)
		{
			this.FamilyNameText.text = familyBriefInfo.szFamilyName;
		}
		if (this.FamilyLevelText != null)
		{
			this.FamilyLevelText.text = "<color=#FABE69FF>Lv.</color>" + familyBriefInfo.btLevel.ToString();
		}
		if (this.FamilyMemberNumText != null)
		{
			// Shown as current/total, for example 18/30.
			this.FamilyMemberNumText.text = familyBriefInfo.shCurMemberNum.ToString() + "/" + familyBriefInfo.shTotalMemberNum.ToString();
		}
		if (this.MasterNameText != null)
		{
			this.MasterNameText.text = familyBriefInfo.szMasterRoleName;
		}
		if (this.RecruiteStatText != null)
		{
			string recruitString = ((IFamilySys)GameKernel.Get(EServiceType.FamilySys)).GetRecruitString(familyBriefInfo.btRecruitStat);
			// Auto is green, manual is yellow, and off and applied are grey. Any other value
			// leaves the text from the row's previous content.
			switch ((net.ENMFamilyRecruitType)familyBriefInfo.btRecruitStat)
			{
			case net.ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_AUTO:
				this.RecruiteStatText.text = "<color=#12ff00ff>" + recruitString + "</color>";
				break;
			case net.ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_MANUAL:
				this.RecruiteStatText.text = "<color=#ffd200ff>" + recruitString + "</color>";
				break;
			case net.ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_OFF:
			case net.ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_APPLIED:
				this.RecruiteStatText.text = "<color=#808080ff>" + recruitString + "</color>";
				break;
			}
		}
		JoinFamilyUI joinFamilyUI = JoinFamilyUI.GetJoinFamilyUI();
		if (joinFamilyUI != null && this.SelfTog != null)
		{
			// The row is checked only when a family has been chosen and it is this one.
			if (joinFamilyUI.curFamilyGID != 0uL && joinFamilyUI.curFamilyGID == familyBriefInfo.ullFamilyGID)
			{
				this.SelfTog.isOn = true;
			}
			else
			{
				this.SelfTog.isOn = false;
			}
		}
	}

	public override void OnDespawned()
	{
		if (this.SelfTog != null)
		{
			// Pooled rows are reused, so the check must not carry over to the next family shown.
			this.SelfTog.isOn = false;
		}
	}

	public void OnToggleValChanged(bool check)
	{
		// Unchecking does nothing, so the last checked row stays the selection.
		if (check)
		{
			JoinFamilyUI joinFamilyUI = JoinFamilyUI.GetJoinFamilyUI();
			if (joinFamilyUI != null)
			{
				CyteTia.FamilyBriefInfo familyBriefInfo = (CyteTia.FamilyBriefInfo)this.m_Data;
				joinFamilyUI.curFamilyGID = familyBriefInfo.ullFamilyGID;
				joinFamilyUI.curMasterRoleID = familyBriefInfo.ullMasterRoleID;
				joinFamilyUI.userName = familyBriefInfo.szMasterRoleName;
				if (joinFamilyUI.ApplyButton != null)
				{
					CyteTia.UI_Utl.SetButtonGrey(joinFamilyUI.ApplyButton.gameObject, false, null);
				}
				if (joinFamilyUI.ContactMasterButton != null)
				{
					CyteTia.UI_Utl.SetButtonGrey(joinFamilyUI.ContactMasterButton.gameObject, false, null);
				}
			}
		}
	}
}
