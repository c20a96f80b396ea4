namespace CyteTia
{
    public static class _SoundEvent
    {
        /// <summary>
        /// Plain int constants numbered 0 to 4, not an enum.
        /// </summary>
        public const int joystic_click = 0;
        public const int joystic_click_close = 1;
        public const int UI_BTN_EquipUp = 2;
        public const int astrolabe_str_up = 3;
        public const int astrolabe_str_lose = 4;
    }
}
