namespace CyteTia
{
    public enum EPlayerAttrName
    {
        RoleUid = 0,
    }
}
