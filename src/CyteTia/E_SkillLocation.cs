namespace CyteTia
{
    public enum E_SkillLocation
    {
        /// <summary>
        /// This member is 0, so it is this type's default value.
        /// </summary>
        ThrActiveSkill = 0,
    }
}
