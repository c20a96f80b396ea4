// Stand-in for the iMSDK result types: each is filled from the JSON the native side reports, field by field name.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace Tencent.iMSDK
{
    public interface JsonSerializable
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class JsonProp : Attribute
    {
        public string Name;

        public JsonProp(string name)
        {
            Name = name;
        }
    }

    public class IMSDKResult : JsonSerializable
    {
        public int IMSDKRetCode;
        public string IMSDKRetMsg;
        public int ThirdRetCode;
        public string ThirdRetMsg;

        public IMSDKResult()
        {
        }

        public IMSDKResult(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return;
            }
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                foreach (JsonProperty property in doc.RootElement.EnumerateObject())
                {
                    FieldInfo field = GetType().GetField(property.Name, BindingFlags.Public | BindingFlags.Instance);
                    if (field != null)
                    {
                        field.SetValue(this, property.Value.Deserialize(field.FieldType));
                    }
                }
            }
        }
    }

    public class IMLoginResult : IMSDKResult
    {
        public string OpenId;
        public string InnerToken;
        public string Channel;
        public int ChannelId;
        public string ChannelToken;
        public string ChannelUserId;
        public List<string> ChannelPermissions;
        public int GameId;
        public string GuidUserNick;
        public string GuidUserBirthday;
        public int GuidUserSex;
        public string GuidUserPortrait;
        public string RetExtraJson;

        public IMLoginResult()
        {
        }

        public IMLoginResult(string json) : base(json)
        {
        }
    }

    public class IMBindInfoResult : IMSDKResult
    {
        public IMBindInfoResult(string json) : base(json)
        {
        }
    }

    public class IMWebViewTicketResult : IMSDKResult
    {
        public string Ticket;
    }

    public class IMWebViewStatusResult : IMSDKResult
    {
        public bool IsOpen;
        public bool CanGoBack;
        public bool CanGoForward;
    }

    public class IMWebViewActionResult : IMSDKResult
    {
        public int StateCode;
    }

    public static class IMLog
    {
        public static void Log(string message)
        {
            Console.WriteLine("[iMSDK] " + message);
        }

        public static void LogError(string message)
        {
            Console.Error.WriteLine("[iMSDK] " + message);
        }
    }
}

namespace iMSDKAdapter
{
    public class IMSDKRelationInfo
    {
        public string OpenId;
        public string UserName;
        public int Gender;
        public string PictureUrl;
        public int ChannelId;
    }

    public class IMSDKRelationCollection
    {
        public List<IMSDKRelationInfo> FriendList = new List<IMSDKRelationInfo>();
    }

    /// <summary>
    /// Service ids for IApollo.GetService under the adapter's names, numbered as ApolloServiceType.
    /// </summary>
    public enum iMSDKServiceType
    {
        kSns = 2
    }

    public enum eServiceType
    {
        Login = 0,
        Pay = 1
    }

    public enum ServiceName
    {
        AccountService = 0,
        LDService = 207
    }

    public class IMSDKLocalMessage
    {
    }

    public class IMSDKPushResult
    {
    }
}
