namespace CyteTia
{
    /// <summary>
    /// Role data kind the game data centre keeps a manager for, beside HeroCreateData.
    /// </summary>
    public class SkillDescriptorData : RoleData
    {
    }
}
