namespace CyteTia.Framework
{
    /// <summary>
    /// AssistantCard is explicitly 0, so it is also this enum's default value.
    /// </summary>
    public enum EAwardChannelType
    {
        AssistantCard = 0,
    }
}
