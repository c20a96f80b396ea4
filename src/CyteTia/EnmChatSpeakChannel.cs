namespace CyteTia
{
    public enum EnmChatSpeakChannel
    {
        eChatSpeakChannel_All = 0,
        eChatSpeakChannel_World = 1,
        eChatSpeakChannel_Country = 2,
        eChatSpeakChannel_Team = 3,
        eChatSpeakChannel_Family = 4,
        eChatSpeakChannel_Chat = 5,
        eChatSpeakChannel_System = 6,
        eChatSpeakChannel_Chief = 7,
        eChatSpeakChannel_ZoneLocal = 8,
        eChatSpeakChannel_Faction = 9,
        eChatSpeakChannel_Combat = 10,
        eChatSpeakChannel_MyChat = 11,
        eChatSpeakChannel_ALLChat = 12,
        eChatSpeakChannel_KuaFu = 13,
    }
}
