/*
 * Lists the chat input history in a set of Text slots and copies a clicked entry into whichever
 * chat input is open. The list refreshes each time the panel is enabled.
 */
using CyteTia;
using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;

public class InputHistoryLinkPanel : MonoBehaviour
{
	public Text[] m_InputHistoryText;

	void OnEnable()  	
    {
        UpdateInputHistory();
    }

    void OnDestroy()
    {
        if (m_InputHistoryText != null)
        {
            for( int i = 0; i < m_InputHistoryText.Length; i++ )
            {
                m_InputHistoryText[i] = null;
            }
            m_InputHistoryText = null;
        }
    }
    /// <summary>
    /// Hides every slot, then fills slots newest first. With history [a, b, c] and two slots, slot
    /// 0 shows c, slot 1 shows b, and a is not shown; slots past the history length stay hidden.
    /// </summary>
    public void UpdateInputHistory()
    {
    	for( int i = 0; i < m_InputHistoryText.Length; i++ )
        {
        	m_InputHistoryText[i].gameObject.SetActive(false);
        }
        
    	IChatSys iChatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
    	if(iChatSys != null)
    	{
    		ChatContentMgr chatConMgr = iChatSys.GetChatContentMgr();
    		if(chatConMgr != null)
    		{
    			System.Collections.Generic.List<string> _text = chatConMgr.GetInputHistory();
    			
    			if(_text != null)
    			{
    				for(int i = 0; i < _text.Count && i < m_InputHistoryText.Length; i++)
    				{       					
    					m_InputHistoryText[i].gameObject.SetActive(true);
    					m_InputHistoryText[i].text = _text[_text.Count- 1 - i];
    				}
    			}
    		}
    	}    	
    }
    
    /// <summary>
    /// iNum must be below the slot count. The text goes to the first open target, trying the chat
    /// panel and then the friend window's private chat, and that target's input is cleared before
    /// the text is set.
    /// </summary>
    public void OnClickInputHistoryCell(int iNum)
    {
    	if( null != m_InputHistoryText && m_InputHistoryText.Length > iNum )
    	{
    		IUISys pUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
	        if (pUISys != null)
	        {
				GameObject chatPanelUI = pUISys.GetUI(UIID.UIID_ChatPanelUI);
				if( null != chatPanelUI )
				{
					ChatPanelUI chatUI = chatPanelUI.GetComponent<ChatPanelUI>();
					if(null != chatUI)
					{
						chatUI.ClearInputText();
						chatUI.m_inputField.text = m_InputHistoryText[iNum].text;
					}
				}
				else
				{
					GameObject friendUIPanel = pUISys.GetUI(UIID.UIID_FriendUI);
					if( null != friendUIPanel )
					{
						FriendUI friendUI = null;
						friendUI = friendUIPanel.GetComponent<FriendUI>();
						if(null != friendUI)
						{
							PrivateChatPanel privateChat = friendUI.GetPrivateChatPanel();
							if(null != privateChat && null != privateChat.m_InputFieldChat)
							{
								privateChat.ClearChatInputText();
								privateChat.m_InputFieldChat.text = m_InputHistoryText[iNum].text;
							}
						}
					}
					else
					{
						// The horn panel is only tried when neither the chat panel nor the
						// friend panel is open.
						GameObject hornChatUIPanel = pUISys.GetUI(UIID.UIID_ChatHornUI);
						if(null != hornChatUIPanel)
						{
							HornChat hornChat = hornChatUIPanel.GetComponent<HornChat>();
							if(null != hornChat)
							{
								hornChat.ClearInput();
								hornChat.m_InputField.text = m_InputHistoryText[iNum].text;
							}
						}
					}
				}
	        }
    	}
    }
}
