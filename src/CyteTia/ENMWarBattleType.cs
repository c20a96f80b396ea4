namespace CyteTia
{
    /// <summary>
    /// Zero is None, so an unset field of this type reads as no battle type.
    /// </summary>
    public enum ENMWarBattleType
    {
        eWarBattleType_None = 0,
        eWarBattleType_CountryWiam = 1,
        eWarBattleType_AllyCountryWiam = 2,
        eWarBattleType_TaiChang = 3,
        eWarBattleType_CityWar_Normal = 4,
        eWarBattleType_CityWar_Final = 5,
        eWarBattleType_FamilyPk = 6,
        eWarBattleType_FamilyPkFinal = 7,
        eWarBattleType_FamilyPkEqual50 = 8,
        eWarBattleType_FamilyPkEqual40 = 9,
    }
}
