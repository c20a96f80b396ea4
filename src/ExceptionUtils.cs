/*
 * Maps integer error codes to fixed user-facing message strings, held in one static Hashtable that
 * all callers share. The table is filled by initValues, which getErroMessage calls lazily on the
 * first lookup that finds it empty. Codes are grouped into three sets of values, and some sets mix
 * positive and negative codes. A code with no entry yields an empty string rather than an
 * exception.
 */
using System;
using System.Collections;
using UnityEngine;


public class ExceptionUtils {
    /// <summary>
    /// All state and behaviour are static, so an instance carries nothing and the lookup is used
    /// through the class name.
    /// </summary>
    public ExceptionUtils() { }
    /// <summary>
    /// Boxed Int32 keys map to string values; the 95 entries added by initValues are the whole
    /// table.
    /// </summary>
    private static Hashtable hashTable = new Hashtable (128);
    /// <summary>
    /// Hashtable.Add throws ArgumentException on a key already present, so a second call on a
    /// filled table fails at its first entry; getErroMessage only calls this while the table is
    /// empty.
    /// </summary>
    public static void initValues() {
        Debug.Log ("initValues()...");

        //直播錯誤碼表
        hashTable.Add ((Int32)361001, "系統內部錯誤");
        hashTable.Add ((Int32)361002, "推流地址申請失敗");
        hashTable.Add ((Int32)361003, "推流地址續期失敗");
        hashTable.Add ((Int32)361004, "節目開播失敗");
        hashTable.Add ((Int32)361005, "節目結束失敗");
        hashTable.Add ((Int32)361006, "uid不合法");
        hashTable.Add ((Int32)361007, "appid不合法");
        hashTable.Add ((Int32)361008, "獲取當前節目信息失敗");
        hashTable.Add ((Int32)361009, "該節目id不是待直播狀態");
        hashTable.Add ((Int32)361010, "該節目id不是正在直播狀態");
        hashTable.Add ((Int32)361011, "查詢用戶角色失敗");
        hashTable.Add ((Int32)361012, "game_id不合法");
        hashTable.Add ((Int32)361013, "平臺同時在線數達到上限閾值, 暫時不能新開播");
        // Stored as a negative key, so a lookup must pass -361014 to match; 361014 has no entry.
        hashTable.Add ((Int32)(-361014), "請求超時");
        hashTable.Add ((Int32)361015, "參數無效");
        hashTable.Add ((Int32)361016, "拉取配置失敗");
        hashTable.Add ((Int32)361017, "無效的登錄態類型(非手Q)");
        hashTable.Add ((Int32)361018, "用戶權限不足(被封禁)");
        hashTable.Add ((Int32)361019, "不在白名單");

        //推流錯誤碼表
        hashTable.Add ((Int32)1101, "網絡狀況不佳：上行帶寬太小，上傳數據受阻");
        hashTable.Add ((Int32)1102, "網絡斷連, 已啓動自動重連 (自動重連連續失敗超過三次會放棄)");
        hashTable.Add ((Int32)1103, "硬編碼啓動失敗，採用軟編碼");
        hashTable.Add ((Int32)3001, "RTMP -DNS解析失敗（會觸發重試流程）");
        hashTable.Add ((Int32)3002, "RTMP服務器連接失敗（會觸發重試流程）");
        hashTable.Add ((Int32)3003, "RTMP服務器握手失敗（會觸發重試流程）");
        // Codes in this run are negative, unlike the three retry-related codes just above.
        hashTable.Add ((Int32)(-1301), "打開攝像頭失敗");
        hashTable.Add ((Int32)(-1302), "打開麥克風失敗");
        hashTable.Add ((Int32)(-1303), "視頻編碼失敗");
        hashTable.Add ((Int32)(-1304), "音頻編碼失敗");
        hashTable.Add ((Int32)(-1305), "不支持的視頻解析度");
        hashTable.Add ((Int32)(-1306), "不支持的音頻採樣率");
        hashTable.Add ((Int32)(-1307), "網絡斷連,且經三次搶救無效,可以放棄治療,更多重試請自行重啓推流");

        //QQ登錄錯誤碼表
        hashTable.Add ((Int32)1, "密碼錯誤");
        hashTable.Add ((Int32)2, "請輸入驗證碼");
        hashTable.Add ((Int32)3, "長時間未操作，請重新登錄");
        hashTable.Add ((Int32)4, "請輸入正確驗證碼");
        hashTable.Add ((Int32)5, "請輸入正確用戶名/密碼");
        hashTable.Add ((Int32)6, "請輸入正確用戶名/密碼");
        hashTable.Add ((Int32)7, "賬號異常，請登錄QQ安全中心查看詳情");
        hashTable.Add ((Int32)8, "無法識別的協力廠商");
        hashTable.Add ((Int32)9, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)10, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)11, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)12, "請輸入正確用戶名/密碼");
        hashTable.Add ((Int32)14, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)15, "密碼已過期，請重新登錄");
        hashTable.Add ((Int32)16, "長時間未操作，請重新登錄");
        hashTable.Add ((Int32)18, "請輸入正確用戶名/密碼");
        hashTable.Add ((Int32)32, "您的帳號長期未登錄已經凍結，建議您到http://zc.qq.com 申請一個新號碼使用。");
        // Embedded newline characters are kept in the value and passed to the caller as they are.
        hashTable.Add ((Int32)33, "您的帳號由於存在安全風險，已啟用臨時登錄限制，解除限制後即可正常登錄。解除地址：\nhttp://aq.qq.com/xz");
        hashTable.Add ((Int32)40, "您的帳號暫被凍結，請點擊http://aq.qq.com/007查看詳情");
        hashTable.Add ((Int32)41, "您的QQ號碼服務已到期，\n請盡快點擊http://haoma.qq.com/expire/續費。\n固定電話撥打16885886可快捷續費");
        hashTable.Add ((Int32)42, "您的帳號已鎖定，解鎖請查看http://aq.qq.com/mp?id=1&source_id=2040");
        hashTable.Add ((Int32)43, "請輸入正確用戶名/密碼");
        hashTable.Add ((Int32)44, "請輸入正確用戶名/密碼");
        hashTable.Add ((Int32)48, "賬號異常，請登錄QQ安全中心查看詳情");
        hashTable.Add ((Int32)113, "賬號異常，請登錄QQ安全中心查看詳情");
        hashTable.Add ((Int32)128, "賬號異常，請登錄QQ安全中心查看詳情");
        hashTable.Add ((Int32)129, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)154, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)130, "請輸入正確用戶名/密碼");
        hashTable.Add ((Int32)131, "請輸入正確用戶名/密碼");
        hashTable.Add ((Int32)132, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)133, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)134, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)160, "請輸入短信驗證碼");
        hashTable.Add ((Int32)161, "請輸入短信驗證碼");
        hashTable.Add ((Int32)162, "請輸入短信驗證碼");
        hashTable.Add ((Int32)163, "請輸入短信驗證碼");
        hashTable.Add ((Int32)901, "Quick verification mode does not support the operation");
        hashTable.Add ((Int32)256, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)263, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)264, "請輸入正確用戶名/密碼");
        hashTable.Add ((Int32)272, "密碼票據丟失或格式錯誤");
        hashTable.Add ((Int32)513, "當前網絡不可用，請檢查網絡設置");
        hashTable.Add ((Int32)514, "網絡超時，請稍後重試");
        hashTable.Add ((Int32)515, "網絡超時，請稍後重試");
        hashTable.Add ((Int32)516, "當前網絡不可用，請檢查網絡設置");
        hashTable.Add ((Int32)517, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)518, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)519, "當前網絡不可用，請檢查網絡設置");
        hashTable.Add ((Int32)521, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)522, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)526, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)527, "網絡繁忙，請稍後重試");
        hashTable.Add ((Int32)528, "操作超時，請稍後重試");
        hashTable.Add ((Int32)532, "網絡連接不可用，請重新連接");
        hashTable.Add ((Int32)1907, "密碼已修改，請重新輸入密碼");
        hashTable.Add ((Int32)4001, "該號碼異常，存在安全風險，請定期修改密碼");
        hashTable.Add ((Int32)4011, "該網絡異常，請一段時間後再試");
        hashTable.Add ((Int32)4021, "該版本異常，請更新到最新版本");
        hashTable.Add ((Int32)4031, "該操作已過期");
        // Maps to an empty string, so getErroMessage returns the same value for 583 as for an
        // unknown code.
        hashTable.Add ((Int32)583, "");
        hashTable.Add ((Int32)585, "登錄態異常，請重新登錄");
        hashTable.Add ((Int32)601, "解包失敗");
    }

    /// <summary>
    /// Returns the stored message for errorCode, or string.Empty when it has no entry; a hit is
    /// also written to the Unity log.
    /// </summary>
    public static string getErroMessage(int errorCode) {
        // The empty table serves as the "not yet loaded" flag; once filled, it is never cleared
        // here, so initValues runs at most once through this path.
        if (hashTable.Keys.Count == 0) {
            initValues ();
        }

        // The int argument is boxed as Int32 and compared by value with the Int32 keys, so for
        // example 1101 finds its entry even though the key object differs.
        if (hashTable.ContainsKey (errorCode)) {
            Debug.Log (hashTable [errorCode].ToString ());
            // The value is looked up a second time rather than cached from the logging line;
            // ToString on a string returns its content.
            return hashTable [errorCode].ToString ();
        } else
            return string.Empty;
    }
}
