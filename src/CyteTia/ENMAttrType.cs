namespace CyteTia
{
    public enum ENMAttrType
    {
        eRoleAttr_level = 0,
    }
}
