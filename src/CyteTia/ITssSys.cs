/*
 * Declares message field values, offsets, result codes and a small interface for sending TSS
 * anti-data and setting up its state.
 */
using System;
using net;
using Apollo;
using System.Security.Cryptography;

namespace CyteTia
{
    enum EM_TSS_MSG_STRING : int
    {
        MSG_ID = 0,
        MSG_LEN = 5,
        MSG_ANTIDATA = 13,
        ENUM_TSS_MSG_NOTIFY_CLIENT_MSG_MAXSIZE = 8, //协议数据包最大尺寸
        ENUM_TSS_MSG_NOTIFY_SERVER_MSG_MAXSIZE = 10 //协议数据包最大尺寸
    };

    enum TssMessageOffset : int
    {
        MessageLength = 24,
        /// <summary>
        /// MDataTSSAntiData is defined as MessageLength + 4, which is 28.
        /// </summary>
        MDataTSSAntiData = MessageLength + 4
    };

    enum EnmMdStatusType
    {
        MD_NOTIFY_BY_SERVER = 1,
        MD_NOTIFY_BY_CLIENT = 2,
    };

    enum EnmTssResultType
    {
        E_TSSRESULT_MD_FAILURE = -2000,	//调用MD探测失败（获取不到有效数据） 
        E_TSSRESULT_SCAN_FAILURE = -3000, //调用扫描库扫描失败（获取不到有效数据）
        E_TSSRESULT_SUCCESS = 0,
    };

    internal interface ITssSys
    {
        /// <summary>
        /// len is passed separately from the array, so it need not equal data.Length.
        /// </summary>
        void SendAntiData(UInt16 len, ref byte[] data);
        void InitTssData();
        void ListenRoleIDChange();

    }
}
