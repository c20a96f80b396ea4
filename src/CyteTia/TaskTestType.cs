namespace CyteTia
{
    public enum TaskTestType
    {
        /// <summary>
        /// Explicit values; 0 is also what an unset TaskTestType holds.
        /// </summary>
        LvSys_CompleteAllEquipComposeTask = 0,
        LvSys_CompleteAllEquipInlaidTask_V2 = 1,
    }
}
