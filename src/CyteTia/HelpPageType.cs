namespace CyteTia
{
    public enum HelpPageType
    {
        CountryWarFire = 0,
    }
}
