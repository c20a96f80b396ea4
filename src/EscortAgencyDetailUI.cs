/*
 * Shows the family's escort agency time slots, one cloned row per slot, and lets the family open
 * an agency at an unclaimed slot that has not yet passed. Init requests the detail from the escort
 * agency service. Its response event, subscribed in Awake, either rebuilds all rows from
 * m_RecordTemplate or refreshes the existing rows in place, then scrolls a frame later to the next
 * upcoming slot. Rows are named RecordClone1..N and found again by those names, with
 * m_nRecordCloneCount tracking how many exist. While this panel is active, a change to one of the
 * hero's long attributes refreshes the family fund display in the society main UI.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

using CyteTia;

public class EscortAgencyDetailUI : MonoBehaviour {
	public GameObject		m_RecordGroupScrollRect;
	public GameObject		m_RecordGroup;
	public GameObject		m_RecordTemplate;
	/// <summary>
	/// Visible height of the list and height of one row; their ratio gives the number of rows
	/// visible at once in _ScrollToClosestRecord.
	/// </summary>
	public float			m_RecordGroupHeight;
	public float			m_RecordItemHeight;
	
	private IEscortAgencySystem	m_EscortAgencySystem;
	private EscortAgencyDetail	m_EscortAgencyDetail;
	/// <summary>
	/// Count of rows currently instantiated; the clear and scroll code rely on it matching the
	/// RecordClone names.
	/// </summary>
	private int m_nRecordCloneCount;
	
	private void Awake()
	{
        m_EscortAgencySystem = (IEscortAgencySystem)CyteTia.Framework.GameKernel.Get(EServiceType.EscortAgencySystem);
		if(m_EscortAgencySystem != null)
		{
            // Removing the handler before adding it keeps a single subscription to the response
            // event; OnDestroy removes it again.
            m_EscortAgencySystem.eventOnResponseGetEscortAgencyDetail -= _OnResponseGetEscortAgencyDetail;
            m_EscortAgencySystem.eventOnResponseGetEscortAgencyDetail += _OnResponseGetEscortAgencyDetail;
		}
        IActorManager actorMgr = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);

        SceneActor hero = null;
        if (actorMgr != null)
        {
            hero = actorMgr.GetHero();
        }
        if(hero != null)
        {
            hero.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(OnLongAttrbuteChange);
            hero.Attribute.OnModifyLongAttributeEvent.RegisterHandler(OnLongAttrbuteChange);
        }

	}
    private void OnDestroy()
    {
        if(m_EscortAgencySystem != null)
        {
            m_EscortAgencySystem.eventOnResponseGetEscortAgencyDetail -= _OnResponseGetEscortAgencyDetail;
        }
        IActorManager actorMgr = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        SceneActor hero = null;
        if (actorMgr != null)
        {
            hero = actorMgr.GetHero();
        }
        if (hero != null)
        {
            hero.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(OnLongAttrbuteChange);
        }

        m_RecordGroupScrollRect = null;
        m_RecordGroup = null;
        m_RecordTemplate = null;
        m_EscortAgencySystem = null;
    }

	protected void _OnResponseGetEscortAgencyDetail(bool familyOpenEscortAgency)
	{
		// A true flag refreshes the existing rows in place; false rebuilds them from scratch.
		if(familyOpenEscortAgency)
		{
			 UpdateRecordGroup();
		}
		else 
		{
			CreateRecordGroup();
		}
		// Scrolling waits one frame after the rows are built or refreshed.
		StartCoroutine(_DelayScroll());
	}
	
	public void Init()
	{
        m_EscortAgencySystem = (IEscortAgencySystem)CyteTia.Framework.GameKernel.Get(EServiceType.EscortAgencySystem);
		if(m_EscortAgencySystem != null)
		{
			m_EscortAgencySystem.OnRequestGetEscortAgencyDetail();
		}
	}
	
	public void UpdateRecordGroup()
	{	
		if(m_EscortAgencySystem != null)
		{
			m_EscortAgencyDetail = m_EscortAgencySystem.GetEscortAgencyDetail();
			for(int i = 0; i < m_EscortAgencyDetail.m_nDetailInfoNumber; i++)
			{
				_UpdateSingleRecord(i);
			}
		}
	}
	
	public void CreateRecordGroup()
	{
		_ClearRecordGroup();
		if(m_EscortAgencySystem != null)
		{
			m_EscortAgencyDetail = m_EscortAgencySystem.GetEscortAgencyDetail();
		}
		// The template stays hidden; each clone is activated separately.
		m_RecordTemplate.SetActive(false);
		for(int i = 0; i < m_EscortAgencyDetail.m_nDetailInfoNumber; i++)
		{
			_CreateSingleRecord(i);
		}
	}

	private void _CreateSingleRecord(int nIndex)
	{
		GameObject recordClone = (GameObject)Instantiate(m_RecordTemplate);
		recordClone.transform.SetParent(m_RecordGroup.transform, false);
		recordClone.transform.localPosition = new Vector3(0,0,0);
        recordClone.transform.localRotation = Quaternion.identity;
        recordClone.transform.localScale = Vector3.one;
        recordClone.SetActive(true);
		// Names are 1-based and must match what _UpdateSingleRecord and _ClearRecordGroup look up.
		recordClone.name = "RecordClone" + (nIndex + 1);
		m_nRecordCloneCount ++;

		GameObject openButton = recordClone.transform.Find("OpenButton").gameObject;
		Button openButtonButton = openButton.GetComponent<Button>();
		// The lambda captures this call's nIndex, so each row's button requests the start time of
		// its own slot.
		openButtonButton.onClick.AddListener(()=>{
			_OnClickOpenButton(nIndex);
		});

		GameObject openTimeText = recordClone.transform.Find("OpenTime").gameObject;
		Text openTime = openTimeText.GetComponent<Text>();
		openTime.text = _GetOpenTimeString(m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_nCountryConveyOpenTime);
		GameObject escortAgencyNameText = recordClone.transform.Find("EscortAgencyName").gameObject;
		Text escortAgencyName = escortAgencyNameText.GetComponent<Text>();
		// A non-zero family GID means the slot is taken, so the family name is shown; otherwise
		// the placeholder text is shown.
		if(m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_ullEscortAgencyFamilyGID != 0UL)
		{
			escortAgencyName.text = m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_strEscortAgencyFamilyName;
		}
		else
		{
			escortAgencyName.text = "無";
		}
		if(m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_bKingEscortAgency)
		{
			GameObject kingEscortIcon = recordClone.transform.Find("KingEscortIcon").gameObject;
			kingEscortIcon.SetActive(true);
		}
		// A discount below 100 shows the discount icon.
		if(m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_nDiscount < 100)
		{
			GameObject discountIcon = recordClone.transform.Find("DiscountIcon").gameObject;
			discountIcon.SetActive(true);
		}
		GameObject startupFundsText = recordClone.transform.Find("StartupFunds").gameObject;
		Text startupFunds = startupFundsText.GetComponent<Text>();
		startupFunds.text = m_EscortAgencySystem.GetFundsString(m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_nStartupFunds);
		GameObject surplusFundsText = recordClone.transform.Find("SurplusFunds").gameObject;
		Text surplusFunds = surplusFundsText.GetComponent<Text>();
		surplusFunds.text = m_EscortAgencySystem.GetFundsString(m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_nSurplusFunds);
		// The open button is disabled when the slot is taken or its open time is earlier than the
		// detail's current time.
		if(m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_ullEscortAgencyFamilyGID != 0UL || 
			m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_nCountryConveyOpenTime < m_EscortAgencyDetail.m_nCurrentTime)
		{
			_DisableOpenButton(recordClone);
		}
	}
	
	private IEnumerator _DelayScroll()
	{
		yield return null;
		_ScrollToClosestRecord();
	}
	
	
	private void _ScrollToClosestRecord()
	{
		
		System.DateTime now = TimeUtility.GetDateTime((int)CyteTia.Framework.Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr));
		// Server time is reduced to seconds since midnight so it can be compared with the slot
		// open times.
		long nowSec = now.Hour * 3600L + now.Minute * 60 + now.Second;
		int closestRecord = 0;
		int closestClickRecordDis = 1000000;
		// Picks the slot with the smallest non-negative distance from now. If every slot has
		// already passed, closestRecord stays 0, the top of the list.
		for(int i = 0; i < m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo.Length; i++)
		{
			int dis = m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[i].m_nCountryConveyOpenTime - (int)nowSec;
			if(dis < closestClickRecordDis && dis >= 0)
			{
				closestClickRecordDis = dis;
				closestRecord = i;
			}
		}
		if(closestRecord >= 0 && closestRecord < m_nRecordCloneCount && m_nRecordCloneCount > 0)
		{
            ScrollRect scrollrect = m_RecordGroupScrollRect.GetComponent<ScrollRect>();
			if(scrollrect != null)
			{
				// Maps the row index onto the scroll range, whose length is the clone count minus
				// the visible rows. With a group height of 400, a row height of 100 and 10 clones,
				// 4 rows fit: row 3 gives 3 / 6 = 0.5, and row 8 gives 1.33, clamped to 1. The y
				// value is inverted because a normalized position of 1 is the top.
				float pos = closestRecord * 1.0f / (m_nRecordCloneCount - Mathf.RoundToInt(m_RecordGroupHeight / m_RecordItemHeight));
				pos = Mathf.Clamp(pos, 0.0f, 1.0f);
                scrollrect.normalizedPosition = new Vector2(0.0f, 1.0f - pos);
			}
		}
	}
	
	/// <summary>
	/// Refreshes an existing row without recreating it. Open time and startup funds keep the values
	/// set at creation, and this path only switches the icons on.
	/// </summary>
	private void _UpdateSingleRecord(int nIndex)
	{
		string cloneName = "RecordClone" + (nIndex + 1);
		GameObject recordClone = m_RecordGroup.transform.Find(cloneName).gameObject;


		GameObject escortAgencyNameText = recordClone.transform.Find("EscortAgencyName").gameObject;
		Text escortAgencyName = escortAgencyNameText.GetComponent<Text>();
		if(m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_ullEscortAgencyFamilyGID != 0UL)
		{
			escortAgencyName.text = m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_strEscortAgencyFamilyName;
		}
		else
		{
			escortAgencyName.text = "無";
		}
		if(m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_bKingEscortAgency)
		{
			GameObject kingEscortIcon = recordClone.transform.Find("KingEscortIcon").gameObject;
			kingEscortIcon.SetActive(true);
		}
		if(m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_nDiscount < 100)
		{
			GameObject discountIcon = recordClone.transform.Find("DiscountIcon").gameObject;
			discountIcon.SetActive(true);
		}
		GameObject surplusFundsText = recordClone.transform.Find("SurplusFunds").gameObject;
		Text surplusFunds = surplusFundsText.GetComponent<Text>();
		surplusFunds.text = m_EscortAgencySystem.GetFundsString(m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_nSurplusFunds);
		if(m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_ullEscortAgencyFamilyGID != 0UL ||
            m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_nCountryConveyOpenTime < m_EscortAgencyDetail.m_nCurrentTime)
		{
			_DisableOpenButton(recordClone);
		}
	}
	private void _ClearRecordGroup()
	{
		for(int i = 0; i < m_nRecordCloneCount; i++)
		{
			string cloneName = "RecordClone" + (i + 1);
			GameObject recordGroup = m_RecordGroup.transform.Find(cloneName).gameObject;
            // DestroyImmediate removes the row at once, so clones created right after can reuse
            // the same names without Find returning the old ones.
            DestroyImmediate(recordGroup);
		}
        m_nRecordCloneCount = 0;
	}
	
	private void _OnClickOpenButton(int nIndex)
	{
		int nStartTime = m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[nIndex].m_nCountryConveyOpenTime;
		m_EscortAgencySystem.OnRequestFamilyOpenEscortAgency(nStartTime);
	}
	
	private string _GetOpenTimeString(int nCountryConveyOpenTime)
	{
		string openTime = null;
		// Formats seconds as hour:minute without padding: 5400 gives "1:30", 3900 gives "1:5", 300
		// gives "00:5", and anything under a minute gives "00:00".
		int hour = nCountryConveyOpenTime / 3600;
		int minute = (nCountryConveyOpenTime % 3600) / 60;
		if(hour == 0)
		{
			if(minute == 0)
			{
				openTime = "00:00";
			}
			else 
			{
				openTime = "00:" + minute;
			}
		}
		else 
		{
			if(minute == 0)
			{
				openTime = hour + ":00";
			}
			else 
			{
				openTime = hour + ":" + minute;
			}
		}
		return openTime;
	}

	private void _DisableOpenButton(GameObject recordClone)
	{
		if(recordClone != null)
		{
			GameObject openButton = recordClone.transform.Find("OpenButton").gameObject;
			if(openButton != null)
			{
				Button openButtonButton = openButton.GetComponent<Button>();
				Image openButtonImage = openButton.GetComponent<Image>();
                // Disabling the Button component blocks clicks; the button's own image and its
                // child images are then greyed through the UI system.
                openButtonButton.enabled = false;
                Image[] imgs = openButton.GetComponentsInChildren<Image>();
                IUISys uiSys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    if (imgs != null)
                    {
                        for (int i = 0; i < imgs.Length; i++)
                        {
                            uiSys.SetImageGrey(imgs[i], true);
                        }
                    }
                    uiSys.SetImageGrey(openButtonImage, true);
                }
			}
		}
	}

    void	OnLongAttrbuteChange(int iAttrType, long iOldValue, long iNewValue)
    {
        // Only an active panel refreshes the fund display; the attribute type and the values are
        // not checked.
        if(this.gameObject.activeInHierarchy)
        {
            SocietyMainUI scoietyMainUI = SocietyMainUI.GetSocietyMainUI();
            if (scoietyMainUI != null)
            {
                scoietyMainUI.RefreshFamilyFundDisplay();
            }
        }
    }
}
