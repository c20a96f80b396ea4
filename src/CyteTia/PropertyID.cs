namespace CyteTia
{
    public enum PropertyID
    {
        PROPERTY_MUTICHARACTERCURLEVEL = 0,
    }
}
