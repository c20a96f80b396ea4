/*
 * Chat settings panel whose toggle handlers write straight into the chat content manager: a voice
 * auto-play flag per channel, Wi-Fi auto-play and auto-translate flags, and a per-channel flag for
 * showing channel content. Start copies the manager's current values into the toggles when the
 * panel opens. OnClose sends some of the display toggles to the misc settings system through
 * SaveSetting, then destroys the panel through the UI system. Every handler and Start fetch the
 * chat system again each time and do nothing when it or its content manager is null.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;

public class ChatSettingUI : MonoBehaviour
{
    /// <summary>
    /// Voice auto-play toggles, one per channel, plus two Wi-Fi options; Start loads all of them
    /// from the chat content manager.
    /// </summary>
    public Toggle ToggleAutoPlay_World;
    public Toggle ToggleAutoPlay_Country;
    public Toggle ToggleAutoPlay_Team;
    public Toggle ToggleAutoPlay_Family;
    public Toggle ToggleAutoPlay_Near;
    public Toggle ToggleAutoPlayWifi;
    public Toggle ToggleAutoTranslateWifi;

    /// <summary>
    /// Channel display toggles; Start loads all but Zonghe and System, and SaveSetting sends only
    /// World, Country, Family, Team and Near.
    /// </summary>
    public Toggle ToggleMainShow_Zonghe;
    public Toggle ToggleMainShow_System;
    public Toggle ToggleMainShow_World;
    public Toggle ToggleMainShow_Country;
    public Toggle ToggleMainShow_Family;
    public Toggle ToggleMainShow_Team;
    public Toggle ToggleMainShow_Near;

    /// <summary>
    /// Turns voice auto-play for the World channel on or off in the manager; the four handlers
    /// below differ only in the channel passed.
    /// </summary>
    public void OnAutoPlayWorldChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().SetAutoPlayVoice(EnmChatChannelType.eChatChannelType_World, check);
    }
    public void OnAutoPlayCountryChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().SetAutoPlayVoice(EnmChatChannelType.eChatChannelType_Country, check);
    }
    public void OnAutoPlayTeamChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().SetAutoPlayVoice(EnmChatChannelType.eChatChannelType_Team, check);
    }
    public void OnAutoPlayFamilyChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().SetAutoPlayVoice(EnmChatChannelType.eChatChannelType_Family, check);
    }    
    public void OnAutoPlayNearChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().SetAutoPlayVoice(EnmChatChannelType.eChatChannelType_Near, check);
    }      
    /// <summary>
    /// Sets the manager's AutoPlayInWifi property, which is not tied to any one channel.
    /// </summary>
    public void OnAutoPlayWifiChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().AutoPlayInWifi = check;
    }

    /// <summary>
    /// Same pattern for AutoTranslateInWifi.
    /// </summary>
    public void OnAutoTranslateWifiChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().AutoTranslateInWifi = check;
    }

    /// <summary>
    /// Shows or hides Zonghe channel content; the handlers below do the same for the other
    /// channels. These changes reach the manager at once, while only some are sent to the settings
    /// system on close.
    /// </summary>
    public void OnMainShowZongheChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().SetShowChannelContent(EnmChatChannelType.eChatChannelType_Zonghe, check);
    }
    public void OnMainShowSystemChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().SetShowChannelContent(EnmChatChannelType.eChatChannelType_System, check);
    }    
    public void OnMainShowWorldChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().SetShowChannelContent(EnmChatChannelType.eChatChannelType_World, check);
    }      
    public void OnMainShowCountryChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().SetShowChannelContent(EnmChatChannelType.eChatChannelType_Country, check);
    }
    public void OnMainShowFamilyChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().SetShowChannelContent(EnmChatChannelType.eChatChannelType_Family, check);
    }
    public void OnMainShowTeamChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().SetShowChannelContent(EnmChatChannelType.eChatChannelType_Team, check);
    }    
    public void OnMainShowNearChanged(bool check)
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
            chatSys.GetChatContentMgr().SetShowChannelContent(EnmChatChannelType.eChatChannelType_Near, check);
    }

    /// <summary>
    /// Saves first, while the toggles still exist, then asks the UI system to destroy this panel by
    /// its UIID.
    /// </summary>
    public void OnClose()
    {
        SaveSetting();
        IUISys  uis = (IUISys)GameKernel.Get(EServiceType.UISys);
        uis.DestroyUI(UIID.UIID_ChatSettingUI, false);
    }

    /// <summary>
    /// Builds one ClientSettingNode per channel with iFuncValue 1 when its display toggle is on and
    /// 0 when off, e.g. World on and Near off give 1 and 0, and sends the whole list in one
    /// ReqModifySetting call. The Family toggle maps to the FACTION setting id. Voice auto-play and
    /// the Wi-Fi options are not in this list.
    /// </summary>
    private void SaveSetting()
    {
        System.Collections.Generic.List<ClientSettingNode> setlist = new System.Collections.Generic.List<ClientSettingNode>();

        // A new node is created for each entry before it is filled and added.
        ClientSettingNode _node = new ClientSettingNode();
        _node.iFuncID = (int)EnmClientSetting.ENUM_CLIENT_SETTING_CHAT_WORLD;
        _node.iFuncValue = ToggleMainShow_World.isOn ? 1 : 0;
        setlist.Add(_node);
        _node = new ClientSettingNode();
        _node.iFuncID = (int)EnmClientSetting.ENUM_CLIENT_SETTING_CHAT_COUNTRY;
        _node.iFuncValue = ToggleMainShow_Country.isOn ? 1 : 0;
        setlist.Add(_node);
        _node = new ClientSettingNode();
        _node.iFuncID = (int)EnmClientSetting.ENUM_CLIENT_SETTING_CHAT_FACTION;
        _node.iFuncValue = ToggleMainShow_Family.isOn ? 1 : 0;
        setlist.Add(_node);
        _node = new ClientSettingNode();
        _node.iFuncID = (int)EnmClientSetting.ENUM_CLIENT_SETTING_CHAT_TEAM;
        _node.iFuncValue = ToggleMainShow_Team.isOn ? 1 : 0;
        setlist.Add(_node);
        _node = new ClientSettingNode();
        _node.iFuncID = (int)EnmClientSetting.ENUM_CLIENT_SETTING_CHAT_NEAR;
        _node.iFuncValue = ToggleMainShow_Near.isOn ? 1 : 0;
        setlist.Add(_node);

        IMiscSettingSys setsys = (IMiscSettingSys)GameKernel.Get(EServiceType.MiscSettingSys);
        setsys.ReqModifySetting(setlist, false);
    }

    /// <summary>
    /// Setting Toggle.isOn raises its onValueChanged event, so any handler wired to a toggle writes
    /// the same value back to the manager. ToggleMainShow_Zonghe and ToggleMainShow_System are not
    /// loaded here and keep their scene state.
    /// </summary>
    void Start()
    {
        IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
        if (chatSys != null && chatSys.GetChatContentMgr() != null)
        {
            ToggleAutoPlay_World.isOn = chatSys.GetChatContentMgr().bAutoPlayVoice(EnmChatChannelType.eChatChannelType_World);
            ToggleAutoPlay_Country.isOn = chatSys.GetChatContentMgr().bAutoPlayVoice(EnmChatChannelType.eChatChannelType_Country);
            ToggleAutoPlay_Team.isOn = chatSys.GetChatContentMgr().bAutoPlayVoice(EnmChatChannelType.eChatChannelType_Team);
            ToggleAutoPlay_Family.isOn = chatSys.GetChatContentMgr().bAutoPlayVoice(EnmChatChannelType.eChatChannelType_Family);
            ToggleAutoPlay_Near.isOn = chatSys.GetChatContentMgr().bAutoPlayVoice(EnmChatChannelType.eChatChannelType_Near);
            ToggleAutoPlayWifi.isOn = chatSys.GetChatContentMgr().AutoPlayInWifi;
            ToggleAutoTranslateWifi.isOn = chatSys.GetChatContentMgr().AutoTranslateInWifi;
                        
            ToggleMainShow_World.isOn = chatSys.GetChatContentMgr().bShowChannelContent(EnmChatChannelType.eChatChannelType_World);
            ToggleMainShow_Country.isOn = chatSys.GetChatContentMgr().bShowChannelContent(EnmChatChannelType.eChatChannelType_Country);
            ToggleMainShow_Family.isOn = chatSys.GetChatContentMgr().bShowChannelContent(EnmChatChannelType.eChatChannelType_Family);
            ToggleMainShow_Team.isOn = chatSys.GetChatContentMgr().bShowChannelContent(EnmChatChannelType.eChatChannelType_Team);
            ToggleMainShow_Near.isOn = chatSys.GetChatContentMgr().bShowChannelContent(EnmChatChannelType.eChatChannelType_Near);
        }
    }

}
