namespace CyteTia
{
    public enum ACTORPROPERTY
    {
        PETLV = 0,
        BINDGOLD = 1,
        EXP = 2,
    }
}
