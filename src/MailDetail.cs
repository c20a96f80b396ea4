/*
 * Fills a mail-detail panel from the mail service's stored detail for MailID and sends the
 * player's button choice back to that service. Start reads the detail once, copies sender, title
 * and content, resets the reward widgets, then branches on whether the mail has appendices. Mails
 * with appendices show exp, money and item rewards, and the exp widget moves depending on whether
 * money is also shown. Mails without appendices hide every icon and pick the button label from the
 * function type. OnGetBtnClick reads the same detail again and makes the matching request, so
 * MailID must be assigned before Start runs.
 */
using System;
using CyteTia;
using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;
using net;

public class MailDetail : MonoBehaviour
{
    /// <summary>
    /// Key for both lookups, in Start and in OnGetBtnClick; stays 0 until MailID is assigned.
    /// </summary>
    private UInt64 m_ullMailID = 0;
    public ulong MailID
    {
        set { m_ullMailID = value; }
        get { return m_ullMailID; }
    }

    /// <summary>
    /// Item appendices fill these slots in appendix order, and slots past the item count are
    /// hidden.
    /// </summary>
    public IconBox[] m_Icon;

    public Text m_SenderText;
    public Text m_TitleText;
    public Text m_ContentText;

    public GameObject m_GoItemAward;
    public GameObject m_GoMoneyAward;
    public Text m_MoneyAwardText;
    public GameObject m_GoExpAward;
    public Text m_ExpAwardText;

    public Text m_BtnText;

    void Start()
    {
        // If the service or the detail is missing, the panel keeps its scene defaults.
        IMailSys mailSys = (IMailSys)GameKernel.Get(EServiceType.MailSys);
        if (mailSys != null)
        {
            CSMailDetail detail = mailSys.GetMailDetail(m_ullMailID);
            if (detail == null)
            {
                return;
            }
            m_SenderText.text = StringUtility.UTF8BytesToString(ref detail.szMailFromRoleName);
            m_TitleText.text = StringUtility.UTF8BytesToString(ref detail.stMailTempInfo.title);
            m_ContentText.text = StringUtility.UTF8BytesToString(ref detail.stMailTempInfo.content);
            // Everything is reset first so that only appendix types actually present turn widgets
            // back on; the money text is cleared because the loop appends to it.
            m_GoItemAward.SetActive(false);
            m_GoMoneyAward.SetActive(false);
            m_MoneyAwardText.text = string.Empty;
            m_GoExpAward.SetActive(false);
            m_ExpAwardText.text = string.Empty;

            if (detail.iAppendixNum > 0)//附件信件
            {
                bool hasMoney = false;
                // Each type is checked on its own. A later exp appendix overwrites the exp text,
                // while money appendices accumulate: two money appendices give "A B " with a
                // trailing space.
                for (int i = 0; i < detail.iAppendixNum; i++)
                {
                    if (detail.astAppendix[i].bAppendixType == (byte)EnmMailAppendixType.ENM_MAIL_APPENDIX_TYPE_EXP)
                    {//经验附件
                        m_GoExpAward.SetActive(true);
                        m_ExpAwardText.text = detail.astAppendix[i].stAppendix.stExp.ullExp.ToString();
                    }
                    if (detail.astAppendix[i].bAppendixType == (byte)EnmMailAppendixType.ENM_MAIL_APPENDIX_TYPE_MONEY)
                    {//钱币附件
                        hasMoney = true;
                        m_GoMoneyAward.SetActive(true);
                        m_MoneyAwardText.text = m_MoneyAwardText.text + GetMoneyAwardText(detail.astAppendix[i].stAppendix.stMoney) + " ";
                    }
                    if (detail.astAppendix[i].bAppendixType == (byte)EnmMailAppendixType.ENM_MAIL_APPENDIX_TYPE_ITEM)
                    {//物品附件
                        m_GoItemAward.SetActive(true);
                    }
                }

                // The exp widget takes the left position when no money widget is shown, and moves
                // right when money is present.
                if (!hasMoney)//经验
                {
                    m_GoExpAward.transform.localPosition = new Vector3(-209f, -150f, 0f);
                }
                else
                {
                    m_GoExpAward.transform.localPosition = new Vector3(140f, -150f, 0f);
                }

                IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                if (gamePropsSys != null)
                {
                    // index counts item appendices only. For appendices [money, item, item], slots
                    // 0 and 1 are filled and slots from 2 on are hidden. Items beyond
                    // m_Icon.Length are counted but not displayed.
                    int index = 0;
                    for (int i = 0; i < detail.iAppendixNum; i++)
                    {//物品附件
                        if (detail.astAppendix[i].bAppendixType == (byte)EnmMailAppendixType.ENM_MAIL_APPENDIX_TYPE_ITEM)
                        {
                            if (index < m_Icon.Length && m_Icon[index] != null)
                            {
                                GameProps props = gamePropsSys.BuildGameProps(detail.astAppendix[i].stAppendix.stCSItem);
                                SetIconBoxEquip(m_Icon[index], props);
                            }
                            index++;
                        }
                    }
                    for (int i = index; i < m_Icon.Length; i++)
                    {
                        if (m_Icon[i] != null)
                        {
                            m_Icon[i].gameObject.SetActive(false);
                        }
                    }
                }
                // Label for a mail that carries appendices.
                m_BtnText.text = "收 取";
            }
            else//非附件信件
            {
                // Without appendices every icon slot is hidden.
                for (int i = 0; i < m_Icon.Length; ++i)
                {
                    if (m_Icon[i] != null)
                    {
                        m_Icon[i].gameObject.SetActive(false);
                    }
                }

                m_MoneyAwardText.gameObject.SetActive(false);

                // The label matches what OnGetBtnClick does: function type NONE gets the delete
                // label, and any other type gets the navigation label.
                if (detail.stFunction.bFunctionType == (int)EnmMailFunctionType.ENM_MAIL_FUNCTION_NONE)
                    m_BtnText.text = "刪 除";
                else
                    m_BtnText.text = "前 往";
            }
        }
    }

    /// <summary>
    /// Shows the props in the given box, using the equipment usage type.
    /// </summary>
    private void SetIconBoxEquip(IconBox kIconBox, GameProps kProps)
    {
        if (kIconBox != null)
        {
            kIconBox.SetProps(kProps, (int)EnumIconBoxUsedType.Equipment_Type);
        }
    }

    /// <summary>
    /// Sets an image path on the box's props image layer.
    /// </summary>
    private void SetIconBoxImg(IconBox kIconBox, string strImgPath)
    {
        if (kIconBox != null)
        {
            kIconBox.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, strImgPath);
        }
    }

    /// <summary>
    /// Formats one money appendix from its money type and count through TextUtility.
    /// </summary>
    private string GetMoneyAwardText(MailAppendixMoney kInstance)
    {
        return TextUtility.GetMoneyStr(kInstance.bMoneyType, kInstance.iMoneyCount, true);        
    }

    /// <summary>
    /// Closes this panel through the UI service.
    /// </summary>
    public void OnCloseBtnClick()
    {
        IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (iUISys != null)
            iUISys.DestroyUI(UIID.UIID_MailDetail_UI, false);
    }

    public void OnGetBtnClick()
    {
        IMailSys mailSys = (IMailSys)GameKernel.Get(EServiceType.MailSys);
        if (mailSys != null)
        {
            // The detail is fetched again by MailID; if it is gone, the click does nothing.
            CSMailDetail detail = mailSys.GetMailDetail(m_ullMailID);
            if (detail == null)
            {
                return;
            }
            // With no function, the click collects the appendices if there are any and otherwise
            // deletes the mail. A mail that has a function type goes to the dispatch branch even
            // if it also has appendices.
            if (detail.stFunction.bFunctionType == (int)EnmMailFunctionType.ENM_MAIL_FUNCTION_NONE)
            {//收附件
                if (detail.iAppendixNum > 0)
                {
                    mailSys.OnReqGetMailAppendix(m_ullMailID);
                }
                else//删除信件
                {
                    mailSys.OnReqDelMail(m_ullMailID);
                }
            }
            else
            {//跳转
                // Only the family recruit request triggers a call here; the friend add request and
                // all other types do nothing.
                switch ((EnmMailFunctionType)detail.stFunction.bFunctionType)
                {
                    case EnmMailFunctionType.ENM_MAIL_FUNCTION_FAMILY_RECRUIT_ASK:
                        mailSys.NotifyRecruitInvite(detail.stFunction.stFunctionInfo.stFunctionFamily);
                        break;
                    case EnmMailFunctionType.ENM_MAIL_FUNCTION_FRIEND_ADD_ASK:
                        break;
                }
            }
        }
    }
}
