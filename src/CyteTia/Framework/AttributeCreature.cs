namespace CyteTia.Framework
{
    public enum AttributeCreature
    {
        eCrt_RoleID = 0,
        eCrt_CountryID = 1,
    }
}
