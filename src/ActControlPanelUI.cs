/*
 * Builds a panel of activity entries from activity brief messages and keeps their countdown labels
 * ticking. Start subscribes HandleActInfo to the FuliSys brief event. Each accepted brief hides
 * every pooled node, clears the timer list, and reconfigures one node per configured entry from
 * the FuliSys lookup tables. Each node gets a click handler that hides the entry's effect and
 * opens a UI, script panel, activity or URL. Update runs a once-per-second tick that rewrites
 * every tracked label and counts it down, and OnDestroy unsubscribes and drops the held
 * references.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;
using net;

public class TimerClock
{
	public float leftTime;
	public Text timerText;
}

public class ActControlPanelUI : MonoBehaviour
{
	#region properties
	public Sprite[] m_BgImageSprite;
	public Sprite[] m_IconImageSprite;

	public GameObject m_Root;
	public GameObject m_NodeTemplate;
	public Transform m_Layout;

	FuliSys m_fuliSys;
	IUISys m_uiSys;

	/// <summary>
	/// Node pool reused by position: entry i of a brief reuses node i when that slot exists.
	/// </summary>
	List<GameObject> m_listNode;
	/// <summary>
	/// Rebuilt on each accepted brief; only entries with a nonzero left time are added.
	/// </summary>
	List<TimerClock> m_listTimer;

	/// <summary>
	/// Starts equal to the gap, so the first frame with any positive deltaTime exceeds it and ticks
	/// at once, e.g. 1 + 0.016 &gt; 1.
	/// </summary>
	float m_lastedTime = 1f;
	readonly float m_updateTimerGap = 1f;

	int[] testid = {
			10001,
			10002,
			10003,
			10004,
			10005,
			10006,
			10007
	};
	#endregion

	#region methods
	#region MonoStudied Methods
	void Start ()
	{
		m_fuliSys = GameKernel.Get<FuliSys> (EServiceType.FuliSys);
		m_uiSys = GameKernel.Get<IUISys> (EServiceType.UISys);

		m_listNode = new List<GameObject> ();
		m_listTimer = new List<TimerClock> ();

		m_fuliSys.m_eventActBrief += HandleActInfo;
	}

	void OnDestroy ()
	{
		// Start may not have run, so the field can still be null here.
		if (m_fuliSys != null) {
			m_fuliSys.m_eventActBrief -= HandleActInfo;
		}
		if (m_BgImageSprite != null) {
			for (int i = 0; i < m_BgImageSprite.Length; i++) {
				m_BgImageSprite [i] = null;
			}
		}
		if (m_IconImageSprite != null) {
			for (int i = 0; i < m_IconImageSprite.Length; i++) {
				m_IconImageSprite [i] = null;
			}
		}
		m_Root = null;
		m_NodeTemplate = null;
		m_Layout = null;
		if (m_listNode != null) {
			for (int i = 0; i < m_listNode.Count; i++) {
				m_listNode [i] = null;
			}
			m_listNode = null;
		}

	}
	#endregion

	#region Logic Methods

	void HandleActInfo (CSResOperationActBriefInfo info)
	{
		if (info == null) {
			return;
		}
		int uiPageType = 0;
		// Maps the currently shown type to a page number: 12 gives 1, 13 gives 2, 16 gives 3,
		// anything else 0; a brief whose bPageType differs is ignored and leaves the panel
		// untouched.
		switch (m_fuliSys.curShowFuliType) {
		case 12:
			uiPageType = 1;
			break;
		case 13:
			uiPageType = 2;
			break;
		case 16:
			uiPageType = 3;
			break;
		}

		if (uiPageType != info.bPageType) {
			return;
		}

		// Hiding every node first keeps nodes beyond this brief's entry count, or for entries
		// without config, hidden after the rebuild.
		for (int i = 0; i < m_listNode.Count; i++) {
			if (m_listNode [i] != null) {
				m_listNode [i].SetActive (false);
			}
		}
		m_listTimer.Clear ();

		for (int i = 0; i < info.nActTypeCount; i++) {
			int id = info.astOperationActBriefInfo [i].iActType;
			pelnelix.C_ActCtrlConf nodeConf;
			// An iActType with no entry in dicActCtrlConf gets no node, but its index is still
			// consumed.
			if (m_fuliSys.dicActCtrlConf.TryGetValue (id, out nodeConf)) {
				GameObject obj = null;
				// A destroyed slot compares equal to null; it is removed, and a fresh clone is
				// appended instead.
				if (i < m_listNode.Count) {
					obj = m_listNode [i];
					if (obj == null) {
						m_listNode.RemoveAt (i);
					}
				}

				if (obj == null) {
					obj = UnityEngine.Object.Instantiate (m_NodeTemplate) as GameObject;
					m_listNode.Add (obj);
				}

				obj.SetActive (true);
				obj.transform.SetParent (m_Layout, false);
				obj.transform.localPosition = Vector3.zero;
				obj.transform.localRotation = Quaternion.identity;
				obj.transform.localScale = Vector3.one;
				obj.name = "nodeClone" + id;

				Image bgImageComponent = obj.transform.Find ("BgImage").GetComponent<Image> ();
				// Config image indices are 1-based: bgImage 1 selects m_BgImageSprite[0]; 0 or
				// less logs an error and keeps the template's sprite.
				if (nodeConf.bgImage - 1 < 0) {
					CyteTia.Debug.Error ("活动配置-策划配错了");
				} else {
					bgImageComponent.sprite = m_BgImageSprite [nodeConf.bgImage - 1];
				}

				Image iconImageComponent = obj.transform.Find ("IconImage").GetComponent<Image> ();
				if (nodeConf.iconImage - 1 < 0) {
					CyteTia.Debug.Error ("活动配置-策划配错了");
				} else {
					iconImageComponent.sprite = m_IconImageSprite [nodeConf.iconImage - 1];
				}

				Text titleText = obj.transform.Find ("TitleText").GetComponent<Text> ();
				titleText.text = m_fuliSys.actControlBinStringTable.GetStringByID (nodeConf.titleText);

				Text detailText = obj.transform.Find ("DetailText").GetComponent<Text> ();
				detailText.text = m_fuliSys.actControlBinStringTable.GetStringByID (nodeConf.detailText);

				Text timerText = obj.transform.Find ("TimerText").GetComponent<Text> ();
				int leftTime = info.astOperationActBriefInfo [i].iLeftTime;
				// Zero hides the label and registers no timer; any other value shows it and adds a
				// TimerClock for the per-second tick.
				if (leftTime == 0) {
					timerText.gameObject.SetActive (false);
				} else {
					timerText.gameObject.SetActive (true);
					TimerClock clock = new TimerClock ();
					clock.leftTime = leftTime;
					clock.timerText = timerText;
					m_listTimer.Add (clock);
				}

				Transform Effect = obj.transform.Find ("Effect");
				// An id already in hashSetEffectMark was clicked before and stays hidden;
				// otherwise effect 1 always shows, effect 2 shows only when the hero's
				// first-login-today byte is 1, and other values hide it.
				if (m_fuliSys.hashSetEffectMark.Contains (id)) {
					Effect.gameObject.SetActive (false);
				} else if (nodeConf.effect == 1) {
					Effect.gameObject.SetActive (true);
				} else if (nodeConf.effect == 2) {
					if (ActorUtility.GetHeroSceneActor ().Attribute.GetByteAttribute (MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_FIRST_LOGIN_TODAY) == 1) {
						Effect.gameObject.SetActive (true);
					} else {
						Effect.gameObject.SetActive (false);
					}
				} else {
					Effect.gameObject.SetActive (false);
				}

				bool res = false;
				// Each page's red-point flag is applied only when the id is also in that page's
				// info set; an id matching several pages gets several calls, and the later ones
				// are applied last.
				if (m_fuliSys.dicActRedPointsPage1.TryGetValue (id, out res)) {
					if (m_fuliSys.hashSetActInfoPage1.Contains (id)) {
						UI_Utl.ShowRedPoint (iconImageComponent.transform.gameObject, res, 20, 20);
					}
				}
				if (m_fuliSys.dicActRedPointsPage2.TryGetValue (id, out res)) {
					if (m_fuliSys.hashSetActInfoPage2.Contains (id)) {
						UI_Utl.ShowRedPoint (iconImageComponent.transform.gameObject, res, 20, 20);
					}
				}
				if (m_fuliSys.dicActRedPointsPage3.TryGetValue (id, out res)) {
					if (m_fuliSys.hashSetActInfoPage3.Contains (id)) {
						UI_Utl.ShowRedPoint (iconImageComponent.transform.gameObject, res, 20, 20);
					}
				}

				Button btn = obj.GetComponent<Button> ();
				// Nodes are reused across briefs, so earlier handlers must be removed, or one
				// click would run the handlers from every previous refresh.
				btn.onClick.RemoveAllListeners ();
				btn.onClick.AddListener 
            (
            	()=>
            	{	
            		// id, nodeConf and Effect are declared inside the loop body, so each closure
            		// captures its own entry; marking the id keeps the effect hidden on later
            		// refreshes.
            		m_fuliSys.hashSetEffectMark.Add(id);
            		Effect.gameObject.SetActive(false);
                // Targets are tried in order: uiid, xiaoShuang, dungeonType, then the html5
                // string, and WXhtml5 when html5 resolves empty; the first nonzero field wins.
                if(nodeConf.uiid != 0)
                {
                	// The value 999999 goes to the live hall call instead of being loaded as a
                	// UIID.
                	if (nodeConf.uiid == 999999 )
                		{
						QGameKitSys qgamekitSys = GameKernel.Get<QGameKitSys>( EServiceType.QGameKitSys );
						QGameKitSys.EnterLiveHallInGameDirectly();
                		}
                		else
                		{
	                       m_uiSys.ReqLoadUI( (UIID)nodeConf.uiid);
                		}
                }
                else if(nodeConf.xiaoShuang != 0)
                {
					int type = nodeConf.xiaoShuang;
					LuaScriptMgr.Instance.InvokeFunc<string, object, int>( "XiaoshuangSystem.openPanelToIndex", false, null, type );
                }
                else if(nodeConf.dungeonType != 0)
                {
                    IActivitySystem activitySys =  GameKernel.Get<IActivitySystem>(EServiceType.ActivitySystem);
                 	if(activitySys != null)
                    {
                        activitySys.DoFunctionByActivityType((eActivityType)nodeConf.dungeonType,(uint)nodeConf.dungeonParam);
                    }
                }
                else
                {
                	string html5 = m_fuliSys.actControlBinStringTable.GetStringByID( nodeConf.html5 );
                	if ( !string.IsNullOrEmpty( html5 ) )
                	{
	                      SysUtl.OpenUrlWithRoleInfo( html5, false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
                	}
                	else
                	{
	                      string WXhtml5 = m_fuliSys.actControlBinStringTable.GetStringByID(nodeConf.WXhtml5);
	                      SysUtl.OpenUrlWithRoleInfo( WXhtml5, true, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
                	}
                }
            	}
            );
			}
		}
	}

	void UpdateActTapRedPoint ()
	{

	}
	#endregion
	void Update ()
	{
		// Subtracting one gap per tick, rather than resetting to zero, carries leftover frame time
		// into the next second.
		this.m_lastedTime += Time.deltaTime;
		if (this.m_lastedTime > m_updateTimerGap) {
			this.m_lastedTime -= m_updateTimerGap;
			_UpdateTimerValue ();
		}
	}

	void _UpdateTimerValue ()
	{
		for (int i = 0; i < m_listTimer.Count; i++) {
			TimerClock timer = m_listTimer [i];
			// Skips an expired timer, so timers after it in the list are still updated this
			// tick.
			if (timer.leftTime <= 0) {
				continue;
			}
			// The text is written before the decrement, so a timer starting at 3 shows 3, 2, 1 on
			// successive ticks; it then reaches 0 and is skipped, leaving the last text in place.
			timer.timerText.text = TextUtility.GetTimeString ((int)timer.leftTime);
			timer.leftTime -= m_updateTimerGap;
		}
	}

	#endregion
}
