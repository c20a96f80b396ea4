/*
 * Wraps the iMSDK lite web view behind one lazily created service. Initialize applies a layout
 * mode and registers an action callback that converts each SDK result to an ApolloResult and
 * raises OpenUrlEvent with the state code. Navigation methods forward straight to the SDK, while
 * the query methods convert the SDK result before handing it to the caller's callback. The
 * registered callback reads the event field when it fires, so handlers subscribed after Initialize
 * still receive events.
 */
using Apollo;
using Tencent.iMSDK;

namespace iMSDKAdapter
{
	/// 网页模块位置信息
	public class WebviewPosition
	{
		public bool Landscape = false; // 是否横屏
		public bool FullScreen = false; // 是否全屏显示
		public bool Center = false; // 是否居中显示
		public int X = 0; // x 坐标，全屏或居中时无效
		public int Y = 0; // y 坐标，全屏或居中时无效
		public int Height = 0;
		public int Width = 0;
	}
	
	/// 额外打开网页地址的信息
	public class ExtraUrlInfo
	{
		public bool NeedToolbar = false; // 是否需要工具栏
		public bool UseBrowser = false; // 是否使用浏览器打开
	}
	
	/// WebView 当前的状态
	public class StatusInfo
	{
		public bool IsOpen = false;
		public bool CanGoBack = false;
		public bool CanGoForward = false;
	}
	
	/// 网页模块
	class iMSDKWebviewService : ApolloObject, IiMSDKWebviewService
	{
		private static iMSDKWebviewService instance;
		
		/// <summary>
		/// Created on first access; the constructor is private, so callers obtain the service only
		/// through this property.
		/// </summary>
		public static iMSDKWebviewService Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new iMSDKWebviewService();
				}
				return instance;
			}
		}
		
		private iMSDKWebviewService()
		{
		}
		
		private WebviewOpenUrlHandle _OpenUrlEvent;
		public event WebviewOpenUrlHandle OpenUrlEvent
		{
			add
			{
				// Adding and removing under the same lock keeps concurrent subscriptions from
				// overwriting each other's combined delegate.
				lock(this)
				{
					this._OpenUrlEvent += value;
				}
			}
			
			remove
			{
				lock(this)
				{
					this._OpenUrlEvent -= value;
				}
			}
		}
		
		public bool Initialize(WebviewPosition aPosition)
		{
			var position = aPosition;
			// A null position returns false before any SDK call, leaving the web view
			// unconfigured.
			if (position == null)
				return false;

		    IMSingleton<IMWebViewLite>.Instance.Initialize();
			IMSingleton<IMWebViewLite>.Instance.SetScreenType(position.Landscape);
			// FullScreen outranks Center, which outranks X/Y; with both flags true only full
			// screen is set and Width and Height are ignored.
			if (position.FullScreen)
			{
				IMSingleton<IMWebViewLite>.Instance.SetFullScreen(position.FullScreen);
			}
			else if (position.Center)
			{
				IMSingleton<IMWebViewLite>.Instance.SetCenter(position.Center);
				IMSingleton<IMWebViewLite>.Instance.SetSize(position.Width, position.Height);
			}
			else
			{
				IMSingleton<IMWebViewLite>.Instance.SetPosition(position.X, position.Y, position.Width, position.Height);
			}
			IMSingleton<IMWebViewLite>.Instance.SetWebViewActionCallback(result =>
			{
				ApolloResult data = iMSDKCommon.ConvertFromIMSDKResult(result);
				// With no subscribers the converted result is dropped.
				if (_OpenUrlEvent != null)
				{
					_OpenUrlEvent(data, result.StateCode);
				}
			}, true);
			return true;
		}
		
		public void OpenUrl(string url, ExtraUrlInfo settings = null)
		{
			if (url == null)
				return;

			// Null settings open the page without a toolbar and inside the web view rather than a
			// browser.
			if (settings == null)
			{
				IMSingleton<IMWebViewLite>.Instance.OpenUrl(url, false, false);
			}
			else
			{
				IMSingleton<IMWebViewLite>.Instance.OpenUrl(url, settings.NeedToolbar, settings.UseBrowser);
			}
		}
		
		public void Close()
		{
			IMSingleton<IMWebViewLite>.Instance.Close();
		}
		
		public void GoBack()
		{
			IMSingleton<IMWebViewLite>.Instance.GoBack();
		}
		
		public void Forward()
		{
			IMSingleton<IMWebViewLite>.Instance.Forward();
		}
		
		public void Reload()
		{
			IMSingleton<IMWebViewLite>.Instance.Reload();
		}
		
		public void GetTicket(WebViewGetTicketCallback callback)
		{
			IMSingleton<IMWebViewLite>.Instance.GetTicket(result =>
			{
				ApolloResult data = iMSDKCommon.ConvertFromIMSDKResult(result);
				// The SDK request is still made when callback is null; its result is simply
				// discarded.
				if (callback != null)
				{
					callback(data, result.Ticket);
				}
			});
		}
		
		public void GetStatus(WebViewGetStatusCallback callback)
		{
			IMSingleton<IMWebViewLite>.Instance.GetStatus(result =>
			{
				ApolloResult data = iMSDKCommon.ConvertFromIMSDKResult(result);
				// A new StatusInfo is built for each reply, copying the three flags from the SDK
				// result.
				StatusInfo status = new StatusInfo();
				status.IsOpen = result.IsOpen;
				status.CanGoBack = result.CanGoBack;
				status.CanGoForward = result.CanGoForward;
				if (callback != null)
				{
					callback(data, status);
				}
			});
		}
	}
}
