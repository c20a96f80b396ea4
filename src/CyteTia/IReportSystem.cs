/*
 * Declares reporting hooks: access to the ReportService, FPS samples, and per-packet records of
 * protocol ID, time and size.
 */
using System;

namespace CyteTia
{
    public interface IReportSystem
    {
        ReportService GetReportService();
        void RecordFPS(float curFPS);
        void RecordPackage(UInt32 protoID, int time, int size);
    }
}
