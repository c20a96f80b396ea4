/*
 * Binds one RecruitPlayerInfo row in a recruit search list and handles its invite button. Clicking
 * asks for confirmation, passing the role ID as the dialog parameter. Confirming sends the recruit
 * request and switches the button to a disabled invited state.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using net;
using CyteTia.Framework;

public class SearchListItem : DynamicScrollItem
{
    public Text m_NameText;			//名字
    public Text m_LevelText;        //等级
    public Text m_SexText;			//性别
    public Text m_JobText;          //职业
    public Text m_SalaryText;       //年俸祿
    public Button m_InviteBtn;      //邀请按钮
    public Text m_TextOnButton;     //按钮上的文字
    public override void SetContent()
    {
        RecruitPlayerInfo data = (RecruitPlayerInfo)m_Data;

        //名字
        if (m_NameText != null)
        {
            m_NameText.text = data.szRoleName;
        }
        //等级
        if (m_LevelText != null)
        {
            m_LevelText.text = data.iLevel.ToString();
        }
        //性別
        if (m_SexText != null)
        {
            // Any gender other than male is shown as female.
            m_SexText.text = (data.eGender == ENMGender.ENM_GENDER_MALE ? "男" : "女");
        }
        //职业
        if (m_JobText != null)
        {
            m_JobText.text = ActorUtility.GetJobNameByWeaponType((byte)data.eJob);
        }
        //俸禄
        if (m_SalaryText != null)
        {
            m_SalaryText.text = data.iPersonalSalary.ToString();
        }
        //按钮是否可点击
        if (m_InviteBtn != null)
        {
            // Button state is reset on every SetContent, so a row rebound to new data can be
            // invited again even after an earlier invite.
            m_InviteBtn.interactable = true;
        }
        if (m_TextOnButton != null)
        {
            m_TextOnButton.text = "邀請";
        }
     
    }

    public void OnClickInviteButton()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        RecruitPlayerInfo data = (RecruitPlayerInfo)m_Data;
        if (uiSys != null)
        {
            // The role ID travels through the dialog and comes back as the callback's parameter.
            uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "您確定邀請" + data.szRoleName + "加入家族嗎？", false, _InviteOKCallback, data.ullRoleID);
        }
    }

    void _InviteOKCallback(object para)
    {
        // The parameter is unboxed to ulong, matching the role ID passed in OnClickInviteButton.
        // The button is then disabled so this row cannot invite again until it is rebound.
        FamilyMsgSender.RequestRecruitPlayer((ulong)para);
        if (m_InviteBtn != null)
        {
            m_InviteBtn.interactable = false;
        }
        if (m_TextOnButton != null)
        {
            m_TextOnButton.text = "已邀請";
        }
    }
};
