namespace CyteTia
{
    public enum eRoleAttr
    {
        eRA_country = 0,
        eRA_roleID = 1,
        eRA_name = 2,
    }
}
