namespace CyteTia
{
    public static class eActorAttrType
    {
        public const int Speed = 0;
    }
}
