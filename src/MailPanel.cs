/*
 * Shows the mailbox: one clone of the m_MailSnapShot template per mail ID from IMailSys under
 * m_MailRoot, plus a count description and a button to claim or delete all mail. Awake finds the
 * friend UI's email toggle for red-dot updates, raises a flag on the combat popup generator and
 * builds the list. If the mail system has no mails yet, it requests them from the server instead.
 * OnEnable clears the new-mail notifications, and OnDestroy lowers the popup flag. Callers keep
 * the panel current with UpdateMailPanel, MailPanelAddNew and MailPanelDelMail.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using net;
using CyteTia;
using CyteTia.Framework;
public class MailPanel : MonoBehaviour
{
    public Button m_MailGetBtn;
    public GameObject m_goMailGetBtn;
    public GameObject   m_MailRoot;
    public GameObject   m_MailSnapShot;
    public Text m_MailBtnText;
    public Text m_DescText;

    /// <summary>
    /// The email toggle on FriendUI whose red dot reflects unread mail. It stays null if the UI
    /// system or FriendUI is unavailable.
    /// </summary>
    GameObject m_TogMail = null;

    void Awake()
    {
        if (m_TogMail == null)
        {
            IUISys uisys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uisys != null)
            {
                FriendUI ui = uisys.GetUI<FriendUI>(UIID.UIID_FriendUI);
                if (ui != null)
                {
                    m_TogMail = ui.m_TogEmail.gameObject;
                }
            }
        }
        // FocusSortOrderUIOpen is set for as long as this panel exists; OnDestroy sets it back to
        // false.
        m_RootGameObj = GameObject.Find("UIRoot_YL/CombatPopup");
        if (m_RootGameObj != null)
        {
            CombatPopupGenerator combatpopupgenerate = m_RootGameObj.GetComponent<CombatPopupGenerator>() as CombatPopupGenerator;
            if (combatpopupgenerate != null)
            {
                combatpopupgenerate.FocusSortOrderUIOpen = true;
            }
        }

        // Runs after m_TogMail is resolved, so BuildMailPanel can show its red dot.
        BuildMailPanel();
    }
	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
    GameObject m_RootGameObj = null;
    /// <summary>
    /// Starts true and is flipped after the first OnEnable that passes the service checks, so the
    /// mailbox-full message is shown at most once per panel instance.
    /// </summary>
    bool         bNotifyMailFull = true;
    void        OnEnable()
    {
        IMailSys mailSys = GameKernel.Get(EServiceType.MailSys) as IMailSys;
        IGameTextManager mailTextSys = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
        FriendSys friendSys = GameKernel.Get(EServiceType.FriendSys) as FriendSys;
        if (mailSys != null && mailTextSys != null && friendSys != null)
        {
            // Opening the panel counts as seeing new mail, so the notify flag is cleared before
            // the toggle's dot is redrawn from it.
            mailSys.SetNewMailNotify(false);        // 關閉郵件提示

            if (null != m_TogMail)
                UI_Utl.ShowRedPoint(m_TogMail, mailSys.GetNewMailNotify(), 10, 13);
            friendSys.SetFriendIconRedBtn();

            if (bNotifyMailFull)
            {
                if (mailTextSys != null && mailSys != null && mailSys.IsMailBoxFull())
                {
                    mailTextSys.ShowGameText(ENMGameTextID.TEXTID_MAILBOX_MAILFULL);        // 提示郵件已滿
                }
                bNotifyMailFull = !bNotifyMailFull;
            }

            //主界面消去小红点
            FunclistUI_Stable ui = FunclistUI_Stable.GetFunclistUI();
            // The main screen's notice is reset only while it shows a new-mail notice; other
            // notice types are kept.
            if (ui != null && ui.kNewMessageNotify != null)
            {
                NewMessageNotify.EnmNotifyType type = ui.kNewMessageNotify.NotifyType;
                if (type == NewMessageNotify.EnmNotifyType.NewMail)
                {
                    ui.kNewMessageNotify.NotifyType = NewMessageNotify.EnmNotifyType.None;
                }
            }
        }
    }

    void OnDestroy()
    {
        // Undoes the flag raised in Awake on the popup generator.
        if (m_RootGameObj != null)
        {
            CombatPopupGenerator combatpopupgenerate = m_RootGameObj.GetComponent<CombatPopupGenerator>() as CombatPopupGenerator;
            if (combatpopupgenerate != null)
            {
                combatpopupgenerate.FocusSortOrderUIOpen = false;
            }
            m_RootGameObj = null;
        }

        m_MailGetBtn = null;
        m_goMailGetBtn = null;
        m_MailRoot = null;
        m_MailSnapShot = null;
        m_MailBtnText = null;
        m_DescText = null;
    }

    public void UpdateMailPanel()
    {
        UpdateMailDesc();
        // Destroys every cloned snapshot except the template, then rebuilds from the current ID
        // list. Destroy is deferred to the end of the frame, so the old clones still exist while
        // the new ones are inserted.
        foreach (Transform item in m_MailRoot.transform)
        {
            if (item.gameObject != m_MailSnapShot && item.GetComponent<MailSnapShot>() != null)
                GameObject.Destroy(item.gameObject);
        }
        BuildMailSnapShot();
        UpdateMailBtn();
    }

    public void UpdateMailDesc()
    {
        IGameTextManager iGameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
        IMailSys mailSys = GameKernel.Get<IMailSys>(EServiceType.MailSys);
        if(iGameTextManager != null && mailSys != null)
        {
            string strDesc = string.Empty;
            // The mail count is stored as custom string 1 before the description text is fetched,
            // so the text can include it. The label is left unchanged if the text lookup fails.
            int iMailCount = (int)mailSys.MailCount;
            iGameTextManager.SetCustomStringData(1, iMailCount.ToString());
            if (iGameTextManager.GetGameText(ENMGameTextID.TEXTID_MAILBOX_DESC, out strDesc))
            {
                m_DescText.text = strDesc;
            }
        }
    }

    public void UpdateMailBtn()
    {
        if (m_MailGetBtn != null)
        {
            // The button is re-enabled on every refresh, which ends the disabled state set in
            // OnMailBtnClick.
            m_MailGetBtn.interactable = true;
        }
        IMailSys mailSys = GameKernel.Get<IMailSys>(EServiceType.MailSys);
        if (mailSys != null)
        {
            //郵件列表
            Dictionary<ulong, CSMailDetail> MailList = mailSys.GetMailList();

            //如果郵件為空
            if (MailList == null || MailList.Count == 0)
            {
                m_goMailGetBtn.SetActive(false);
            }
            else
            {
                //如果所有郵件都已讀
                if (mailSys.bAllMailNeedRead())
                {
                    m_goMailGetBtn.SetActive(false);
                }
                else
                {
                    m_goMailGetBtn.SetActive(true);

                    //有附件则显示一键领取，如果没有附件，则显示一键删除
                    if (mailSys.IsHaveAppendixAndNeedNotRead())
                    {
                        m_MailBtnText.text = "一鍵領取";
                    }
                    else
                    {
                        m_MailBtnText.text = "一鍵刪除";
                    }
                }
            }
        }
    }

    //由外部指定新增的邮件ID列表
    public void MailPanelAddNew(List<ulong> kKeyList)
    {
        IMailSys mailSys = (IMailSys)GameKernel.Get(EServiceType.MailSys);
        if (mailSys != null && kKeyList != null)
        {
            Dictionary<ulong, CSMailDetail> MailList = mailSys.GetMailList();
            if (MailList != null)
            {
                CSMailDetail info = null;

                // IDs missing from the mail list are skipped. The rest are inserted at their
                // position in kKeyList, for example at 0 and 1 for a two-item list.
                for (int i = 0; i < kKeyList.Count; i++)
                {
                    if (MailList.TryGetValue(kKeyList[i], out info))
                        BuildMailSnapShot(kKeyList[i], i);
                }
            }
        }

        //需要更新按钮显示信息
        UpdateMailBtn();

        //需要更新描述信息
        UpdateMailDesc();
    }

    //由外部指定删除的邮件ID
    public void MailPanelDelMail(ulong ullMailID)
    {
        IMailSys mailSys = (IMailSys)GameKernel.Get(EServiceType.MailSys);
        if (mailSys != null)
        {
            //遍历面板下的所有子实体，删除对应ID的邮件实体
            foreach (Transform item in m_MailRoot.GetComponentInChildren<Transform>())
            {
                MailSnapShot comp = item.gameObject.GetComponent<MailSnapShot>();
                if (comp != null && comp.MailID == ullMailID)
                {
                    GameObject.Destroy(item.gameObject);
                }
            }
        }
    }

    //构建邮件列表
    void BuildMailPanel()
    {
        IMailSys mailSys = GameKernel.Get<IMailSys>(EServiceType.MailSys);
        if (mailSys != null)
        {
            //小红点提示列表中有未读邮件
            if (mailSys.GetNewMailNotify() && m_TogMail != null)
                UI_Utl.ShowRedPoint(m_TogMail.gameObject, true, 10, 13);

            // 没有邮件列表则向服务器请求
            if (mailSys.GetMailList() == null || mailSys.GetMailList().Count == 0)
            {
                // With no mail list cached, the panel stays empty here and is only filled by later
                // calls to the public update methods.
                mailSys.OnReqMailList();
            }
            else
            {
                BuildMailSnapShot();
                UpdateMailBtn();
                UpdateMailDesc();
            }
        }
    }

    public void BuildMailSnapShot()
    {
        IMailSys mailSys = GameKernel.Get<IMailSys>(EServiceType.MailSys);
        if (mailSys != null)
        {
            List<ulong> MailIDlst = mailSys.GetMailIDlst();
            // Clones are created in ID-list order, and each is placed at its list position.
            for (int i = 0; i < MailIDlst.Count; i++)
            {
                BuildMailSnapShot(MailIDlst[i], i);
            }
        }
    }

    //创建单个实体
    void BuildMailSnapShot(ulong ullMailID, int iIndex)
    {
        // The clone is created before the lookup. It is attached to m_MailRoot only when the mail
        // exists and the clone has a MailSnapShot component.
        GameObject entry = GameObject.Instantiate(m_MailSnapShot) as GameObject;
        entry.SetActive(true);
        MailSnapShot msc = entry.GetComponent<MailSnapShot>();
        IMailSys mailSys = GameKernel.Get<IMailSys>(EServiceType.MailSys);
        if (mailSys != null)
        {
            Dictionary<ulong, CSMailDetail> MailList = mailSys.GetMailList();
            if (MailList != null)
            {
                CSMailDetail CSChildMail = null;
                if (MailList.TryGetValue(ullMailID, out CSChildMail) && msc != null && MailList != null && CSChildMail != null)
                {
                    //显示效果
                    msc.BuildSnapShot(ullMailID, CSChildMail);
                    entry.transform.SetParent(this.m_MailRoot.transform);
                    // The sibling index puts the entry at its list position; for example, index 0
                    // puts it first under m_MailRoot.
                    entry.transform.SetSiblingIndex(iIndex);
                    entry.transform.localPosition = Vector3.zero;
                    entry.transform.localScale = Vector3.one;
                    entry.transform.localRotation = Quaternion.identity;
                }
            }
        }
    }

    public void OnMailBtnClick()
    {
        //有附件则向服務端請求一鍵領取，否则一键删除
        IMailSys mailSys = GameKernel.Get<IMailSys>(EServiceType.MailSys);
        if (mailSys != null)
        {
            // Uses the same test as UpdateMailBtn, so the request sent matches the label shown on
            // the button.
            if (mailSys.IsHaveAppendixAndNeedNotRead())
            {
                mailSys.OnReqGetMailAppendixList(EnmClientDisplayType.DISPLAY_TYPE_SYSTEM); //一键领取
            }
            else
            {
                mailSys.OnReqDelAllMail(EnmClientDisplayType.DISPLAY_TYPE_SYSTEM);  //一键删除
            }
        }
        if (m_MailGetBtn != null)
        {
            // Disabled straight after the request, to block repeat clicks until UpdateMailBtn runs
            // again.
            m_MailGetBtn.interactable = false;
        }
    }
}
