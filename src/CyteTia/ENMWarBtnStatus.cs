namespace CyteTia
{
    public enum ENMWarBtnStatus
    {
        eInvalid = 0,
        eSignUp = 1,
    }
}
