namespace CyteTia
{
    public enum RankScopeType
    {
        /// <summary>
        /// Declared out of value order. The values run from 1 to 3.
        /// </summary>
        RankScopeCountryAndWorld = 3,
        RankScopeWorld = 2,
        RankScopeCountry = 1,
    }
}
