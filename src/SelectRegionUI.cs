/*
 * Lets the player pick a chat region. Start clones the GoRegion template under transRoot once per
 * region, labels each clone with its region name and turns on the toggle of the current region.
 * OnClickSave reads back which child toggle is on, stores it as the selected-chat-region client
 * setting and passes its label to the open system settings page. OnClickReset stores 0 instead and
 * shows the region name derived from the default IP address. Both paths then destroy the dialog,
 * and a save is written only after OnRegionSelected has seen a toggle turn on.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using UnityEngine.UI;
using net;

public class SelectRegionUI : MonoBehaviour
{
    public Transform transRoot;
    public GameObject GoRegion;
    /// <summary>
    /// Set by OnRegionSelected once any toggle reports on; while it is still false, OnClickSave
    /// writes nothing and only closes.
    /// </summary>
    private bool bSelected = false;

    private int iCacheRegionId = -1;

    void Start()
    {
        int iChatRegionNum = 0;
        int iCurrRegionId = 0;

        IChatSys chat = (IChatSys)Framework.GameKernel.Get(EServiceType.ChatSys);
        if (chat != null)
        {
            iChatRegionNum = chat.ShowRegionNum;
            iCurrRegionId = chat.GetCurrRegion();
        }

        // Builds ShowRegionNum + 1 entries, so with 3 regions there are four clones with region
        // IDs 1 to 4. Without the chat service the count is 0, and one entry with an empty label
        // is still made.
        for (int i = 0; i < (iChatRegionNum + 1); i++)
        {
            GameObject obj = GameObject.Instantiate(GoRegion) as GameObject;
            obj.SetActive(true);
            obj.transform.SetParent(transRoot);
            obj.transform.localScale = Vector3.one;
            // Region IDs are one-based and follow child order. OnClickSave uses the same mapping
            // when it turns a child index back into an ID.
            int iIndex = i + 1;
            if (iCurrRegionId == iIndex)
            {
                Toggle toggle = obj.GetComponentInChildren<Toggle>();
                if (toggle != null)
                {
                    toggle.isOn = true;
                }
            }

            Text text = obj.GetComponentInChildren<Text>();
            if (text != null)
            {
                string strValue = string.Empty;
                if (chat != null)
                {
                    strValue = chat.GetRegionNameByRegionID(iIndex);
                }

                // A null region name is shown as an empty label.
                if (strValue == null)
                    strValue = string.Empty;

                text.text = strValue;
            }

        }
    }

    void OnDestroy()
    {
        transRoot = null;
        GoRegion = null;
    }

    public void OnClickReset()
    {
        List<ClientSettingNode> vNode = new List<ClientSettingNode>();
        ClientSettingNode node = new ClientSettingNode();
        node.iFuncID = (int)ENMClientSettingFuncId.CLIENTSET_SELECTED_CHAT_REGION;
        // Reset writes 0, which differs from the one-based IDs that a save writes.
        node.iFuncValue = 0;
        vNode.Add(node);

        IMiscSettingSys sys = (IMiscSettingSys)Framework.GameKernel.Get(EServiceType.MiscSettingSys);
        sys.ReqModifySetting(vNode);

        IChatSys chatSys = Framework.GameKernel.Get(EServiceType.ChatSys) as IChatSys;
        if (chatSys != null)
        {
            string strRegionName = chatSys.GetHeroRegionNameByDefaultIPAddress();
            SetGeneralSettingRegionText(strRegionName);
        }
        OnClose();
    }

    public void OnRegionSelected(bool check)
    {
        if (check)
        {
            bSelected = true;
        }
    }

    public void OnClickSave()
    {
        if (bSelected)
        {
            int iSelectRegionID = -1;
            if (transRoot != null)
            {
                // The first child whose own Toggle is on wins; for example, child index 2 becomes
                // region ID 3.
                for (int i = 0; i < transRoot.childCount; i++)
                {
                    Transform trans = transRoot.GetChild(i);
                    if (trans != null)
                    {
                        Toggle toggle = trans.GetComponent<Toggle>();
                        if (toggle != null)
                        {
                            if (toggle.isOn)
                            {
                                iSelectRegionID = i + 1;
                                break;
                            }
                        }
                    }
                }
            }

            if (iSelectRegionID != -1)
            {
                List<ClientSettingNode> vNode = new List<ClientSettingNode>();
                ClientSettingNode node = new ClientSettingNode();
                node.iFuncID = (int)ENMClientSettingFuncId.CLIENTSET_SELECTED_CHAT_REGION;
                node.iFuncValue = iSelectRegionID;
                vNode.Add(node);

                IMiscSettingSys sys = (IMiscSettingSys)Framework.GameKernel.Get(EServiceType.MiscSettingSys);
                sys.ReqModifySetting(vNode);

                if (transRoot != null)
                {
                    // Confirms the saved ID maps back to an existing child before its label text
                    // is copied to the settings page.
                    if (transRoot.childCount >= iSelectRegionID)
                    {
                        Transform trans = transRoot.transform.GetChild(iSelectRegionID - 1);
                        if (trans != null)
                        {
                            Text text = trans.GetComponentInChildren<Text>();
                            if (text != null)
                            {
                                SetGeneralSettingRegionText(text.text);
                            }
                        }
                    }
                }
            }
        }
        OnClose();
    }

    public void OnClose()
    {
        IUISys sys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
        if (sys != null)
        {
            sys.DestroyUI(UIID.UIID_SelectChatRegionUI);
        }
    }

    public void OnClickRegion(int iRegionID)
    {
        iCacheRegionId = iRegionID;
    }

    private void SetGeneralSettingRegionText(string strText)
    {
        IUISys sys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
        if (sys != null)
        {
            // Updates the settings page only while it is loaded; otherwise the new region is
            // stored but no label changes.
            GameObject goUI = sys.GetUI(UIID.UIID_SystemSettingUI);
            if (goUI != null)
            {
                SysGeneral general = goUI.GetComponentInChildren<SysGeneral>();
                if (general != null)
                {
                    general.SetRegionText(strText);
                }
            }
        }
    }
}
