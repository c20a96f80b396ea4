/*
 * Builds and maintains a panel of clickable preset chat phrases taken from the chat system's
 * ChatContentMgr.lstCommonInput. Awake clones the m_InputText template once per phrase under
 * m_TextPanel, in list order, and wires each clone's button to OnClickCommonInputBtn with that
 * phrase's index. A click reads the phrase from the list at that moment and copies it into
 * whichever chat input is open. ResetCommonInput and UpdateCommonInput rewrite the labels of
 * existing children by child index, so they rely on child i still matching phrase i.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class CommonInputPanel : MonoBehaviour
{
    public GameObject m_InputText;
    public GameObject m_EditBtn;
    public GameObject m_TextPanel;
    public GameObject m_EditPanel;

    /// <summary>
    /// Runs once. If the chat system, its content manager or the phrase list is missing, no clones
    /// are made and the edit button is left untouched.
    /// </summary>
    private void Awake()
    {
        IChatSys chatSys = Framework.GameKernel.Get(EServiceType.ChatSys) as IChatSys;
        if (chatSys != null)
        {
            ChatContentMgr chatContentMgr = chatSys.GetChatContentMgr();
            if ((chatContentMgr != null) && (chatContentMgr.lstCommonInput != null))
            {
                List<string> lstCommonInput = chatContentMgr.lstCommonInput;
                for (int i = 0; i < lstCommonInput.Count; i++)
                {
                    GameObject inputText = UnityEngine.Object.Instantiate(this.m_InputText) as GameObject;
                    inputText.SetActive(true);
                    inputText.transform.SetParent(this.m_TextPanel.transform);
                    // SetParent keeps the world transform by default, so the local position, scale
                    // and rotation are reset afterwards to put the clone at the panel's origin
                    // with no inherited offset.
                    inputText.transform.localPosition = Vector3.zero;
                    inputText.transform.localScale = Vector3.one;
                    inputText.transform.localRotation = Quaternion.identity;
                    Text component = inputText.GetComponentInChildren<Text>();
                    if (component != null)
                    {
                        component.text = lstCommonInput[i];
                    }
                    Button cmp = inputText.GetComponent<Button>();
                    if (cmp != null)
                    {
                        // Binding goes through SetComminputBtnOnClick so each listener captures
                        // its own copy of the index; a lambda that captured the loop variable i
                        // directly would see its final value in every listener.
                        this.SetComminputBtnOnClick(cmp, i);
                    }
                }
                this.m_EditBtn.SetActive(true);
                this.m_EditBtn.transform.SetParent(this.m_TextPanel.transform);
                this.m_EditBtn.transform.localPosition = Vector3.zero;
                this.m_EditBtn.transform.localScale = Vector3.one;
                this.m_EditBtn.transform.localRotation = Quaternion.identity;
            }
        }
    }

    private void OnDestroy()
    {
        this.m_InputText = null;
        this.m_EditBtn = null;
        this.m_TextPanel = null;
        this.m_EditPanel = null;
    }

    /// <summary>
    /// iIndex is checked against the list at click time, so if the list has become shorter the
    /// click does nothing. Targets are tried in a fixed order: the main chat panel, then the friend
    /// UI's private chat, then the horn chat. Only the first one that is open receives the phrase,
    /// and its input is cleared first.
    /// </summary>
    public void OnClickCommonInputBtn(int iIndex)
    {
        IChatSys chatSys = Framework.GameKernel.Get(EServiceType.ChatSys) as IChatSys;
        IUISys uiSys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
        if ((chatSys != null) && (uiSys != null))
        {
            ChatContentMgr mgr = chatSys.GetChatContentMgr();
            if (mgr != null)
            {
                List<string> lstCommonInput = mgr.lstCommonInput;
                if ((lstCommonInput != null) && (lstCommonInput.Count > iIndex))
                {
                    GameObject uI = uiSys.GetUI(UIID.UIID_ChatPanelUI);
                    if (uI != null)
                    {
                        ChatPanelUI component = uI.GetComponent<ChatPanelUI>();
                        if (component != null)
                        {
                            component.ClearInputText();
                            component.m_inputField.text = lstCommonInput[iIndex];
                        }
                    }
                    else
                    {
                        uI = uiSys.GetUI(UIID.UIID_FriendUI);
                        if (uI != null)
                        {
                            FriendUI oui = uI.GetComponent<FriendUI>();
                            if (oui != null)
                            {
                                PrivateChatPanel privateChatPanel = oui.GetPrivateChatPanel();
                                if (privateChatPanel != null)
                                {
                                    privateChatPanel.ClearChatInputText();
                                    if (privateChatPanel.m_InputFieldChat != null)
                                    {
                                        privateChatPanel.m_InputFieldChat.text = lstCommonInput[iIndex];
                                    }
                                }
                            }
                        }
                        else
                        {
                            uI = uiSys.GetUI(UIID.UIID_ChatHornUI);
                            if (uI != null)
                            {
                                HornChat component = uI.GetComponent<HornChat>();
                                if (component != null)
                                {
                                    component.ClearInput();
                                    component.m_InputField.text = lstCommonInput[iIndex];
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public void OnClickEditBtn()
    {
        // activeInHierarchy is also false when an ancestor is inactive, so in that case this calls
        // SetActive(true) even if the panel is already active itself.
        if (!this.m_EditPanel.activeInHierarchy)
        {
            this.m_EditPanel.SetActive(true);
        }
        else
        {
            this.m_EditPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Relabels existing children in order without touching their click bindings. Only the first
    /// min(list count, child count) entries are written; for example, 5 phrases over 3 children
    /// update children 0 to 2 and ignore the rest. A null m_TextPanel gives a child count of zero,
    /// so nothing happens.
    /// </summary>
    public void ResetCommonInput(List<string> lstCommonInput)
    {
        int childCount = 0;
        if (this.m_TextPanel != null)
        {
            childCount = this.m_TextPanel.transform.childCount;
        }
        for (int i = 0; (i < lstCommonInput.Count) && (i < childCount); i++)
        {
            GameObject inputTextObj;
            if (this.m_TextPanel != null)
            {
                Transform child = this.m_TextPanel.transform.GetChild(i);
                if (child != null)
                {
                    Text componentInChildren = child.gameObject.GetComponentInChildren<Text>();
                    componentInChildren.text = lstCommonInput[i];
                    continue;
                }
                inputTextObj = UnityEngine.Object.Instantiate(this.m_InputText) as GameObject;
                inputTextObj.SetActive(true);
                inputTextObj.transform.SetParent(this.m_TextPanel.transform);
                inputTextObj.transform.localPosition = Vector3.zero;
                inputTextObj.transform.localScale = Vector3.one;
                inputTextObj.transform.localRotation = Quaternion.identity;
                Text inputText = inputTextObj.GetComponentInChildren<Text>();
                inputText.text = lstCommonInput[i];
            }
        }
    }

    private void SetComminputBtnOnClick(Button Btn, int iIndex)
    {
        // The listener is added rather than replacing earlier ones, so binding the same button
        // twice makes one click fire twice.
        Btn.onClick.AddListener(delegate {
            this.OnClickCommonInputBtn(iIndex);
        });
    }

    /// <summary>
    /// Applies sparse edits: each entry names a child index iIndex and its new strText. Entries
    /// whose index is not below the current child count are skipped; for example, iIndex 2 with 4
    /// children rewrites child 2's label. A null list does nothing.
    /// </summary>
    public void UpdateCommonInput(List<ChatCommonInput> lstCommonInput)
    {
        if (lstCommonInput != null)
        {
            for (int i = 0; i < lstCommonInput.Count; i++)
            {
                if (this.m_TextPanel != null)
                {
                    int childCount = this.m_TextPanel.transform.childCount;
                    ChatCommonInput commonInput = lstCommonInput[i];
                    if (commonInput.iIndex < childCount)
                    {
                        Transform child = this.m_TextPanel.transform.GetChild(lstCommonInput[i].iIndex);
                        if (child != null)
                        {
                            Text componentInChildren = child.gameObject.GetComponentInChildren<Text>();
                            componentInChildren.text = lstCommonInput[i].strText;
                        }
                    }
                }
            }
        }
    }
}
