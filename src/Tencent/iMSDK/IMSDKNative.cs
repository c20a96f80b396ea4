// Stand-in for the iMSDK native side: it signs in whoever asks as the local test account of the settings TestOpenId and TestToken, and gives that account as the login result.
using System;
using System.Collections.Generic;
using System.Text.Json;
using Apollo;
using UnityEngine;

namespace Tencent.iMSDK
{
    /// <summary>
    /// Settings are read from the environment, else from BootConfig.ini. Answers are posted to the
    /// frame loop, as the native SDK's messages arrive on a later frame.
    /// </summary>
    public static class IMSDKNative
    {
        private static string s_Channel = string.Empty;
        private static bool s_SignedIn;

        public static object Call(string method, object[] args)
        {
            switch (method)
            {
                case "setChannel":
                    s_Channel = (string)args[0];
                    return true;
                case "login":
                case "quickLogin":
                case "bind":
                    Report(args, SignIn());
                    return null;
                case "logout":
                    s_SignedIn = false;
                    Report(args, Result(1, "success"));
                    return null;
                case "isLogin":
                    return s_SignedIn;
                case "getLoginResult":
                    return new NativeResult(JsonSerializer.Serialize(s_SignedIn ? SignIn() : Result(0, "not signed in")));
                case "getSubChannelId":
                    return SubChannelId();
                case "getBindInfo":
                case "prepare":
                case "showActivationView":
                case "requestPermissions":
                    Report(args, Result(1, "success"));
                    return null;
                default:
                    return null;
            }
        }

        private static Dictionary<string, object> SignIn()
        {
            string openId = Setting("TestOpenId");
            string token = Setting("TestToken");
            if (string.IsNullOrEmpty(openId) || string.IsNullOrEmpty(token))
            {
                return Result(0, "no test account: set TestOpenId and TestToken");
            }
            s_SignedIn = true;
            Dictionary<string, object> result = Result(1, "success");
            result["OpenId"] = openId;
            result["InnerToken"] = token;
            result["ChannelToken"] = token;
            result["Channel"] = s_Channel;
            result["ChannelUserId"] = openId;
            result["GuidUserNick"] = openId;
            return result;
        }

        private static int SubChannelId()
        {
            switch (s_Channel)
            {
                case "wechat":
                    return 1;
                case "LD":
                    return 5;
                case "Guest":
                    return 6;
                case "Facebook":
                    return 7;
                default:
                    return 0;
            }
        }

        private static string Setting(string key)
        {
            string value = Environment.GetEnvironmentVariable(key);
            return string.IsNullOrEmpty(value) ? IniMgr.Instance.GetValue(key) : value;
        }

        private static Dictionary<string, object> Result(int retCode, string retMsg)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            result["IMSDKRetCode"] = retCode;
            result["IMSDKRetMsg"] = retMsg;
            return result;
        }

        private static void Report(object[] args, Dictionary<string, object> result)
        {
            foreach (object arg in args)
            {
                IMSDKResultListener listener = arg as IMSDKResultListener;
                if (listener != null)
                {
                    result["Tag"] = listener.Tag;
                    string json = JsonSerializer.Serialize(result);
                    ApolloUpdate.Post(() => listener.Report(json));
                }
            }
        }

        /// <summary>
        /// A result object of the native side: toUnityString gives its JSON.
        /// </summary>
        private class NativeResult : AndroidJavaObject
        {
            private readonly string m_Json;

            public NativeResult(string json) : base(string.Empty)
            {
                m_Json = json;
            }

            public override T Call<T>(string methodName, params object[] args)
            {
                return methodName == "toUnityString" ? (T)(object)m_Json : base.Call<T>(methodName, args);
            }
        }
    }
}
