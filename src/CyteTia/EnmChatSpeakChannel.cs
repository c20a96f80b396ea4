namespace CyteTia
{
    /// <summary>
    /// Values are ids, not indexes: 10 and 12 have no member, so an array sized by member count
    /// cannot be indexed with them.
    /// </summary>
    public enum EnmChatSpeakChannel
    {
        eChatSpeakChannel_All = 0,
        eChatSpeakChannel_System = 1,
        eChatSpeakChannel_World = 2,
        eChatSpeakChannel_Country = 3,
        eChatSpeakChannel_Family = 4,
        eChatSpeakChannel_Team = 5,
        eChatSpeakChannel_ZoneLocal = 6,
        eChatSpeakChannel_Chat = 7,
        eChatSpeakChannel_Chief = 8,
        eChatSpeakChannel_Faction = 9,
        eChatSpeakChannel_Combat = 11,
        eChatSpeakChannel_KuaFu = 13,
        eChatSpeakChannel_MyChat = 14,
        eChatSpeakChannel_ALLChat = 15,
    }
}
