namespace CyteTia
{
    public enum EYLMSGDEFINE
    {
        MSG_GET_MEM_EQUIP_LIST = 60008,
        MSG_SERACH_FMY_MEM_EQUIP = 60009,
        MSG_HELP_FAMILY_EQUIP_STAR = 60010,
    }
}
