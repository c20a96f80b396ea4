/*
 * Buffers named key/value segments per report event and provides platform log hooks. AddReportSeg
 * appends to the event's list and creates the list on first use. Report discards that list's
 * contents. ReportQos serializes the values into a query string, starts a web request and clears
 * the list. _Report and _ReportiOS prefix a local timestamp and hand the text to a native Java
 * class or to NativeInterface.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
namespace CyteTia
{
	public class ReportService
	{
		/// <summary>
		/// Per-event segment lists; a list is created once, then cleared and reused, and never
		/// removed.
		/// </summary>
		private Dictionary<eReportEvent, List<KeyValuePair<string, string>>> m_ReportDic = new Dictionary<eReportEvent, List<KeyValuePair<string, string>>>();
		/// <summary>
		/// A string.Format template: doubled braces are literal braces, {0} takes the number of
		/// strings and {1} takes the quoted, comma-separated strings.
		/// </summary>
		private static string Qos_Url = "http://qos-report.example:8001?tqos={{\"Head\":{{\"Cmd\":5}},\"Body\":{{\"QOSRep\":{{\"BusinessID\":1,\"QosNum\":1,\"Flag\":1,\"QosList\":[{{\"QosID\":17739,\"QosVal\":0,\"AppendDescFlag\":2,\"AppendDesc\":{{\"Comm\":{{\"IntNum\":0,\"IntList\":[],\"StrNum\":{0},\"StrList\":[{1}]}}}}}}]}}}}}} ";
		/// <summary>
		/// Static, so it is shared by all instances; ReportQos empties it before and after use.
		/// </summary>
		private static StringBuilder m_StringBuilder = new StringBuilder(1024);
		/// <summary>
		/// Requests still in flight are held here so they can be disposed once finished.
		/// </summary>
		private List<WWW> m_PendingQos = new List<WWW>();
		private static ReportService ms_Instance = null;
		public static ReportService GetInstance()
		{
			if (ms_Instance == null)
			{
				ms_Instance = new ReportService();
			}
			return ms_Instance;
		}
		public void AddReportSeg(eReportEvent eEvent, string strSeg, string strSegValue)
		{
			List<KeyValuePair<string, string>> list = null;
			if (m_ReportDic.TryGetValue(eEvent, out list))
			{
				list.Add(new KeyValuePair<string, string>(strSeg, strSegValue));
				return;
			}
			list = new List<KeyValuePair<string, string>>();
			list.Add(new KeyValuePair<string, string>(strSeg, strSegValue));
			m_ReportDic[eEvent] = list;
		}
		public void Report(eReportEvent eEvent, bool bIsReal = true)
		{
			List<KeyValuePair<string, string>> list = null;
			if (!m_ReportDic.TryGetValue(eEvent, out list))
			{
				return;
			}
			// Empties the event's segments so the next round starts fresh; an event that never had
			// a segment is ignored.
			list.Clear();
		}
		public void ReportQos(eReportEvent eEvent)
		{
			List<KeyValuePair<string, string>> list = null;
			if (!m_ReportDic.TryGetValue(eEvent, out list))
			{
				return;
			}
			m_StringBuilder.Remove(0, m_StringBuilder.Length);
			m_StringBuilder.Append("\"");
			m_StringBuilder.Append(eEvent.ToString());
			m_StringBuilder.Append("\"");
			int i;
			// Only values are sent, not keys, and the event name comes first: segments "a" and "b"
			// for event E give "E","a","b" with a count of 3, hence list.Count + 1.
			for (i = 0; i < list.Count; i++)
			{
				m_StringBuilder.Append(",");
				m_StringBuilder.Append("\"");
				m_StringBuilder.Append(list[i].Value);
				m_StringBuilder.Append("\"");
			}
			string str = string.Format(ReportService.Qos_Url, list.Count + 1, m_StringBuilder.ToString());
			WWW wWW = new WWW(str);
			m_StringBuilder.Remove(0, m_StringBuilder.Length);
			list.Clear();
			// Finished requests are disposed and dropped before the new one is queued, so the list
			// holds the new request plus those not yet done.
			m_PendingQos.RemoveAll(ReleaseIfDone);
			m_PendingQos.Add(wWW);
			wWW = null;
		}
		private static bool ReleaseIfDone(WWW www)
		{
			if (!www.isDone)
			{
				return false;
			}
			www.Dispose();
			return true;
		}
		public void ReportLog(string strLog)
		{
			this._Report("AddCustomData", strLog);
		}
		public void ReportAddUI(UIID id)
		{
			this._Report("ReportUI", "OpenUI:" + id);
		}
		public void ReportDelUI(UIID id)
		{
			this._Report("ReportUI", "CloseUI:" + id);
		}
		public void ReportScene(int iSceneID, int iCountryID)
		{
			this._Report("ReportScene", string.Concat(new object[]
			{
				"CurScene:",
				iCountryID,
				" ",
				iSceneID
			}));
		}
		public void ReportQGameKitLog(string data)
		{
		}
		public void ReportNetMsgLog(bool bSend, uint ID)
		{
		}
		private void _Report(string methodName, string reportLog)
		{
			DateTime now = DateTime.Now;
			// The format gives a millisecond-precision local timestamp followed by two spaces
			// before the text.
			string str = now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + reportLog;
			using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("tw.com.dranoren.yld.ApolloTest"))
			{
				// methodName names the static Java method invoked; the stamped string is its only
				// argument.
				androidJavaClass.CallStatic(methodName, new object[]
				{
					str
				});
			}
		}
		private void _ReportiOS(eReportType eType, string reportLog)
		{
			DateTime now = DateTime.Now;
			string str = now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + reportLog;
			// The report type is passed as its integer value.
			NativeInterface.PushCustomLog((int)eType, str);
		}
	}
}
