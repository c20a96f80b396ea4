namespace CyteTia
{
    /// <summary>
    /// eTaskType and ETaskType differ only in case and are separate types.
    /// </summary>
    public enum eTaskType
    {
        Npc_Talk = 0,
        Condition = 1,
        ChickenFeatherLetter = 2,
        Gather = 3,
    }

    public enum ETaskType
    {
        MainTask = 0,
        CircleTask = 1,
    }
}
