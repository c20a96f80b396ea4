/*
 * Lets the user pick a family member to fill one TaiChange office; the panel that opens it sets
 * the office position and name. Start subscribes to member updates and fills the scroll list with
 * candidates. OnAppointBtnClick checks the typed name against the family, sends the appoint
 * request and closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class FamilyTaiChangeAppointPanel : MonoBehaviour
{
    public DynamicScrollContent m_ScrollContent;

    public Text m_OfficialText;
    public InputField m_InputField;
    /// <summary>
    /// Office position sent with the appoint request; FamilyTaiChangePanel sets it when it loads
    /// this panel.
    /// </summary>
    public int m_iTaiChangeOfficalPos;
    public string m_strPosName;

    /// <summary>
    /// Role named in the appoint request; it is replaced by the member found for the typed name
    /// whenever the two differ.
    /// </summary>
    public ulong m_ullAppointRoleID;

    private CyteTia.IFamilySys m_kFamilySys;



    private void Start()
    {
        m_kFamilySys = CyteTia.Framework.GameKernel.Get(EServiceType.FamilySys) as CyteTia.IFamilySys;
        if (m_kFamilySys != null)
        {
            m_kFamilySys.onFamilyMemberUpdate += _OnFamilyMemberUpdate;
        }
        m_OfficialText.text = m_strPosName;
        _updateSmallMemberList();
    }
    private void OnDestroy()
    {
        if (m_kFamilySys != null)
        {
            m_kFamilySys.onFamilyMemberUpdate -= _OnFamilyMemberUpdate;
        }
    }

    /// <summary>
    /// Same handling as in the office panel: a leave event closes a head menu showing the departed
    /// member and then refilters, update events refilter, and join events are ignored.
    /// </summary>
    private void _OnFamilyMemberUpdate(net.ENMFamilyMemberUpdateOp operation, net.ClientFamilyMemberDetail member)
    {
        switch (operation)
        {
            case net.ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_LEAVE:
                {
                    HeadUIMenu uiHeadUI = HeadUIMenu.GetHeadUI();
                    if (uiHeadUI != null)
                    {
                        if (
                            uiHeadUI.eType == CyteTia.EnumHeadUIInteractionType.FamilyMemberHeadUI &&
                            uiHeadUI.ullRoleID == member.ullRoleID)
                        {
                            uiHeadUI.OnClose();
                        }
                    }
                    _updateSmallMemberList();
                }
                break;
            case net.ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_JOIN:
                break;


            case net.ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_UPDATE:
                {
                    _updateSmallMemberList();
                }
                break;
        }
    }

    /// <summary>
    /// Candidates are all members except the hero player and anyone whose btTaiChangePos is
    /// non-zero, so current office holders are left out. Without a service, a hero player or a
    /// member list, the scroll content is left as is.
    /// </summary>
    private void _updateSmallMemberList()
    {
        if (m_kFamilySys == null)
        {
            return;
        }
        CyteTia.PlayerActor kPlayerActor = CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager).GetHeroPlayer();
        if (kPlayerActor == null)
        {
            return;
        }

        ulong ullHeroRoleID = kPlayerActor.Attribute.GetUlongAttribute(CyteTia.ENetPlayer.ean64PlayerID);
        System.Collections.Generic.List<CyteTia.FamilyMemberInfo> kShowList = new System.Collections.Generic.List<CyteTia.FamilyMemberInfo>();
        System.Collections.Generic.List<CyteTia.FamilyMemberInfo> kMemberList = m_kFamilySys.GetFamilyMemberList();
        if (kMemberList == null)
        {
            return;
        }
        for (int iIndex = 0; iIndex < kMemberList.Count; ++iIndex)
        {
            if (kMemberList[iIndex].ullRoleID != ullHeroRoleID && kMemberList[iIndex].btTaiChangePos == 0)
            {
                kShowList.Add(kMemberList[iIndex]);
            }
        }
        m_ScrollContent.ResetData<CyteTia.FamilyMemberInfo>(kShowList);
    }
    public void OnBtnCloseClick()
    {
        CyteTia.IUISys uiSys = CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(CyteTia.UIID.UIID_FamilyTaiChangeOfficalAppointPanel);
        }
    }
    /// <summary>
    /// A blank or whitespace-only name does nothing. The typed name wins over m_ullAppointRoleID:
    /// if it finds a different member, or the stored role has no info, that member's ID is used. A
    /// name not found in the family shows a message and stops. Example: stored role A with typed
    /// name B sends B; typed name A sends A.
    /// </summary>
    public void OnAppointBtnClick()
    {
        string strName = m_InputField.text;
        if (strName != null && !(strName.Trim().Equals(string.Empty)))
        {
            CyteTia.IFamilySys kFamilySys = CyteTia.Framework.GameKernel.Get<CyteTia.IFamilySys>(EServiceType.FamilySys);
            if (kFamilySys == null)
            {
                return;
            }
            CyteTia.FamilyMemberInfo kAppointedInfo = kFamilySys.GetFamilyMemberInfo(m_ullAppointRoleID);
            CyteTia.FamilyMemberInfo kInputedInfo = kFamilySys.GetFamilyMemberInfoByName(strName);
            if (kAppointedInfo != kInputedInfo || kAppointedInfo == null)
            {
                if (kInputedInfo != null)
                {
                    m_ullAppointRoleID = kInputedInfo.ullRoleID;
                }
                else
                {
                    CyteTia.Framework.Singleton<CyteTia.UISys>.Instance.NotifyMessage(CyteTia.ENMMessageBoxType.OK, "您輸入的玩家名不在家族中", true, null);
                    return;
                }
            }

            // The panel closes right after sending, without waiting for a reply.
            CyteTia.FamilyMsgSender.ReqAppointTaiChgFamilyOfficial(m_iTaiChangeOfficalPos, m_ullAppointRoleID);
            CyteTia.IUISys uiSys = CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(CyteTia.UIID.UIID_FamilyTaiChangeOfficalAppointPanel);
            }
        }
    }
}
