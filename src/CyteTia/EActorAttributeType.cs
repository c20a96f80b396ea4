namespace CyteTia
{
    public enum EActorAttributeType
    {
        Gender = 0,
        Mount = 1,
        Weapon = 2,
        Cloth = 3,
        Color = 4,
    }
}
