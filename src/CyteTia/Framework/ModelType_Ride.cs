namespace CyteTia.Framework
{
    public static class ModelType_Ride
    {
        public const int MT_SPIRIT = 0;
    }
}
