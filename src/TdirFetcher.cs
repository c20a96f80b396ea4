/*
 * Fetches the server directory in two stages and keeps the result for other screens. FetchDir runs
 * one-time setup, which loads a '|'-separated list of account server addresses from a resource. It
 * then tries those addresses in order until one connects. On connect, it sends an account-info
 * request carrying the code and resource versions. The reply sets the user types in EnterGameData
 * and gives the directory address, which a coroutine polls until the tree nodes arrive.
 * GetTdirTreeNodes returns those nodes, and the events report each stage.
 */
#define DEBUG_TDIR_FETCHER

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GCloud;
using CyteTia;
using CyteTia.Framework;

public class TdirFetcher : MonoBehaviour
{
	public event System.Action m_OnBeginConnectEvent;
	public event System.Action m_OnConnectSuccessEvent;
	public event System.Action m_OnConnectFailedEvent;
	public event System.Action<bool, string> m_OnGetSrvListEvent;

	[System.Diagnostics.Conditional("DEBUG_TDIR_FETCHER")]
	public static void Log(string format, params object[] args)
	{
    }
	
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null when no live fetcher exists.
	/// </summary>
	private static TdirFetcher ms_kInstance;
	public static TdirFetcher Instance
	{
		get
		{
			return ms_kInstance;
		}
	}
	
	private bool 						m_bInit = false;
	private YlmConnectorAcc 			m_kConnector;//用于tdir的连接器
	private List<string> 				m_AccSvrIpList = new List<string>(10);
	/// <summary>
	/// Index of the account server address being tried. FetchDir resets it to 0, and each failed
	/// connect advances it.
	/// </summary>
	private int							m_SvrIdx = 0;
    private IEnumerator 			    m_TdirQueryCoroutine;
    private List<TdirTreeNode>			m_TdirTreeNodes;

	private static string ms_accsrv = "accsrv";
	
	private void Awake()
    {
		ms_kInstance = this;
    }
	
	private void OnDestroy()
	{
		ms_kInstance = null;

		if (m_kConnector != null)
		{
			m_kConnector.OnConnectEvent -= OnConnectToAccSvr;
			m_kConnector.UnRegisterMsgHandler((uint) net.EnmCmdID.CS_RSP_ACCOUNT_INFO, OnResGetTdirInfo);
			m_kConnector.Disconnect();
			m_kConnector = null;
		}

		m_TdirQueryCoroutine = null;
	}
	
	private void Update()
    {
		if (m_kConnector != null)
		{
			// The connector is polled every frame, so its connect and message callbacks come from
			// Update.
			m_kConnector.Update();
		}
    }
	
	public void FetchDir()
	{
		Initialize();
		
		if(m_OnBeginConnectEvent != null)
        m_OnBeginConnectEvent();
		
		m_SvrIdx = 0;
		TryConnectToCurAccSvr();
	}
	
	public List<TdirTreeNode> GetTdirTreeNodes()
	{
		return m_TdirTreeNodes;
	}
	
	protected void Initialize()
	{
		// This guard keeps SDK setup, handler registration and the address list from being
		// repeated when FetchDir is called again.
		if (m_bInit)
		{
			return;
		}
		m_bInit = true;
		
		InitializeInfo initializeInfo = new InitializeInfo(0, "YOUR_TDIR_APP_KEY");
		IGCloud.Instance.Initialize(initializeInfo);
		IGCloud.Instance.SetLogger(LogPriority.None, null);

		if (m_kConnector == null)
		{
			m_kConnector = new YlmConnectorAcc();
			m_kConnector.OnConnectEvent += OnConnectToAccSvr;
			m_kConnector.RegisterMsgHandler((uint) net.EnmCmdID.CS_RSP_ACCOUNT_INFO, OnResGetTdirInfo);	
		}

		//get ip from accsrv.bytes file
		m_AccSvrIpList.Clear();
		TextAsset textAsset = Resources.Load(ms_accsrv) as TextAsset;
		if (textAsset != null)
		{
			string[] urls = textAsset.text.Split('|');
			if (urls != null)
			{
				m_AccSvrIpList.AddRange(urls);
			}
		}
	}
	
	/// <summary>
	/// 链接当前被选中的帐号服务器
	/// </summary>
	protected void TryConnectToCurAccSvr()
	{
		if (m_kConnector != null)
		{
			//如果当前已经连接，则直接调用OnConnectEvent
			if (m_kConnector.isConnected)
			{
				// If a connection already exists, the success path runs at once and sends the
				// account-info request again.
				OnConnectToAccSvr(Apollo.ApolloResult.kAPOLLO_SUCCESS, null);
			}
			else
			{
				// With an empty list or an index out of range, nothing is attempted and no failure
				// event fires.
				if (m_SvrIdx >= 0 && m_SvrIdx < m_AccSvrIpList.Count)
				{
					string strIP = m_AccSvrIpList[m_SvrIdx];
					NetworkUtility.ConvertDomainToIp(ref strIP);
					m_kConnector.Create(strIP);
				}
			}
		}
	}
	
	protected void OnConnectToAccSvr(Apollo.ApolloResult result, Apollo.ApolloLoginInfo loginInfo)
	{
		if (result == Apollo.ApolloResult.kAPOLLO_SUCCESS)
		{
			net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_ACCOUNT_INFO);
			string sMainVersion = VersionHelper.GetMainVersion();
			
			msg.stBody.stCSReqAccountInfo.szCodeVersion = StringUtility.StringToUTF8Bytes(sMainVersion);
			
			msg.stBody.stCSReqAccountInfo.szResVersion = StringUtility.StringToUTF8Bytes(VersionHelper.GetResVersion());
			m_kConnector.SendMsg(ref msg);

			if (m_OnConnectSuccessEvent != null)
			{
				m_OnConnectSuccessEvent();
			}
		}
		else
		{
			CyteTia.Debug.Error("TdirFetcher::Connect error:{0}, result:{1}, reason:{2}, excode:{3}", 
				result, m_kConnector.svrStopConnectInfo.m_iResult, m_kConnector.svrStopConnectInfo.m_iReason, m_kConnector.svrStopConnectInfo.m_iExcode);
			
			// Each failure moves on to the next address. Example: with three addresses that all
			// fail, the index reaches 3 and the failed event fires.
			m_SvrIdx++;
			if(m_SvrIdx >= 0 && m_SvrIdx < m_AccSvrIpList.Count)
			{
				TryConnectToCurAccSvr();
			}
			else
			{
				if (m_OnConnectFailedEvent != null)
				{
					m_OnConnectFailedEvent();
				}
			}
		}
	}
	
	protected void OnResGetTdirInfo(CSMsgResult result, net.CSPKG msg)
	{
		if((CSMsgResult.NoError != result)
		   || null == msg)
		{
			return ;
		}
		
		net.CSRspAccountInfo tirRsp = msg.stBody.stCSRspAccountInfo;
		if(null == tirRsp)
		{
			return;
		}

		if (m_kConnector != null)
		{	
			// The account connection is dropped once the reply arrives, because the directory
			// query uses its own connection.
			m_kConnector.Disconnect();
		}

		


        EnterGameData.m_UserType		=	(net.EnmAccountUserType)tirRsp.bUserType;
		EnterGameData.m_UserType1		=	(net.EnmAccountUserType)tirRsp.bUserType1;
		EnterGameData.m_UserType2		=	(net.EnmAccountUserType)tirRsp.bUserType2;
		EnterGameData.m_UserType3		=	(net.EnmAccountUserType)tirRsp.bUserType3;
		EnterGameData.m_UserType4		=	(net.EnmAccountUserType)tirRsp.bUserType4;

        
		string TversionUrl = StringUtility.UTF8BytesToString(ref (tirRsp.szTversion));
		
		UpdateManager.Instance().mStrSrvListFromTidr = TversionUrl;
		
		string sTdirUrl = StringUtility.UTF8BytesToString(ref (tirRsp.szTdir));

		string strHost = string.Empty;
		uint port = 0;
		UpdateHelper.GetSvr(ref strHost, ref port, sTdirUrl);
		
		// The port taken from the directory URL is passed as QueryTdirAsync's tree ID argument.
		m_TdirQueryCoroutine = QueryTdirAsync(strHost, (int) port);
		
		GameKernel.StartMonoCoroutine(m_TdirQueryCoroutine);
	}

	//true Ip,false host
	protected bool ParseTdirIpAndPort(string srcStr, out string[] ipList, out int[] portList)
	{
		ipList		= null;
		portList  = null;
		if (null == srcStr)
		{
			return false;
		}
		
		// The expected form is a host or IP list and a port list, separated by '|' and each
		// comma-separated. Fewer than two fields returns false. int.Parse throws on a port that is
		// not numeric.
		string[] retList = srcStr.Split('|');
		if (retList.Length < 2)
		{
			return false;
		}
		
		string[] ipOrHostArray = retList[0].Split(','); //data[0] is ip address
		int iLen = ipOrHostArray.Length;
		for(int i=0; i<iLen; i++)
		{
			if(!NetworkUtility.IsIP(ipOrHostArray[i]))
			{
				//is Host
				string[] hosts = NetworkUtility.GetHostByName(ipOrHostArray[i]);
				if((hosts!=null) && (hosts.Length>0))
				{
					// A host name is replaced by its first resolved address. If it does not
					// resolve, it stays unchanged.
					ipOrHostArray[i] = hosts[0];//change to ip
				}
			}
		}

		string[] portStr = retList[1].Split(',');   //data[1] is port
		int[] port = new int[portStr.Length];
		for (int i = 0; i < portStr.Length; i++)
		{
			port[i] = int.Parse(portStr[i]);
		}
		
		ipList = ipOrHostArray;
		portList = port;

		return true;
	}

    protected IEnumerator QueryTdirAsync(string strUrl, int iTreeID)
	{
		IApolloTdir apolloTdir = new ApolloTdir();
		apolloTdir.Query(strUrl, ApolloManager.TDIR_OPEN_ID, iTreeID);
        // Recv is polled with a 100 argument every 0.1 seconds until the status is RecvDone. The
        // loop ends early only on AllIpConnectFail.
        while (apolloTdir.Status() != TdirResult.RecvDone)
        {
			TdirResult result = apolloTdir.Recv(100);
			if (result == TdirResult.AllIpConnectFail)
			{
				break;	
			}
			yield return new WaitForSeconds(0.1f);
        }
		
       	TdirResult statue = apolloTdir.Status();
		if (statue == TdirResult.RecvDone)
		{
			apolloTdir.GetTreeNodes(ref m_TdirTreeNodes);
			if (m_OnGetSrvListEvent != null)
			{
				// Listeners are told of success before TdirUtility.InitTidrConf runs on the same
				// nodes.
				m_OnGetSrvListEvent(true, null);
			}
			TdirUtility.InitTidrConf(m_TdirTreeNodes);
		}
       	else
       	{
			if (m_OnGetSrvListEvent != null)
			{
				m_OnGetSrvListEvent(false, statue.ToString());
			}
			CyteTia.Debug.Error("QueryTdirAsync Fail. [status = {0}]", statue.ToString());
        }
    }
}//end of class TdirFetcher
