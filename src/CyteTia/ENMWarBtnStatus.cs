namespace CyteTia
{
    public enum ENMWarBtnStatus
    {
        /// <summary>
        /// Values are cast from the battle status, so both compare as the same integers.
        /// </summary>
        eInvalid = (int)eWarBattleStatus.eNone,
        eSignUp = (int)eWarBattleStatus.eSignUpOn,
    }
}
