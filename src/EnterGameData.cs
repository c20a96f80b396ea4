/*
 * Holds login-session state for the whole game in static fields: whitelist flags, platform,
 * connect-server addresses, zone and world IDs, chosen player and role, social profile data and
 * the device ID. Nothing is instantiated; callers read and write the fields directly. Server names
 * for world IDs come from m_dicNodeDictionry, which has to be filled before any lookup.
 */
using UnityEngine;
using System.Collections.Generic;
using GCloud;

public class EnterGameData
{
    //推荐国家
    public static net.ENMCountryID m_eRecommendCountryID;

    public static net.EnmAccountUserType m_UserType = net.EnmAccountUserType.ENM_ACC_USER_TYPE_NOT_IN_WHITELIST;
    public static net.EnmAccountUserType m_UserType1 = net.EnmAccountUserType.ENM_ACC_USER_TYPE_NOT_IN_WHITELIST;
    public static net.EnmAccountUserType m_UserType2 = net.EnmAccountUserType.ENM_ACC_USER_TYPE_NOT_IN_WHITELIST;
    public static net.EnmAccountUserType m_UserType3 = net.EnmAccountUserType.ENM_ACC_USER_TYPE_NOT_IN_WHITELIST;
    public static net.EnmAccountUserType m_UserType4 = net.EnmAccountUserType.ENM_ACC_USER_TYPE_NOT_IN_WHITELIST;

    public static bool IsInIOSCheck()
    {
        // Only m_UserType1 decides the result; the other user-type fields are not read here.
        return m_UserType1 == net.EnmAccountUserType.ENM_ACC_USER_TYPE_IN_WHITELIST;
    }

    public static CyteTia.HeroCreateData heroCreateData = new CyteTia.HeroCreateData();

    // 登录过程中的数据
    public static Apollo.ApolloPlatform m_ePlatForm = Apollo.ApolloPlatform.LD;//平台
    
    // 连接服
    public static string m_ConnectUrl = string.Empty;//连接的IP
    public static string m_normalConnectUrl = null;    //普通区服IP
    public static string m_mllConnectUrl = null; //摸黑区服Ip
    public static uint m_mllType = 0;  //摸黑区服的TYPE

    public static int m_iConnectNodeID = 0;
    public static int m_iConnectParentID = 0;
    public static string m_LoginServerName = string.Empty;
    public static int m_ZoneId = 0;
    public static int m_WorldId = 0;

    // 角色服
    public static int m_iPlayerID = 0;
    public static ulong m_uiHeroRoleID = 0;

    public static string m_SnsName;
    public static string m_SnsHead;

    static private string m_DeviceID = string.Empty;

    public static string ConnectIDIp
    {
        get
        {
            // Zero means no node, so the result is empty.
            if (m_iConnectNodeID != 0)
            {
                int a = ((m_iConnectNodeID >> 24) & 0xFF);
                int b = ((m_iConnectNodeID >> 16) & 0xFF);
                int c = ((m_iConnectNodeID >> 8) & 0xFF);
                int d = ((m_iConnectNodeID >> 0) & 0xFF);
				return string.Format("{0}.{1}.{2}.{3}", d, c, b, a);
            }
            return string.Empty;
        }
    }

    public static string DeviceID
    {
        get
        {
            // The ID is fetched through a static Java call and cached. An empty or null result is
            // fetched again on the next read.
            if (string.IsNullOrEmpty(m_DeviceID))
            {
                AndroidJavaClass jClass = new AndroidJavaClass("tw.com.dranoren.yld.ApolloTest");
                if (jClass != null)
                {
                    string methodName = "GetDeviceID";
                    m_DeviceID = jClass.CallStatic<string>(methodName);
                    jClass.Dispose();
                    jClass = null;
                }
                else
                {
                    CyteTia.Debug.Error("jClass is null");

                }
            }
            // A null result becomes an empty string, so callers never get null.
            if (m_DeviceID == null)
                m_DeviceID = string.Empty;

            return m_DeviceID;
        }
    }
    
    // 国战获取服名
    public static string GetSerVerNameByWorldID(int iWorldID)
    {
        // This value is returned when the world ID has no node.
        string playerName = "Nil";
        GCloud.TdirTreeNode stdr;
        if (m_dicNodeDictionry.TryGetValue(iWorldID, out stdr))
        {
            playerName = stdr.name;
        }
        return playerName;
    }

    /// <summary>
    /// Maps a world ID to its directory node. GetSerVerNameByWorldID calls TryGetValue on it
    /// directly, so it must be assigned first.
    /// </summary>
    public static Dictionary<int, TdirTreeNode> m_dicNodeDictionry;
}
