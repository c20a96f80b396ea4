/*
 * Declares the device performance service. It covers Android memory figures returned as ints, a
 * memory size level, setting the graphic quality mode, the highest quality level, the current
 * quality and hardware settings, shadow support and the target frame update.
 */
namespace CyteTia
{
    public interface IPerformanceDetector
    {
        PhoneConfData GetPhoneConfDataInstance();
        ReportService GetReportServiceInstance();
        int GetAndroidTotalMemory();
        int GetAndroidAvailableMemory();
        int GetAndroidThresholdMemory();
        int GetAndroidTotalPss();
        eMemSizeLevel GetMemorySizeLevel();
        /// <summary>
        /// bForceChangeQuality is optional and defaults to false.
        /// </summary>
        void SetGraphicQualityMode(eGraphicQualityMode mode, bool bForceChangeQuality = false);
        eGraphicQualityLevel GetHighestGraphicQualityLevel();
        GraphicQualitySettings GetCurrentGraphicQualitySettings();
        HardwareLevelSettings GetCurrentHardwareLevelSettings();
        PerformanceConfig GetPerformanceConfig();
        bool IsSupportShadow();
        void UpdateCurTargetFrame();
    }
}
