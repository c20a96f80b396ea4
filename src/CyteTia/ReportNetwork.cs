/*
 * Accumulates failed connect and reconnect attempts and turns them into one network-reconnect
 * report. AddReconnectInfo appends each failure in arrival order. DoReport reads that list
 * together with network state, account, platform, scene, zone and the pause flag kept on the
 * ReportSystem singleton. It then writes thirteen named segments to the report service and calls
 * Report for the event. DoReport leaves the list intact, so the failures stay until Clean empties
 * it.
 */
#define YLM_LOG_ERROR_ON
using Apollo;
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
namespace CyteTia
{
	/// <summary>
	/// Collects failed connect and reconnect attempts and sends them as a single
	/// CyteTia_NetworkReconnect event.
	/// </summary>
	public class ReportNetwork : ReportBase
	{
		/// <summary>
		/// One failed attempt: which connector failed and the result it returned; DoReport reads
		/// only the result.
		/// </summary>
		public struct ReconnectInfo
		{
			public eYlmConnectorType connType;
			public ApolloResult result;
		}
		/// <summary>
		/// Failures in the order they arrived; however many there are, only the first three feed
		/// the errcode and errinfo fields.
		/// </summary>
		private List<ReconnectInfo> reconnInfos = new List<ReconnectInfo>();
		public override void DoReport()
		{
			// GetReportService can return null when no performance detector is registered; then
			// nothing is reported and the recorded failures are kept.
			ReportService reportService = ((IReportSystem)GameKernel.Get(EServiceType.ReportSys)).GetReportService();
			if (reportService == null)
			{
				Debug.Error("reportService is null !");
				return;
			}
			// The event struct is only a staging area; each of its fields is copied into a segment
			// further down.
			ReportNetworkReconnectEvent reportNetworkReconnectEvent = default(ReportNetworkReconnectEvent);
			reportNetworkReconnectEvent.m_strNetworkType = ApolloNetworkService.Instance.GetNetworkState().ToString();
			reportNetworkReconnectEvent.m_strOpenID = ApolloManager.TDIR_OPEN_ID.ToString();
			reportNetworkReconnectEvent.m_strPlatform = EnterGameData.m_ePlatForm.ToString();
			ISceneMgr iSceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
			int currentSceneID = iSceneMgr.GetCurrentSceneID();
			reportNetworkReconnectEvent.m_strSceneID = currentSceneID.ToString();
			reportNetworkReconnectEvent.m_strWorldID = EnterGameData.m_ZoneId.ToString();
			// RetryNum counts every recorded failure, not just the three detailed ones: with five
			// failures it is "5", while errcode1..3 come from entries 0, 1 and 2.
			int count = reconnInfos.Count;
			reportNetworkReconnectEvent.m_strRetryNum = count.ToString();
			// bool.ToString gives "True" or "False"; the flag is set by ReportSystem.OnAppPause.
			reportNetworkReconnectEvent.m_strStatus = Singleton<ReportSystem>.Instance.isPause.ToString();
			string errorCode1;
			// A slot past the end of the list becomes an empty string, so all six error segments
			// are always sent; with one failure, errcode2, errcode3, errinfo2 and errinfo3 are
			// empty.
			if (reconnInfos.Count > 0)
			{
				ReconnectInfo reconnectInfo = reconnInfos[0];
				// errcode is the numeric value of the ApolloResult, while the matching errinfo
				// below is its enum name, so the same entry yields both forms.
				int result = (int)reconnectInfo.result;
				errorCode1 = result.ToString();
			}
			else
			{
				errorCode1 = string.Empty;
			}
			reportNetworkReconnectEvent.m_strErrorCode1 = errorCode1;
			string errorCode2;
			if (reconnInfos.Count > 1)
			{
				ReconnectInfo reconnectInfo = reconnInfos[1];
				int result = (int)reconnectInfo.result;
				errorCode2 = result.ToString();
			}
			else
			{
				errorCode2 = string.Empty;
			}
			reportNetworkReconnectEvent.m_strErrorCode2 = errorCode2;
			string errorCode3;
			if (reconnInfos.Count > 2)
			{
				ReconnectInfo reconnectInfo = reconnInfos[2];
				errorCode3 = ((int)reconnectInfo.result).ToString();
			}
			else
			{
				errorCode3 = string.Empty;
			}
			reportNetworkReconnectEvent.m_strErrorCode3 = errorCode3;
			string errorInfo1;
			if (reconnInfos.Count > 0)
			{
				ReconnectInfo reconnectInfo = reconnInfos[0];
				errorInfo1 = reconnectInfo.result.ToString();
			}
			else
			{
				errorInfo1 = string.Empty;
			}
			reportNetworkReconnectEvent.m_strErrorInfo1 = errorInfo1;
			string errorInfo2;
			if (reconnInfos.Count > 1)
			{
				ReconnectInfo reconnectInfo = reconnInfos[1];
				errorInfo2 = reconnectInfo.result.ToString();
			}
			else
			{
				errorInfo2 = string.Empty;
			}
			reportNetworkReconnectEvent.m_strErrorInfo2 = errorInfo2;
			reportNetworkReconnectEvent.m_strErrorInfo3 = ((reconnInfos.Count <= 2) ? string.Empty : reconnInfos[2].result.ToString());
			// Segments are appended in this order to the list the service keeps for the event;
			// Report then handles that whole list at once.
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "NetworkType", reportNetworkReconnectEvent.m_strNetworkType);
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "Platform", reportNetworkReconnectEvent.m_strPlatform);
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "OpenID", reportNetworkReconnectEvent.m_strOpenID);
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "SceneID", reportNetworkReconnectEvent.m_strSceneID);
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "WorldID", reportNetworkReconnectEvent.m_strWorldID);
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "RetryNum", reportNetworkReconnectEvent.m_strRetryNum);
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "Status", reportNetworkReconnectEvent.m_strStatus);
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "errcode1", reportNetworkReconnectEvent.m_strErrorCode1);
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "errcode2", reportNetworkReconnectEvent.m_strErrorCode2);
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "errcode3", reportNetworkReconnectEvent.m_strErrorCode3);
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "errinfo1", reportNetworkReconnectEvent.m_strErrorInfo1);
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "errinfo2", reportNetworkReconnectEvent.m_strErrorInfo2);
			reportService.AddReportSeg(eReportEvent.CyteTia_NetworkReconnect, "errinfo3", reportNetworkReconnectEvent.m_strErrorInfo3);
			reportService.Report(eReportEvent.CyteTia_NetworkReconnect, true);
		}
		public override void Clean()
		{
			reconnInfos.Clear();
		}
		/// <summary>
		/// Called from ReportSystem for connect errors and failed reconnects; there is no cap, so
		/// the list grows until Clean runs.
		/// </summary>
		public void AddReconnectInfo(eYlmConnectorType connectorType, ApolloResult result)
		{
			ReconnectInfo reconnectInfo = default(ReconnectInfo);
			reconnectInfo.connType = connectorType;
			reconnectInfo.result = result;
			reconnInfos.Add(reconnectInfo);
		}
	}
}
