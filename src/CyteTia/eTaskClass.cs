namespace CyteTia
{
    public enum eTaskClass
    {
        /// <summary>
        /// TaskType_Travel is 0, so an unset class reads as Travel.
        /// </summary>
        TaskType_Travel = 0,
        TaskType_MainLine = 1,
        TaskType_emperor = 2,
    }
}
