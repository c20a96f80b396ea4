/*
 * Keeps per-protocol statistics for network packages and reports the five slowest on a fixed
 * interval. RecordPackage folds each sample into a dictionary keyed by protocol ID. Update, driven
 * by ReportSystem.Update, calls Report once more than report_interval seconds of real time have
 * passed. DoReport ranks the entries by their worst time and writes twenty slot segments plus
 * identity fields. Clean empties the dictionary.
 */
#define YLM_LOG_ERROR_ON
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using CyteTia.Framework;
namespace CyteTia
{
	public class ReportPackage : ReportBase
	{
		public struct PackageInfo
		{
			public uint protoID;
			public int count;
			public int maxTime;
			public int size;
		}
		/// <summary>
		/// Number of ranked slots; each of the four field groups emits exactly this many segments.
		/// </summary>
		private const int TopCount = 5;
		private float report_interval = 60f;
		private float last_reportTime;
		private List<PackageInfo> packageInfosLst = new List<PackageInfo>();
		private Dictionary<uint, PackageInfo> packageInfosDict = new Dictionary<uint, PackageInfo>();
		public override void Update()
		{
			// realtimeSinceStartup is not scaled by Time.timeScale, and last_reportTime starts at
			// 0, so the first report comes just over 60 seconds after startup.
			if (Time.realtimeSinceStartup - last_reportTime > report_interval)
			{
				last_reportTime = Time.realtimeSinceStartup;
				Report();
			}
		}
		public override void Clean()
		{
			packageInfosDict.Clear();
		}
		public override void DoReport()
		{
			ReportService reportService = ((IReportSystem)GameKernel.Get(EServiceType.ReportSys)).GetReportService();
			if (reportService == null)
			{
				Debug.Error("reportService is null !");
				return;
			}
			// A fresh snapshot is taken on every report; the field is overwritten, not
			// accumulated.
			packageInfosLst = packageInfosDict.Values.ToList();
			// Comparing b to a sorts in descending order, so index 0 holds the protocol with the
			// largest maxTime.
			packageInfosLst.Sort((PackageInfo a, PackageInfo b) => b.maxTime.CompareTo(a.maxTime));
			reportService.AddReportSeg(eReportEvent.CyteTia_Package, "OpenID", ApolloManager.TDIR_OPEN_ID.ToString());
			reportService.AddReportSeg(eReportEvent.CyteTia_Package, "WorldID", EnterGameData.m_ZoneId.ToString());
			reportService.AddReportSeg(eReportEvent.CyteTia_Package, "Platform", EnterGameData.m_ePlatForm.ToString());
			reportService.AddReportSeg(eReportEvent.CyteTia_Package, "ResVersion", VersionHelper.GetResVersion());
			for (int i = 0; i < TopCount; i++)
			{
				// Keys run ProtoID1..ProtoID5; slots past the list's end get empty strings, so
				// with two protocols, slots 3 to 5 are blank.
				reportService.AddReportSeg(eReportEvent.CyteTia_Package, "ProtoID" + (i + 1), (packageInfosLst.Count > i) ? packageInfosLst[i].protoID.ToString() : string.Empty);
			}
			for (int i = 0; i < TopCount; i++)
			{
				reportService.AddReportSeg(eReportEvent.CyteTia_Package, "ProtoID" + (i + 1) + "Cnt", (packageInfosLst.Count > i) ? packageInfosLst[i].count.ToString() : string.Empty);
			}
			for (int i = 0; i < TopCount; i++)
			{
				reportService.AddReportSeg(eReportEvent.CyteTia_Package, "ProtoID" + (i + 1) + "Size", (packageInfosLst.Count > i) ? packageInfosLst[i].size.ToString() : string.Empty);
			}
			for (int i = 0; i < TopCount; i++)
			{
				reportService.AddReportSeg(eReportEvent.CyteTia_Package, "ProtoID" + (i + 1) + "Time", (packageInfosLst.Count > i) ? packageInfosLst[i].maxTime.ToString() : string.Empty);
			}
			reportService.Report(eReportEvent.CyteTia_Package, true);
		}
		public void RecordPackage(uint protoID, int time, int size)
		{
			PackageInfo packageInfo;
			// PackageInfo is a struct, so TryGetValue yields a copy; only the write back at the
			// end stores the changes.
			if (!packageInfosDict.TryGetValue(protoID, out packageInfo))
			{
				packageInfo = default(PackageInfo);
				packageInfo.protoID = protoID;
				packageInfo.count = 1;
				packageInfo.size = size;
				packageInfo.maxTime = time;
				packageInfosDict.Add(protoID, packageInfo);
				return;
			}
			packageInfo.count++;
			// size follows the slowest sample only: samples (time 30, size 100), (50, 200) and
			// (20, 300) leave count 3, maxTime 50 and size 200.
			if (time > packageInfo.maxTime)
			{
				packageInfo.maxTime = time;
				packageInfo.size = size;
			}
			packageInfosDict[protoID] = packageInfo;
		}
	}
}
