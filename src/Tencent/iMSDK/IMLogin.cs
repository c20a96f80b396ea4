/*
 * Forwards Android login operations to a Java login class through IMSingleton's OptCallJava.
 * SetChannel and SetType store the requested channel and sub-channel in fields. Every login sends
 * the sub-channel and GetBindInfo sends the channel, so those setters need to run first.
 * Asynchronous calls register a callback for an integer tag and pass a listener naming one of the
 * On... handlers at the end. That handler gives Java's result string to ConsumeCallback with the
 * same result type used at registration. All public login variants end in one private Login
 * overload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Tencent.iMSDK
{	
    /// 登录类
	public class IMLogin : IMSingleton<IMLogin>
    {
		private string clz_JavaClazz = "com.tencent.imsdk.android.api.login.IMSDKLogin";

		/// <summary>
		/// Last value passed to SetChannel, kept even if Java rejected it; empty until SetChannel
		/// runs.
		/// </summary>
		private string mCurrentChannel = String.Empty;

		/// <summary>
		/// Set only by SetType and sent as the sub-channel argument of every login.
		/// </summary>
		private string mCurSubChannel = String.Empty;

        private IMLogin() : base()
		{
			callbacks = new Hashtable();
		}

		// 子类需复写此函数
        public override string GetJavaClazz()
		{
			return clz_JavaClazz;
		}

		private AndroidJavaObject ListToNative<T>(List<T> list)
		{
			// A null list still produces an empty ArrayList, so Java always receives a list
			// object.
			AndroidJavaObject jlist = new AndroidJavaObject("java.util.ArrayList");
			if(list != null)
			{
				foreach (T t in list)
				{
					// ArrayList.add returns a boolean, hence Call<Boolean>.
					jlist.Call<Boolean>("add", t);
				}
			}
			return jlist;
		}
		
        /// <summary>
        /// 初始化
        /// </summary>
		public void Initialize()
		{
			try
			{
				IMLog.Log("IMLogin OnStart() ...");
				CallInitialWithContext();
			}
			catch(Exception e)
			{
                IMLog.LogError("login Initialize catch exception : " + e.Message + " , at : " + e.StackTrace);
			}
		}

        /// <summary>
        /// 请求指定的登录方式
        /// </summary>
        /// <param name="channel">登录方式 QQ,WX 等</param>
        /// <returns>是否有不支持的登录方式 true 成功 false 失败 </returns>
		public Boolean SetChannel(string channel)
		{
            bool channelSupport = false;
			try
			{
                // Stored before the Java call, so GetChannel reports this value even when
                // setChannel returns false or throws.
                mCurrentChannel = channel;
                IMLog.Log("call unity function SetChannel : " + mCurrentChannel);
                channelSupport = this.OptCallJava<Boolean>("setChannel", channel);
			}
			catch(Exception e)
			{
                IMLog.LogError("login SetChannel catch exception : " + e.Message + " , at : " + e.StackTrace);
                // Any failure counts as an unsupported channel.
                channelSupport = false;
			}
            return channelSupport;
		}

        /// <summary>
        /// 获取当前登录方式
        /// </summary>
        /// <returns>登录方式</returns>
		public String GetChannel()
		{
			return mCurrentChannel;
		}

        public void SetType(string type)
        {
            // Only stored here; it takes effect at the next login call.
            mCurSubChannel = type;
            IMLog.Log("current sub channel is" + mCurSubChannel);
        }

        public void LoginWithConfirmCode(string confirmCode, IMSDKCallback<IMLoginResult> callback = null)
        {
            // Non-strict login with no permission list, carrying the confirmation code.
            this.Login(false, callback, null, true, confirmCode);
        }

		public void Login(IMSDKCallback<IMLoginResult> callback = null, List<String> permissionList = null, Boolean needGuid = true)
		{
            // Forwards in non-strict mode with the default empty confirm code.
            this.Login(false, callback, permissionList);
		}

        public void StrictLogin(IMSDKCallback<IMLoginResult> callback = null, List<String> permissionList = null)
        {
            // Differs from Login only in passing true for strict mode.
            this.Login(true, callback, permissionList);
        }

        private void Login(Boolean isStrictMode = false, IMSDKCallback<IMLoginResult> callback = null, List<String> permissionList = null, Boolean needGuid = true, string confirmCode = "")
        {
            try
            {
                Int32 cb = this.RegisterCallback<IMLoginResult>(callback);
                IMLog.Log("call unity function Login with strict mode " + isStrictMode + ", tag : " + cb);
                // Java receives, in order: the confirm code, the sub-channel, the strict flag, the
                // permission list as a Java ArrayList, and the listener tied to OnLogin.
                this.OptCallJava("login", confirmCode, mCurSubChannel, isStrictMode, ListToNative<String>(permissionList), CreateIMSDKResultListener(cb, "OnLogin"));
            }
            catch (Exception e)
            {
                IMLog.Log("login real Login catch exception:" + e.Message + " , at : " + e.StackTrace);
            }
        }

        public void QuickLogin(IMSDKCallback<IMLoginResult> callback = null)
        {
            try
            {
                Int32 cb = this.RegisterCallback<IMLoginResult>(callback);
                IMLog.Log("call unity function QuickLogin with tag : " + cb);

                this.OptCallJava("quickLogin", CreateIMSDKResultListener(cb, "OnQuickLogin"));
            }
            catch (Exception e)
            {
                IMLog.LogError("login QuickLogin catch exception:" + e.Message + " , at : " + e.StackTrace);
            }
        }

		public Boolean IsLogin()
		{
			try
			{
				// Any exception is reported as not logged in.
				return this.OptCallJava<Boolean>("isLogin");
			}
			catch(Exception e)
			{
                IMLog.Log("login IsLogin catch exception:" + e.Message + " , at : " + e.StackTrace);
				return false;
			}
		}
		
        public void Logout(IMSDKCallback<IMSDKResult> callback = null)
		{
			try
			{
                Int32 cb = this.RegisterCallback<IMSDKResult>(callback);
                IMLog.Log("call unity function Logout with tag : " + cb);

                // The callback type is IMSDKResult, which matches the consume call in OnLogout.
                this.OptCallJava("logout", CreateIMSDKResultListener(cb, "OnLogout"));
			}
			catch(Exception e)
			{
                IMLog.LogError("login Logout catch exception:" + e.Message + " , at : " + e.StackTrace);
			}
		}

		public void Bind(string channel, IMSDKCallback<IMLoginResult> callback = null, string subChannel = "", string extrasJsonStr = "")
		{
			try
			{
                Int32 cb = this.RegisterCallback<IMLoginResult>(callback);
                IMLog.Log("call unity function Bind with tag : " + cb);

                // Java receives the channel, the subChannel, the listener and a null last
                // argument; extrasJsonStr is not sent.
                this.OptCallJava("bind", channel, subChannel, CreateIMSDKResultListener(cb, "OnBind"), null);
			}
			catch(Exception e)
			{
                IMLog.Log("login Bind catch exception:" + e.Message + " , at : " + e.StackTrace);
			}
		}

        public void GetBindInfo(IMSDKCallback<IMBindInfoResult> callback = null)
        {
            try
            {
                Int32 cb = this.RegisterCallback<IMBindInfoResult>(callback);
                IMLog.Log("call unity function GetBindInfo with tag : " + cb);

                // Uses the channel stored by SetChannel, which is empty if SetChannel was never
                // called.
                this.OptCallJava("getBindInfo", mCurrentChannel, CreateIMSDKResultListener(cb, "OnGetBindInfo"));
            }
            catch (Exception e)
            {
                IMLog.Log("login GetBindInfo catch exception:" + e.Message + " , at : " + e.StackTrace);
            }
        }

        public IMLoginResult GetLoginResult()
		{
			try
			{
                AndroidJavaObject jsonObj = this.OptCallJava<AndroidJavaObject>("getLoginResult");
                // toUnityString on the Java object gives the JSON text from which IMLoginResult is
                // built.
                string jsonString = jsonObj.Call<string>("toUnityString");
                IMLog.Log("get login result json string : " + jsonString);
                IMLoginResult loginResult = new IMLoginResult(jsonString);
                return loginResult;
            }
			catch(Exception e)
			{
                IMLog.Log("login IsLogin catch exception:" + e.Message + " , at : " + e.StackTrace);
                // On any failure, including a null jsonObj, the caller still gets an object with
                // code 0 and the exception message.
                IMLoginResult loginResult = new IMLoginResult();
                loginResult.IMSDKRetCode = 0;
                loginResult.IMSDKRetMsg = e.Message;
                return loginResult;
			}
		}

        public void OnGetBindInfo(string result)
        {
            IMLog.Log("native GetBindInfo OnGetBindInfo result : " + result);
            // Matches the IMBindInfoResult registered in GetBindInfo.
            this.ConsumeCallback<IMBindInfoResult>(result);
        }

        public void OnLogin(String result)
        {
            IMLog.Log("native Login OnLogin result : " + result);
            this.ConsumeCallback<IMLoginResult>(result);
        }

        public void OnQuickLogin(String result)
        {
            IMLog.Log("native Login OnQuickLogin result : " + result);
            this.ConsumeCallback<IMLoginResult>(result);
        }

        public void OnBind(String result)
        {
            IMLog.Log("native Login OnBind result : " + result);
            // Bind registered an IMLoginResult callback, so its reply is consumed as that type.
            this.ConsumeCallback<IMLoginResult>(result);
        }

        public void OnLogout(String result)
        {
            IMLog.Log("native Logout OnLogout result : " + result);
            this.ConsumeCallback<IMSDKResult>(result);
        }
	}
}
