/*
 * Notice board for the emperor event. Init sets the buttons and message for the given status, and
 * the click handlers act on what Init stored. In the two forecast states, the message points at
 * the first recorded location of NPC 50220, and clicking it walks there and opens that NPC's
 * dialog. In the start state, OK requests entry to the battle and Cancel closes the board.
 */
using UnityEngine;
using UnityEngine.UI;

using CyteTia;
using CyteTia.Framework;
using bralevan;

public class UIEmperorBoard : MonoBehaviour {
    public Button m_OKBtn;
    public Button m_CancelBtn;
    public Button m_InfoTextBtn;
    public Text m_InfoText;

    /// <summary>
    /// Filled by Init only in the forecast states. If no NPC record is found, these keep their
    /// earlier values, which are zero on a new board.
    /// </summary>
    private int m_DestinationMap;
    private Vector2 m_DestinationPos;
	private int m_DestinationCountryId;
    private uint m_NPCNO;

    private net.EnmEmpStatus m_Status;
	public void Init(net.EnmEmpStatus status)
    {
        m_Status = status;

        IGameTextManager l_GameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
        IEmperorSys l_EmperorSys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);

        // A status not handled below leaves the buttons and text as they were.
        switch (m_Status)
        {
            case net.EnmEmpStatus.ENM_EMP_STATUS_KING_FORCAST:
                {
                    m_OKBtn.gameObject.SetActive(true);
                    m_CancelBtn.gameObject.SetActive(false);
                    m_InfoTextBtn.interactable = true;
                    
                    var okBtnRectTransform = m_OKBtn.GetComponent<RectTransform>();
                    // With Cancel hidden, OK is centred by zeroing its local x.
                    okBtnRectTransform.localPosition = new Vector3(0, okBtnRectTransform.localPosition.y, okBtnRectTransform.localPosition.z);

                    var npcInfo = GetEnrollNpc();
                    if (npcInfo != null)
                    {
                        m_DestinationMap = npcInfo.iMapID;
                        m_DestinationPos = new Vector2(npcInfo.iBirthPosX, npcInfo.iBirthPosZ);
                    }

                    // This country value and NPC number are passed to path finding in
                    // OnInfoTextBtnClick. 50220 must match the number GetEnrollNpc looks up.
                    m_DestinationCountryId = 10;

                    m_NPCNO = 50220;

                    // Positions are shown divided by 100 and rounded: 12345 shows as 123, and
                    // 12351 as 124.
                    m_InfoText.text = l_GameTextMgr.GetGameText(ENMGameTextID.TEXTID_EMPEROR_KING_FORCAST, new string[] { 
                        Mathf.RoundToInt(m_DestinationPos.x / 100f).ToString(), 
                        Mathf.RoundToInt(m_DestinationPos.y / 100f).ToString() });


                }
                break;
            case net.EnmEmpStatus.ENM_EMP_STATUS_SEAL_FORCAST:
                {
                    m_OKBtn.gameObject.SetActive(true);
                    m_CancelBtn.gameObject.SetActive(false);
                    m_InfoTextBtn.interactable = true;
                    
                    var okBtnRectTransform = m_OKBtn.GetComponent<RectTransform>();
                    okBtnRectTransform.localPosition = new Vector3(0, okBtnRectTransform.localPosition.y, okBtnRectTransform.localPosition.z);

                    var npcInfo = GetEnrollNpc();
                    if (npcInfo != null)
                    {
                        m_DestinationMap = npcInfo.iMapID;
                        m_DestinationPos = new Vector2(npcInfo.iBirthPosX, npcInfo.iBirthPosZ);
                    }

                    m_DestinationCountryId = 10;

                    m_NPCNO = 50220;

                    // applyEndTime is converted with TimeUtility, and only its day of month and
                    // its hour reach the text.
                    int endTime = l_EmperorSys.applyEndTime;
                    System.DateTime endDate = TimeUtility.GetDateTime(endTime);

                    m_InfoText.text = l_GameTextMgr.GetGameText(ENMGameTextID.TEXTID_EMPEROR_SEAL_FORCAST, new string[] {
                        Mathf.RoundToInt(m_DestinationPos.x / 100f).ToString(), 
                        Mathf.RoundToInt(m_DestinationPos.y / 100f).ToString(),
                        endDate.Day.ToString(),
                        endDate.Hour.ToString()});
                }
                break;
            case net.EnmEmpStatus.ENM_EMP_STATUS_START:
                {
                    m_OKBtn.gameObject.SetActive(true);
                    m_CancelBtn.gameObject.SetActive(true);
                    m_InfoTextBtn.interactable = false;

                    var okBtnRectTransform = m_OKBtn.GetComponent<RectTransform>();
                    var cancelRect = m_CancelBtn.GetComponent<RectTransform>();
                    // OK mirrors Cancel about the centre: a Cancel at x 120 puts OK at x -120.
                    okBtnRectTransform.localPosition = new Vector3(-cancelRect.localPosition.x, okBtnRectTransform.localPosition.y, okBtnRectTransform.localPosition.z);

                    m_InfoText.text = l_GameTextMgr.GetGameText(ENMGameTextID.TEXTID_EMPEROR_START);
                }
                break;
        }
    }

    public void OnOKBtnClick()
    {
        // Only the start state sends a battle entry request; in every state the board then closes.
        if (m_Status == net.EnmEmpStatus.ENM_EMP_STATUS_START)
        {
            // 黄城战
            IEmperorSys enrollSys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
            if (enrollSys != null)
            {
                enrollSys.ReqEnterBattle();
            }
        }
        
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_EMPEROR_BOARD);
        }
    }

    public void OnCancelBtnClick()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_EMPEROR_BOARD);
        }
    }

    public void OnInfoTextBtnClick()
    {
        IAutoFindPathSys pathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
        if (pathSys != null)
        {
            // Coordinates are truncated to int here, while Init's text rounds them after dividing
            // by 100. The board closes only if the path service exists.
            pathSys.AutoFindPathAndOpenNPCDialog((int)m_DestinationPos.x, (int)m_DestinationPos.y, m_NPCNO, m_DestinationMap, (eCountryType)m_DestinationCountryId, null, 3f);

            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_EMPEROR_BOARD);
            }
        }
    }

    /// <summary>
    /// Returns the first distribution record of NPC 50220, in the order NPCManager gives them, or
    /// null when there is none.
    /// </summary>
    private ClientNpcDistributionInfo GetEnrollNpc()
    {
        INPCManager npcMgr = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
        var npcInfos = npcMgr.GetNpcDistributionInfos(50220);
        if (npcInfos != null && npcInfos.Count > 0)
        {
            return npcInfos[0];
        }

        return null;
    }
}
