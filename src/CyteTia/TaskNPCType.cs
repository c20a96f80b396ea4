namespace CyteTia
{
    public enum TaskNPCType
    {
        /// <summary>
        /// Zero, so this is also the value of an unset TaskNPCType.
        /// </summary>
        NPCTASK_NEW_BEI = 0,
    }
}
