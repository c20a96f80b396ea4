/*
 * Builds one chat line from any of several sources and exposes it through read-only properties:
 * server speech, voice speech, bonus, gift and enemy-streak notices, offline notices, or plain
 * local text. Each InitiateInfo overload fills the fields its source provides. It also picks a UI
 * channel number and looks up that channel's colour from the chat service fetched through
 * GameKernel. For player speech, the text is first scanned for a link type, then turned into
 * original and rich forms by the chat service and run through emoji parsing, and a region label is
 * derived from the sender's address record. Overloads only overwrite the fields they set, so a
 * reused instance keeps any field the latest call did not touch.
 */
namespace CyteTia
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using UnityEngine;
    using CyteTia.Framework;

    /// <summary>
    /// All state sits in private fields written by the InitiateInfo overloads and read through
    /// getters. The exceptions are the three marriage-invite strings, which are public writable
    /// fields.
    /// </summary>
    public class ChatContentInfo
    {
        private EnmChatContentType eChatContentType;
        private EnmChatContentLinkType eLinkType;
        private EnmChatSpeakType eSpeakType;
        /// <summary>
        /// UI channel number rather than the raw server channel. The speech overloads map it
        /// through ConvertChannelTypeToUI, the others hard-code it, and every overload that sets
        /// colour passes it to GetChannelColor.
        /// </summary>
        private uint dwType;
        /// <summary>
        /// Read from the game server clock by the bonus and gift overloads and cast to int; the
        /// other timed overloads take the caller's value.
        /// </summary>
        private int iTimeStamp;
        private ulong ullSpeakerRoleID;
        private byte bSpeakerCountryID;
        /// <summary>
        /// Set by the bonus overload and zeroed by the gift overload; the other overloads leave it
        /// as it was.
        /// </summary>
        private ulong ullBonusId;
        private byte bSpeakerOfficialID;
        private string strSpeakerRoleName;
        private byte bSpeakerFace;
        private byte bSpeakerGender;
        private ulong ullTargetRoleID;
        private string strTargetName;
        /// <summary>
        /// Display text. For a marriage-invite link, ParseLinkInChatText replaces it with the
        /// content field from the JSON.
        /// </summary>
        private string strContent;
        /// <summary>
        /// Equal to strContent for every source except server speech, where the chat service
        /// generates it from this object.
        /// </summary>
        private string strOriContent;
        /// <summary>
        /// For server speech this is the chat service's rich text after emoji parsing; the
        /// enemy-streak overload sets a colour-tagged version; elsewhere it equals strContent.
        /// </summary>
        private string strRichText;
        /// <summary>
        /// Created in the constructor. The bonus, gift and enemy overloads clear it; the speech
        /// overload adds to it through ParseEmoji without clearing it first.
        /// </summary>
        private List<ChatEmojiInfo> m_lstImageInfo;
        private string strVoipFileID;
        private ushort nFileSec;
        private string strFileText;
        /// <summary>
        /// Opaque white stays in place when the bonus or gift overload finds no chat service, and
        /// the single-string overload never changes it.
        /// </summary>
        private Color32 color = new Color32(0xff, 0xff, 0xff, 0xff);
        private int itemID;
        /// <summary>
        /// These three default to "0" and are replaced only when ParseLinkInChatText sees a
        /// marriage-invite link.
        /// </summary>
        public string strUllDungeonID = "0";
        public string strZoneID = "0";
        public string strWeddingType = "0";
        private byte bKuafuType;
        /// <summary>
        /// Non-null only after the enemy-streak overload; the bonus and gift overloads reset it to
        /// null.
        /// </summary>
        private PosLinkInfo kPosLinkInfo;
        /// <summary>
        /// Stays empty unless GenerateRegion assigns it; GenerateRegion leaves it unchanged when
        /// the address or chat service is null.
        /// </summary>
        private string strRegion = string.Empty;

        public ChatContentInfo()
        {
            // The list exists from construction, which is why ParseEmoji and the Clear calls can
            // use it without creating it.
            this.m_lstImageInfo = new List<ChatEmojiInfo>();
        }

        /// <summary>
        /// Text spoken by the local hero: channel 6 with the hero's role id and country. Timestamp,
        /// colour and speaker name are not touched, and the actor manager must return a hero
        /// because its attributes are read at once.
        /// </summary>
        public void InitiateInfo(string strContent)
        {
            this.dwType = 6;
            SceneActor hero = (SceneActor) ((IActorManager) GameKernel.Get(EServiceType.ActorManager)).GetHero();
            this.ullSpeakerRoleID = hero.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
            this.bSpeakerCountryID = hero.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            this.strContent = strContent;
            this.strOriContent = strContent;
            this.strRichText = strContent;
        }

        /// <summary>
        /// Builds a red-packet style bonus line. The range type maps 1 to channel 4, 2 to 3 and 3
        /// to 9; any other value keeps channel 0.
        /// </summary>
        public void InitiateInfo(net.CSNotifyNewBonus kCSNotifyNewBonus)
        {
            this.eChatContentType = EnmChatContentType.Bonus;
            this.dwType = 0;
            switch (kCSNotifyNewBonus.bRangeType)
            {
                case 1:
                    this.dwType = 4;
                    break;

                case 2:
                    this.dwType = 3;
                    break;

                case 3:
                    this.dwType = 9;
                    break;
            }
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                // Colour is refreshed only when the chat service exists; otherwise the previous or
                // default white colour stays.
                this.color = sys.GetChannelColor((int) this.dwType);
            }
            this.iTimeStamp = (int) Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
            this.ullSpeakerRoleID = kCSNotifyNewBonus.ullSenderRoleID;
            this.bSpeakerCountryID = kCSNotifyNewBonus.bSenderCountryID;
            this.bSpeakerOfficialID = kCSNotifyNewBonus.bSenderOfficial;
            this.ullBonusId = kCSNotifyNewBonus.ullBonusGID;
            this.strSpeakerRoleName = StringUtility.UTF8BytesToString(ref kCSNotifyNewBonus.szSenderRoleName);
            this.bSpeakerGender = kCSNotifyNewBonus.bGender;
            // The character type is narrowed to a byte and stored as the face value.
            this.bSpeakerFace = (byte) kCSNotifyNewBonus.iCharacterType;
            this.ullTargetRoleID = 0L;
            this.strTargetName = string.Empty;
            this.eSpeakType = EnmChatSpeakType.eChatSpeakType_Bonus;
            this.strContent = StringUtility.UTF8BytesToString(ref kCSNotifyNewBonus.szBonusDescription);
            // The bonus link type goes together with ullBonusId, which BonusID exposes.
            this.eLinkType = EnmChatContentLinkType.eChatContentLinkType_Bonus;
            this.strOriContent = this.strContent;
            this.strRichText = this.strContent;
            if (this.m_lstImageInfo != null)
            {
                this.m_lstImageInfo.Clear();
            }
            this.kPosLinkInfo = null;
        }

        /// <summary>
        /// Gift notice on fixed channel 10 with no link. Gender is forced to 0 and the text is
        /// composed locally by GenerateBeautyGiftText.
        /// </summary>
        public void InitiateInfo(net.CSNotifyBeautyGift beautyGift)
        {
            this.eChatContentType = EnmChatContentType.BeautyGift;
            this.dwType = 10;
            IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (sys != null)
            {
                this.color = sys.GetChannelColor((int) this.dwType);
            }
            this.iTimeStamp = (int) Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
            this.ullSpeakerRoleID = beautyGift.ullSenderRoleID;
            this.bSpeakerCountryID = beautyGift.bSenderCountryID;
            this.bSpeakerOfficialID = beautyGift.bSenderOfficialID;
            this.ullBonusId = 0L;
            // The item id is narrowed to int for ItemID.
            this.itemID = (int) beautyGift.dwItemID;
            this.strSpeakerRoleName = StringUtility.UTF8BytesToString(ref beautyGift.szSenderRoleName);
            this.bSpeakerGender = 0;
            this.bSpeakerFace = beautyGift.bSendFace;
            this.ullTargetRoleID = 0L;
            this.strTargetName = string.Empty;
            this.eSpeakType = EnmChatSpeakType.eChatSpeakType_Text;
            this.strContent = this.GenerateBeautyGiftText(beautyGift);
            this.eLinkType = EnmChatContentLinkType.eChatContentLinkType_None;
            this.strOriContent = this.strContent;
            this.strRichText = this.strContent;
            if (this.m_lstImageInfo != null)
            {
                this.m_lstImageInfo.Clear();
            }
            this.kPosLinkInfo = null;
        }

        /// <summary>
        /// Enemy kill-streak notice on channel 3 with the caller's timestamp and a fixed speaker
        /// name. Content holds the plain text, rich text the colour-tagged text, and PosLinkInfo
        /// keeps the raw country, name, count, map and coordinates for the position link.
        /// </summary>
        public void InitiateInfo(net.CSNotifyEnemyLianZhan kCSNotifyEnemyLianZhan, int iTime)
        {
            // Assumes the chat service is registered, since its colour method is called directly.
            IChatSys sys = (IChatSys) GameKernel.Get(EServiceType.ChatSys);
            this.eChatContentType = EnmChatContentType.NotifyEnemyLianzhan;
            this.dwType = 3;
            this.color = sys.GetChannelColor((int) this.dwType);
            this.iTimeStamp = iTime;
            this.ullSpeakerRoleID = 0L;
            this.bSpeakerCountryID = 0;
            this.bSpeakerOfficialID = 0;
            this.strSpeakerRoleName = "軍令";
            this.bSpeakerFace = 0;
            this.bSpeakerGender = 0;
            this.ullTargetRoleID = 0L;
            this.strTargetName = string.Empty;
            this.eSpeakType = EnmChatSpeakType.eChatSpeakType_Text;
            this.strContent = this.GenerateEnemyLianzhanText(kCSNotifyEnemyLianZhan);
            this.eLinkType = EnmChatContentLinkType.eChatContentLinkType_Pos;
            this.strOriContent = this.strContent;
            this.strRichText = this.GenerateEnemyLianzhanRichText(kCSNotifyEnemyLianZhan);
            if (this.m_lstImageInfo != null)
            {
                this.m_lstImageInfo.Clear();
            }
            this.kPosLinkInfo = new PosLinkInfo(kCSNotifyEnemyLianZhan.iEnemyCountryID, kCSNotifyEnemyLianZhan.szEnemyName, kCSNotifyEnemyLianZhan.iLianZhanCnt, kCSNotifyEnemyLianZhan.iMapStaticID, kCSNotifyEnemyLianZhan.iPosX, kCSNotifyEnemyLianZhan.iPosZ);
        }

        /// <summary>
        /// Server chat speech. The raw channel is mapped to a UI channel, the UTF-8 buffers are
        /// decoded, and the link type, original text, rich text, emoji list and region are derived
        /// in that order.
        /// </summary>
        public void InitiateInfo(net.CSNotifySpeak kCSNotifySpeak, int iTime)
        {
            IChatSys sys = (IChatSys) GameKernel.Get(EServiceType.ChatSys);
            this.dwType = this.ConvertChannelTypeToUI(kCSNotifySpeak.dwType);
            this.color = sys.GetChannelColor((int) this.dwType);
            this.iTimeStamp = iTime;
            this.ullSpeakerRoleID = kCSNotifySpeak.ullSpeakerRoleID;
            this.bSpeakerCountryID = kCSNotifySpeak.bSpeakerCountryID;
            this.bSpeakerOfficialID = kCSNotifySpeak.bSpeakerOfficialID;
            this.strSpeakerRoleName = StringUtility.UTF8BytesToString(ref kCSNotifySpeak.szSpeakerRoleName);
            this.bSpeakerGender = kCSNotifySpeak.bSpeakerGender;
            this.bSpeakerFace = kCSNotifySpeak.bSpeakerFace;
            this.ullTargetRoleID = kCSNotifySpeak.ullTargetRoleID;
            this.strTargetName = StringUtility.UTF8BytesToString(ref kCSNotifySpeak.szTargetName);
            this.eSpeakType = EnmChatSpeakType.eChatSpeakType_Text;
            this.strContent = StringUtility.UTF8BytesToString(ref kCSNotifySpeak.szContent);
            // Parsing must run before the two Generate calls, which receive this object and may
            // rely on the link type and on the strContent and marriage fields the parse can
            // overwrite.
            this.eLinkType = this.ParseLinkInChatText(this.strContent);
            this.strOriContent = ((IChatSys) GameKernel.Get(EServiceType.ChatSys)).GenerateOriText(this);
            this.strRichText = ((IChatSys) GameKernel.Get(EServiceType.ChatSys)).GenerateRichText(this);
            // ParseEmoji gets two copies of the rich text by ref; only strText is stored back
            // afterwards, and the images it finds go into m_lstImageInfo.
            string strRtext = this.strRichText;
            string strText = this.strRichText;
            sys.ParseEmoji(ref strRtext, ref strText, 0x1a, this.m_lstImageInfo);
            this.strRichText = strText;
            // Only the two speech overloads set the cross-server type and region.
            this.bKuafuType = kCSNotifySpeak.bKuafuType;
            this.GenerateRegion(kCSNotifySpeak.stIPAddress);
        }

        /// <summary>
        /// Voice chat. The file id, length in seconds and transcript are stored, while the content
        /// strings, link type and emoji list are left as they were.
        /// </summary>
        public void InitiateInfo(net.CSNotifyVoipSpeak kCSNotifyVoipSpeak, int iTime)
        {
            IChatSys sys = (IChatSys) GameKernel.Get(EServiceType.ChatSys);
            this.dwType = this.ConvertChannelTypeToUI(kCSNotifyVoipSpeak.dwType);
            this.color = sys.GetChannelColor((int) this.dwType);
            this.iTimeStamp = iTime;
            this.ullSpeakerRoleID = kCSNotifyVoipSpeak.ullSpeakerRoleID;
            this.bSpeakerCountryID = kCSNotifyVoipSpeak.bSpeakerCountryID;
            this.bSpeakerOfficialID = kCSNotifyVoipSpeak.bSpeakerOfficialID;
            this.strSpeakerRoleName = StringUtility.UTF8BytesToString(ref kCSNotifyVoipSpeak.szSpeakerRoleName);
            this.bSpeakerGender = kCSNotifyVoipSpeak.bSpeakerGender;
            this.bSpeakerFace = kCSNotifyVoipSpeak.bSpeakerFace;
            this.ullTargetRoleID = kCSNotifyVoipSpeak.ullTargetRoleID;
            this.strTargetName = StringUtility.UTF8BytesToString(ref kCSNotifyVoipSpeak.szTargetName);
            this.eSpeakType = EnmChatSpeakType.eChatSpeakType_Voip;
            this.strVoipFileID = StringUtility.UTF8BytesToString(ref kCSNotifyVoipSpeak.szFileID);
            this.nFileSec = kCSNotifyVoipSpeak.nFileSec;
            this.strFileText = StringUtility.UTF8BytesToString(ref kCSNotifyVoipSpeak.szFileText);
            this.bKuafuType = kCSNotifyVoipSpeak.bKuafuType;
            this.GenerateRegion(kCSNotifyVoipSpeak.stIPAddress);
        }

        /// <summary>
        /// Notice delivered while the hero was offline. The speaker comes from the caller, and the
        /// target is the hero's role id when a hero exists; otherwise the earlier target stays.
        /// </summary>
        public void InitiateOfflineNotifyInfo(string strContent, uint dwType, int iTime, EnmChatSpeakType eSpeakType, ulong ullSpeakerRoleID, byte bSpeakerFace, string strRoleName)
        {
            this.dwType = dwType;
            this.eSpeakType = eSpeakType;
            this.bSpeakerFace = bSpeakerFace;
            IChatSys sys = (IChatSys) GameKernel.Get(EServiceType.ChatSys);
            this.color = sys.GetChannelColor((int) dwType);
            this.iTimeStamp = iTime;
            this.ullSpeakerRoleID = ullSpeakerRoleID;
            this.strSpeakerRoleName = strRoleName;
            SceneActor hero = (SceneActor) ((IActorManager) GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (hero != null)
            {
                this.ullTargetRoleID = hero.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
            }
            this.bSpeakerCountryID = 0;
            this.strContent = strContent;
            this.strOriContent = strContent;
            this.strRichText = strContent;
        }

        /// <summary>
        /// System-style text with no speaker: role id and country are zeroed, and the name, target
        /// and link fields keep earlier values.
        /// </summary>
        public void InitiateInfo(string strContent, uint dwType, int iTime, EnmChatSpeakType eSpeakType)
        {
            this.dwType = dwType;
            this.eSpeakType = eSpeakType;
            IChatSys sys = (IChatSys) GameKernel.Get(EServiceType.ChatSys);
            this.color = sys.GetChannelColor((int) dwType);
            this.iTimeStamp = iTime;
            this.ullSpeakerRoleID = 0L;
            this.bSpeakerCountryID = 0;
            this.strContent = strContent;
            this.strOriContent = strContent;
            this.strRichText = strContent;
        }

        /// <summary>
        /// Wraps sender name, count and item name each in the same green tag. For example, sender
        /// "A", count 3 and item "Rose" yield
        /// "&lt;color=#00963C&gt;A&lt;/color&gt;送上&lt;color=#00963C&gt;3&lt;/color&gt;個&lt;color=#00963C&gt;Rose&lt;/color&gt;".
        /// The item name is empty when the props lookup returns null.
        /// </summary>
        private string GenerateBeautyGiftText(net.CSNotifyBeautyGift giftInfo)
        {
            StringBuilder builder = new StringBuilder(0x100);
            string itemName = string.Empty;
            ClientGoodsBaseInfo info = Singleton<GamePropsSys>.Instance.GetPropsItemBaseAttrByItemID(giftInfo.dwItemID);
            if (info != null)
            {
                itemName = info.ItemName;
            }
            builder.AppendFormat("<color=#00963C>{0}</color>送上<color=#00963C>{1}</color>個<color=#00963C>{2}</color>", StringUtility.UTF8BytesToString(ref giftInfo.szSenderRoleName), giftInfo.dwItemCnt, itemName);
            return builder.ToString();
        }

        /// <summary>
        /// Colour-tagged form of the streak text: country, name and count in red, location in
        /// green. It returns an empty string when either the text manager or the scene manager is
        /// missing.
        /// </summary>
        private string GenerateEnemyLianzhanRichText(net.CSNotifyEnemyLianZhan kCSNotifyEnemyLianZhan)
        {
            StringBuilder builder = new StringBuilder(0x100);
            string chatText = string.Empty;
            IGameTextManager manager = (IGameTextManager) GameKernel.Get(EServiceType.GameTextManager);
            ISceneMgr sceneMgr = (ISceneMgr) GameKernel.Get(EServiceType.SceneMgr);
            if ((manager != null) && (sceneMgr != null))
            {
                builder.Remove(0, builder.Length);
                string countryNameByID = CountrySys.GetCountryNameByID((net.ENMCountryID) kCSNotifyEnemyLianZhan.iEnemyCountryID);
                builder.Append(string.Format("<color=red>{0}</color>", countryNameByID));
                countryNameByID = builder.ToString();
                builder.Remove(0, builder.Length);
                string strValue = StringUtility.UTF8BytesToString(ref kCSNotifyEnemyLianZhan.szEnemyName);
                builder.Append(string.Format("<color=red>{0}</color>", strValue));
                strValue = builder.ToString();
                builder.Remove(0, builder.Length);
                string killCount = kCSNotifyEnemyLianZhan.iLianZhanCnt.ToString();
                builder.Append(string.Format("<color=red>{0}</color>", killCount));
                killCount = builder.ToString();
                builder.Remove(0, builder.Length);
                string sceneNameByMapID = sceneMgr.GetSceneNameByMapID(kCSNotifyEnemyLianZhan.iMapStaticID);
                builder.Append(string.Format("<color=green>{0}</color>", sceneNameByMapID));
                builder.Append("<color=green>");
                builder.Append("[");
                // Integer division by 100 truncates toward zero: iPosX 12345 shows as 123, and
                // -150 shows as -1. With scene "X" and z 6789, location becomes
                // "<color=green>X</color><color=green>[123,67]</color>".
                builder.Append((kCSNotifyEnemyLianZhan.iPosX / 100).ToString());
                builder.Append(",");
                builder.Append((kCSNotifyEnemyLianZhan.iPosZ / 100).ToString());
                builder.Append("]");
                builder.Append("</color>");
                string location = builder.ToString();
                // Slots 1–4 are filled before the text is fetched. The plain version uses the same
                // slots and text id, so both strings come from one template and differ only in the
                // tags.
                manager.SetCustomStringData(1, countryNameByID);
                manager.SetCustomStringData(2, strValue);
                manager.SetCustomStringData(3, killCount);
                manager.SetCustomStringData(4, location);
                chatText = manager.GetGameText(ENMGameTextID.TEXTID_CHAT_ENEMY_LIANZHAN);
            }
            return chatText;
        }

        /// <summary>
        /// Plain form of the same template: the same four values without colour tags, with the
        /// location written as "scene[x,z]". For example, scene "X" at 12345, 6789 gives
        /// "X[123,67]".
        /// </summary>
        private string GenerateEnemyLianzhanText(net.CSNotifyEnemyLianZhan kCSNotifyEnemyLianZhan)
        {
            StringBuilder builder = new StringBuilder(0x100);
            string chatText = string.Empty;
            IGameTextManager manager = (IGameTextManager) GameKernel.Get(EServiceType.GameTextManager);
            ISceneMgr sceneMgr = (ISceneMgr) GameKernel.Get(EServiceType.SceneMgr);
            if ((manager != null) && (sceneMgr != null))
            {
                string countryNameByID = CountrySys.GetCountryNameByID((net.ENMCountryID) kCSNotifyEnemyLianZhan.iEnemyCountryID);
                string strValue = StringUtility.UTF8BytesToString(ref kCSNotifyEnemyLianZhan.szEnemyName);
                string killCount = kCSNotifyEnemyLianZhan.iLianZhanCnt.ToString();
                string sceneNameByMapID = sceneMgr.GetSceneNameByMapID(kCSNotifyEnemyLianZhan.iMapStaticID);
                builder.Remove(0, builder.Length);
                builder.Append(sceneNameByMapID);
                builder.Append("[");
                builder.Append((kCSNotifyEnemyLianZhan.iPosX / 100).ToString());
                builder.Append(",");
                builder.Append((kCSNotifyEnemyLianZhan.iPosZ / 100).ToString());
                builder.Append("]");
                string location = builder.ToString();
                manager.SetCustomStringData(1, countryNameByID);
                manager.SetCustomStringData(2, strValue);
                manager.SetCustomStringData(3, killCount);
                manager.SetCustomStringData(4, location);
                chatText = manager.GetGameText(ENMGameTextID.TEXTID_CHAT_ENEMY_LIANZHAN);
            }
            return chatText;
        }

        /// <summary>
        /// Chooses the region label. When the player has set a region (bPlayerSet 1) and display is
        /// allowed, province 0 falls back to the IP-derived country and province. A province above
        /// ShowRegionNum uses 0x3e8 for both arguments, and any other province uses country 1 with
        /// that province. Display not allowed gives an empty label, and bPlayerSet other than 1
        /// uses the IP values. With ShowRegionNum 34, province 5 asks for (1, 5) and province 40
        /// for (0x3e8, 0x3e8).
        /// </summary>
        private void GenerateRegion(net.CSIPAddr stIPAddress)
        {
            IChatSys sys = (IChatSys) GameKernel.Get(EServiceType.ChatSys);
            if ((stIPAddress != null) && (sys != null))
            {
                if (1 == stIPAddress.bPlayerSet)
                {
                    if (sys.IsShowChatRegion(stIPAddress.stPlayerSetInfo.iSetDisplay))
                    {
                        if (stIPAddress.stPlayerSetInfo.iSetProvince != 0)
                        {
                            if (stIPAddress.stPlayerSetInfo.iSetProvince > sys.ShowRegionNum)
                            {
                                this.strRegion = sys.GetRegionNameByIPAddrType(0x3e8, 0x3e8);
                            }
                            else
                            {
                                this.strRegion = sys.GetRegionNameByIPAddrType(1, (uint) stIPAddress.stPlayerSetInfo.iSetProvince);
                            }
                        }
                        else
                        {
                            this.strRegion = sys.GetRegionNameByIPAddrType(stIPAddress.dwCountryID, stIPAddress.dwProvince);
                        }
                    }
                    else
                    {
                        this.strRegion = string.Empty;
                    }
                }
                else
                {
                    this.strRegion = sys.GetRegionNameByIPAddrType(stIPAddress.dwCountryID, stIPAddress.dwProvince);
                }
            }
        }

        /// <summary>
        /// Finds the link type. If the text is a JSON object whose link-type key parses as an int,
        /// that value is used with anything 9 or above clamped to 9, so 12 becomes 9. Text that is
        /// not JSON but contains "&lt;UIID" becomes open-UI. Any case still None is then sent to
        /// the Lua ChatSystem.GetLinkType. JSON that is not an object, such as a bare number, skips
        /// the "&lt;UIID" check.
        /// </summary>
        private EnmChatContentLinkType ParseLinkInChatText(string strText)
        {
            EnmChatContentLinkType linkType = EnmChatContentLinkType.eChatContentLinkType_None;
            object json = MiniJSON.Json.Deserialize(strText);
            if (json != null)
            {
                Dictionary<string, object> dictionary = json as Dictionary<string, object>;
                if ((dictionary != null) && (dictionary.ContainsKey(ChatSys.strLinkTypeKeywords) && (dictionary[ChatSys.strLinkTypeKeywords] != null)))
                {
                    int result = 0;
                    if (int.TryParse(dictionary[ChatSys.strLinkTypeKeywords].ToString(), out result))
                    {
                        if (result >= 9)
                        {
                            result = 9;
                        }
                        linkType = (EnmChatContentLinkType) result;
                    }
                    // For a marriage invite, the keyword table gives the JSON keys for dungeon,
                    // zone, wedding type and content (indexes 0–3). Missing or null entries fall
                    // back to "0", or to "default content" for the text.
                    if (linkType == EnmChatContentLinkType.eChatMarryInvite)
                    {
                        IChatSys sys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
                        if (sys != null)
                        {
                            string dungeonIdKey = sys.GetChatLinkKeywords(EnmChatContentLinkType.eChatMarryInvite, 0);
                            string zoneIdKey = sys.GetChatLinkKeywords(EnmChatContentLinkType.eChatMarryInvite, 1);
                            string weddingTypeKey = sys.GetChatLinkKeywords(EnmChatContentLinkType.eChatMarryInvite, 2);
                            string contentKey = sys.GetChatLinkKeywords(EnmChatContentLinkType.eChatMarryInvite, 3);
                            this.strUllDungeonID = (!dictionary.ContainsKey(dungeonIdKey) || (dictionary[dungeonIdKey] == null)) ? "0" : dictionary[dungeonIdKey].ToString();
                            this.strZoneID = (!dictionary.ContainsKey(zoneIdKey) || (dictionary[zoneIdKey] == null)) ? "0" : dictionary[zoneIdKey].ToString();
                            this.strWeddingType = (!dictionary.ContainsKey(weddingTypeKey) || (dictionary[weddingTypeKey] == null)) ? "0" : dictionary[weddingTypeKey].ToString();
                            this.strContent = (!dictionary.ContainsKey(contentKey) || (dictionary[contentKey] == null)) ? "default content" : dictionary[contentKey].ToString();
                        }
                    }
                }
            }
            else if (strText.IndexOf("<UIID") != -1)
            {
                linkType = EnmChatContentLinkType.eChatOpenOneUI;
            }
            if (linkType == EnmChatContentLinkType.eChatContentLinkType_None)
            {
                // Lua returns a double that is cast to int, so 9.0 counts as a match; any other
                // value leaves the type None.
                if ((int) LuaScriptMgr.Instance.InvokeFunc<double, string, string, string>("YlmCallSysFunc", false, "ChatSystem", "GetLinkType", strText) == 9)
                {
                    linkType = EnmChatContentLinkType.eChatContentLinkType_ParseInLua;
                }
            }
            return linkType;
        }

        /// <summary>
        /// Maps server channel numbers to UI channel numbers: for example 8 gives 2, 100 gives 1
        /// and 0x10 gives 9. Unlisted values pass through unchanged, so server 4 stays 4 while
        /// server 5 also maps to 4, and the two share a UI channel.
        /// </summary>
        private uint ConvertChannelTypeToUI(uint dwInType)
        {
            uint num = dwInType;
            switch (dwInType)
            {
                case 8:
                    return 2;

                case 7:
                    return 3;

                case 3:
                    return 5;

                case 5:
                    return 4;

                case 15:
                    return 7;

                case 100:
                    return 1;

                case 6:
                    return 8;

                case 1:
                    return 6;

                case 0x10:
                    return 9;

                case 9:
                    return 10;

                case 2:
                    return 12;

                case 0x12:
                    return 14;

                case 0x13:
                    return 15;

                case 20:
                    return 0x10;

                case 0x11:
                    return 13;
            }
            return num;
        }

        /// <summary>
        /// Set only by the bonus, gift and enemy-streak overloads; other sources keep the enum's
        /// zero value or whatever an earlier call left.
        /// </summary>
        public EnmChatContentType ContentType
        {
            get
            {
                return this.eChatContentType;
            }
        }

        public uint Type
        {
            get
            {
                return this.dwType;
            }
        }

        public Color32 Color
        {
            get
            {
                return this.color;
            }
        }

        public int TimeStamp
        {
            get
            {
                return this.iTimeStamp;
            }
        }

        public ulong SpeakerRoleID
        {
            get
            {
                return this.ullSpeakerRoleID;
            }
        }

        public ulong BonusID
        {
            get
            {
                return this.ullBonusId;
            }
        }

        public byte SpeakerCountryID
        {
            get
            {
                return this.bSpeakerCountryID;
            }
        }

        public byte SpeakerOfficialID
        {
            get
            {
                return this.bSpeakerOfficialID;
            }
        }

        public string SpeakerRoleName
        {
            get
            {
                return this.strSpeakerRoleName;
            }
        }

        public byte SpeakerGender
        {
            get
            {
                return this.bSpeakerGender;
            }
        }

        public byte SpeakerFace
        {
            get
            {
                return this.bSpeakerFace;
            }
        }

        public ulong TargetRoleID
        {
            get
            {
                return this.ullTargetRoleID;
            }
        }

        public string TargetName
        {
            get
            {
                return this.strTargetName;
            }
        }

        /// <summary>
        /// For a marriage-invite link this is the JSON content field rather than the raw received
        /// text.
        /// </summary>
        public string Content
        {
            get
            {
                return this.strContent;
            }
        }

        public string OriContent
        {
            get
            {
                return this.strOriContent;
            }
        }

        /// <summary>
        /// For server speech this is the text after emoji parsing, with the images described
        /// separately in lstImageInfo.
        /// </summary>
        public string RichTextContent
        {
            get
            {
                return this.strRichText;
            }
        }

        public EnmChatSpeakType SpeakType
        {
            get
            {
                return this.eSpeakType;
            }
        }

        /// <summary>
        /// Null until the voice overload has run on this instance.
        /// </summary>
        public string VoipFileID
        {
            get
            {
                return this.strVoipFileID;
            }
        }

        public ushort FileSec
        {
            get
            {
                return this.nFileSec;
            }
        }

        public string VoiceFileText
        {
            get
            {
                return this.strFileText;
            }
        }

        public EnmChatContentLinkType LinkType
        {
            get
            {
                return this.eLinkType;
            }
        }

        /// <summary>
        /// Returns the instance's own list, so callers see later changes and can change it.
        /// </summary>
        public List<ChatEmojiInfo> lstImageInfo
        {
            get
            {
                return this.m_lstImageInfo;
            }
        }

        /// <summary>
        /// Null unless the enemy-streak overload built it.
        /// </summary>
        public PosLinkInfo PosLinkInfo
        {
            get
            {
                return this.kPosLinkInfo;
            }
        }

        /// <summary>
        /// Non-zero only after the gift overload, which narrows the item id to int.
        /// </summary>
        public int ItemID
        {
            get
            {
                return this.itemID;
            }
        }

        /// <summary>
        /// Set only by the two speech overloads.
        /// </summary>
        public byte KuafuType
        {
            get
            {
                return this.bKuafuType;
            }
        }

        /// <summary>
        /// Empty unless GenerateRegion found an address and a chat service.
        /// </summary>
        public string Region
        {
            get
            {
                return this.strRegion;
            }
        }
    }
}
