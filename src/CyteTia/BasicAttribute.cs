namespace CyteTia
{
    public enum BasicAttribute
    {
        enSpeed = 0,
        enAtkPhysical = 1,
        enAtkMagic = 2,
        enDefPhysical = 3,
        enDefMagic = 4,
        enHP = 5,
        enMaxHP = 6,
    }
}
