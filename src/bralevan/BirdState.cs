namespace bralevan
{
    public enum BirdState
    {
        BirdState_End = 0,
        BirdState_Fly = 1,
    }
}
