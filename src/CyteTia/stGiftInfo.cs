/*
 * Pairs a gift notification with its config row and show start time.
 */
namespace CyteTia
{
    internal class stGiftInfo
    {
        public net.CSNotifyBeautyGift csGiftInfo;
        public pelnelix.BeautyGiftConf confData;
        public float BeginShowTime;
    }
}
