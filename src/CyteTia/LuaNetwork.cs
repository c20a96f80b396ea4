/*
 * Static helpers that let Lua register and unregister message handlers on a connector and send
 * client messages. The overloads without a connector type target GameSvr, and a missing connector
 * makes register and unregister do nothing.
 */
using System;
using net;
using CyteTia.LuaInterface;

namespace CyteTia
{
    public class LuaNetwork
    {
        /// <summary>
        /// 网络消息处理注册, 提供给lua
        /// </summary>
        public static void RegisterMsgLuaHandler( eYlmConnectorType eSvrType, UInt32 uiCmdID, bool bIntercept, LuaTable callTable, LuaFunction fun)
        {
            IYlmConnector pConn = CyteTia.Framework.Singleton<NetworkSys>.Instance.GetConnector(eSvrType);
            if (pConn != null)
            {
                pConn.RegisterMsgLuaHandler(callTable, fun, uiCmdID, bIntercept);
            }
        }
        public static void RegisterMsgLuaHandler(UInt32 uiCmdID, bool bIntercept, LuaTable callTable, LuaFunction fun)
        {
            LuaNetwork.RegisterMsgLuaHandler( eYlmConnectorType.GameSvr, uiCmdID, bIntercept, callTable, fun);
        }

        public static void UnRegisterMsgLuaHandler( eYlmConnectorType eSvrType, UInt32 uiCmdID)
        {
            IYlmConnector pConn = CyteTia.Framework.Singleton<NetworkSys>.Instance.GetConnector(eSvrType);
            if (pConn != null)
            {
                pConn.UnRegisterMsgLuaHandler(uiCmdID);
            }
        }

        public static void UnRegisterMsgLuaHandler(UInt32 uiCmdID)
        {
            LuaNetwork.UnRegisterMsgLuaHandler(eYlmConnectorType.GameSvr, uiCmdID);
        }

        /// <summary>
        /// Builds a package for the command, decodes the Lua-encoded body bytes into it through the
        /// shared BytesDecoder instance, then sends it on GameSvr with the given wait, importance,
        /// retry and timeout settings.
        /// </summary>
        public static void LuaSendCSMsg(UInt32 uiCmdID, BytesEncoder kBytesEncoder, UInt32 uiRecvCmdID, bool bWaitSvrResponse, bool bImportMsg, Byte iReTryTime, float fTimeOut)
		{
            if (kBytesEncoder == null)
                return;


            CSPKG pkg = ProtocolUtility.BuildCSMsg(uiCmdID, uiRecvCmdID);

            Byte[] pkgBuff = kBytesEncoder.GetBuffer();
            int iUseSizeByLua = kBytesEncoder.GetUsedSize();
            BytesDecoder.Instance.Set(ref pkgBuff, iUseSizeByLua);
            bool bRes = BytesDecoder.Instance.DecodeCSPKGBody(uiCmdID, ref pkg);
            // A failed decode is logged and nothing is sent.
            if(bRes == false)
            {
                CyteTia.LuaHelper.LogError("LuaSendCSMsg: decode faild!");
                return;
            }

            int iDecUsedSize = BytesDecoder.Instance.GetUsedSize();
            // Zero decoded bytes is treated as a command with no defined body; it is logged by ID
            // and not sent.
            if(iDecUsedSize == 0)
            {
                Debug.Error("LuaSendCSMsg: [{0}]消息沒有定義!",uiCmdID);
                return;
            }

			CyteTia.Framework.Singleton<CyteTia.NetworkSys>.Instance.SendCSMsg(ref pkg,eYlmConnectorType.GameSvr, bWaitSvrResponse, bImportMsg, iReTryTime, fTimeOut);

		}
		/// <summary>
		/// Sends the encoder's first GetUsedSize bytes unchanged on GameSvr, with no decoding,
		/// response waiting or retry.
		/// </summary>
		public static void LuaSendCSMsg(BytesEncoder kBytesEncoder)
		{
			if (kBytesEncoder == null)
				return;

			byte[] pkgBuff = kBytesEncoder.GetBuffer();
			int iUseSizeByLua = kBytesEncoder.GetUsedSize();

			CyteTia.Framework.Singleton<CyteTia.NetworkSys>.Instance.SendInstantly(ref pkgBuff, iUseSizeByLua, CyteTia.eYlmConnectorType.GameSvr);
		}
        
    }

}
