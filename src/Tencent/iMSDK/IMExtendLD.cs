/*
 * Wraps a Java extension class on Android through the IMSingleton bridge. Each asynchronous
 * request registers a C# callback to get an integer tag, then sends Java a listener built from
 * that tag and the name of one of the On... handlers below. That handler receives Java's result
 * string and passes it to ConsumeCallback as an IMSDKResult. Initialize is the only place here
 * that calls CallInitialWithContext. Synchronous calls return Java values directly, and two
 * queries answer with constants.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Tencent.iMSDK
{
	public class IMExtendLD : IMSingleton<IMExtendLD>
    {
		/// <summary>
		/// Java class name exposed to the base class through the GetJavaClazz override.
		/// </summary>
		private string clz_JavaClazz = "com.tencent.imsdk.android.extend.ld.LDExtend";

        private IMExtendLD() : base()
		{
			// Gives this singleton its own empty callbacks table before any request registers a
			// callback.
			callbacks = new Hashtable();
		}

		// 子类需复写此函数
        public override string GetJavaClazz()
		{
			return clz_JavaClazz;
		}
		
		public void Initialize()
		{
			try
			{
				IMLog.Log("IMExtendLD OnStart() ...");
				CallInitialWithContext();
			}
			catch(Exception e)
			{
				IMLog.LogError("IMExtendLD Initialize catch exception : " + e.Message);
			}
		}

		public void Prepare(IMSDKCallback<IMSDKResult> callback, string[] args)
		{
			try
			{
				// The tag identifies this callback, and "OnPrepare" matches the handler below that
				// receives Java's reply. Exceptions are only logged, so the caller gets no signal
				// of a failed call.
				Int32 cb = this.RegisterCallback<IMSDKResult>(callback);

				this.OptCallJava("prepare", new object[]{CreateIMSDKResultListener(cb, "OnPrepare"), args});
			}
			catch(Exception e)
			{
				IMLog.LogError("Prepare catch exception : " + e.Message);
			}
		}

		public void ShowActivationView(IMSDKCallback<IMSDKResult> callback)
		{
			try
			{
				Int32 cb = this.RegisterCallback<IMSDKResult>(callback);

				this.OptCallJava("showActivationView", new object[]{CreateIMSDKResultListener(cb, "OnShowActivationView")});
			}
			catch(Exception e)
			{
				IMLog.LogError("ShowActivationView catch exception : " + e.Message);
			}
		}

		public void ReqPermissions(IMSDKCallback<IMSDKResult> callback, String permissions, String title)
		{
			try
			{
				Int32 cb = this.RegisterCallback<IMSDKResult>(callback);

				this.OptCallJava("requestPermissions", new object[]{CreateIMSDKResultListener(cb, "OnReqPermissions"), permissions, title});
			}
			catch(Exception e)
			{
				IMLog.LogError("ReqPermissions catch exception : " + e.Message);
			}
		}

		public void ExitGame()
		{
			try
			{
				// Fire-and-forget: no callback is registered and nothing comes back.
				this.OptCallJava("exitGame");
			}
			catch(Exception e)
			{
				IMLog.LogError("ExitGame catch exception : " + e.Message);
			}
		}

		public void OnPrepare(String result)
		{
			IMLog.Log("native OnPrepare  result : "+ result);
			// The result string is passed on unchanged, and the type argument matches the
			// IMSDKResult used when Prepare registered the callback.
			this.ConsumeCallback<IMSDKResult>(result);

		}

		public void OnReqPermissions(String result)
		{
			IMLog.Log("native OnReqPermissions  result : "+ result);
			this.ConsumeCallback<IMSDKResult>(result);

		}

		public void OnShowActivationView(String result)
		{
			IMLog.Log("native OnShowActivationView result : "+ result);
			this.ConsumeCallback<IMSDKResult>(result);
		}

		public int CurrentLoginType()
		{
			// There is no try/catch, so Java exceptions reach the caller. The Java method called
			// is getSubChannelId.
			return this.OptCallJava<Int32>("getSubChannelId");
		}

		public bool IsEnableFacebookAuth()
		{
			// Constant answer with no Java call.
			return false;
		}

		public bool UserHasLogin()
		{
			return false;
		}

		public void ShowFloatView(float x = 0,float y = 40)
		{
			// Only the method name reaches Java; the position arguments are not passed on.
			OptCallJava("showFloatView");
		}
		public void hideFloatView()
		{
			OptCallJava("dismissFloatView");
		}

		public void FacebookEventReport(String json)
		{
			// The JSON text goes to Java as the single argument.
			OptCallJava("facebookEventReport", new object[]{json});
		}
	}
}
