namespace CyteTia
{
    public static class Audio
    {
        /// <summary>
        /// The three magic statue sound ids run consecutively from 0 to 2.
        /// </summary>
        public const int UI_MagicStatue_Get = 0;
        public const int UI_MagicStatue_Effect = 1;
        public const int UI_MagicStatue_Button = 2;
    }
}
