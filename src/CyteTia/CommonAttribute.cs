namespace CyteTia
{
    public enum CommonAttribute
    {
        ATTRIBUTE_IBINSOERSILVER = 0,
        ATTRIBUTE_IGOLD = 1,
    }
}
