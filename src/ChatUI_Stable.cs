/*
 * Front end of the chat window. It turns chat messages into display strings made of a channel tag,
 * an optional speaker title, the speaker name and a colon, followed by the content. Each string is
 * handed to a ChatUIStableContent entry under rectChatContentRoot. That entry is either a new
 * clone of GoChatContent or, once a configured cap is reached, the oldest child moved to the end
 * and reused. Awake must fill the channel-tag table before GenerateTextHead is used. The class
 * also opens the full chat panel, moves Panel between two set positions, and toggles a tester UI.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Text;
using CyteTia.Framework;

public class ChatUI_Stable : MonoBehaviour
{
	public GameObject Panel;

	public string strPrevText;
	public string strPrevOriText;

	//Slide动画
	public Vector3 Vec3DownPos;
	public Vector3 Vec3UpPos;
	
	//聊天框
	public Sprite sp;
	
	//聊天内容
	public RectTransform rectChatContentRoot;
	/// <summary>
	/// Maximum number of entries kept. At 0 or below, entries are never recycled. At 50, the 51st
	/// message reuses the oldest entry.
	/// </summary>
	public int rectChatContentRootNum = 0;

    public RectTransform rectChatContentPanel;
    public GameObject GoChatContent;
	
	//频道名称
    private string[] m_ChannelName;

    /// <summary>
    /// Passed through to ChatUIStableContent, where it selects the text color.
    /// </summary>
    public enum EnmChatContentType
    {
        ChatContent = 0,
        LogContent = 1,
    }

	void Awake()
	{
		// Indexed by the integer value of EnmChatSpeakChannel and by kInfo.Type. Slots that
		// SetChannelName does not fill stay null, and appending a null string adds nothing, so
		// those types get no tag. Any Type used must be below 17.
		m_ChannelName = new string[17];
		SetChannelName ();
	}

    void OnFontTextureRebuild(Font font)
    {
        
    }

    void OnDestroy()
    {
        Panel = null;
        sp = null;
        rectChatContentRoot = null;
        rectChatContentPanel = null;
        GoChatContent = null;
        debugText = null;
        stringBuilder = null;
    }
	
    /// <summary>
    /// GetComponentsInChildren returns the root itself and every descendant at any depth, so the
    /// root is skipped. Destroy is deferred to the end of the frame, so the children are still
    /// counted until then.
    /// </summary>
    public void ClearContent()
    {
        foreach(Transform trans in rectChatContentRoot.transform.GetComponentsInChildren<Transform>())
        {
            if(trans!=null && trans!=rectChatContentRoot.transform)
            {
                Destroy(trans.gameObject);
            }
        }
    }

    public Text debugText;
    public Text debugTextInfo;
    /// <summary>
    /// Shows debug text through the same entry pipeline as chat, using the ChatContent type with no
    /// info, which results in white text.
    /// </summary>
    public void UpdateDebugText(string strDebugText)
    {
        SetImageText(strDebugText, strDebugText,CyteTia.ChatSys.strEmojiParseText, null, EnmChatContentType.ChatContent);
    }
    
    /// <summary>
    /// Voice messages use VoiceFileText as both the displayed and the original text. Other messages
    /// use RichTextContent for display and OriContent as the original. Nothing is shown if the chat
    /// service cannot be obtained.
    /// </summary>
    public void UpdateChatContent(CyteTia.ChatContentInfo kInfo)
    {
        if (kInfo.SpeakType == CyteTia.EnmChatSpeakType.eChatSpeakType_Voip)
        {

        }
        string strChatText = string.Empty;
        string strOriChatText = string.Empty;

        CyteTia.IChatSys pIChatSys = GameKernel.Get(EServiceType.ChatSys) as CyteTia.IChatSys;
        if (pIChatSys != null)
        {
            if(kInfo.SpeakType== CyteTia.EnmChatSpeakType.eChatSpeakType_Voip)
            {
                strChatText = GenerateTextHead(kInfo) + kInfo.VoiceFileText;
                strOriChatText = GenerateTextHead(kInfo) + kInfo.VoiceFileText;
            }
            else
            {
                strChatText = GenerateTextHead(kInfo) + kInfo.RichTextContent;
                strOriChatText = GenerateTextHead(kInfo) + kInfo.OriContent;
            }
            string strImageString = CyteTia.ChatSys.strEmojiParseText;
            SetImageText(strOriChatText, strChatText,strImageString, kInfo, EnmChatContentType.ChatContent);
        }
    }

    /// <summary>
    /// Log lines get no header. The same string is used as both display and original, and the text
    /// gets the fixed LogContent color.
    /// </summary>
    public void UpdateChatContent(string strText)
    {
        string strChatText = strText;
        string strOriChatText = strText;
        string strImageString = CyteTia.ChatSys.strEmojiParseText;
        SetImageText(strOriChatText, strChatText, strImageString, null, EnmChatContentType.LogContent);
    }

    /// <summary>
    /// Recycling takes child 0, which is the first sibling and the oldest entry, and moves it to
    /// the end so the newest entry is always last.
    /// </summary>
    private void SetImageText(string strOriText, string strContent,string strImageText, CyteTia.ChatContentInfo kInfo,EnmChatContentType eType)
    {
        ChatUIStableContent kContent = null;
        if (rectChatContentRootNum > 0 && rectChatContentRoot.childCount >= rectChatContentRootNum)
        {
            Transform pTrans = rectChatContentRoot.GetChild(0);
            pTrans.SetAsLastSibling();
            kContent = pTrans.GetComponent<ChatUIStableContent>();
        }
        else
        {
            // SetParent keeps world placement by default, so local position, scale and rotation
            // are reset afterwards. The z of 1000000 matches the hidden state used by
            // ChatUIStableContent.SetVisible.
            GameObject objContent = Instantiate(GoChatContent) as GameObject;
            objContent.SetActive(true);
            objContent.transform.SetParent(rectChatContentRoot.transform);
            objContent.transform.localPosition = new Vector3(0f, 0f, 1000000);
            objContent.transform.localScale = Vector3.one;
            objContent.transform.localRotation = Quaternion.identity;
            kContent = objContent.GetComponent<ChatUIStableContent>();
        }
        if (kContent != null)
        {
            kContent.SetImageText(strOriText, strContent,strImageText, kInfo, eType);
        }
    }

    /// <summary>
    /// Applies the same bottom-or-top anchoring rule as ChatUIStableContent.SetChatRootAnchor and
    /// can be called directly.
    /// </summary>
    public void SetAnchorPos()
    {
        Rect rect = rectChatContentRoot.rect;
        if (rect.height > rectChatContentPanel.rect.height)
        {
            rectChatContentRoot.anchorMax = new Vector2(0.5f, 0);
            rectChatContentRoot.anchorMin = new Vector2(0.5f, 0);
            rectChatContentRoot.pivot = new Vector2(0.5f, 0);
        }
        else
        {
            rectChatContentRoot.anchorMax = new Vector2(0.5f, 1);
            rectChatContentRoot.anchorMin = new Vector2(0.5f, 1);
            rectChatContentRoot.pivot = new Vector2(0.5f, 1);
        }

    }

    /// <summary>
    /// Shared by the title switch and the final assembly. The title is taken out with ToString
    /// before the builder is cleared again, so the two uses do not overlap.
    /// </summary>
    private StringBuilder stringBuilder = new StringBuilder(256);
    /// <summary>
    /// Returns channel tag + title + speaker name + ":". For example, Type 5 with a team-leader
    /// speaker gives m_ChannelName[5] + "[隊長]" + name + ":". Types 1, 14, 15 and any unlisted type
    /// get an empty title.
    /// </summary>
    private string GenerateTextHead(CyteTia.ChatContentInfo kInfo)
    {
        string text = string.Empty;
        switch (kInfo.Type)
        {
            case 1:
                {
                    break;
                }
            case 2:
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.Append('[');
                    // When KuafuType is 1 a fixed tag replaces the country name.
                    if(kInfo.KuafuType!=1)
                    {
                        stringBuilder.Append(CyteTia.CountrySys.GetCountryFirstNameByID((net.ENMCountryID)kInfo.SpeakerCountryID));
                    }
                    else
                    {
                        stringBuilder.Append("蠻");
                    }
                    stringBuilder.Append(']');
                    text = stringBuilder.ToString();
                    break;
                }
            case 3:
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    // A title is added only when the speaker has a nonzero official ID; otherwise
                    // the title is empty.
                    if (kInfo.SpeakerOfficialID != 0)
                    {
                        stringBuilder.Append("[");
                        stringBuilder.Append(CyteTia.CountryOfficial.GetOfficialName((net.ENMCountryOfficialID)kInfo.SpeakerOfficialID, (net.ENMGender)kInfo.SpeakerGender));
                        stringBuilder.Append("]");
                    }
                    text = stringBuilder.ToString();
                    break;
                }
            case 4://家族
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    CyteTia.IFamilySys pIFamilySys = GameKernel.Get(EServiceType.FamilySys) as CyteTia.IFamilySys;
                    if (pIFamilySys != null)
                    {
                        net.ENMFamilyOfficialPosition enmPos = pIFamilySys.GetFamilyOfficialPosByRoleID(kInfo.SpeakerRoleID);
                        // Only the master and vice-master family positions produce a title.
                        if (enmPos == net.ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER || enmPos == net.ENMFamilyOfficialPosition.ENM_FAMILY_POS_VICE_MASTER)
                        {
                            stringBuilder.Append("[");
                            stringBuilder.Append(pIFamilySys.GetOfficialPosName((byte)enmPos));
                            stringBuilder.Append("]");
                        }
                    }
                    text = stringBuilder.ToString();
                    break;
                }
            case 5://队伍
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    CyteTia.ITeamSys pITeamSys = CyteTia.Framework.GameKernel.Get<CyteTia.ITeamSys>(EServiceType.TeamSys);
                    if (pITeamSys != null && pITeamSys.IsTeamLeader(kInfo.SpeakerRoleID))
                    {
                        stringBuilder.Append("[隊長]");
                    }
                    text = stringBuilder.ToString();
                    break;
                }
            case 6://附近
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.Append('[');
                    stringBuilder.Append(CyteTia.CountrySys.GetCountryFirstNameByID((net.ENMCountryID)kInfo.SpeakerCountryID));
                    stringBuilder.Append(']');
                    text = stringBuilder.ToString();
                    break;
                }
            case 9:
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.Append('[');
                    stringBuilder.Append(CyteTia.CountrySys.GetCountryFirstNameByID((net.ENMCountryID)kInfo.SpeakerCountryID));
                    stringBuilder.Append(']');
                    if (kInfo.SpeakerOfficialID != 0)
                    {
                        stringBuilder.Append("[");
                        stringBuilder.Append(CyteTia.CountryOfficial.GetOfficialName((net.ENMCountryOfficialID)kInfo.SpeakerOfficialID, (net.ENMGender)kInfo.SpeakerGender));
                        stringBuilder.Append("]");
                    }
                    text = stringBuilder.ToString();
                    break;
                }
            case 14: //我的
            case 15://全服
                {
                    text = string.Empty;
                    break;
                }
            case 13://跨服
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.Append('[');
                    stringBuilder.Append(CyteTia.CountrySys.GetCountryFirstNameByID((net.ENMCountryID)kInfo.SpeakerCountryID));
                    stringBuilder.Append(']');
                    text = stringBuilder.ToString();
                    break;
                }
        }
        // The builder is cleared again here because the branches above leave their own text in it.
        stringBuilder.Remove(0, stringBuilder.Length);
        stringBuilder.Append(m_ChannelName[kInfo.Type]);
        stringBuilder.Append(text);
        stringBuilder.Append(kInfo.SpeakerRoleName);
        stringBuilder.Append(":");
        string s = stringBuilder.ToString();
        return s;
    }

	/// <summary>
	/// Fills the 14 fixed short channel tags, keyed by channel enum value.
	/// </summary>
	private void SetChannelName()
	{
		m_ChannelName [(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_All] = "[綜]";
		m_ChannelName [(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_World] = "[世]";
		m_ChannelName [(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_Country] = "[國]";
		m_ChannelName [(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_Team] = "[隊]";
		m_ChannelName [(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_Family] = "[家]";
		m_ChannelName [(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_Chat] = "[私]";
		m_ChannelName [(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_System] = "[系]";
		m_ChannelName [(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_Chief] = "[號]";
		m_ChannelName [(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_ZoneLocal] = "[近]";
		m_ChannelName [(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_Faction] = "[盟]";
        m_ChannelName[(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_Combat] = "[戰]";
        m_ChannelName[(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_MyChat] = "[我]";
        m_ChannelName[(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_ALLChat] = "[全]";
        m_ChannelName[(int)CyteTia.EnmChatSpeakChannel.eChatSpeakChannel_KuaFu] = "[蠻]";
	}
	
	public void OnClickOpenChatPanel()
	{
        CyteTia.IUISys pIUISys = GameKernel.Get(EServiceType.UISys) as CyteTia.IUISys;
		if (pIUISys != null)
		{
			// Requests the chat panel UI from the UI service and does nothing if that service is
			// absent.
			pIUISys.ReqLoadUI(CyteTia.UIID.UIID_ChatPanelUI, null, null, CyteTia.UILayer.UILayer_Illegal);
		}
	}
	
	#region 界面切换调用方法
	/// <summary>
	/// Places Panel directly at the stored position. No animation happens in this code.
	/// </summary>
	public void SlideUp(){
        Panel.GetComponent<RectTransform>().localPosition = Vec3UpPos;
	}
	
	public void SlideDown(){
        Panel.GetComponent<RectTransform>().localPosition = Vec3DownPos;
	}
	#endregion

    bool testHint = false;   
    /// <summary>
    /// Each call flips testHint. Odd-numbered calls load the tester UI and even-numbered calls
    /// destroy it.
    /// </summary>
    public void Test()
    {
        testHint = !testHint;
        if(testHint)
        {
            CyteTia.IUISys pIUISys = GameKernel.Get(EServiceType.UISys) as CyteTia.IUISys;
            if (pIUISys != null)
            {
                pIUISys.ReqLoadUI(CyteTia.UIID.UUID_Apollo_TesterUI, null, null, CyteTia.UILayer.UILayer_Illegal);
            }
        }
        else
        {
            CyteTia.IUISys pIUISys = GameKernel.Get(EServiceType.UISys) as CyteTia.IUISys;
            if (pIUISys != null)
            {
                pIUISys.DestroyUI(CyteTia.UIID.UUID_Apollo_TesterUI, false);
            }
        }
    }

    public HornChatContent kHornChatContent = null;
}
