namespace CyteTia
{
    public enum eAttributeId
    {
        ENMAId_WorldFrom = 0,
        ENMAId_CountryID = 1,
        ENMAId_GenderID = 2,
        ENMAId_Level = 3,
    }
}
