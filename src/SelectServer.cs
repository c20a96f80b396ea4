/*
 * Drives a server selection screen. When enabled, it reads the directory tree nodes held by
 * TdirFetcher and groups the servers under their regions. It then preselects the server with the
 * latest role login, or else a random recommended one, and shows that server's name and status.
 * Opening the selection panel builds one toggle per region. Checking a region builds one toggle
 * per server, and checking a server makes it the current selection. The enter button needs the
 * agreement toggle to be on; it copies the selection into EnterGameData and hands over to
 * EnterGamePanel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CyteTia;
using GCloud;

public class SelectServer : MonoBehaviour
{
	public GameObject SelectPanelGO;

	#region TopLeft
	public Image ShowedStatImage;
	public Text ShowedStatText;
	public  Text ShowedServerNameText;
	#endregion

	#region Right
	public Toggle MyRegionToggleItem;
	public GameObject OrigServerItem;
	public Text ShowedRegionText;
	#endregion

	#region Bottom
	public Button EnterGameButton;
	public Text VersionText;
	#endregion

	public Sprite m_sptHotFlag;
	public Sprite m_sptNewFlag;
	public Sprite m_sptRecommendFlag;
	public Sprite m_sptRedDot;
	public Sprite m_sptGreenDot;
	public Sprite m_sptYellowDot;
	public Sprite m_sptGreyDot;
	
	public Material EnterGameMaterial;
	public Material EnterGameGreyMaterial;

	public Toggle m_Agree;

	public GameObject m_UserProtocolTips;
	public GameObject m_UserProtocol;

	private string							m_ConnectUrl;
	private int 							m_iConnectTreeNodeID;
	/// <summary>
	/// Every node from the fetched list, keyed by nodeID. Both region names and the server data
	/// handed to EnterGameData are looked up here.
	/// </summary>
	private Dictionary<int, TdirTreeNode>				m_dicNodeDictionry = new Dictionary<int, TdirTreeNode>();			
	/// <summary>
	/// Maps a region's nodeID to its servers. A type-0 node gets an entry for its own ID, and any
	/// other node is added under its parentID. The key order also defines the region toggle
	/// indices.
	/// </summary>
	private Dictionary<int, List<TdirTreeNode>>			m_dicNodeID2ServerList = new Dictionary<int, List<TdirTreeNode>>();	
																							
	/// <summary>
	/// The list last shown by SetServerListUI. Server toggle indices point into it, so it must be
	/// the list those toggles were built from.
	/// </summary>
	private List<TdirTreeNode> m_NodeList;  											
	/// <summary>
	/// Servers on which the account has at least one role. The "my servers" region toggle shows
	/// this list.
	/// </summary>
	private List<TdirTreeNode>	m_MyServerNodeList = new List<TdirTreeNode>();   		
	private TdirTreeNode		m_stLastLoginNode;    									
	private TdirTreeNode		m_stCurSelectNode;
	/// <summary>
	/// Set while SetServerListUI turns a toggle on from code. It tells _OnServerItemValChanged to
	/// update the info without closing the panel.
	/// </summary>
	private bool				m_bSetSetverToggleOnInInit;

	public bool canCreateConnection
	{
		get
		{
			bool Result = false;
			// A server with status 0 can be entered only by a whitelisted account. Any other
			// status lets every account through.
			if (m_stCurSelectNode.status != 0
				|| EnterGameData.m_UserType == net.EnmAccountUserType.ENM_ACC_USER_TYPE_IN_WHITELIST)
			{
				Result = true;
			}
			
			return Result;
		}
	}

	void Start()
	{
		if (OrigServerItem != null)
		{
			OrigServerItem.SetActive(false);
		}
	}
	
	void OnEnable()
	{
		if(ShowedServerNameText != null)
			ShowedServerNameText.text = string.Empty;
		// The button stays grey until InitTdirSvrList finds a node list and turns it back on.
		EnableEnterGameBtn(false);
		InitTdirSvrList();
	}

	void OnDestroy()
	{
		SelectPanelGO = null;
		ShowedStatImage = null;
		ShowedStatText = null;
		ShowedServerNameText = null;
		MyRegionToggleItem = null;
		OrigServerItem = null;
		ShowedRegionText = null;
		EnterGameButton = null;
		VersionText = null;
		m_sptHotFlag = null;
		m_sptNewFlag = null;
		m_sptRecommendFlag = null;
		m_sptRedDot = null;
		m_sptGreenDot = null;
		m_sptYellowDot = null;
		m_sptGreyDot = null;
		EnterGameMaterial = null;
		EnterGameGreyMaterial = null;
		m_Agree = null;
		m_UserProtocolTips = null;
		m_UserProtocol = null;
	}

	public void OnClickEnterGameBtn()
	{
		if (EnterGameData.m_ePlatForm == net.ChannelID.CHANNEL_ID_NONE)
		{
			return;
		}

		// Entering needs the agreement toggle. Without it, only the tips panel opens and no data
		// is written.
		if(!m_Agree.isOn )
		{
			m_UserProtocolTips.SetActive( true );
			return;
		}
		
		// The URL is rewritten in place, so the value stored below is the converted one.
		NetworkUtility.ConvertDomainToIp(ref m_ConnectUrl);
		
		EnterGameData.m_ConnectUrl = m_ConnectUrl;
		EnterGameData.m_iConnectNodeID = m_iConnectTreeNodeID;
		EnterGameData.m_iConnectParentID = m_stCurSelectNode.parentID;
		EnterGameData.m_LoginServerName = m_stCurSelectNode.name;
		EnterGameData.m_dicNodeDictionry = m_dicNodeDictionry;
		// The zone is the selected node's ID and the world is its parent region's ID, the same
		// values as the connect node and parent IDs above.
		EnterGameData.m_ZoneId = m_iConnectTreeNodeID;
		EnterGameData.m_WorldId = m_stCurSelectNode.parentID;
		
		if (EnterGamePanel.Instance != null)
		{
			EnterGamePanel.Instance.TryDoUpdate(true);
		}
	}
	
	public void OnClickChangeAccountBtn()
	{
		if (EnterGamePanel.Instance != null)
		{
			EnterGamePanel.Instance.EnterLoginPanel();
		}
	}

	public void OnClickChangeServerBtn()
	{
		if(SelectPanelGO != null)
		SelectPanelGO .SetActive( true );

		// The region list is rebuilt each time the panel opens, so it matches the latest node
		// data.
		InitRegionList();
	}

	public void OnClosePanel()
	{
		if(SelectPanelGO != null)
			SelectPanelGO .SetActive( false );
	}

	public void EnableEnterGameBtn(bool bEnable)
	{
		if (null != EnterGameButton)
		{
			UI_Utl.SetButtonGrey(EnterGameButton.gameObject, !bEnable);
		}
	}
	
	
	void InitTdirSvrList()
	{
		List<TdirTreeNode> NodeList = null;

		if (TdirFetcher.Instance != null)
		{
			NodeList = TdirFetcher.Instance.GetTdirTreeNodes();
		}

		if (null == NodeList)
		{
			return;
		}

		// All three collections are cleared first, so a second enable rebuilds them rather than
		// appending. Dictionary.Add on the next lines throws if nodeIDs repeat within one list.
		m_dicNodeID2ServerList.Clear();
		m_dicNodeDictionry.Clear();
		m_MyServerNodeList.Clear();

		int Count = NodeList.Count;

		for (int i = 0; i < Count; i++)
		{
			TdirTreeNode stNode = NodeList[i];
			m_dicNodeDictionry.Add( stNode.nodeID, stNode );
			
			if (stNode.nodeType == 0)
			{
				if (!m_dicNodeID2ServerList.ContainsKey(stNode.nodeID))
				{
					m_dicNodeID2ServerList[stNode.nodeID] = new List<TdirTreeNode>();
				}
			}
			else 
			{
				List<TdirTreeNode> serverList;
				// A server may come before its region in the list. In that case its region's list
				// is created here, and a later type-0 node for that ID finds the key and leaves
				// the list alone.
				if (m_dicNodeID2ServerList.TryGetValue(stNode.parentID, out serverList))
				{
					serverList.Add( stNode );
				}
				else
				{
					serverList = new List<TdirTreeNode>();
					serverList.Add( stNode );
					m_dicNodeID2ServerList[stNode.parentID] = serverList;
				}
			}
		}



		// 选出上次选中的服务器
		int index = 0;
		uint Timestamp = 0;
		for(int i = 0; i < Count; ++i)
		{
			TdirTreeNode PNode = NodeList[i];
			if (PNode.nodeType == 1)
			{
				List<TdirUserRoleInfo> roleList = PNode.userRoleInfo;
				if (roleList == null || roleList.Count == 0)
				{
					continue;
				}
				
				// A server counts as "mine" when it has any role, even if every role's
				// lastLoginTime is 0.
				m_MyServerNodeList.Add(NodeList[i]);
				
				uint lastTs = 0;
				for(int j = 0; j < roleList.Count; ++j)
				{
					TdirUserRoleInfo RNode = roleList[j];
					if (RNode.lastLoginTime > lastTs)
					{
						lastTs = roleList[j].lastLoginTime;
					}
				}
				
				// The comparison is strict, so a tie keeps the earlier server. Example: server A
				// has roles at times 100 and 250, giving 250, and server B has one role at 300. B
				// becomes the pick.
				if (lastTs > Timestamp)
				{
					Timestamp = lastTs;
					index = i;
				}
			}
		}
		if (Timestamp == 0) // 没有登录过了选择一个推荐的 
		{
			List<int> recmds = new List<int>();
			for(int i = 0; i < Count; ++i)
			{
				TdirTreeNode PNode = NodeList[i];
				if (PNode.nodeType == 1)
				{
					TdirTreeNode RNode = NodeList[i];
					if (RNode.svrFlag == 1)
					{
						recmds.Add(i);
					}
				}
			}
			
			if (recmds.Count > 0)
			{
				// Random.Range with int arguments excludes the upper bound, so this picks a
				// uniform index into recmds.
				index = recmds[Random.Range(0, recmds.Count)];
			}
		}

		m_stLastLoginNode = NodeList[index];
		// When nothing was chosen, index is still 0 and may point at a region node. In that case
		// the first type-1 node is used instead.
		if (m_stLastLoginNode.nodeType != 1)
		{
			for(int i = 0; i < Count; ++i)
			{
				if (NodeList[i].nodeType == 1)
				{
					m_stLastLoginNode = NodeList[i];
					break;
				}
			}
		}

		// If the list holds no server node at all, no server info is shown, yet the region node
		// still becomes the current selection.
		if (m_stLastLoginNode.nodeType == 1)
		{
			SetServerInfo(m_stLastLoginNode);
		}
		m_stCurSelectNode = m_stLastLoginNode;

		// The panel may already be open while the list is refetched, so its regions are refreshed
		// at once.
		if (SelectPanelGO != null && SelectPanelGO.activeInHierarchy)
		{
			InitRegionList();
		}
		EnableEnterGameBtn(true);
	}
	
	
	private void SetServerListUI(int parentNodeID, List<TdirTreeNode> nodeList, bool isMyServerList = false)
	{
		m_NodeList = nodeList;

		if (null != ShowedRegionText)
		{
			if (isMyServerList)
			{
				ShowedRegionText.text = "我的服務器";
			}
			else
			{
				TdirTreeNode stNode;
				if (m_dicNodeDictionry.TryGetValue(parentNodeID, out stNode))
				{
					ShowedRegionText.text = stNode.name;
				}
			}
		}
		
		if (OrigServerItem != null)
		{
			bool bSetItemToggle = false;
			// Server toggles are clones that are siblings of the hidden template, named Server0 to
			// ServerN-1.
			Transform trs = OrigServerItem.transform.parent;
			int child = trs.childCount;
			// The child count includes the template, so the loop looks for childCount-1 clones.
			// DestroyImmediate removes the old clones at once, so the Find calls below see only
			// the new ones.
			for(int k = 0; k < child - 1; k++)
			{
				Transform item = trs.Find("Server" + k);
				if (item != null && item.gameObject != OrigServerItem)
				{
					DestroyImmediate(item.gameObject);
				}
			}
			
			int Count = nodeList.Count;
			for (int i = 0; i < Count; i++)
			{
				GameObject goItem = GameObject.Instantiate(OrigServerItem) as GameObject;
				
				if (goItem != null)
				{
					goItem.SetActive(true);
					goItem.transform.SetParent(trs);
					goItem.name = "Server" + i;
					goItem.transform.localPosition = Vector3.zero;
					goItem.transform.localScale = Vector3.one;
					
					// The toggle index is the item's position in nodeList, and the callback
					// resolves it through m_NodeList.
					UI_Utl.SetToggleFunc(goItem.GetComponent<Toggle>() as Toggle,
					                     i, _OnServerItemValChanged);
					
					Transform tsNameTxt = goItem.transform.Find("Text");
					if (null != tsNameTxt)
					{
						tsNameTxt.GetComponent<Text> ().text = nodeList[i].name;
					}
					
					Transform tsStatImg = goItem.transform.Find("StatImage");
					if (null != tsStatImg)
					{
						Image img = tsStatImg.GetComponent<Image> ();
						if (img != null)
						{
							img.sprite = GetSpriteByStat(nodeList[i].status);
							img.material = EnterGameMaterial;
						}
					}

					Transform tsFlagImg = goItem.transform.Find("FlagImage");
					if (null != tsFlagImg)
					{
						TdirTreeNode node = nodeList[i];
						if (node.svrFlag != 0)
						{
							tsFlagImg.GetComponent<Image>().sprite = GetFlag(nodeList[i].svrFlag);
							tsFlagImg.GetComponent<Image>().material = EnterGameMaterial;
							tsFlagImg.gameObject.SetActive(true);
						}
						else
						{
							tsFlagImg.gameObject.SetActive(false);
						}
					}

					{
						TdirTreeNode stNode = nodeList[i];
						// Servers under maintenance (status 0) look grey only to normal accounts,
						// which matches canCreateConnection.
						if (stNode.status == 0 
							&&	EnterGameData.m_UserType == net.EnmAccountUserType.ENM_ACC_USER_TYPE_NORMAL)
						{
							UI_Utl.SetButtonGrey(goItem, true, EnterGameGreyMaterial);
						}
						else
						{
							UI_Utl.SetButtonGrey(goItem, false);
						}
					}
					
					// The item for the current selection is switched on, so reopening a region
					// shows the chosen server.
					if (nodeList[i].nodeID == m_stCurSelectNode.nodeID)
					{
						m_bSetSetverToggleOnInInit = true;
						goItem.GetComponent<Toggle>().isOn = true;
						bSetItemToggle = true;
					}
				}
			}
			
			// If the current server is not in this list, the first item is selected instead. This
			// changes the current selection.
			if(!bSetItemToggle)
			{
				Transform tsItem = trs.Find("Server0");
				if (tsItem != null)
				{
					m_bSetSetverToggleOnInInit = true;
					tsItem.GetComponent<Toggle>().isOn = true;
				}
			}
			
		}
		
		m_bSetSetverToggleOnInInit = false;
	}
	
	void _OnServerItemValChanged(bool check,int index,Toggle tog)
	{
		if (check)
		{
			// The index refers to the list that SetServerListUI stored last.
			m_stCurSelectNode = m_NodeList[index];
			SetServerInfo(m_stCurSelectNode);
			
			// Only a click by the user closes the panel. A selection made while the list is being
			// built leaves it open.
			if (!m_bSetSetverToggleOnInInit)
			{
				OnClosePanel();
			}
		}
	}
	
	void InitRegionList()
	{
		if (MyRegionToggleItem != null)
		{
			Transform trs = MyRegionToggleItem.transform.parent;
			int child = trs.childCount;
			// Old region clones are named Region0 upward, using their index in the key list, so
			// this loop finds and removes them.
			for(int k = 0; k < child; k++)
			{
				Transform item = trs.Find("Region" + k);
				if (item != null)
				{
					DestroyImmediate(item.gameObject);
				}
			}
		  
			List<int> parentNodeIDlist = new List<int>(m_dicNodeID2ServerList.Keys);
			
			UI_Utl.SetToggleFunc(MyRegionToggleItem,
			                     0, OnMyRegionValChanged);
			
			for(int i = 0; i < parentNodeIDlist.Count; i++)
			{
				TdirTreeNode stNode = m_dicNodeDictionry[parentNodeIDlist[i]];
				// A region with nodeID 0 gets no toggle, but index i still advances. The remaining
				// toggles therefore keep their positions in the key list.
				if (stNode.nodeID == 0)
				{
					continue;
				}
				
				GameObject goItem = GameObject.Instantiate(MyRegionToggleItem.gameObject) as GameObject;

				if (goItem != null)
				{
					goItem.SetActive(true);
					goItem.transform.SetParent(trs);
					goItem.name = "Region" + i;
					goItem.transform.localPosition = Vector3.zero;
					goItem.transform.localScale = Vector3.one;
					
					UI_Utl.SetToggleFunc(goItem.GetComponent<Toggle>() as Toggle, 
					                     i, OnRegionItemValChange);
					
					Transform tsLabel = goItem.transform.Find("Label");
					if (null != tsLabel)
					{
						tsLabel.GetComponent<Text>().text =  m_dicNodeDictionry[parentNodeIDlist[i]].name;
					}
					
					goItem.GetComponent<Toggle>().isOn = false;
					
					// Turning on the region that holds the current server fills the server list
					// for that region.
					if (m_stCurSelectNode.parentID == m_dicNodeDictionry[parentNodeIDlist[i]].nodeID)
					{
						goItem.GetComponent<Toggle>().isOn = true;
					}
				}
			}
		}
	}
	
	private void OnRegionItemValChange(bool check,int index,Toggle tog)
	{
		if (check)
		{
			// The keys are rebuilt in the same order as in InitRegionList, so index maps back to
			// the same region as long as the dictionary has not changed between the two calls.
			List<int> parentNodeIDlist = new List<int>(m_dicNodeID2ServerList.Keys);
			int parentNodeID = parentNodeIDlist[index];
			
			List<TdirTreeNode> serverList;
			if (m_dicNodeID2ServerList.TryGetValue(parentNodeID, out serverList))
			{
				SetServerListUI(parentNodeID, serverList);
			}
		}
	}
	
	void OnMyRegionValChanged(bool check,int index,Toggle tog)
	{
		if (check){
			// Parent 0 together with the flag makes the heading show the fixed "my servers" label
			// rather than a region name.
			SetServerListUI(0, m_MyServerNodeList, true);
		}
	}

	Sprite GetSpriteByStat(int stat)
	{
		// Statuses outside 0 to 3 fall back to the grey dot.
		Sprite spt = m_sptGreyDot;
		switch(stat)
		{
		case 0:
			spt = m_sptGreyDot;
			break;
		case 1:
			spt = m_sptGreenDot;
			break;
		case 2:
			spt = m_sptYellowDot;
			break;
		case 3:
			spt = m_sptRedDot;
			break;
		}
		
		return spt;
	}

	string GetStrByStat(int stat)
	{
		// Statuses outside 0 to 3 yield an empty string.
		string str = string.Empty;
		switch(stat)
		{
		case 0:
			str = "維護";
			break;
		case 1:
			str = "流暢";
			break;
		case 2:
			str = "火爆";
			break;
		case 3:
			str = "擁擠";
			break;
		}
		
		return str;
	}
	
	Sprite GetFlag(int flag)
	{
		// Flags other than new, recommend and hot return null.
		Sprite spt = null;
		switch(flag)
		{
		case (int)ServerFlag.SERVER_FLAG_NEW:
			spt = m_sptNewFlag;
			break;
		case (int)ServerFlag.SERVER_FLAG_RECOMMEND:
			spt = m_sptRecommendFlag;
			break;
		case (int)ServerFlag.SERVER_FLAG_HOT:
			spt = m_sptHotFlag;
			break;
		}
		
		return spt;
	}
	
	public void SetServerInfo(TdirTreeNode node)
	{
		// The stored URL and node ID are what OnClickEnterGameBtn later hands on.
		m_ConnectUrl = node.dynamicInfo.connectUrl;
		m_iConnectTreeNodeID = node.nodeID;

		if (ShowedServerNameText != null)
		{
		
			string name = node.name;
			ShowedServerNameText.text = name;
		}

		if (ShowedStatImage != null)
		{
			ShowedStatImage.sprite = GetSpriteByStat(node.status);
		}
		if (ShowedStatText != null)
		{
			ShowedStatText.text = GetStrByStat(node.status);
		}
	}

	public void OnCloseUserProtocolTips()
	{
		m_UserProtocolTips.SetActive( false );
	}
	
	public void OnCloseUserProtocol()
	{
		m_UserProtocol.SetActive( false );
	}
	
	public void OnOpenUserProtocol()
	{
		// SendMessage here uses Unity's default of requiring a receiver, so the parent needs an
		// OnCloseAnnoucement method.
		transform.parent.gameObject.SendMessage( "OnCloseAnnoucement" );
		m_UserProtocol.SetActive( true );
	}
	
	public void OnAgree()
	{
		// Agreeing also ticks the toggle that OnClickEnterGameBtn checks.
		m_Agree.isOn = true;
		m_UserProtocol.SetActive( false );
	}
	
	public void OnDisagree()
	{
		m_Agree.isOn = false;
		m_UserProtocol.SetActive( false );
	}
}
