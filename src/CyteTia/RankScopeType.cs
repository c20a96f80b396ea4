namespace CyteTia
{
    public enum RankScopeType
    {
        RankScopeCountryAndWorld = 0,
        RankScopeWorld = 1,
        RankScopeCountry = 2,
    }
}
