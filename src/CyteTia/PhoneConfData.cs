using System;
using System.IO;

namespace CyteTia
{
    /// <summary>
    /// The device's hardware figures used to rate it: CPU cores, the highest CPU frequency in MHz
    /// and the total memory in MB. A figure the system does not report stays 0.
    /// </summary>
    public class PhoneConfData
    {
        private static PhoneConfData m_sInstance = null;

        public int CpuCores;
        public int MaxFreqHz;
        public int TotalMemory;

        public static PhoneConfData GetInstance()
        {
            if (m_sInstance == null)
            {
                m_sInstance = new PhoneConfData();
            }
            return m_sInstance;
        }

        public void Init()
        {
            CpuCores = Environment.ProcessorCount;
            TotalMemory = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / 1048576);
            MaxFreqHz = 0;
            for (int i = 0; i < CpuCores; i++)
            {
                string path = "/sys/devices/system/cpu/cpu" + i + "/cpufreq/cpuinfo_max_freq";
                int kHz;
                if (File.Exists(path) && int.TryParse(File.ReadAllText(path).Trim(), out kHz))
                {
                    MaxFreqHz = Math.Max(MaxFreqHz, kHz / 1000);
                }
            }
        }
    }
}
