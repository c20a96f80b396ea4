using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Collects the frame rate FPSDetector records and, once a minute, reports its average,
    /// minimum and maximum as a CyteTia_FPS event.
    /// </summary>
    public class ReportFPS : ReportBase
    {
        private float report_interval = 60f;
        private float last_reportTime;
        private int count;
        private float sum;
        private float min = float.MaxValue;
        private float max;

        public void RecordFPS(float curFPS)
        {
            count++;
            sum += curFPS;
            min = Mathf.Min(min, curFPS);
            max = Mathf.Max(max, curFPS);
        }

        public override void Update()
        {
            // Uses real time, so time scaling does not delay reports. The first report comes just
            // over 60 seconds after startup.
            if (Time.realtimeSinceStartup - last_reportTime > report_interval)
            {
                last_reportTime = Time.realtimeSinceStartup;
                Report();
            }
        }

        public override void DoReport()
        {
            // With no samples nothing is sent, which also avoids dividing by zero and reporting
            // float.MaxValue as the minimum.
            if (count == 0)
            {
                return;
            }
            ReportService reportService = ((IReportSystem)GameKernel.Get(EServiceType.ReportSys)).GetReportService();
            if (reportService == null)
            {
                return;
            }
            reportService.AddReportSeg(eReportEvent.CyteTia_FPS, "OpenID", ApolloManager.TDIR_OPEN_ID.ToString());
            reportService.AddReportSeg(eReportEvent.CyteTia_FPS, "WorldID", EnterGameData.m_ZoneId.ToString());
            // Samples of 30, 40 and 50 give AvgFPS 40.0, MinFPS 30.0 and MaxFPS 50.0.
            reportService.AddReportSeg(eReportEvent.CyteTia_FPS, "AvgFPS", (sum / count).ToString("0.0"));
            reportService.AddReportSeg(eReportEvent.CyteTia_FPS, "MinFPS", min.ToString("0.0"));
            reportService.AddReportSeg(eReportEvent.CyteTia_FPS, "MaxFPS", max.ToString("0.0"));
            reportService.Report(eReportEvent.CyteTia_FPS, true);
        }

        public override void Clean()
        {
            count = 0;
            sum = 0f;
            // min restarts at float.MaxValue so that the next sample always replaces it.
            min = float.MaxValue;
            max = 0f;
        }
    }
}
