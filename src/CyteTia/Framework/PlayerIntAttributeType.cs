namespace CyteTia.Framework
{
    public enum PlayerIntAttributeType
    {
        SavageClothQuality = 0,
    }
}
