namespace CyteTia
{
    public enum GameBaseConfEnum
    {
        TaoFaNum = 0,
        ExpBuffID = 1,
    }
}
