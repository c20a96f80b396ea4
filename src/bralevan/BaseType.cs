/// <summary>
/// 数据结构表
/// </summary>
namespace bralevan
{
    /// <summary>
    /// Values 1 and 2 are read from the refresh tables and server messages, so renumbering breaks
    /// existing data.
    /// </summary>
    public enum RefreshInfoType
    {
        CYCLE_REFRESH = 1,
        TIME_POINT_REFRESH = 2,
    }

    /// <summary>
    /// Shares its codes with EnmPWorldEndStatus and with the pelnelix copy; change all of them
    /// together.
    /// </summary>
    public enum PWorldStatusInfo
    {
        MACRO_FAILED_PWORLD_END = 1,
        MACRO_SUCC_PWORLD_END = 2,
    }

    /// <summary>
    /// The same codes are declared in pelnelix.RefreshMsgInfoType, and the two must stay equal.
    /// </summary>
    public enum RefreshMsgInfoType
    {
        REFRESH_TYPE_MAP = 1,
        REFRESH_TYPE_ZONE = 2,
        REFRESH_TYPE_COUNTRY = 3,
        REFRESH_TYPE_WORLD = 4,
    }

    public enum UnionSkillTypeInfo
    {
        SPELL_NPC_COMM_ATTACK = 1,
        SPELL_NPC_SPELL_ATTACK_1 = 2,
        SPELL_NPC_SPELL_ATTACK_2 = 3,
        SPELL_NPC_SPELL_ATTACK_3 = 4,
        SPELL_NPC_READY = 5,
        SPELL_NPC_SPELL_BUFF_1 = 6,
        SPELL_NPC_SPELL_BUFF_2 = 7,
        SPELL_NPC_SPELL_BACKUP_BLOOD_1 = 8,
        SPELL_NPC_SPELL_BACKUP_BLOOD_2 = 9,
    }

    public enum PlusSkillTypeInfo
    {
        MACRO_NPC_SPELL_BACKUP_BLOOD_1 = 1,
        MACRO_NPC_SPELL_BACKUP_BLOOD_2 = 2,
    }
    
    /// <summary>
    /// The member spelling SPECAIL is used as it stands, so renaming it would break callers.
    /// </summary>
    public enum SpecialGatherGainType
    {
        MACRO_SPECAIL_GATHER_BUFF = 1,
        MACRO_SPECAIL_GATHER_EXP = 2,
        MACRO_SPECAIL_GATHER_Item = 3,
    }

    /// <summary>
    /// Starts at 0, unlike the gain type, so 0 means one person and not an unset value.
    /// </summary>
    public enum SpecialGatherGainObject
    {
        MACRO_SPECAIL_GATHER_ONE_PERSON = 0,
        MACRO_SPECAIL_GATHER_FAMILY = 1,
        MACRO_SPECAIL_GATHER_FACTION = 2,
    }

    public enum eFamilyBuildingType
    {
        eJuYiTing = 1,
        eYanWuTang = 2,
        eFarmland = 3,
        eRanch = 4,
    }
}
