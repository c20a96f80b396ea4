namespace CyteTia
{
    public enum AttrTypeIndex
    {
        LEVEL = 0,
    }
}
