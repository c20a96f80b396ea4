namespace CyteTia.Framework
{
    public enum PropertyTypes
    {
        CountryID = 0,
    }
}
