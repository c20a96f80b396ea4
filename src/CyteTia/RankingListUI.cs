/*
 * Shows ranking boards in a Unity UI. It builds a collapsible side list of board-type toggles
 * grouped by class name, requests pages of records from the ranking system, and lays out a header
 * row plus one cloned row per record. Awake fetches the services, OnEnable subscribes
 * _OnResponseGetRankData, and Start builds the toggles and sends the first request. A response
 * that starts at index 0 rebuilds everything through InitRankingListContent; a later page goes
 * through RefreshRankingRecordGroup. Clones are tracked only by counters and by names ending in a
 * 1-based index, so every create and clear path must keep the names and counters in step.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
	public class RankingListUI : MonoBehaviour 
	{
		/// <summary>
		/// Result of _GetRectTransformWidth: the center X of one column relative to the parent's
		/// center, and that column's width.
		/// </summary>
		private struct TitleWidthInfo
		{
			public float fLocalPositionX;	/// < 相对于父节点的坐标
			public float fTransformWidth;	/// < 本身节点的长度
		}

		/// < 一页显示的排行榜条目数量
		private const uint m_cuShowRankingRecordCount = 8;

		/// <summary>
		/// Index 0 is applied to the platform badge when the EM_MASK_USE_QQ bit of m_bStartFromGC
		/// is set, index 1 otherwise.
		/// </summary>
		public Material[] m_PlateMaterialArr;	/// < 平台材质数组

		public Sprite[] m_VipSpritesArr;	/// < Vip精灵数组，0:月费，1:年费
		public Sprite[] m_PlayerIconSprites; /// < 玩家图标数组
		public Sprite[] m_ToggleSpritesArr;	/// < 国家和世界排行的ToggleSprite数组,0~SelectSprite,1~UnSelectSprite
		public Sprite[] m_RankSpriteArr;	/// < 前三名的背影色,0:第一名，1:第二名,2:第三名

		public Text m_Title;				/// < 标题TextUI
		public Text m_Tips;					/// < 当前排名TextUI
		public Text m_RankingTips;			/// < 当前排名的值TextUI
		public Text m_RefreshTips;			/// < 刷新Tips

		public Button m_ScopeWorldButton;	/// < 世界排行按钮
		public Button m_ScopeCountryButton;	/// < 国家排行按钮

		public ToggleGroup m_RankingTypeToggleGroup;	/// < 排行榜类型Toggle Group
		public Toggle m_RankingTypeToggleTemplate;		/// < 排行榜类型Toggle克隆体
		public Toggle m_RankingGroupTemplate;			/// < 分组类型Toggle克隆体

		public GameObject m_RankingPropertyTitleGroup;	/// < 属性标签TextGroup
		public GameObject m_RankingPropertyTemplate;	/// < 属性标签Text克隆体

		public GameObject m_RankingRecordGroupScrollRect;	/// < 排行榜记录Group ScrollRect
		public GameObject m_RankingRecordGroup;				/// < 排行榜记录Group
		public GameObject m_RankingRecordTemplate;			/// < 排行榜记录Template;	

		public Text m_UnopenedTips;			/// < 未开放的提示控件

		/// <summary>
		/// Boards of types 3 and 36 share one layout with an extra fixed 193-unit column before the
		/// role-info column. Type 8 splits the row into equal columns and its rows get no click
		/// handler. Every other type uses the default layout.
		/// </summary>
		private const int m_cnFamilyRankingType = 3;				/// < 热血好友的排行榜类型Normal
		private const int m_cnJingShuRankingType = 8;				/// < 热血经书榜

		private const int m_cnZhanDuiRankingType = 36;				/// < 热血战队排行榜

		private IRankingSystem		m_RankingSystem;				/// < 排行榜系统
		private IActorManager		m_actorMgr;						/// < ActorManager
		private IGrayCtrlSys		m_graySys;                       //屏蔽功能
		/// <summary>
		/// Read once in Start. When true, every role-info cell hides its platform and VIP badges.
		/// </summary>
		private bool				m_Check;                        //审核开关

		/// <summary>
		/// Keyed by ranking type. The values of m_dicRankingTypeRemapping are used as the keys.
		/// </summary>
		private Dictionary<uint, RankingListDesc>		m_dicRankingListDesc;		/// < 排行榜类型描述
		/// <summary>
		/// Maps display positions 0..Count-1 to ranking-type keys of m_dicRankingListDesc;
		/// _InitRankingTypeToggleGroup walks it in that order.
		/// </summary>
		private Dictionary<int, uint>					m_dicRankingTypeRemapping;	/// < 排行榜类型描述映射

		/// <summary>
		/// The key into m_dicRankingListDesc and into GetRankingListData. It is updated only when a
		/// response rebuilds the content, not when a toggle is clicked.
		/// </summary>
		private int		m_nRankingType = 0;							/// < 当前的排行榜类型
		/// <summary>
		/// Cast to byte for data lookups. Minus 1 it indexes m_arrRecordNumberList, so only 1 and 2
		/// are valid.
		/// </summary>
		private int		m_nRankingScope = 1;						/// < 当前的排行榜范围(1:国家,2:世界)

		/// <summary>
		/// The three counters below equal the highest index in the clone names
		/// ("RankingPropertyClone", "TextClone", "RankingRecordClone" + n). The clear methods
		/// rebuild the names from 1 to the count, so a counter out of step makes Find miss a clone.
		/// </summary>
		private int		m_nRankingPropertyCloneCount = 0;				/// < 属性记录标题克隆列表的数量
		private int		m_nRankingRecordTextCloneCount = 0;				/// < 排行榜记录克隆体中的文本列表数量
		private int		m_nRankingRecordCloneCount = 0;					/// < 排行榜记录克隆列表的数量
		/// <summary>
		/// Latch for _OnDragRankingRecordScrollRect. It is set by the first pull past the bottom
		/// and cleared once the position is back in range, so one pull sends at most one request.
		/// </summary>
		private bool	m_bRequestSubsequentRankingRecord = false;		/// < 是否正在请求后续的排行榜记录

		/// <summary>
		/// Group name to its header toggle. CreateRankingGroup adds an entry only once per name.
		/// </summary>
		private Dictionary<string, Toggle>		m_ClassifyGroup = new Dictionary<string, Toggle>();		/// < 排行榜分组	分组类型Group
		/// <summary>
		/// Each board-type toggle to the group name it belongs to. ActiveGroup scans it to show or
		/// hide a group's children.
		/// </summary>
		private Dictionary<Toggle, string>		m_ToggleDict = new Dictionary<Toggle, string>();		/// < 排行榜分组	每个分组中的Toggle列表 Child Group

		/// <summary>
		/// The group most recently expanded by ActiveGroup. Expanding it again collapses it.
		/// </summary>
		private string							m_strLstActiveTab;										/// < 上一个激活的页面Key

		private Dictionary<uint, string>		m_dicZoonID;			/// < 区服

		/// <summary>
		/// Services are fetched here because OnEnable, which runs after Awake, needs
		/// m_RankingSystem to subscribe.
		/// </summary>
		private void Awake()
		{
			m_RankingSystem = GameKernel.Get(EServiceType.RankingSystem) as IRankingSystem;
			m_graySys = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
		}

		/// <summary>
		/// The response event lives on the concrete RankingSystem, so the handler is attached only
		/// when the service is that class. Responses that arrive while the UI is disabled are not
		/// handled.
		/// </summary>
		private void OnEnable() 
		{
			if (m_RankingSystem is RankingSystem)
			{
				(m_RankingSystem as RankingSystem).OnResRankData.RegisterHandler(_OnResponseGetRankData);
			}
		}

		/// <summary>
		/// Mirrors OnEnable so a hidden UI receives no responses, then calls
		/// ClearDisplayRankingType on the system.
		/// </summary>
		private void OnDisable() 
		{
			if (m_RankingSystem is RankingSystem)
			{
				(m_RankingSystem as RankingSystem).OnResRankData.UnregisterHandler(_OnResponseGetRankData);

				(m_RankingSystem as RankingSystem).ClearDisplayRankingType();
			}
		}

		/// <summary>
		/// Drops the inspector references and empties each asset array in place before dropping it.
		/// The referenced objects themselves are not destroyed here.
		/// </summary>
		void	OnDestroy()
		{
			m_Title = null;
			m_Tips = null;
			m_RankingTips = null;
			m_RefreshTips = null;

			m_ScopeWorldButton = null;
			m_ScopeCountryButton = null;

			m_RankingTypeToggleGroup = null;
			m_RankingTypeToggleTemplate = null;
			m_RankingGroupTemplate = null;
			m_RankingPropertyTitleGroup = null;
			m_RankingPropertyTemplate = null;

			m_RankingRecordGroupScrollRect = null;
			m_RankingRecordGroup = null;
			m_RankingRecordTemplate = null;

			m_UnopenedTips = null;

			if (m_PlateMaterialArr != null)
			{
				for (int i = 0; i < m_PlateMaterialArr.Length; i++) 
				{
					m_PlateMaterialArr[i] = null;
				}
				
				m_PlateMaterialArr = null;
			}

			if (m_VipSpritesArr != null)
			{
				for (int i = 0; i < m_VipSpritesArr.Length; i++) 
				{
					m_VipSpritesArr[i] = null;
				}
				
				m_VipSpritesArr = null;
			}

			if (m_PlayerIconSprites != null)
			{
				for (int i = 0; i < m_PlayerIconSprites.Length; i++)
				{
					m_PlayerIconSprites[i] = null;
				}

				m_PlayerIconSprites = null;
			}

			if (m_ToggleSpritesArr != null)
			{
				for (int i = 0; i < m_ToggleSpritesArr.Length; i++) 
				{
					m_ToggleSpritesArr[i] = null;
				}
				
				m_ToggleSpritesArr = null;
			}

			if (m_RankSpriteArr != null)
			{
				for (int i = 0; i < m_RankSpriteArr.Length; i++) 
				{
					m_RankSpriteArr[i] = null;
				}
				
				m_RankSpriteArr = null;
			}
		}

		private void	Start()
		{
			// Must run before any row is built, because _CreateRankingRecordGroupOtherProperty
			// reads m_Check for each role-info cell.
			m_Check = m_graySys.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_RANK_WINDOW_TEQUAN_HIDE);
			// Both maps are cached before _InitRankingTypeToggleGroup, which reads them to build
			// the toggle list.
			m_dicRankingListDesc = m_RankingSystem.GetRankingListDesc();
			m_dicRankingTypeRemapping = m_RankingSystem.GetRankingTypeRemapping();

			_InitRankingTypeToggleGroup ();

			// 第二次请求数据 用于更新全民第一 和 国度第一
			m_RankingSystem.RequestGetRankDesc ();

			// Asks for the first 16 records. The response has start index 0, so it reaches
			// InitRankingListContent and builds the header and rows.
			_RequestGetRankData (m_RankingSystem.GetInitRankingType(), m_RankingSystem.GetInitRankingScope(), 0, 16);
		}

		///	<summary>
		/// < OnClick 关闭排行榜界面按钮
		/// </summary>
		public void         OnClickCloseButton()
		{
			// Closing means asking the UI system to destroy this window. Nothing is done if the
			// service is missing.
			IUISys UiSys = GameKernel.Get(EServiceType.UISys) as IUISys;

			if (UiSys != null)
			{
				UiSys.DestroyUI(UIID.UIID_RankingListUI, false);
			}
		}


		///	<summary>
		/// < OnClick 范围按钮
		/// </summary>
		public void			OnClickScopeButton(int scope)
		{
			// Any scope other than 1 is treated as world and stored as 2. Clicking the scope that
			// is already shown returns before any request is sent.
			if (scope == 1)		/// < 切换到国家
			{
				if (m_nRankingScope == scope)
					return;
				
				m_nRankingScope = 1;

                m_ScopeWorldButton.gameObject.GetComponent<Image>().sprite = m_ToggleSpritesArr[0];
                
                m_ScopeCountryButton.gameObject.GetComponent<Image>().sprite = m_ToggleSpritesArr[1];
			}
			else				/// < 切换到世界
			{
				if (m_nRankingScope == scope)
					return;

				m_nRankingScope = 2;

				m_ScopeWorldButton.gameObject.GetComponent<Image>().sprite = m_ToggleSpritesArr[1];
                
                m_ScopeCountryButton.gameObject.GetComponent<Image>().sprite = m_ToggleSpritesArr[0];
			}
			
			// Always asks from index 0, so the response rebuilds the whole list for the new scope.
			_RequestGetRankData(m_nRankingType, m_nRankingScope, 0, 16);
		}

		/// <summary>
		/// < OnClick 排行榜记录
		/// </summary>
		/// <param name="nIndex"></param>
		public void			OnClickRankingRecordButton(int nIndex)
		{
			// nIndex is the record index captured when the row was created. The role ID comes from
			// the first RoleInfo property of that record. If there is none, the ID stays 0 and no
			// head UI is opened.
			ulong ullRoleID = 0;

			// Reads the data for the stored type and scope, that is, the board currently on
			// screen.
			RankingListData rankingListData = m_RankingSystem.GetRankingListData ((uint)m_nRankingType, (byte)m_nRankingScope);
			RankingRecord rankingRecord = rankingListData.m_arrRankingRecords [nIndex];

			for (int i = 0; i < rankingRecord.m_byRecordPropertyCount; i++) 
			{
				if (rankingRecord.m_arrRecordPropertys[i].m_byPropertyType == RankPropertyType.RankPropertyRoleInfo)
				{
					ullRoleID = rankingRecord.m_arrRecordPropertys[i].m_RecordPropertyValue.m_RoleInfo.m_ullRoleID;
					break;
				}
			}

			ActorManager actorMgr = GameKernel.Get<ActorManager>(EServiceType.ActorManager);

			if (ullRoleID != 0 && actorMgr != null)
			{							
				actorMgr.OnClickHeadUI(EnumHeadUIInteractionType.RankListHeadUI, ullRoleID);
			}
		}

		/// <summary>
		/// < 初始化排行榜内容
		/// </summary>
		public void			InitRankingListContent(int nRankingType, int nRankingScope)
		{
			// The state is stored first because all three steps below read m_nRankingType and
			// m_nRankingScope. The order builds the header row, then the rows, then the title,
			// scope buttons and current-rank text.
			m_nRankingType = nRankingType;

			m_nRankingScope = nRankingScope;
			
			_InitRankingPropertyTitleGroup();

			_InitRankingRecordGroup();

			_InitRankingListInfo();
		}

		/// <summary>
		/// Handles pages after the first. It appends rows starting at nStartIndex to the rows
		/// already shown.
		/// </summary>
		public void			RefreshRankingRecordGroup(int nRankingType, int nRankingScope, int nStartIndex, int nRefreshRankingRecordNumber)
		{
			// The lookup uses the stored m_nRankingType and m_nRankingScope.
			RankingListData rankingListData = m_RankingSystem.GetRankingListData ((uint)m_nRankingType, (byte)m_nRankingScope);

            //如果是下拉刷新回调来的数据，判断是否刷新数据
            if (!_ClearPre8RankingRecord())
            {
                return;
            }

			if (rankingListData != null)
			{
				int nNotCluteCount = rankingListData.m_uRankingRecordNumber;

				// Example: 16 rows are shown and the page starts at 8. Clearing leaves
				// RankingRecordClone1..8. Records from index 8 up to m_uRankingRecordNumber - 1
				// are then created as RankingRecordClone9 and onward, so the names stay
				// contiguous.
				for (int i = nStartIndex; i < nNotCluteCount; ++i) 
				{
					_CreateSingleRankingRecord(rankingListData, i);
				}
			}

			_UpdateCurrentRankingInfo();
		}
		
		/// <summary>
		/// Creates the header toggle for a class name once. A name already in m_ClassifyGroup is
		/// skipped.
		/// </summary>
		private void CreateRankingGroup(string strGroup)
		{
			GameObject goText = null;
			
			if (!m_ClassifyGroup.ContainsKey(strGroup))
			{
                Toggle rankingTypeToggleClone = GameObject.Instantiate(m_RankingGroupTemplate) as Toggle;
				
				rankingTypeToggleClone.transform.SetParent(m_RankingTypeToggleGroup.transform, false);
				
				rankingTypeToggleClone.transform.localPosition = Vector3.zero;
				
				rankingTypeToggleClone.transform.localRotation = Quaternion.identity;
				
				rankingTypeToggleClone.transform.localScale = Vector3.one;
				
				// The header's name is the group string, and its listener passes that string to
				// ActiveGroup to expand or collapse the group's children.
				rankingTypeToggleClone.name = strGroup;
				
				rankingTypeToggleClone.gameObject.SetActive(true);
				
				rankingTypeToggleClone.isOn = false;
				
				goText = rankingTypeToggleClone.transform.Find("Label").gameObject;
				
				goText.GetComponent<Text>().text = strGroup;
				
				rankingTypeToggleClone.onValueChanged.AddListener(
					( bool a ) =>
					{
						_OnRankingGroupToggleValueChanged( a, rankingTypeToggleClone, strGroup );
					}
				);

				m_ClassifyGroup.Add(strGroup, rankingTypeToggleClone);
			}
		}
		
		/// <summary>
		/// Children start hidden, so every group starts collapsed until ActiveGroup opens it. The
		/// header must already exist, because m_ClassifyGroup[strGroup] is read without a check.
		/// </summary>
		private void	AddToRankingGroup( Toggle tog, string strGroup )
		{
			tog.gameObject.SetActive(false);
			
			if (!m_ToggleDict.ContainsKey(tog))
			{
				m_ToggleDict.Add(tog, strGroup);
			}
			else
			{
				Debug.Error("异常情况，已经存在这个条目在分组中：" + strGroup);
			}
			
			Toggle togParent = m_ClassifyGroup[strGroup];
			
			if (togParent != null)
			{
				// Places the child in the header's ToggleGroup, so at most one board toggle in a
				// group is on at a time.
				tog.group = togParent.GetComponent<ToggleGroup>();
			}
			else
			{
				Debug.Error("异常情况，分类toggle中没有添加ToggleGroup：" + strGroup);
			}
		}

		/// <summary>
		/// < 初始化排行榜类型Toggle组
		/// </summary>
		private void		_InitRankingTypeToggleGroup()
		{
			// Only the lookup maps are reset here. Toggle objects already under
			// m_RankingTypeToggleGroup are not removed.
			m_ClassifyGroup.Clear();
			m_ToggleDict.Clear();
			
			string strActiveGroup = string.Empty;
			Toggle activetogGroup = null;

            List <RankingListDesc> listClassifyGroup = new List<RankingListDesc>();
			Dictionary <string, string> dicClassifyGroupHeaddColor = new Dictionary<string, string>();

			// < 从m_dicRankingListDesc中把对应的分类抽取出来
			for( int i = 0; i < m_dicRankingListDesc.Count; i++ )
			{
				RankingListDesc rankingListDesc = m_dicRankingListDesc[m_dicRankingTypeRemapping[i]];

				string strClassName = StringUtility.UTF8BytesToString(ref rankingListDesc.m_szClassName);
				
				if( !dicClassifyGroupHeaddColor.ContainsKey(strClassName) )
				{
                    dicClassifyGroupHeaddColor.Add(strClassName, strClassName);
				}
			}

			Dictionary< string, string>.Enumerator ienum = dicClassifyGroupHeaddColor.GetEnumerator();

			Dictionary<RankingListDesc,uint> dicRankingDesc = new Dictionary<RankingListDesc,uint>();
			
			// < 把同一分类的排行榜进行排列
			while( ienum.MoveNext() )
			{
				for( int i = 0; i < m_dicRankingListDesc.Count; i++ )
				{
					uint  uiIndex = m_dicRankingTypeRemapping[i];
                    RankingListDesc rankingListDesc = m_dicRankingListDesc[uiIndex];
					
					string strClassName = StringUtility.UTF8BytesToString(ref rankingListDesc.m_szClassName);
					
					if( strClassName == ienum.Current.Key )
					{
                        listClassifyGroup.Add(rankingListDesc);
						dicRankingDesc.Add(rankingListDesc, uiIndex);
					}
				}
			}

            // Because the list is contiguous by class, CreateRankingGroup runs just before the
            // first board of each class is instantiated. Each header therefore sits directly above
            // its boards in sibling order.
            for (int i = 0; i < listClassifyGroup.Count; i++)
			{
				GameObject goText = null;
				
				GameObject goTextChecked = null;
				
				Toggle togClone = null;

                RankingListDesc rankingListDesc = listClassifyGroup[i];
				
				string strHead = StringUtility.UTF8BytesToString(ref rankingListDesc.m_szClassName);
				
				CreateRankingGroup(strHead);

				Toggle rankingTypeToggleClone = GameObject.Instantiate(m_RankingTypeToggleTemplate) as Toggle;
				
				rankingTypeToggleClone.transform.SetParent(m_RankingTypeToggleGroup.transform, false);
				
				rankingTypeToggleClone.transform.localPosition = Vector3.zero;
				
				rankingTypeToggleClone.transform.localRotation = Quaternion.identity;
				
				rankingTypeToggleClone.transform.localScale = Vector3.one;

				uint  uiIndex = dicRankingDesc[rankingListDesc];
				
				// The first board starts on with its checked label. Every board starts off unless
				// its type equals GetInitRankingType, which turns it on and makes its class the
				// group to open.
				if (i == 0)
				{
					rankingTypeToggleClone.name = "RankingTypeToggle" + i;
					
					goText = rankingTypeToggleClone.transform.Find("Label").gameObject;
					
					goTextChecked = rankingTypeToggleClone.transform.Find("LabelChecked").gameObject;
					
					if (goText != null && goTextChecked != null)
					{
						goText.SetActive(false);
						
						goTextChecked.SetActive(true);
					}
					
					rankingTypeToggleClone.isOn = true;
					
					rankingTypeToggleClone.gameObject.SetActive(true);
					
					if (m_RankingSystem.GetInitRankingType() == (long)uiIndex)
					{
						rankingTypeToggleClone.isOn = true;
					}
					
					// isOn is set before the listener is attached, so these initial states do not
					// fire _OnRankingTypeToggleValueChanged and send no extra request.
					_ToggleAddListener(rankingTypeToggleClone, (int)uiIndex);
					
					togClone = rankingTypeToggleClone;
					
					activetogGroup = togClone;
					
					strActiveGroup = strHead;
				}
				else
				{
					rankingTypeToggleClone.isOn = false;
					
					goText = rankingTypeToggleClone.transform.Find("Label").gameObject;
					
					goTextChecked = rankingTypeToggleClone.transform.Find("LabelChecked").gameObject;
					
					if (goText != null && goTextChecked != null)
					{
						goText.SetActive(true);
						
						goTextChecked.SetActive(false);
					}
					
					rankingTypeToggleClone.gameObject.SetActive(true);
					
					if (m_RankingSystem.GetInitRankingType() == (long)uiIndex)
					{
						rankingTypeToggleClone.isOn = true;

						activetogGroup = rankingTypeToggleClone;
						
						strActiveGroup = strHead;
					}
					
					_ToggleAddListener(rankingTypeToggleClone, (int)uiIndex);
					
					togClone = rankingTypeToggleClone;
				}
				
				// Both labels get the board's name, so the text stays the same when the checked
				// and unchecked labels swap.
				if (goText != null && goTextChecked != null)
				{
					string strRankingName = StringUtility.UTF8BytesToString(ref rankingListDesc.m_szRankingName);
					
					Text txt = goText.GetComponent<Text>();
					
					txt.text = strRankingName;
					
					Text txtChecked = goTextChecked.GetComponent<Text>();
					
					txtChecked.text = strRankingName;
				}
				
				AddToRankingGroup(togClone, strHead);
			}
			
			// Opens the initial class header once. A second call with the same class would
			// collapse it. Before the server has described any board there is no header to open.
			if (activetogGroup != null)
			{
				ActiveGroup(strActiveGroup, activetogGroup, true);
			}
		}
		
		/// <summary>
		/// < 初始化排行榜属性Title组
		/// </summary>
		private void			_InitRankingPropertyTitleGroup()
		{
			// Old header clones are removed first. The template itself is reused as the rank
			// column at i == 0.
			_ClearRankingTitleGroup();
			
			RankingListData rankingListData = m_RankingSystem.GetRankingListData((uint)m_nRankingType, (byte)m_nRankingScope);
			
			if (rankingListData != null)
			{
				int rankingPropertyCount = rankingListData.m_byPropertyCount;
				
				RectTransform rectTransPropertyGroup = m_RankingPropertyTitleGroup.GetComponent<RectTransform>();
				
				float fRankingPropertyGroupWidth = rectTransPropertyGroup.rect.width;
				
				float fRankingPropertyGroupHeigh = rectTransPropertyGroup.rect.height;
				
				/// < 排名块的宽度
				float fRankingIcon = 80;
				
				// The rank column is 80 wide, or 130 when the board has exactly 3 properties.
				// _CreateRankingRecordTemplate uses the same rule, so header and rows line up.
				if (rankingPropertyCount == 3)
				{
					fRankingIcon = 130;
				}
				
				/// < 角色信息块的宽度
				float fRoleInfoPropertyWidth = 270;
				
				// X values are centers relative to the group's center: the left edge is -width/2,
				// plus 2 units of padding. Example: width 1000 and rank column 80 give 40 + 2 -
				// 500 = -458 for i == 0.
				float fLocalPositionX = 0;
				
				/// < 有一个额外的Group做排名标志
				for (int i = 0; i < rankingPropertyCount+1; i++)
				{		
					fLocalPositionX = 0;
					
					/// < 第一个模版为排名的ICON坐标,	其余作为数值克隆模版
					if (i == 0)		
					{
						fLocalPositionX = fRankingIcon/2+2-fRankingPropertyGroupWidth/2;
						
						m_RankingPropertyTemplate.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
						
						RectTransform rectTrans = m_RankingPropertyTemplate.GetComponent<RectTransform>();
						
						rectTrans.sizeDelta = new Vector2(fRankingIcon, fRankingPropertyGroupHeigh);
						
						m_RankingPropertyTemplate.SetActive(true);
					}
					else
					{		
						float fTransformWidth = 0;
						
						GameObject backgroundCloneGo = GameObject.Instantiate(m_RankingPropertyTemplate) as GameObject;
					
						backgroundCloneGo.transform.SetParent(m_RankingPropertyTitleGroup.transform, false);
						
						backgroundCloneGo.transform.localPosition = new Vector3(0f, 0f, 0f);
						
						backgroundCloneGo.transform.localRotation = Quaternion.identity;
						
						backgroundCloneGo.transform.localScale = Vector3.one;
						
						backgroundCloneGo.name = "RankingPropertyClone" + i;
						
						// The same switch as in _CreateRankingRecordTemplate. Any change here must
						// be repeated there or the columns will not match.
						switch(m_nRankingType)
						{
						case m_cnFamilyRankingType:
						case m_cnZhanDuiRankingType: {
							
							float roleInfoWidth = 193;
							
							// Width left after the rank column, the 193 column, the 270 role-info
							// column and 4 units of padding, split evenly over the remaining
							// count-2 columns. Example: width 1000 and 4 properties give 453, or
							// 226.5 each; column 3 centers at 80+193+270+113.25+2-500 = 158.25.
							float weight = fRankingPropertyGroupWidth - fRankingIcon - roleInfoWidth - fRoleInfoPropertyWidth - 4;
							float weightSingle =  weight/(rankingPropertyCount-2);
							if( i == 1 )
							{
								fLocalPositionX = fRankingIcon + roleInfoWidth/2 + 2 - fRankingPropertyGroupWidth/2;

								fTransformWidth = roleInfoWidth;
							}
							// 角色
							else if( i == 2 )
							{
								fLocalPositionX = fRankingIcon + roleInfoWidth + fRoleInfoPropertyWidth/2 + 2 - fRankingPropertyGroupWidth/2;

								fTransformWidth = fRoleInfoPropertyWidth;
							}
							// 其他
							else
							{
								fLocalPositionX = fRankingIcon + roleInfoWidth + fRoleInfoPropertyWidth + weightSingle*(i-3) + weightSingle/2 + 2 - fRankingPropertyGroupWidth/2;

								fTransformWidth = weightSingle;
							}
						} break;
						case m_cnJingShuRankingType: {

							// Every property column gets an equal share. Example: width 1000, rank
							// 80 and 4 properties give 229 each, and column 1 centers at
							// 80+114.5+2-500 = -303.5.
							float weightSignal = (fRankingPropertyGroupWidth - fRankingIcon - 4) / rankingPropertyCount;

							fLocalPositionX = fRankingIcon + weightSignal*(i-1) + weightSignal/2 + 2 - fRankingPropertyGroupWidth/2 ;
							fTransformWidth = weightSignal;

						} break;
						default: {
							//first is icon
							float weight = fRankingPropertyGroupWidth - fRankingIcon - fRoleInfoPropertyWidth - 4;
							float weightSingle = weight/(rankingPropertyCount-1);
							if( rankingListData.m_arrPropertyType[0] != RankPropertyType.RankPropertyRoleInfo )
							{
								// When the first property is not RoleInfo, widths come from the
								// weights in _GetRectTransformWidth. The rank width is passed in
								// the fRankingPropertyWidth slot and 0 in the fRankingIcon slot.
								TitleWidthInfo titleWidthInfo = _GetRectTransformWidth(rankingListData.m_arrPropertyType, i, rankingPropertyCount, fRankingPropertyGroupWidth, 0, fRankingIcon, fRoleInfoPropertyWidth);
								fLocalPositionX = titleWidthInfo.fLocalPositionX;
								fTransformWidth = titleWidthInfo.fTransformWidth;
							}
							else
							{
								if (i == 1)
								{						
									fLocalPositionX = fRankingIcon+fRoleInfoPropertyWidth/2+2-fRankingPropertyGroupWidth/2;
									
									fTransformWidth = fRoleInfoPropertyWidth;
								}
								else
								{
									fLocalPositionX = fRankingIcon+fRoleInfoPropertyWidth+weightSingle*(i-2)+weightSingle/2+2-fRankingPropertyGroupWidth/2;

									fTransformWidth = weightSingle;
								}
							}
						} break;
						}
						
						backgroundCloneGo.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
						
						RectTransform rectTrans = backgroundCloneGo.GetComponent<RectTransform>();
						
						rectTrans.sizeDelta = new Vector2(fTransformWidth, fRankingPropertyGroupHeigh);
						
						Transform goText = backgroundCloneGo.transform.Find("Text");
						
						//generate text
						Text coloeTextcoloe = goText.GetComponent<Text>();
						
						if (coloeTextcoloe != null)
						{
							// Header i takes the title of property i-1, because index 0 is the
							// rank column.
							coloeTextcoloe.text = StringUtility.UTF8BytesToString(ref rankingListData.m_arrPropertyTitles[i-1]);
						}
						
						backgroundCloneGo.SetActive(true);
						
						m_nRankingPropertyCloneCount++;
					}
				}
			}	
		}
		
		/// <summary>
		/// < 初始化排行榜记录组
		/// </summary>
		private void			_InitRankingRecordGroup()
		{
			// Row clones and template text clones are removed before the template is laid out
			// again for the new board.
			_ClearRankingRecordGroup();
			
			RankingListData rankingListData = m_RankingSystem.GetRankingListData((uint)m_nRankingType, (byte)m_nRankingScope);

			if (rankingListData != null && rankingListData.m_uRankingRecordNumber > 0)
			{
				m_UnopenedTips.gameObject.SetActive(false);
				
				ScrollRect scrollRect = m_RankingRecordGroupScrollRect.GetComponent<ScrollRect>();
				
				// The scroll listener drives paging through _OnDragRankingRecordScrollRect.
				scrollRect.onValueChanged.AddListener(_OnDragRankingRecordScrollRect);
				
				_CreateRankingRecordTemplate(rankingListData);
				
				_CreateRankingRecordGroup(rankingListData);
			}
			else
			{
				// No data or zero records shows the board's no-data text instead. The board's
				// description must exist, because m_dicRankingListDesc is read without a check.
				m_UnopenedTips.gameObject.SetActive(true);
				
				/// < 显示该排行榜没有数据的提示
				IGameTextManager GameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
				
				if( GameTextManager != null)
				{
					m_UnopenedTips.text = GameTextManager.GetGameText( (ENMGameTextID)m_dicRankingListDesc[(uint)m_nRankingType].m_dwNoDataTextID );
				}
			}
		}
		
		/// <summary>
		/// < 初始化排行榜信息
		/// </summary>
		private void			_InitRankingListInfo()
		{
			string rankingScopeString = null;

			// Only boards whose scope is RankScopeCountryAndWorld show the two scope buttons, with
			// the sprite pair swapped to match m_nRankingScope. Other boards hide the buttons but
			// still show the title and tips.
			byte byRankingScope = m_dicRankingListDesc [(uint)m_nRankingType].m_byRankingScope;

			if (byRankingScope == (byte)RankScopeType.RankScopeCountryAndWorld) 
			{
				if (m_nRankingScope == 1)
				{
					rankingScopeString = "本國排行榜";
					
					m_ScopeWorldButton.gameObject.GetComponent<Image>().sprite = m_ToggleSpritesArr[0];
					
					m_ScopeCountryButton.gameObject.GetComponent<Image>().sprite = m_ToggleSpritesArr[1];
				}
				else
				{
					rankingScopeString = "世界排行榜";
					m_ScopeWorldButton.gameObject.GetComponent<Image>().sprite = m_ToggleSpritesArr[1];
					
					m_ScopeCountryButton.gameObject.GetComponent<Image>().sprite = m_ToggleSpritesArr[0];
				}
				
				m_Title.gameObject.SetActive(true);
				
				// The title is the board's name followed by a scope suffix chosen by
				// m_nRankingScope.
				m_Title.text = StringUtility.UTF8BytesToString(ref m_dicRankingListDesc[(uint)m_nRankingType].m_szRankingName) + rankingScopeString;
				
				m_RefreshTips.gameObject.SetActive(true);
				
				m_RefreshTips.text = StringUtility.UTF8BytesToString(ref m_dicRankingListDesc [(uint)m_nRankingType].m_szRankingTips);

				m_ScopeWorldButton.gameObject.SetActive(true);

				m_ScopeCountryButton.gameObject.SetActive(true);
			} 
			else 
			{
				m_ScopeWorldButton.gameObject.SetActive(false);

				m_ScopeCountryButton.gameObject.SetActive(false);

				if (m_nRankingScope == 1)
				{
					rankingScopeString = "本國排行榜";
				}
				else
				{
					rankingScopeString = "世界排行榜";
				}
				
				m_Title.gameObject.SetActive(true);
				
				m_Title.text = StringUtility.UTF8BytesToString(ref m_dicRankingListDesc[(uint)m_nRankingType].m_szRankingName) + rankingScopeString;
				
				m_RefreshTips.gameObject.SetActive(true);
				
				m_RefreshTips.text = StringUtility.UTF8BytesToString(ref m_dicRankingListDesc [(uint)m_nRankingType].m_szRankingTips);
			}
						
			_UpdateCurrentRankingInfo();
		}

		/// <summary>
		/// < 排行榜类型Toggle加事件监听
		/// </summary>
		/// <param name="toggle">目标排行榜Toggle.</param>
		/// <param name="nIndex">Index.</param>
		private void			_ToggleAddListener(Toggle toggle, int nIndex)
		{
			// The closure captures this toggle and the ranking-type key passed as nIndex, so each
			// toggle requests its own board.
			toggle.onValueChanged.AddListener(
				( bool a ) =>
				{
					_OnRankingTypeToggleValueChanged( a, toggle, nIndex );
				}
			);	
		}

		/// <summary>
		/// < 更新当前排名信息
		/// </summary>
		private void			_UpdateCurrentRankingInfo()
		{
			// The data must exist for the current type and scope, because m_uCurrentRank is read
			// without a null check.
			RankingListData rankingListData = m_RankingSystem.GetRankingListData((uint)m_nRankingType, (byte)m_nRankingScope);
			
			uint		   currentRank = rankingListData.m_uCurrentRank;
			
			string		   sCurrentRankingText = null;
			
			byte		   byHideCurrRank = m_dicRankingListDesc[(uint)m_nRankingType].m_bHideCurrRank;

			// A non-zero m_bHideCurrRank hides the label and clears the value. Otherwise a rank of
			// 0 shows a fixed text and any other rank shows its number. m_RankingTips is shown in
			// every case.
			if (byHideCurrRank > 0) 
			{
				m_Tips.gameObject.SetActive(false);

				sCurrentRankingText = string.Empty;
			} 
			else 
			{
				if (currentRank > 0)
				{
					m_Tips.gameObject.SetActive(true);

					sCurrentRankingText = string.Empty + currentRank;
				}
				else
				{
					m_Tips.gameObject.SetActive(true);

					sCurrentRankingText = "暫未上榜";
				}
			}

			m_RankingTips.gameObject.SetActive(true);
			
			m_RankingTips.text = sCurrentRankingText;
		}

		// 权值比例
		private float GetWeightRate(byte kType)
		{			
			// Relative width weights used by _GetRectTransformWidth. RoleInfo gets 0 because it
			// has a fixed width. String gets 1.8, Long 0.8, and every other type 1.0.
			float fRate = 0.0f;
			
			switch (kType)
			{
			case RankPropertyType.RankPropertyRoleInfo://
				fRate = 0.0f;
				break;
			case RankPropertyType.RankPropertyString:
				fRate = 1.8f;
				break;
			case RankPropertyType.RankPropertyLong:
				fRate = 0.8f;
				break;
			default:
				fRate = 1.0f;
				break;
			}
			
			return fRate;
		}
		
		/// <summary>
		/// Index 0 returns the leading column of width fRankingPropertyWidth. Index k returns the
		/// column for property k-1. RoleInfo properties get the fixed fRoleInfoPropertyWidth. The
		/// other properties split the remaining width by GetWeightRate. Any index at or beyond the
		/// array length returns zero width and zero position.
		/// </summary>
		private TitleWidthInfo _GetRectTransformWidth(byte[] m_arrPropertyType, int IndexPropert, int nPropertyCount, float fRankingRecordWidth, float fRankingIcon, float fRankingPropertyWidth, float fRoleInfoPropertyWidth)
		{
			TitleWidthInfo titleWidthInfo;
			titleWidthInfo.fTransformWidth = 0.0f;
			titleWidthInfo.fLocalPositionX = 0.0f;
			
			if (IndexPropert < m_arrPropertyType.Length)
			{
				if (IndexPropert == 0)
				{
					titleWidthInfo.fTransformWidth = fRankingPropertyWidth;
					titleWidthInfo.fLocalPositionX = fRankingIcon /2 + fRankingPropertyWidth/2 + 2 - fRankingRecordWidth/2;
				}
				else
				{
					float fRankingPropertyGroupWidth = fRankingRecordWidth - fRankingIcon - fRankingPropertyWidth;
					float fRankingIconAndPropertyWidth = fRankingIcon + fRankingPropertyWidth;
					
					// 角色信息类型的数量
					int nRoleInfoRecordPropertyTypeNumber = 0;
					
					// < 其他属性权值总值
					float fOtherPropertyTotalWeight = 0.0f;
					
					// < 某个属性前其他属性的总权值
					float fTowardsTotalWeightForOtherType = 0;
					
					// < 某个属性的权值
					float fWeightForPropertyIndex = 0;
					
					int nIndex = 0;
					
					// In one pass this gets the number of RoleInfo columns and the total weight of
					// all non-RoleInfo properties. It also records the RoleInfo count and weight
					// sum before the target property, together with the target's own weight.
					for (int i = 0; i < nPropertyCount; i++)
					{
						if (i == IndexPropert-1)
						{
							fTowardsTotalWeightForOtherType = fOtherPropertyTotalWeight;
							nIndex = nRoleInfoRecordPropertyTypeNumber;
							
							fWeightForPropertyIndex = GetWeightRate(m_arrPropertyType[i]);
						}
						
						if (m_arrPropertyType[i] == RankPropertyType.RankPropertyRoleInfo)
						{
							nRoleInfoRecordPropertyTypeNumber++;
						}
						else
						{
							fOtherPropertyTotalWeight += GetWeightRate(m_arrPropertyType[i]);
						}
					}
					
					// Example as called from the default layout: total 1000, leading 130, role
					// 270, types [Long, RoleInfo, String]. Remaining is 1000-130-270 = 600 and the
					// total weight is 2.6. Long is 184.6 wide centered at -277.7. RoleInfo centers
					// at -50.4. String is 415.4 wide centered at 292.3, which ends exactly at the
					// right edge.
					float fRestRoleInfoPropertyGroupWidth = fRankingPropertyGroupWidth - nRoleInfoRecordPropertyTypeNumber * fRoleInfoPropertyWidth;
					
					if (m_arrPropertyType[IndexPropert -1] == RankPropertyType.RankPropertyRoleInfo)
					{
						titleWidthInfo.fTransformWidth = fRoleInfoPropertyWidth;
						// The left offset is the leading columns, plus the RoleInfo columns before
						// this one, plus the weighted share of the properties before it. Half the
						// own width and half the total are then applied. No 2-unit padding is
						// added on this path.
						titleWidthInfo.fLocalPositionX = fRankingIconAndPropertyWidth+ nIndex*fRoleInfoPropertyWidth + fRestRoleInfoPropertyGroupWidth*(fTowardsTotalWeightForOtherType/fOtherPropertyTotalWeight) + titleWidthInfo.fTransformWidth/2 - fRankingRecordWidth/2;
					}
					else
					{
						titleWidthInfo.fTransformWidth = fRestRoleInfoPropertyGroupWidth * (fWeightForPropertyIndex/fOtherPropertyTotalWeight);
						titleWidthInfo.fLocalPositionX = fRankingIconAndPropertyWidth+ nIndex*fRoleInfoPropertyWidth + fRestRoleInfoPropertyGroupWidth*(fTowardsTotalWeightForOtherType/fOtherPropertyTotalWeight) + titleWidthInfo.fTransformWidth/2 - fRankingRecordWidth/2;
					}				
				}
			}
			return titleWidthInfo;
		}
		
		/// <summary>
		/// < 创建排行榜记录的克隆模板
		/// </summary>
		/// <param name="rankingListData">排行榜数据.</param>
		private void			_CreateRankingRecordTemplate(RankingListData rankingListData)
		{
			// Lays out the template's children to match the header row. "Ranking" is the rank
			// column, "RoleInfo" is moved to the role column, and text columns are clones of
			// "TextTemplate" named TextClone1, TextClone2 and so on. Rows cloned later inherit
			// this layout.
			int namerValues = rankingListData.m_byPropertyCount;
			
			RectTransform rectTransRankingRecordTemplate = m_RankingRecordTemplate.GetComponent<RectTransform>();
			
			// The template is active while it is laid out. _CreateRankingRecordGroup hides it
			// again before cloning rows.
			m_RankingRecordTemplate.SetActive(true);
			
			//幅度计量
			float fRankingRecordWidth = rectTransRankingRecordTemplate.rect.width;
			
			GameObject roleInfoGameObject = m_RankingRecordTemplate.transform.Find("RoleInfo").gameObject;
			
			RectTransform rectRoleInfoTrans = roleInfoGameObject.GetComponent<RectTransform>();
			
			float fRankingRecordHeigh = rectRoleInfoTrans.rect.height;
			
			// < 排名块的宽度
			float fRankingIcon = 80;
			
			if (namerValues ==3)
			{
				fRankingIcon = 130;
			}
			
			// < 角色信息块的宽度
			float fRoleInfoPropertyWidth = 270;
			
			// < 其他内容块的宽度
			float fOtherPropertyWidth = 0;
			
			float fLocalPositionX = 0;
			
			bool bIfRoleInfoTypePrecent = false;
			
			for (int i = 0; i < namerValues+1; i++)
			{		
				fLocalPositionX = 0;
				
				float fTransformWidth = 0;
				
				switch(m_nRankingType)
				{
				case m_cnFamilyRankingType:
				case m_cnZhanDuiRankingType: {
					
					float roleInfoWidth = 193;

					// Same split as the header's type 3 and 36 layout. The 193 column is the first
					// text clone.
					float weight = fRankingRecordWidth - fRankingIcon - roleInfoWidth - fRoleInfoPropertyWidth - 4;
					float weightSingle =  weight/(namerValues-2);
					// 排名
					if (i == 0){        	
						fLocalPositionX = fRankingIcon/2 + 2 - fRankingRecordWidth/2;
						
						GameObject rankingGameObject = m_RankingRecordTemplate.transform.Find("Ranking").gameObject;
						
						rankingGameObject.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
						
						RectTransform rectTransRanking = rankingGameObject.GetComponent<RectTransform>();
						
						rectTransRanking.sizeDelta = new Vector2(fRankingIcon, fRankingRecordHeigh);
					}
					else if (i == 1) {
						
						fLocalPositionX = fRankingIcon + roleInfoWidth /2+ 2 - fRankingRecordWidth/2;
						
						GameObject goTextTemplate = m_RankingRecordTemplate.transform.Find("TextTemplate").gameObject;
						
						GameObject goText = GameObject.Instantiate(goTextTemplate) as GameObject;
						
						goText.transform.SetParent(m_RankingRecordTemplate.transform, false);
						
						goText.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
						
						goText.transform.localRotation = Quaternion.identity;
						
						goText.transform.localScale = Vector3.one;
						
						// Here i == 1 yields TextClone1 and i >= 3 yields TextClone(i-1). The text
						// clones are therefore numbered 1, 2, 3 without a gap across the role-info
						// column.
						goText.name = "TextClone" + i;
						
						goText.SetActive(true);
						
						m_nRankingRecordTextCloneCount++;
						
						RectTransform rectTrans = goText.GetComponent<RectTransform>();
						
						rectTrans.sizeDelta = new Vector2(roleInfoWidth, fRankingRecordHeigh);
					}
					// 角色信息
					else if (i == 2) {
						
						fLocalPositionX = fRankingIcon + roleInfoWidth + fRoleInfoPropertyWidth/2 + 2 - fRankingRecordWidth/2;
						
						GameObject goRoleInfo = m_RankingRecordTemplate.transform.Find("RoleInfo").gameObject;
						
						goRoleInfo.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
						
						RectTransform rectRoleInfo = goRoleInfo.GetComponent<RectTransform>();
						
						rectRoleInfo.sizeDelta = new Vector2(fRoleInfoPropertyWidth, fRankingRecordHeigh);
					}
					else {
						
						fLocalPositionX = fRankingIcon + roleInfoWidth + fRoleInfoPropertyWidth + weightSingle*(i-3) + weightSingle/2 + 2 - fRankingRecordWidth/2;
						
						GameObject goTextTemplate = m_RankingRecordTemplate.transform.Find("TextTemplate").gameObject;
						
						GameObject goText = GameObject.Instantiate(goTextTemplate) as GameObject;
						
						goText.transform.SetParent(m_RankingRecordTemplate.transform, false);
						
						goText.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
						
						goText.transform.localRotation = Quaternion.identity;
						
						goText.transform.localScale = Vector3.one;
						
						goText.name = "TextClone" + (i-1);
						
						goText.SetActive(true);
						
						m_nRankingRecordTextCloneCount++;
						
						RectTransform rectTrans = goText.GetComponent<RectTransform>();
						
						rectTrans.sizeDelta = new Vector2(weightSingle, fRankingRecordHeigh);
					}
				}break;
				case m_cnJingShuRankingType:
				{
					
					// Equal columns, as in the header. Each property i becomes TextClone i.
					float weightSignal = (fRankingRecordWidth - fRankingIcon - 4) / namerValues;
					
					// 排名
					if (i == 0) {
						fLocalPositionX = fRankingIcon/2 + 2 - fRankingRecordWidth/2;
						
						GameObject rankingGameObject = m_RankingRecordTemplate.transform.Find("Ranking").gameObject;
						
						rankingGameObject.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
						
						RectTransform rectTransRanking = rankingGameObject.GetComponent<RectTransform>();
						
						rectTransRanking.sizeDelta = new Vector2(fRankingIcon, fRankingRecordHeigh);
					} else {

						fLocalPositionX = fRankingIcon + weightSignal*(i-1) + weightSignal/2 + 2 - fRankingRecordWidth/2;
						
						GameObject goTextTemplate = m_RankingRecordTemplate.transform.Find("TextTemplate").gameObject;
						
						GameObject goText = GameObject.Instantiate(goTextTemplate) as GameObject;
						
						goText.transform.SetParent(m_RankingRecordTemplate.transform, false);
						
						goText.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
						
						goText.transform.localRotation = Quaternion.identity;
						
						goText.transform.localScale = Vector3.one;
						
						goText.name = "TextClone" + i;
						
						goText.SetActive(true);
						
						m_nRankingRecordTextCloneCount++;
						
						RectTransform rectTrans = goText.GetComponent<RectTransform>();
						
						rectTrans.sizeDelta = new Vector2(weightSignal, fRankingRecordHeigh);
					}
				} break;
				default:
					// The share for each non-role column when the first property is RoleInfo: the
					// width minus the rank, role and padding widths, divided by count-1.
					fOtherPropertyWidth = (fRankingRecordWidth - fRankingIcon - fRoleInfoPropertyWidth - 4)/(namerValues - 1);
					
					if( i == 0 )
					{
						fLocalPositionX = fRankingIcon/2 + 2 - fRankingRecordWidth/2;
						
						GameObject rankingGameObject = m_RankingRecordTemplate.transform.Find("Ranking").gameObject;
						
						rankingGameObject.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
						
						RectTransform rectTransRanking = rankingGameObject.GetComponent<RectTransform>();
						
						rectTransRanking.sizeDelta = new Vector2(fRankingIcon, fRankingRecordHeigh);
					}
					else if(rankingListData.m_arrPropertyType[0] != RankPropertyType.RankPropertyRoleInfo)
					{
						// Same weighted layout as the header. RoleInfo takes no TextClone number
						// here.
						TitleWidthInfo titleWidthInfo = _GetRectTransformWidth(rankingListData.m_arrPropertyType, i, namerValues, fRankingRecordWidth, 0, fRankingIcon, fRoleInfoPropertyWidth);
						fLocalPositionX = titleWidthInfo.fLocalPositionX;
						fTransformWidth = titleWidthInfo.fTransformWidth;
						
						// A property of type value 3 places the RoleInfo child at that column
						// instead of cloning a text cell.
						if (rankingListData.m_arrPropertyType[i-1] == 3)
						{
							GameObject goRoleInfo = m_RankingRecordTemplate.transform.Find("RoleInfo").gameObject;
							
							goRoleInfo.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
							
							RectTransform rectRoleInfo = goRoleInfo.GetComponent<RectTransform>();
							
							rectRoleInfo.sizeDelta = new Vector2(fRoleInfoPropertyWidth, fRankingRecordHeigh);
						}
						else
						{
							GameObject goTextTemplate = m_RankingRecordTemplate.transform.Find("TextTemplate").gameObject;
							
							GameObject goText = GameObject.Instantiate(goTextTemplate) as GameObject;
							
							goText.transform.SetParent(m_RankingRecordTemplate.transform, false);
							
							goText.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
							
							goText.transform.localRotation = Quaternion.identity;
							
							goText.transform.localScale = Vector3.one;
							
							m_nRankingRecordTextCloneCount++;
							
							// Names come from the running counter, so text clones stay numbered
							// 1..n even when a RoleInfo column sits between them.
							goText.name = "TextClone" + m_nRankingRecordTextCloneCount;
							
							goText.SetActive(true);
							
							RectTransform rectTrans = goText.GetComponent<RectTransform>();
							
							rectTrans.sizeDelta = new Vector2(fTransformWidth, fRankingRecordHeigh);
						}
						
					}
					else
					{
						if (i == 1)
						{
							fLocalPositionX = fRankingIcon + fRoleInfoPropertyWidth/2 + 2 - fRankingRecordWidth/2;
							
							GameObject goRoleInfo = m_RankingRecordTemplate.transform.Find("RoleInfo").gameObject;
							
							goRoleInfo.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
							
							RectTransform rectRoleInfo = goRoleInfo.GetComponent<RectTransform>();
							
							rectRoleInfo.sizeDelta = new Vector2(fRoleInfoPropertyWidth, fRankingRecordHeigh);
						}
						else
						{
							fLocalPositionX = fRankingIcon + fRoleInfoPropertyWidth + fOtherPropertyWidth*(i-2) + fOtherPropertyWidth/2 + 2 - fRankingRecordWidth/2;
							
							GameObject goTextTemplate = m_RankingRecordTemplate.transform.Find("TextTemplate").gameObject;
							
							GameObject goText = GameObject.Instantiate(goTextTemplate) as GameObject;
							
							goText.transform.SetParent(m_RankingRecordTemplate.transform, false);
							
							goText.transform.localPosition = new Vector3(fLocalPositionX, 0, 0);
							
							goText.transform.localRotation = Quaternion.identity;
							
							goText.transform.localScale = Vector3.one;
							
							// With RoleInfo at i == 1, clones for i >= 2 are named TextClone1
							// onward.
							goText.name = "TextClone" + (i-1);
							
							goText.SetActive(true);
							
							m_nRankingRecordTextCloneCount++;
							
							RectTransform rectTrans = goText.GetComponent<RectTransform>();
							
							rectTrans.sizeDelta = new Vector2(fOtherPropertyWidth, fRankingRecordHeigh);
						}
					}
					break;
				}
				
				/// < 判断是否有RoleInfo类型的属性，如果没有，就把其隐藏
				if (rankingListData.m_uRankingRecordNumber > 0 && i < rankingListData.m_arrRankingRecords[0].m_byRecordPropertyCount)
				{
					// Looks only at the first record. If none of its properties is RoleInfo, the
					// RoleInfo child is hidden on the template and so on every row cloned from it.
					if (rankingListData.m_arrRankingRecords[0].m_arrRecordPropertys[i].m_byPropertyType == RankPropertyType.RankPropertyRoleInfo)
					{
						bIfRoleInfoTypePrecent = true;
					}
				}
			}
			
			
			Transform roleInfoTf = m_RankingRecordTemplate.transform.Find("RoleInfo");
			
			if (roleInfoTf != null)
			{
				roleInfoTf.gameObject.SetActive(bIfRoleInfoTypePrecent);
			}
		}
		
		/// <summary>
		/// < 创建排行榜记录
		/// </summary>
		/// <param name="rankingListData">排行榜数据.</param>
		private void			_CreateRankingRecordGroup(RankingListData rankingListData)
		{	
			// < 隐藏排行榜记录的克隆模版
			m_RankingRecordTemplate.gameObject.SetActive(false);
			
			// Creates one row per record currently held for this board.
			for (int i = 0; i < rankingListData.m_uRankingRecordNumber; i++)
			{
				_CreateSingleRankingRecord(rankingListData, i);
			}
		}
		
		/// <summary>
		/// < 创建单个排行榜条目
		/// </summary>
		/// <param name="rankingListData">排行榜描述.</param>
		/// <param name="nIndex">记录Index.</param>
		private void			_CreateSingleRankingRecord(RankingListData rankingListData, int nIndex)
		{
			// Each row is a clone of the laid-out template placed under m_RankingRecordGroup.
			GameObject rankingRecordClone = GameObject.Instantiate(m_RankingRecordTemplate) as GameObject;
			
			rankingRecordClone.transform.SetParent(m_RankingRecordGroup.transform, false);
			
			rankingRecordClone.transform.localPosition = new Vector3(0f, 0f, 0f);
			
			rankingRecordClone.transform.localRotation = Quaternion.identity;
			
			rankingRecordClone.transform.localScale = Vector3.one;
			
			rankingRecordClone.SetActive(true);
			
			// The name uses nIndex + 1, so RankingRecordClone1 is record 0. The clear methods
			// rebuild these names from the counter.
			rankingRecordClone.name = "RankingRecordClone" + (nIndex+1);
			
			m_nRankingRecordCloneCount++;
			
			// Rows of board type 8 get no click handler. On other boards, a click opens the head
			// UI of the record's role.
			if( m_nRankingType != m_cnJingShuRankingType )
			{

				Button rankingRecordButton = rankingRecordClone.GetComponent<Button>();
				
				rankingRecordButton.onClick.AddListener(() => 
				                                        {
					// nIndex is a parameter of this call, so each row's lambda keeps its own
					// record index.
					OnClickRankingRecordButton(nIndex);
				});
			}
			
			RankingRecord rankingRecord = rankingListData.m_arrRankingRecords[nIndex];
			
			// < 排名属性
			_CreateRankingRecordGroupRankingProperty(rankingRecordClone, nIndex);
			
			// < 其他属性
			_CreateRankingRecordGroupOtherProperty(rankingRecordClone, rankingRecord, nIndex);
		}
		
		/// <summary>
		/// < 创建排行榜记录Group的排名属性
		/// </summary>
		private void			_CreateRankingRecordGroupRankingProperty(GameObject rankingRecordClone, int nIndex)
		{
			GameObject goRankingText = rankingRecordClone.transform.Find("Ranking").gameObject;

			// Records 0 to 2 show the sprites from m_RankSpriteArr. From record 3 on, the sprite
			// is hidden and the rank number nIndex + 1 is written instead. All of this runs only
			// when "Ranking" has a Text component.
			Image spHead = rankingRecordClone.transform.Find("Ranking/RankingPrew").GetComponent<Image>();

			Text colorText = goRankingText.GetComponent<Text>();

			if (colorText != null)
			{
				int nR = nIndex+1;

                switch ( nR )
                {
                    case 1:
					spHead.sprite = m_RankSpriteArr[0];
                        break;
                    case 2:
					spHead.sprite = m_RankSpriteArr[1];
                        break;
                    case 3:
					spHead.sprite = m_RankSpriteArr[2];
                        break;
                    default:
					spHead.gameObject.SetActive(false);
					colorText.text = string.Empty + nR;
                        break;
                }

				/// < 特殊颜色
				colorText.color = _GetColor(nIndex);
			}
		}
		
		/// <summary>
		/// Pre-increments, so the first call returns TextClone1. Successive calls walk the text
		/// clones in order and return null when a name is missing.
		/// </summary>
		private Text _GetTextCloneByIndex(GameObject rankingRecordClone, ref int index)
		{
			Text comText = null;
			
			index++;
			
			/// < 获取对应的克隆文本
			Transform tf = rankingRecordClone.transform.Find("TextClone" + index);
			
			if (tf != null)
			{
				comText =  tf.GetComponent<Text>();
			}
			
			return comText;
		}
		
		private void		_CreateRankingRecordGroupOtherProperty(GameObject rankingRecordClone, RankingRecord rankingRecord, int nIndex)
		{
			// Shared counter: the n-th Long, String, Byte or SerVericeName property fills
			// TextCloneN, matching the template's numbering.
			int nTextClone = 0;
			
			/// < 恢复其他属性
			for (int i = 0; i < rankingRecord.m_byRecordPropertyCount; i++)
			{
				RecordProperty recordProperty = rankingRecord.m_arrRecordPropertys[i];
				
				GameObject goText = null;
				
				switch (recordProperty.m_byPropertyType)
				{
				case RankPropertyType.RankPropertyLong:
					
					//generate text
					Text colorText = _GetTextCloneByIndex(rankingRecordClone, ref nTextClone);
					
					colorText.text = recordProperty.m_RecordPropertyValue.m_ullValue + string.Empty;
					
					colorText.color = _GetColor(nIndex);
					
					break;
				case RankPropertyType.RankPropertyString:
					
					//generate text
					Text coloeText = _GetTextCloneByIndex(rankingRecordClone, ref nTextClone);
					
					coloeText.text = StringUtility.UTF8BytesToString(ref recordProperty.m_RecordPropertyValue.m_szValue);
					
					coloeText.color = _GetColor(nIndex);
					
					break;
				case RankPropertyType.RankPropertyByte:
					
					Text colorText0 = _GetTextCloneByIndex(rankingRecordClone, ref nTextClone);
					
					// Byte values are looked up as country IDs. An unknown ID shows an empty
					// string.
					colorText0.text = _GetCountryNameByID(recordProperty.m_RecordPropertyValue.m_byValue);
					
					colorText0.color = _GetColor(nIndex);
					
					break;
				case RankPropertyType.RankPropertySerVericeName:
					Text colorText2 = _GetTextCloneByIndex(rankingRecordClone, ref nTextClone);
					
					// Only this case checks for a missing text clone. The other counter-based
					// cases write to the result directly.
					if (colorText2 != null)
					{
						colorText2.text = _GetSerVerNameByID(recordProperty.m_RecordPropertyValue.m_nValue);
						
						colorText2.color = _GetColor(nIndex);
					}
					
					break;
				case RankPropertyType.RankPropertyRoleInfo:

					GameObject goRoleInfo = rankingRecordClone.transform.Find("RoleInfo").gameObject;

					GameObject goRoleIconImage = goRoleInfo.transform.Find("RoleIconBackground").gameObject;
					
					GameObject goRoleIcon = goRoleInfo.transform.Find("RoleIcon").gameObject;
					
					Image roleIcon = goRoleIcon.GetComponent<Image>();
					
					Image imgPlateWX = goRoleInfo.transform.Find("PlatWX").GetComponent<Image>();
					
					Image imgPlateQQ = goRoleInfo.transform.Find("PlatQQ").GetComponent<Image>();
					
					Image imgVip = goRoleInfo.transform.Find("Vip").GetComponent<Image>();

					// m_Check hides both platform badges and the VIP badge. Portrait and name are
					// still filled below.
					if(m_Check)
					{
						_log(0);
						imgPlateWX.gameObject.SetActive(false);
						imgPlateQQ.gameObject.SetActive(false);
						imgVip.gameObject.SetActive(false);
					}else{
						// VIP badges appear only when the local platform is ApolloPlatform.QQ. The
						// year mask is tested before the month mask, so a flag with both bits
						// shows the year sprite at index 1. Other platforms hide the badge.
						if( EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.QQ )
						{
							if ((recordProperty.m_RecordPropertyValue.m_RoleInfo.m_dwSnsVipFlag &(uint)Mask.EM_MASK_YEAR_VIP)!=0)								//年费QQ会员
							{
								_log(1);
								
								imgVip.gameObject.SetActive(true);
								
								imgVip.sprite = m_VipSpritesArr[1];
							}
							else if ((recordProperty.m_RecordPropertyValue.m_RoleInfo.m_dwSnsVipFlag &(uint)Mask.EM_MASK_MONTH_VIP)!=0)						//月费QQ会员
							{
								_log(2);
								
								imgVip.gameObject.SetActive(true);
								
								imgVip.sprite = m_VipSpritesArr[0];
							}
							else																													//无会员信息
							{
								_log(3);
								
								imgVip.gameObject.SetActive(false);
							}
						}else if( EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.Guest ){
							_log(4);
							imgVip.gameObject.SetActive(false);
						}else{
							_log(5);
							imgVip.gameObject.SetActive(false);
						}
						
						// A zero m_bStartFromGC hides both platform badges. Otherwise the local
						// platform picks PlatQQ or PlatWX, and the EM_MASK_USE_QQ bit picks
						// material 0 or 1.
						if (recordProperty.m_RecordPropertyValue.m_RoleInfo.m_bStartFromGC == 0)													//无平台信息
						{
							_log(6);
							
							imgPlateWX.gameObject.SetActive(false);
							
							imgPlateQQ.gameObject.SetActive(false);
						}
						else if( EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.QQ )															//QQ平台
						{
							_log(7);
							
							imgPlateQQ.gameObject.SetActive(true);
							
							imgPlateWX.gameObject.SetActive(false);
							
							if ((recordProperty.m_RecordPropertyValue.m_RoleInfo.m_bStartFromGC &(byte)Mask.EM_MASK_USE_QQ)!=0)												//QQ蓝钻
							{
								_log(8);
								
								imgPlateQQ.material = m_PlateMaterialArr[0];
							}
							else																														//QQ白钻
							{
								_log(9);
								
								imgPlateQQ.material = m_PlateMaterialArr[1];
							}
						}
						else																														//微信平台
						{
							_log(10);
							
							imgPlateWX.gameObject.SetActive(true);
							
							imgPlateQQ.gameObject.SetActive(false);
							
							if ((recordProperty.m_RecordPropertyValue.m_RoleInfo.m_bStartFromGC &(byte)Mask.EM_MASK_USE_QQ)!=0)												//蓝钻
							{
								_log(11);
								
								imgPlateWX.material = m_PlateMaterialArr[0];
							}
							else																														//白钻
							{
								_log(12);
								
								imgPlateWX.material = m_PlateMaterialArr[1];
							}
						}
					}

                    // Icon ID 0 hides the portrait and its background. Any other ID loads the
                    // portrait through ActorUtility.GetPortrait.
                    if (recordProperty.m_RecordPropertyValue.m_RoleInfo.m_uIconID == 0)
					{
						goRoleIconImage.SetActive(false);

						goRoleIcon.SetActive(false);
					}
					else
					{
						goRoleIconImage.SetActive(true);

						goRoleIcon.SetActive(true);

						roleIcon.sprite = ActorUtility.GetPortrait((int)recordProperty.m_RecordPropertyValue.m_RoleInfo.m_uIconID);
					}
					
					GameObject goRoleName = goRoleInfo.transform.Find("RoleName").gameObject;

                    Text nameText = goRoleName.GetComponent<Text>();

                    nameText.text = StringUtility.UTF8BytesToString(ref recordProperty.m_RecordPropertyValue.m_RoleInfo.m_szRoleName);
                    /// < 特殊颜色
                    nameText.color = _GetColor(nIndex);

                    break;
				case RankPropertyType.RankPropertyInt:

					Text colorText1 = null;
					
					// Int properties do not use the shared counter. They write to "TextClone" + (i
					// - 1) by property position, so an Int property at index 2 fills TextClone1.
					goText = rankingRecordClone.transform.Find("TextClone" + (i - 1)).gameObject;
					
					colorText1 = goText.GetComponent<Text>();
					
					colorText1.text = recordProperty.m_RecordPropertyValue.m_nValue + string.Empty;
					
					colorText1.color = _GetColor(nIndex);
					
					break;
				}
			}
		}

		private void _log(int i){
		}
		/// <summary>
		/// < 获得数据结果回调事件
		/// </summary>
		private void		_OnResponseGetRankData(net.CSResGetRankData resGetRankData)
		{
			// Start index 0 means a fresh board or scope: full rebuild. Any other start index is a
			// follow-up page appended by RefreshRankingRecordGroup.
			if (resGetRankData.nStartIdx == 0)
			{
				/// < 第一次请求
				InitRankingListContent((int)resGetRankData.dwRankType, resGetRankData.bRankScope);
			}
			else
			{
				/// < 第二次以后请求	
				RefreshRankingRecordGroup((int)resGetRankData.dwRankType, resGetRankData.bRankScope, resGetRankData.nStartIdx, resGetRankData.nRankDataNum);
			}
		}

		/// <summary>
		/// < 拖拽ScrollRect事件回调
		/// </summary>
		private void		_OnDragRankingRecordScrollRect(Vector2 vec)
		{
			// ScrollRect passes its normalized position, and y < 0 means the content is pulled
			// past the bottom edge. The latch allows one request per pull.
			if (vec.y < 0)
			{
				if (!m_bRequestSubsequentRankingRecord)
				{
					RankingListData rankingListData = m_RankingSystem.GetRankingListData((uint)m_nRankingType, (byte)m_nRankingScope);

					// Pages are requested only when at least 16 records are held. The start is 8
					// before the end, so 16 records ask for 16 from index 8. The latch is set even
					// when no request is sent.
					if (rankingListData.m_uRankingRecordNumber >= ( m_cuShowRankingRecordCount * 2 ) )
					{
						_RequestGetRankData(m_nRankingType, m_nRankingScope, (ushort)(rankingListData.m_uRankingRecordNumber - m_cuShowRankingRecordCount), 16);
					}
					
					m_bRequestSubsequentRankingRecord = true;
				}
			}
			else
			{
				m_bRequestSubsequentRankingRecord = false;
			}
		}

		/// <summary>
		/// < 排行榜类型Toggle ValueChanged事件回调
		/// </summary>
		/// <param name="check"></param>
		/// <param name="toggle"></param>
		/// <param name="nRankingType"></param>
		private void		_OnRankingTypeToggleValueChanged(bool check, Toggle toggle, int nRankingType)
		{
			GameObject go = toggle.gameObject.transform.Find("Label").gameObject;
			
			GameObject goChecked = toggle.gameObject.transform.Find("LabelChecked").gameObject;
			
			// Turning on asks for page 0 of the board: in world scope when the board's scope is
			// RankScopeWorld, in country scope otherwise. In both states the checked and unchecked
			// labels are swapped.
			if (check)
			{
				byte byRankingScope = m_dicRankingListDesc [(uint)nRankingType].m_byRankingScope;

				if( byRankingScope != (byte)RankScopeType.RankScopeWorld )
				{
					_RequestGetRankData(nRankingType, (int)RankScopeType.RankScopeCountry, 0, 16);
				}
				else
				{
					_RequestGetRankData(nRankingType, (int)RankScopeType.RankScopeWorld, 0, 16);
				}

				if (go != null && goChecked != null)
				{
					go.SetActive(false);
					
					goChecked.SetActive(true);
				}
			}
			else
			{
				if (go != null && goChecked != null)
				{
					go.SetActive(true);
					
					goChecked.SetActive(false);
				}
			}			
		}
		
		/// <summary>
		/// < 激活和隐藏特定的分组
		/// </summary>
		/// <param name="strGroup"></param>
		/// <param name="tog"></param>
		/// <param name="active"></param>
		private void ActiveGroup( string strGroup, Toggle tog, bool active )
		{
			// The header's click state arrives as active. When true, the group is expanded, or
			// collapsed if it is already the last one expanded. When false, the group's children
			// are hidden and m_strLstActiveTab keeps its value.
			Transform bgChecked;
			
			if (active)
			{
				bgChecked = tog.transform.FindChild("BackgroundChecked");
				
				if (m_strLstActiveTab == strGroup)
				{
					m_strLstActiveTab = string.Empty;
					
					bgChecked.gameObject.SetActive(false);
					
					active = false;
				}
				else
				{
					bgChecked.gameObject.SetActive(true);
					
					m_strLstActiveTab = strGroup;
				}
			}
			
			// Only children of strGroup change visibility. Boards of other groups stay as they
			// are.
			Dictionary<Toggle, string >.Enumerator ienum = m_ToggleDict.GetEnumerator();
			
			while( ienum.MoveNext() )
			{
				if( ienum.Current.Value == strGroup )
				{
					ienum.Current.Key.gameObject.SetActive( active );
				}
			}
			
			// The open group's header shows its "SelImg" flipped vertically with y scale -1. All
			// other headers are reset to scale 1.
			Dictionary<string, Toggle>.Enumerator matchEnum = m_ClassifyGroup.GetEnumerator();
			
			while( matchEnum.MoveNext() )
			{
				Transform sprChecked = matchEnum.Current.Value.transform.Find("SelImg");
				
				if( matchEnum.Current.Key == strGroup )
				{
					if (active)
					{
						sprChecked.localScale = new Vector3(1, -1, 1);
					}
					else
					{
						sprChecked.localScale = new Vector3(1, 1, 1);
					}
				}
				else
				{
					sprChecked.localScale = new Vector3(1, 1, 1);
				}
			}
		}
		
		/// <summary>
		/// < 排行榜分组Toggle ValueChanged事件回调
		/// </summary>
		/// <param name="check"></param>
		/// <param name="toggle"></param>
		/// <param name="strGroup"></param>
		private void		_OnRankingGroupToggleValueChanged(bool check, Toggle toggle, string strGroup)
		{
			// Header toggles are in no ToggleGroup, so each click flips check and alternately
			// opens and closes the group.
			ActiveGroup(strGroup, toggle, check);
		}
		
		/// <summary>
		/// < 清除排行榜Title克隆体
		/// </summary>
		private void		_ClearRankingTitleGroup()
		{
			// Names are rebuilt as RankingPropertyClone1..count, matching how they were created.
			// DestroyImmediate means later Find calls by the same names in this frame cannot reach
			// the old objects.
			for (int i = 0; i < m_nRankingPropertyCloneCount; i++)
			{
				string strRankingPropertyCloneName = "RankingPropertyClone" + (i + 1);
				GameObject goRankingPropertyGoneClone = m_RankingPropertyTitleGroup.transform.Find(strRankingPropertyCloneName).gameObject;
								
				GameObject.DestroyImmediate(goRankingPropertyGoneClone);
			}
			
			m_nRankingPropertyCloneCount = 0;
		}

		// 点击鲜花排行榜
		public void         OnClickFlowerRanking()
		{
			// The panel ID is read from a Lua global table and parsed as an int. Nothing happens
			// when Lua is not installed.
			if (LuaHelper.isLuaInstalled())
			{
				LuaHelper.OpenUIPanel(int.Parse(LuaScriptMgr.Instance.lua["CyteTia_UUID.UIID_FLOWER_RANKINGLIST_PANEL"].ToString()), null, null, null);
			}
		}
		
		/// <summary>
		/// < 清除排行榜记录的克隆列表
		/// </summary>
		private void		_ClearRankingRecordGroup()
		{	
			// Removes the template's TextClone1..n first, then RankingRecordClone1..m from the
			// record group, and resets both counters to 0.
			for (int i = 0; i < m_nRankingRecordTextCloneCount; i++)
			{
				string rankingRecordTextClone = "TextClone" + (i+1);
				
				GameObject rankingRecordTextGo = m_RankingRecordTemplate.transform.Find(rankingRecordTextClone).gameObject;
				
				GameObject.DestroyImmediate(rankingRecordTextGo);
			}
			
			for (int i = 0; i < m_nRankingRecordCloneCount; i++)
			{ 
				string rankingRecordClone = "RankingRecordClone" + (i+1);
				
				GameObject rankingRecordGo = m_RankingRecordGroup.transform.Find(rankingRecordClone).gameObject;

				GameObject.DestroyImmediate(rankingRecordGo);
			}
			
			m_nRankingRecordTextCloneCount = 0;
			
			m_nRankingRecordCloneCount = 0;
		}

        /// <summary>
        /// Returns false and removes nothing when fewer than 16 rows exist. Otherwise it destroys
        /// the last 8 rows by name and subtracts only the ones found. Example: 16 rows removes
        /// RankingRecordClone9..16, leaving 8.
        /// </summary>
        private bool _ClearPre8RankingRecord()
        {
            int nClearCount = 0;
            //<判断是否存在前8条数据
            if (m_nRankingRecordCloneCount < ( m_cuShowRankingRecordCount * 2 ) )
            {
                return false;
            }             

            for (int i = m_nRankingRecordCloneCount - (int)m_cuShowRankingRecordCount; i < m_nRankingRecordCloneCount; i++)
            {
                string rankingRecordClone = "RankingRecordClone" + (i + 1);

                Transform t = m_RankingRecordGroup.transform.Find(rankingRecordClone);
                if (t != null)
                {
                    GameObject rankingRecordGo = t.gameObject;
                    GameObject.DestroyImmediate(rankingRecordGo);
                    ++nClearCount;
                }
            }

            m_nRankingRecordCloneCount -= nClearCount;

            return true;
        }

		/// <summary>
		/// Nothing is sent until the board descriptions are loaded.
		/// m_arrRecordNumberList[nRankingScope - 1] is the number of records the board holds for
		/// that scope.
		/// </summary>
		private void _RequestGetRankData(int nRankingType, int nRankingScope, ushort uStartIndex, int nRequsetNumbwer = 16)
		{
			if (m_dicRankingListDesc.Count > 0)
			{
				RankingListDesc dic = m_dicRankingListDesc[(uint)nRankingType];
				
				if (dic != null)
				{
					/// < 如果开始的Index大于当前记录的Number,则不进行请求
					uint uNumberCount = dic.m_arrRecordNumberList[nRankingScope-1];
					
					// Example: 20 records, start 8 and 16 asked gives min(16, 12) = 12. With start
					// 0 it gives 16.
					uint uRequestCount = (uint)UnityEngine.Mathf.Min(nRequsetNumbwer, (int)uNumberCount - uStartIndex);
					
					if (uRequestCount > 0 || uStartIndex == 0)
					{
						if (uRequestCount == 0)
						{
							// When the held total is 0, a start-0 request still asks for the full
							// nRequsetNumbwer, so the first page is requested even for an empty
							// board.
							m_RankingSystem.RequestGetRankData(dic.m_dwRankingType, (byte)nRankingScope, uStartIndex, (ushort)nRequsetNumbwer);
						}
						else
						{
							m_RankingSystem.RequestGetRankData(dic.m_dwRankingType, (byte)nRankingScope, uStartIndex, (ushort)uRequestCount);
						}
					}
				}
			}
		}

		/// <summary>
		/// < 根据八门ID换取八门名
		/// </summary>
		/// <returns>The country name by I.</returns>
		/// <param name="byCountryID">By country I.</param>
		private string		_GetCountryNameByID(byte byCountryID)
		{
			// Five EYumen values have names. Any other ID returns an empty string.
			string countryName = string.Empty;
			
			switch (byCountryID)
			{
			case (byte)EYumen.YUMEN_QINGZHOU:
				countryName = "青州";
				break;
			case (byte)EYumen.YUMEN_YANGZHOU:
				countryName = "揚州";
				break;
			case (byte)EYumen.YUMEN_JINGZHOU:
				countryName = "荊州";
				break;
			case (byte)EYumen.YUMEN_YIZHOU:
				countryName = "益州";
				break;
			case (byte)EYumen.YUMEN_YUZHOU:
				countryName = "豫州";
				break;
			}
			
			return countryName;
		}
		
		/// <summary>
		/// < 通过服务器ID来获取服务器名
		/// </summary>
		/// <param name="iWorldID"></param>
		/// <returns></returns>
		private string _GetSerVerNameByID(int iWorldID)
		{
			// The server name comes from the SavageAssault service. The result is empty when that
			// service is missing.
			string SerVerName = string.Empty;

			ISavageAssaultSys savageSys = GameKernel.Get(EServiceType.SavageAssault) as ISavageAssaultSys;

			if (savageSys != null)
			{
				SerVerName = savageSys.GetSerVerNameByWorldID(iWorldID);
			}
			
			return SerVerName;
		}
		
		/// <summary>
		/// < 获取颜色
		/// </summary>
		/// <param name="nRanking"></param>
		/// <returns></returns>
		private Color		_GetColor(int nRanking)
		{
			// Record indices 0, 1 and 2 each get their own color, the same indices that get rank
			// sprites. All later records share one default color.
			Color rankingColor = Color.white;
			
			switch (nRanking)
			{
			case 0:
				rankingColor = new Color(255/255.0f, 45/255.0f, 173/255.0f, 1.0f);
				break;
			case 1:
				rankingColor = new Color(255/255.0f, 235/255.0f, 45/255.0f, 1.0f);
				break;
			case 2:
				rankingColor = new Color(45/255.0f, 213/255.0f, 255/255.0f, 1.0f);
				break;
			default:
				rankingColor = new Color(236/255.0f, 229/255.0f, 205/255.0f, 1.0f);
				break;
			}
			
			return rankingColor;
		}

		/// <summary>
		/// < OnClick 微信图标
		/// </summary>
		public void			OnClickWXIcon()
		{
			// Shows one fixed game text entry, looked up by its numeric text ID.
			IGameTextManager GameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);

			GameTextManager.ShowGameText( (ENMGameTextID)(380182) );
		}
	}
}
