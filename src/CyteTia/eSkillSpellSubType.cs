namespace CyteTia
{
    public enum eSkillSpellSubType
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        eSST_Thrust = 0,
    }
}
