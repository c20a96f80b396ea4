/*
 * Translates between iMSDK and Apollo representations: result codes, login channel strings,
 * platform type strings, message types and pay channel names. Most conversions are plain switch
 * tables, but ConvertToiMSDKChannel and ConvertToiMSDKType also read the global
 * iMSDKAdapter.SDKType. The same platform can therefore map to different strings depending on
 * which publisher build is active. ConvertFromChannel turns channel strings such as "Toy_FB" or
 * "VNG_GU" back into platforms. The remaining classes carry account data; the bind and init info
 * classes serialize themselves through Apollo buffer writers and readers, field by field in a
 * fixed order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace iMSDKAdapter
{
    /// <summary>
    /// iMSDK数据结构转换到Apollo数据结构的辅助类。
    /// </summary>
    public class iMSDKCommon
    {
        /// <summary>
        /// 将iMSDK错误代码转换为Apollo错误代码。
        /// </summary>
        /// <param name="result">服务端返回的结果。</param>
        /// <returns>Apollo错误码。</returns>
        public static Apollo.ApolloResult ConvertFromIMSDKResult(Tencent.iMSDK.IMSDKResult result)
        {
            // The switch below always overwrites RetCode, and many iMSDK codes collapse onto one
            // Apollo code: 3, 5, 8, 9 and any unlisted code all become 1, and both 2004 and 2010
            // become 30027. Callers needing the exact cause must read Extend.
            Apollo.ApolloResult apolloResult = new Apollo.ApolloResult();
            switch (result.IMSDKRetCode)
            {
                // Code 0 is not success here: it maps to 6, while 1 and 2001 are the codes that
                // map to 0.
                case 0:
                    // 处理逻辑错误
                    apolloResult.RetCode = 6;
                    break;
                case 1:
                    // 成功
                    apolloResult.RetCode = 0;
                    break;
                case 2:
                    // iMSDK未初始化
                    apolloResult.RetCode = 12;
                    break;
                case 3:
                    // 网络异常，请求出错
                    apolloResult.RetCode = 1;
                    break;
                case 4:
                    // 传入参数错误
                    apolloResult.RetCode = 2;
                    break;
                case 5:
                    // 用户未同意登录态托管协议
                    apolloResult.RetCode = 1;
                    break;
                case 6:
                    // 服务器内部错误
                    apolloResult.RetCode = 3;
                    break;
                case 7:
                    // 请求第三方的时候返回 token 为空
                    apolloResult.RetCode = 11;
                    break;
                case 8:
                    // 服务器返回的串有误， 请联系 iMSDK 工作人员
                    apolloResult.RetCode = 1;
                    break;
                case 9:
                    // 服务器返回的串有误， 请联系 iMSDK 工作人员
                    apolloResult.RetCode = 1;
                    break;
                case 10:
                    // 没有需要被检查的支付
                    apolloResult.RetCode = 21;
                    break;
                // 2011 and 9010 share Apollo code 30017, and 2002 and 9014 share 30018.
                case 2011:
                    // 请登录后调用
                    apolloResult.RetCode = 30017;
                    break;
                case 2002:
                    // 本地状态已失效，需要重新走登录流程。
                    apolloResult.RetCode = 30018;
                    break;
                case 2003:
                    apolloResult.RetCode = 30026;
                    break;
                case 2004:
                case 2010:
                    apolloResult.RetCode = 30027;
                    break;
                case 2005:
                    apolloResult.RetCode = 6;
                    break;
                case 2001:
                    // 静默登录成功
                    apolloResult.RetCode = 0;
                    break;
                case 1000:
                    apolloResult.RetCode = 30001;
                    break;
                case 1001:
                    apolloResult.RetCode = 30002;
                    break;
                case 1004:
                    apolloResult.RetCode = 30003;
                    break;
                case 1007:
                    // 账号切换时的登录失败或者手QQ授权时的登录失败，游戏需要根据返回的 thirdCode 错误码去重新走仅 Toast 提示的登录
                    apolloResult.RetCode = 10;
                    break;
                // 1200 and 9999 both map to 10000.
                case 1200:
                case 9999:
                    apolloResult.RetCode = 10000;
                    break;
                case 9001:
                    apolloResult.RetCode = 30010;
                    break;
                case 9002:
                    apolloResult.RetCode = 30011;
                    break;
                case 9003:
                    apolloResult.RetCode = 30012;
                    break;
                case 9004:
                    apolloResult.RetCode = 30013;
                    break;
                case 9005:
                    apolloResult.RetCode = 30014;
                    break;
                case 9006:
                    apolloResult.RetCode = 30015;
                    break;
                case 9007:
                    apolloResult.RetCode = 30016;
                    break;
                case 9010:
                    apolloResult.RetCode = 30017;
                    break;
                case 9014:
                    apolloResult.RetCode = 30018;
                    break;
                case 9015:
                    apolloResult.RetCode = 30019;
                    break;
                case 9016:
                    apolloResult.RetCode = 30020;
                    break;
                case 9017:
                    apolloResult.RetCode = 30021;
                    break;
                case 9019:
                    apolloResult.RetCode = 30022;
                    break;
                case 9026:
                    apolloResult.RetCode = 30023;
                    break;
                case 9027:
                    apolloResult.RetCode = 30024;
                    break;
                case 9028:
                    apolloResult.RetCode = 30025;
                    break;
                case 9032:
                    apolloResult.RetCode = 6;
                    break;
                default:
                    // 其他未知错误
                    apolloResult.RetCode = 1;
                    break;
            }

            // The original iMSDK code and messages are copied unchanged, so code 9999 yields
            // RetCode 10000 with Extend 9999, and detail lost in the mapping stays available.
            apolloResult.Extend = result.IMSDKRetCode;
            apolloResult.Message = result.IMSDKRetMsg;
            apolloResult.ThirdCode = result.ThirdRetCode;
            apolloResult.ThirdMessage = result.ThirdRetMsg;
            return apolloResult;
        }

        /// <summary>
        /// 从IMSDK结果中获取provider返回的错误码。
        /// </summary>
        /// <param name="retMsg">服务端返回的结果JSON字符串。</param>
        /// <returns>provider返回的错误码。</returns>
        public static int GetThirdCodeFromIMSDKRetMsg(string retMsg)
        {
            // Returns 0 for null or empty input, a missing key, a missing terminating "&", an
            // empty value, or a value int.Parse rejects, so a result of 0 cannot be told apart
            // from a real third-party code of 0.
            int result = 0;
            if (!string.IsNullOrEmpty(retMsg))
            {
                // The key "thirdCode=" is 10 characters long, which is where the 10 in the offsets
                // below comes from; the value ends at the first "&" after the key.
                int startIndex = retMsg.IndexOf("thirdCode=", 0);
                int endIndex = startIndex >= 0 ? retMsg.IndexOf("&", startIndex) : -1;

                // startIndex must be greater than 0, so a key at the very start of the string is
                // not read, and the length test requires at least one character between "=" and
                // "&". For "a=1&thirdCode=123&b=2", startIndex is 4 and endIndex is 17, so
                // Substring(14, 3) yields "123".
                if(startIndex > 0 && endIndex > 0 && endIndex - startIndex > 10)
                {
                    string strthirdCode = retMsg.Substring(startIndex + 10, endIndex - startIndex - 10);
                    try
                    {
                        // A non-numeric or out-of-range value throws here and the exception is
                        // swallowed, leaving result at 0.
                        result = int.Parse(strthirdCode);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 将channel字符串转换为enum类型。
        /// </summary>
        /// <param name="channel">渠道字符串。</param>
        /// <returns>渠道enum。</returns>
        public static Apollo.ApolloPlatform ConvertFromChannel(string channel)
        {
            // Matching is exact and case-sensitive, which is why lowercase forms such as "wechat"
            // and "facebook" are listed separately; null or any unlisted string gives None.
            if (channel != null)
            {
                switch (channel)
                {
                    case "GameCenter":
                        return Apollo.ApolloPlatform.AppleGameCenter;
                    case "GooglePlay":
                        return Apollo.ApolloPlatform.GooglePlay;
                    case "WeChat":
                    case "wechat":
                        return Apollo.ApolloPlatform.Wechat;
                    // Publisher-prefixed channels such as "GRN_FB" or "VNG_FB" all collapse to the
                    // plain platform, so the publisher part is lost here.
                    case "Facebook":
                    case "facebook":
                    case "GRN_FB":
                    case "Toy_FB":
                    case "MTO_FB":
                    case "STV_FB":
                    case "VNG_FB":
                    case "VNGSEA_FB":
                        return Apollo.ApolloPlatform.Facebook;
                    case "Google":
                    case "Toy_GO":
                    case "MTO_GG":
                    case "VNG_GG":
                    case "VNGSEA_GG":
                    case "STV_GP":
                        return Apollo.ApolloPlatform.GooglePlus;
                    case "Guest":
                    case "GRN_GU":
                    case "Toy_GU":
                    case "FLKK_GU":
                    case "MTO_GU":
                    case "STV_GU":
                    case "VNG_GU":
                    case "VNGSEA_GU":
                        return Apollo.ApolloPlatform.Guest;
                    case "GM_UI":
                        return Apollo.ApolloPlatform.Gmei;
                    case "Link":
                        return Apollo.ApolloPlatform.Link;
                    case "FLKK":
                        return Apollo.ApolloPlatform.Kakao;
                    case "GRN_Gas":
                        return Apollo.ApolloPlatform.Garena;
                    case "GRN_BT":
                        return Apollo.ApolloPlatform.BeeTalk;
                    case "Toy_TW":
                        return Apollo.ApolloPlatform.Twitter;
                    case "Toy_EM":
                        return Apollo.ApolloPlatform.Email;
                    case "Efun":
                        return Apollo.ApolloPlatform.Efun;
                    case "MTO":
                        return Apollo.ApolloPlatform.MTO;
                    case "STV":
                        return Apollo.ApolloPlatform.Stove;
                    case "VNG_ZM":
                        return Apollo.ApolloPlatform.Zing;
                    case "VNG_ZL":
                        return Apollo.ApolloPlatform.Zalo;
                    // "ledou_login", which ConvertToiMSDKType produces for LD, and "LD", which
                    // ConvertToiMSDKChannel produces, both come back as LD.
                    case "ledou_login":
                    case "LD":
                        return Apollo.ApolloPlatform.LD;

                }
            }

            return Apollo.ApolloPlatform.None;
        }

        /// <summary>
        /// Maps the Apollo message type to integer codes 0 to 4, and any other value becomes 5.
        /// </summary>
        public static int ConvertFromApolloMessageType(ApolloMessageType type)
        {
            switch (type)
            {
                case ApolloMessageType.TEXT:
                    return 0;
                case ApolloMessageType.TEXT_DIALOG:
                    return 1;
                case ApolloMessageType.LINK:
                    return 2;
                case ApolloMessageType.LINK_DIALOG:
                    return 3;
                case ApolloMessageType.IMAGE:
                    return 4;
                default:
                    return 5;
            }
        }

        /// <summary>
        /// The build types listed here get their own Midas channel name; any other SDK type falls
        /// back to "MidasGoogle", the same as Original.
        /// </summary>
        public static string GetPayChannel(IMSDKType type)
        {
            switch (type)
            {
                case IMSDKType.Original:
                    return "MidasGoogle";
                case IMSDKType.Link:
                    return "MidasLink";
                case IMSDKType.GMei:
                    return "MidasGM";
                case IMSDKType.Feiliu:
                    return "MidasFeiliu";
                case IMSDKType.Garena:
                    return "MidasGarena";
                case IMSDKType.Efun:
                    return "MidasEfun";
                case IMSDKType.MTO:
                    return "MidasMTO";
                default:
                    return "MidasGoogle";
            }
        }

        /// <summary>
        /// The active SDK type comes from the global iMSDKAdapter.SDKType. Passing isReal as true
        /// replaces it with Original, and no branch below tests for Original, so every platform
        /// then gets its own plain channel name. For example, Facebook gives "Garena" in a Garena
        /// build, "VNG_FB" in a VNG_VNM build and "Facebook" with isReal set.
        /// </summary>
        public static string ConvertToiMSDKChannel(Apollo.ApolloPlatform platform, bool isReal = false)
        {
            IMSDKType type = iMSDKAdapter.SDKType;
            if (isReal)
            {
                type = IMSDKType.Original;
            }

            // Platforms with no case, such as None, return "Unknown" rather than an empty string.
            switch (platform)
            {
                case Apollo.ApolloPlatform.Link:
                    return "Link";
                case Apollo.ApolloPlatform.Garena:
                    return "Garena";
                case Apollo.ApolloPlatform.Twitter:
                    if (type == IMSDKType.Toy)
                    {
                        return "Toy";
                    }
                    return "Twitter";
                case Apollo.ApolloPlatform.Email:
                    if (type == IMSDKType.Toy)
                    {
                        return "Toy";
                    }
                    return "Email";
                case Apollo.ApolloPlatform.Toy:
                    return "Toy";
                case Apollo.ApolloPlatform.Line:
                    if (type == IMSDKType.Toy)
                    {
                        return "Toy";
                    }
                    return "Line";
                case Apollo.ApolloPlatform.Efun:
                    return "Efun";
                case Apollo.ApolloPlatform.MTO:
                    return "MTO";
                case Apollo.ApolloPlatform.Stove:
                    return "Stove";
                case Apollo.ApolloPlatform.VNG_VNM:
                    return "VNG";
                case Apollo.ApolloPlatform.VNG_THA:
                    return "VNGSEA";
                case Apollo.ApolloPlatform.Zing:
                    if (type == IMSDKType.VNG_VNM)
                    {
                        return "VNG_ZM";
                    }
                    return "Zing";
                case Apollo.ApolloPlatform.Zalo:
                    if (type == IMSDKType.VNG_VNM)
                    {
                        return "VNG_ZL";
                    }
                    return "Zalo";
                case Apollo.ApolloPlatform.LD:
                    return "LD";
                case Apollo.ApolloPlatform.Wechat:
                    return "wechat";
                // The checks run in order and the first matching SDK type wins; any SDK type not
                // tested falls through to "Facebook".
                case Apollo.ApolloPlatform.Facebook:
                    if (type == IMSDKType.Toy)
                    {
                        return "Toy";
                    }
                    else if (type == IMSDKType.Garena)
                    {
                        return "Garena";
                    }
                    else if (type == IMSDKType.VNG_VNM)
                    {
                        return "VNG_FB";
                    }
                    else if (type == IMSDKType.VNG_THA)
                    {
                        return "VNGSEA_FB";
                    }
                    else if (type == IMSDKType.LD)
                    {
                        return "LD";
                    }

                    return "Facebook";
                case Apollo.ApolloPlatform.GooglePlay:
                    return "GooglePlay";
                case Apollo.ApolloPlatform.GooglePlus:
                    if (type == IMSDKType.Toy)
                    {
                        return "Toy";
                    }
                    else if (type == IMSDKType.VNG_VNM)
                    {
                        return "VNG_GG";
                    }
                    else if (type == IMSDKType.VNG_THA)
                    {
                        return "VNGSEA_GG";
                    }

                    return "Google";
                case Apollo.ApolloPlatform.AppleGameCenter:
                    return "GameCenter";
                case Apollo.ApolloPlatform.Guest:
                    // Feiliu builds send Guest as "FLKK", the same string they use for Kakao.
                    if (type == IMSDKType.Feiliu)
                    {
                        return "FLKK";
                    }
                    else if (type == IMSDKType.Garena)
                    {
                        return "Garena";
                    }
                    else if (type == IMSDKType.Toy)
                    {
                        return "Toy";
                    }
                    else if (type == IMSDKType.VNG_VNM)
                    {
                        return "VNG_GU";
                    }
                    else if (type == IMSDKType.VNG_THA)
                    {
                        return "VNGSEA_GU";
                    }

                    return "Guest";
                // Gmei becomes "GM" here, while ConvertToiMSDKType turns it into "GM_UI".
                case Apollo.ApolloPlatform.Gmei:
                    return "GM";
                case Apollo.ApolloPlatform.Kakao:
                    if (type == IMSDKType.Feiliu)
                    {
                        return "FLKK";
                    }
                    return "Kakao";
                case Apollo.ApolloPlatform.BeeTalk:
                    if (type == IMSDKType.Garena)
                    {
                        return "Garena";
                    }
                    return "BeeTalk";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Returns the iMSDK type string for a platform, or an empty string when the platform has
        /// none in the current build; unlike ConvertToiMSDKChannel it has no override and always
        /// reads iMSDKAdapter.SDKType. The first switch returns for its own platforms, and its
        /// default breaks out so the second switch handles the rest. A platform in neither switch,
        /// such as Kakao, gives an empty string.
        /// </summary>
        public static string ConvertToiMSDKType(Apollo.ApolloPlatform platform)
        {
            switch (platform)
            {
                case Apollo.ApolloPlatform.Link:
                    return "Link";
                case Apollo.ApolloPlatform.Garena:
                    return "GRN_Gas";
                case Apollo.ApolloPlatform.Twitter:
                    if (iMSDKAdapter.SDKType == IMSDKType.Toy)
                    {
                        return "Toy_TW";
                    }
                    // Twitter and Email only have a type string in a Toy build.
                    return string.Empty;
                case Apollo.ApolloPlatform.Email:
                    if (iMSDKAdapter.SDKType == IMSDKType.Toy)
                    {
                        return "Toy_EM";
                    }
                    return string.Empty;
                case Apollo.ApolloPlatform.Toy:
                    return "Toy_DE";
                case Apollo.ApolloPlatform.Efun:
                    return "Efun";
                case Apollo.ApolloPlatform.Stove:
                    return "STV";
                default:
                    break;
            }

            switch (platform)
            {
                case Apollo.ApolloPlatform.Facebook:
                    // Facebook gives "Toy_FB" for Toy, "GRN_FB" for Garena, "STV_FB" for Stove and
                    // lowercase "facebook" for LD; other builds, the VNG ones included, get an
                    // empty string.
                    if (iMSDKAdapter.SDKType == IMSDKType.Toy)
                    {
                        return "Toy_FB";
                    }
                    else if (iMSDKAdapter.SDKType == IMSDKType.Garena)
                    {
                        return "GRN_FB";
                    }
                    else if (iMSDKAdapter.SDKType == IMSDKType.Stove)
                    {
                        return "STV_FB";
                    }
                    else if (iMSDKAdapter.SDKType == IMSDKType.LD)
                    {
                        return "facebook";
                    }

                    return string.Empty;
                case Apollo.ApolloPlatform.Gmei:
                    return "GM_UI";
                case Apollo.ApolloPlatform.GooglePlay:
                    // GooglePlay never has a type string, whatever the build.
                    return string.Empty;
                case Apollo.ApolloPlatform.BeeTalk:
                    return "GRN_BT";
                case Apollo.ApolloPlatform.GooglePlus:
                    if (iMSDKAdapter.SDKType == IMSDKType.Toy)
                    {
                        return "Toy_GO";
                    }
                    else if (iMSDKAdapter.SDKType == IMSDKType.Stove)
                    {
                        return "STV_GP";
                    }

                    return string.Empty;
                // Guest gets a publisher-specific type in Feiliu, Garena, Toy and Stove builds,
                // such as "STV_GU" for Stove, and an empty string otherwise; ConvertFromChannel
                // maps each of these four strings back to Guest.
                case Apollo.ApolloPlatform.Guest:
                    if (iMSDKAdapter.SDKType == IMSDKType.Feiliu)
                    {
                        return "FLKK_GU";
                    }
                    else if (iMSDKAdapter.SDKType == IMSDKType.Garena)
                    {
                        return "GRN_GU";
                    }
                    else if (iMSDKAdapter.SDKType == IMSDKType.Toy)
                    {
                        return "Toy_GU";
                    }
                    else if (iMSDKAdapter.SDKType == IMSDKType.Stove)
                    {
                        return "STV_GU";
                    }

                    return string.Empty;
                case Apollo.ApolloPlatform.LD:
                    return "ledou_login";
                case Apollo.ApolloPlatform.Kakao:
                default:
                    return string.Empty;
            }
        }
    }

    /// <summary>
    /// iMSDK中的帐户信息。
    /// </summary>
    public class IMSDKAccountInfo : Apollo.ApolloAccountInfo
    {
        /// <summary>
        /// 玩家昵称。
        /// </summary>
        public string UserName;

        /// <summary>
        /// 玩家生日。
        /// </summary>
        public string UserBirthday;

        /// <summary>
        /// 玩家性别。
        /// </summary>
        public int UserSex;

        /// <summary>
        /// 玩家图像地址。
        /// </summary>
        public string UserPortrait;

        /// <summary>
        /// 给特定平台分享需要获取的权限列表。
        /// </summary>
        public List<string> PermissionList;

        /// <summary>
        /// 扩展字符串。
        /// </summary>
        public string ExtraJson;

        /// <summary>
        /// 玩家Token
        /// </summary>
        public string Token;

        /// <summary>
        /// PermissionList starts as an empty list rather than null, so callers can add to it
        /// straight away; the other fields keep their defaults.
        /// </summary>
        public IMSDKAccountInfo()
        {
            PermissionList = new List<string>();
        }
    }

    /// <summary>
    /// ReadFrom must read fields in the same order WriteTo writes them, Platform then ExtraInfo, so
    /// adding a field means changing both methods in step.
    /// </summary>
    public class IMSDKAccountBindInfo : Apollo.ApolloBufferBase
    {
        public Apollo.ApolloPlatform Platform;

        /// <summary>
        /// Starts empty rather than null, so a freshly built object carries an empty string into
        /// WriteTo.
        /// </summary>
        public string ExtraInfo = string.Empty;

        public override void WriteTo(Apollo.ApolloBufferWriter writer)
        {
            writer.Write(Platform);
            writer.Write(ExtraInfo);
        }

        public override void ReadFrom(Apollo.ApolloBufferReader reader)
        {
            reader.Read(ref Platform);
            reader.Read(ref ExtraInfo);
        }
    }

    /// <summary>
    /// Only PermissionList is serialized; GameID is neither written nor read, so it does not
    /// survive a write and read through the buffer.
    /// </summary>
    public class IMSDKAccountInitInfo : Apollo.ApolloInitInfo
    {
        public List<string> PermissionList;

        public string GameID;

        /// <summary>
        /// Like IMSDKAccountInfo, starts with an empty, non-null permission list that WriteTo can
        /// write as is.
        /// </summary>
        public IMSDKAccountInitInfo()
        {
            PermissionList = new List<string>();
        }

        public override void WriteTo(Apollo.ApolloBufferWriter writer)
        {
            writer.Write(PermissionList);
        }

        public override void ReadFrom(Apollo.ApolloBufferReader reader)
        {
            reader.Read(ref PermissionList);
        }
    }
}
