namespace CyteTia
{
    public enum eFamilyWelfareType
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        EquipStarHelper = 0,
    }
}
