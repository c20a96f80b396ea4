/*
 * Owns the three reporters and wires network and pause events into them. Initialize registers the
 * handlers, marks the service initialized and fills reportList in FPS, package, network order.
 * Update forwards to each reporter in that order, and UnInitialize removes the handlers and
 * empties the list. Connect errors and failed reconnects are appended to reportNetWork, while a
 * successful reconnect sends its report. isPause mirrors the application pause state and is read
 * when the network report is built.
 */
using Apollo;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
namespace CyteTia
{
	public class ReportSystem : Singleton<ReportSystem>, IInitializeable, IUpdateable, IReportSystem
	{
		/// <summary>
		/// Set by OnAppPause; ReportNetwork sends it as the Status segment.
		/// </summary>
		public bool isPause;
		protected eServiceState m_eServiceState;
		private ReportService reportService;
		public ReportFPS reportFPS = new ReportFPS();
		public ReportPackage reportPackage = new ReportPackage();
		public ReportNetwork reportNetWork = new ReportNetwork();
		public uint uiServiceLevel
		{
			get;
			set;
		}
		/// <summary>
		/// Update walks this list; until Initialize runs, it is empty and no reporter is updated.
		/// </summary>
		private List<ReportBase> reportList = new List<ReportBase>();
		public void Initialize()
		{
			this.RegisterEventHandler();
			this.m_eServiceState = eServiceState.Initialized;
			this.reportList.Add(this.reportFPS);
			this.reportList.Add(this.reportPackage);
			this.reportList.Add(this.reportNetWork);
		}
		public void UnInitialize()
		{
			this.UnRegisterEventHandler();
			this.m_eServiceState = eServiceState.Shutdown;
			this.reportList.Clear();
		}
		public eServiceState GetServiceState()
		{
			return this.m_eServiceState;
		}
		private void RegisterEventHandler()
		{
			Singleton<NetworkSys>.Instance.m_OnReconnect.RegisterHandler(new ConnectEventWithResult(this.OnReconnectedHandler));
			Singleton<NetworkSys>.Instance.m_OnConnectError.RegisterHandler(new ConnectEventWithResult(this.OnConnectErrorHandler));
			// Both reconnect-success events route to the same handler, so if both fire for one
			// reconnection, the network report is sent twice.
			Singleton<NetworkSys>.Instance.m_OnReConnectedSucessEvent.RegisterHandler(new ConnectEventWithType(this.OnReconnectedSuccessHandler));
			Singleton<NetworkSys>.Instance.m_OnReConnectedLoginSucessEvent.RegisterHandler(new ConnectEventWithType(this.OnReconnectedSuccessHandler));
			GameKernel.m_EventOnApplicationPause.RegisterHandler(new OnAppPauseHandler(this.OnAppPause));
		}
		private void OnAppPause(bool bIfAppPause)
		{
			if (bIfAppPause)
			{
				this.isPause = true;
			}
			else
			{
				this.isPause = false;
			}
		}
		private void UnRegisterEventHandler()
		{
			Singleton<NetworkSys>.Instance.m_OnReconnect.UnregisterHandler(new ConnectEventWithResult(this.OnReconnectedHandler));
			Singleton<NetworkSys>.Instance.m_OnConnectError.UnregisterHandler(new ConnectEventWithResult(this.OnConnectErrorHandler));
			Singleton<NetworkSys>.Instance.m_OnReConnectedSucessEvent.UnregisterHandler(new ConnectEventWithType(this.OnReconnectedSuccessHandler));
			Singleton<NetworkSys>.Instance.m_OnReConnectedLoginSucessEvent.UnregisterHandler(new ConnectEventWithType(this.OnReconnectedSuccessHandler));
			GameKernel.m_EventOnApplicationPause.UnregisterHandler(new OnAppPauseHandler(this.OnAppPause));
		}
		private void OnConnectErrorHandler(eYlmConnectorType connectorType, ApolloResult result)
		{
			this.reportNetWork.AddReconnectInfo(connectorType, result);
		}
		private void OnReconnectedHandler(eYlmConnectorType connectorType, ApolloResult result)
		{
			// A reconnect result of Success triggers a report of the failures gathered so far; any
			// other result is recorded as one more failure.
			if (result == ApolloResult.Success)
			{
				this.reportNetWork.DoReport();
			}
			else
			{
				this.reportNetWork.AddReconnectInfo(connectorType, result);
			}
		}
		private void OnReconnectedSuccessHandler(eYlmConnectorType connectorType)
		{
			this.reportNetWork.DoReport();
		}
		private void OnConnectedSuccessHandler(eYlmConnectorType connectorType, ApolloResult result, ApolloLoginInfo loginInfo)
		{
			this.reportNetWork.DoReport();
		}
		public void Update()
		{
			for (int i = 0; i < this.reportList.Count; i++)
			{
				this.reportList[i].Update();
			}
		}
		public ReportService GetReportService()
		{
			// Resolved lazily and cached once found; if no performance detector is registered it
			// stays null and is looked up again on the next call, and the reporters log an error
			// and skip.
			if (this.reportService == null)
			{
				IPerformanceDetector performanceDetector = (IPerformanceDetector)GameKernel.Get(EServiceType.PerformanceDetector);
				if (performanceDetector != null)
				{
					this.reportService = performanceDetector.GetReportServiceInstance();
				}
			}
			return this.reportService;
		}
		/// <summary>
		/// Thin forwarders, so callers feed samples to the reporters through the singleton.
		/// </summary>
		public void RecordFPS(float curFPS)
		{
			this.reportFPS.RecordFPS(curFPS);
		}
		public void RecordPackage(uint protoID, int time, int size)
		{
			this.reportPackage.RecordPackage(protoID, time, size);
		}
	}
}
