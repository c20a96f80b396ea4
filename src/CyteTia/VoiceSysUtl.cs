namespace CyteTia
{
    public static class VoiceSysUtl
    {
        // The side-chain volume last set by AudioManager, 0 to 100.
        public static int CurSideChainVolume;
    }
}
