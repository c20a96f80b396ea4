
/*
 * Declares the network service contract: opening and closing connections per eYlmConnectorType,
 * reconnect notifications, clock offsets against the server, message handler registration by
 * received message ID, and sending packets either through SendCSMsg or straight away. Nearly every
 * member takes a connector type. Every member that gives it a default uses GameSvr, so a call
 * reaches the game server unless another channel is named.
 */
namespace CyteTia
{
	public interface INetworkSys
	{
		/// <summary>
		/// The CreateConnection overloads differ only in how the target is named: a type ID and
		/// zone ID pair, the URL alone, or a 64-bit server ID. Each returns a bool and takes the
		/// same optional simpleMode flag, which defaults to false.
		/// </summary>
		bool CreateConnection(eYlmConnectorType type, string url, uint uiTypeId, uint uiZoneId, bool simpleMode = false);
		bool CreateConnection(eYlmConnectorType type, string url, bool simpleMode = false);
		void CreateRelayConnection(eYlmConnectorType type, string url);
		bool CreateConnection(eYlmConnectorType type, string url, ulong serverID, bool simpleMode = false);
		void Disconnect(eYlmConnectorType type);
		void DisconnectAll();
		void OnPrepareReconnect(eYlmConnectorType type);
		void OnReconnectSuccess(eYlmConnectorType type);
		void OnReconectLoginSuccess(eYlmConnectorType type);
		IYlmConnector GetConnector(eYlmConnectorType type = eYlmConnectorType.GameSvr);
		long GetTimeOffsetmSec(eYlmConnectorType connectorType = eYlmConnectorType.GameSvr);
		int GetSendTimeOffsetmSec(eYlmConnectorType connectorType = eYlmConnectorType.GameSvr);
		double GetServerSecond(eYlmConnectorType connectorType = eYlmConnectorType.GameSvr);
		/// <summary>
		/// Handlers are keyed by received message ID and connector type. UnRegisterMsgHandler takes
		/// the same three arguments, so pass the callback and connector that were used to register.
		/// </summary>
		void RegisterMsgHandler(uint uiRecvMsgID, MsgProcessCallback callback, eYlmConnectorType connectorType = eYlmConnectorType.GameSvr);
		void UnRegisterMsgHandler(uint uiRecvMsgID, MsgProcessCallback callback, eYlmConnectorType connectorType = eYlmConnectorType.GameSvr);
		/// <summary>
		/// The packet is passed by ref. The optional arguments control waiting for a server
		/// response, marking the message important, a byte retry count, a float timeout and the
		/// NetExceptionProcessType. Their defaults are no wait, not important, zero retries, zero
		/// timeout and NO_PROCESS.
		/// </summary>
		void SendCSMsg(ref net.CSPKG msg, eYlmConnectorType connectorType = eYlmConnectorType.GameSvr, bool bWaitSvrResponse = false, bool bImportMsg = false, byte iReTryTime = 0, float fTimeOut = 0f, NetExceptionProcessType enmExceptionProcessType = NetExceptionProcessType.NO_PROCESS);
		void SendInstantly(ref net.CSPKG msg, eYlmConnectorType connectorType = eYlmConnectorType.GameSvr);
		/// <summary>
		/// The raw overload takes a byte buffer by ref together with an explicit int length,
		/// instead of a CSPKG.
		/// </summary>
		void SendInstantly(ref byte[] data, int iLen, eYlmConnectorType connectorType = eYlmConnectorType.GameSvr);
		void ProcessRecieveErrorMsg(CSMsgResult result);
		void ProcessRecieveUnacceptableMsg(string MsgName, byte result);
		void Clear();
	}
}
