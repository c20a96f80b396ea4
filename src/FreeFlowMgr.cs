/*
 * Builds a signed link to a web page for the current player and opens it in the in-game browser,
 * and reports whether the current connection address matches a stored one. OpenHtml gathers the
 * platform type, open ID and a timestamp. It signs them with an MD5 over those values plus the
 * channel and a secret key that is decrypted with DES. It then appends them, together with an
 * access token from the protocol service, as query parameters. Instance creates one shared object
 * on first use, while the static DES helpers share only the fixed IV array.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using CyteTia;
using CyteTia.Framework;

public class FreeFlowMgr
{
    //公参
    //序列号 平台分配 用于唯一标示客户端由您提供
    private const string CHANNEL = "CHANNEL_ID_PLACEHOLDER";

    #region 字符拼接的内容以及顺序
    // ?OutUid={客户端类型如android 以及对应android系统的账户ID}
    // &OutUidType= {客户端类型如android 以及对应android系统的账户id}&
    // Token={拼token串}
    // &Timestamp= {服务器时间戳}
    // &Channel={公参不变}
    // &AccessToken={控的access token}
    #endregion
    //公参
    //秘钥 平台分配 由平台提供
    private const string SECRET_KEY = "SECRET_KEY_PLACEHOLDER";

    //公参 
    //接口的URL地址例如：
    private const string REQ_URL = "https://chong.qq.com/mobile/special_traffic_tortetro.shtml";

    protected FreeFlowMgr() { }

    private static FreeFlowMgr instance = null;

    public static FreeFlowMgr Instance
    {
        get
        {
            if(instance == null)
            {
                instance = new FreeFlowMgr();
            }

            return instance;
        }
    }

    //解密secretkey
    private string GetSecretKey()
    {
        // The secret key is stored as Base64 DES ciphertext and decrypted on every call.
        // DecryptDES uses the whole key string's UTF-8 bytes, so that string must encode to
        // exactly eight bytes.
        return DecryptDES(SECRET_KEY, "KEY_HERE");
    }

    //获取QQ信息
    private string GetOutUidType()
    {
        // Sends the enum's numeric value, so a platform value of 1 becomes "1".
        return ((int)EnterGameData.m_ePlatForm).ToString();
    }

    //用户的openid
    private string GetOutUid()
    {
        return ApolloManager.TDIR_OPEN_ID;
    }

    //获取时间
    private string GetTimeStamp()
    {
        // The double timestamp is cast to float and then rounded to the nearest integer, so the
        // string never has a fractional part.
        return Mathf.RoundToInt((float)TimeUtility.GetDoubleStampTime()).ToString();
    }

    /// <summary>
    /// 拼接token
    /// </summary>
    /// <returns></returns>
    private string MakeToken()
    {
        string outUidType = GetOutUidType();  //qq类型 android = 1
        string outUid = GetOutUid();          //openid
        string timestamp = GetTimeStamp();    //时间戳
        string secretkey = GetSecretKey();    //密钥
        string channel = CHANNEL;             //运营号

        // The parts are joined with no separators in the order OutUid, OutUidType, timestamp,
        // channel, secret. For example, uid "abc", type "1" and time "100" give "abc1100" followed
        // by the channel and secret. Any change of order changes the digest.
        return SysUtl.Md5Sum(outUid+outUidType+timestamp+channel+secretkey);
    }

    /// <summary>
    /// 获取token
    /// </summary>
    /// <returns></returns>
    private string GetAccessToken()
    {
        IBaseProtocalSys baseProtocalSys = null;
        baseProtocalSys = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);

        // When the service is not registered this returns null, and StringBuilder.Append then adds
        // nothing after "AccessToken=".
        if(baseProtocalSys != null)
        {
            return baseProtocalSys.GetAccessToken();
        }
        return null;
    }

    /// <summary>
    /// DES加密
    /// </summary>
    /// <param name="encryptString">待加密字符串</param>
    /// <param name="encryptKey">加密密钥</param>
    /// <returns></returns>
    public static string EncryptDES(string encryptString, string encryptKey)
    {
        // Only the first eight characters of the key are used, and Substring throws if the key is
        // shorter. Those characters give eight bytes only when they are ASCII.
        byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
        byte[] rgbIV = Keys;
        byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
        DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
        MemoryStream mStream = new MemoryStream();
        CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
        cStream.Write(inputByteArray, 0, inputByteArray.Length);
        try
        {
            // If completing the final block throws, the exception is caught and the method
            // continues with whatever bytes were already written.
            cStream.FlushFinalBlock();
        }
        catch (Exception)
        {
        }
        finally
        {
            cStream.Close();
            mStream.Close();
            dCSP.Clear();
        }
        // MemoryStream.ToArray still works after the stream is closed, which is why the result can
        // be read after the finally block.
        string result = Convert.ToBase64String(mStream.ToArray());

        cStream.Close();
        mStream.Close();
        dCSP.Clear();
        return result;
    }

    /// <summary>
    /// The same IV is used for encryption and decryption, so both must agree for a round trip.
    /// </summary>
    private static byte[] Keys = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

    /// <summary>
    /// DES解密
    /// </summary>
    /// <param name="decryptString"></param>
    /// <param name="decryptKey"></param>
    /// <returns></returns>
    public static string DecryptDES(string decryptString, string decryptKey)
    {
        byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey);
        byte[] rgbIV = Keys;
        // Invalid Base64 throws here, outside the try block, and the exception reaches the caller.
        byte[] inputByteArray = Convert.FromBase64String(decryptString);
        DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
        MemoryStream mStream = new MemoryStream();
        CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
        cStream.Write(inputByteArray, 0, inputByteArray.Length);
        try
        {
            cStream.FlushFinalBlock();
        }
        catch (Exception)
        {
        }
        finally
        {
            cStream.Close();
            mStream.Close();
            dCSP.Clear();
        }
        string result = Encoding.UTF8.GetString(mStream.ToArray());

        cStream.Close();
        mStream.Close();
        dCSP.Clear();
        return result;
    }
   

    public void OpenHtml()
    {
        string outUidType = GetOutUidType();  //qq类型 android = 1
        string outUid = GetOutUid();          //openid
        string token = MakeToken();
        string timestamp = GetTimeStamp();
        string channel = CHANNEL;             //运营号

        string accessToken = GetAccessToken();

        StringBuilder stringBuilder = new StringBuilder(REQ_URL);
        // Values are appended as they are, without URL escaping, in the fixed parameter order.
        stringBuilder.Append("?OutUid=").Append(outUid)
                    .Append("&OutUidType=").Append(outUidType)
                    .Append("&Token=").Append(token)
                    .Append("&Timestamp=").Append(timestamp)
                    .Append("&Channel=").Append(channel)
                    .Append("&AccessToken=").Append(accessToken);

        SysUtl.OpenUrl(stringBuilder.ToString(), false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
    }

    public bool isUsingFreeFlow
    {
        get
        {
            // True only when m_mllConnectUrl is set and m_ConnectUrl equals it by value.
            return EnterGameData.m_mllConnectUrl != null && EnterGameData.m_ConnectUrl.Equals(EnterGameData.m_mllConnectUrl);
        }
    }

    public int freeType
    {
        get
        {
            // Returns the numeric value of the m_mllType enum.
            return (int)EnterGameData.m_mllType;
        }
    }
}
