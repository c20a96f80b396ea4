/*
 * Declares connection-event delegates that report a connector type, optionally with an Apollo
 * result and login info. Also defines a message-result code enum and a list-view tab enum.
 */
using System.Security;
using System.Security.Policy;
using UnityEngine;

namespace CyteTia
{
	#region Define

    public delegate void ConnectEventWithType(eYlmConnectorType connectorType);
    public delegate void ConnectEventWithResult(eYlmConnectorType connectorType, Apollo.ApolloResult result);
    public delegate void ConnectEventWithResultLoginInfo(eYlmConnectorType connectorType, Apollo.ApolloResult result, Apollo.ApolloLoginInfo loginInfo);

    public enum CSMsgResult
    {
        NoError = 0,
        NetworkError = 1,
        InternalError = 2,
        MsgTimeOut = 3,
        PingTimeOut = 4,
        NoNetWork = 5,
    }
    
	/// <summary>
	/// 通用切页按钮
	/// </summary>
	public enum ConsignListViewState : int
	{

		/// <summary>
		/// The tabs are numbered 0 to 3, so a value can index a four-entry array directly.
		/// </summary>
		SEARCH		= 0x00000000, //搜索
		ALL     	= 0x00000001,//全部物品
		NORMAL      = 0x00000002,//常规物品
		SALEDLIST   = 0x00000003,//已上架物品
	}
	#endregion

   
}
