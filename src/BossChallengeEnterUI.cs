/*
 * Runs the boss-challenge entry panel. Start reads the attempts left and the next challenge's
 * power and item cost from the dungeon manager and data tables, fills the labels, and makes each
 * boss portrait clickable for a preview. Pressing Go sends a boss request to BossChallengeDungeon,
 * and Update at once begins flashing random portrait highlights on a slowing schedule. The server
 * answer arrives through OnChallengeBossGetEventHandler, which stores the chosen world id and its
 * NPC id. Update then lands the highlight on that NPC, shows its details and starts a five-second
 * countdown. When the countdown ends, or Go is pressed again, ReqRealEnterDungeon closes the panel
 * and enters the dungeon. The flags m_bDoRandomSelect, m_bReqResFlag and m_bRandomSelectOver are
 * shared between these paths and are reset together in OnClickGo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using pelnelix;

public class BossChallengeEnterUI : MonoBehaviour
{
	public Text m_pDescAll;
	public Text m_pWorldName;
	public Text m_pWorldDesc;
	public Text m_pWorldLeftChallengeTimes;
	public Button m_GoOnBtn;
	public Text m_autoEnterTime;
	public Text m_costItemText;
	public ItemListCompUI m_awardGroup;
	public GameObject m_energyObj;
    /// <summary>
    /// One entry per boss portrait. Each gives an NPC id, a quality image, a root object that gets
    /// a click Button in Start, and a select highlight that the roll turns on and off.
    /// </summary>
    public BossUIData[] m_npclist;

	/// <summary>
	/// Row for the world the server picked. It is filled in OnChallengeBossGetEventHandler and
	/// shown when the roll lands.
	/// </summary>
	private PWorldInfo m_stPworldInfo;
	/// <summary>
	/// World id from the server answer, and the one that ReqRealEnterDungeon enters.
	/// </summary>
	private uint m_uiPWorldID;
	/// <summary>
	/// NPC id of the picked world, matched against each m_npclist entry's m_iNpcID to choose the
	/// final highlight.
	/// </summary>
	private int m_iPWorldNpcID;
	private CyteTia.BossChallengeDungeon m_kBossChallengeDungeon;
	/// <summary>
	/// Row for the world that GetNextPWorldID returns for id 0. It supplies the power cost, the
	/// cost item text and the entry check in OnClickGo.
	/// </summary>
	private PWorldInfo m_stFirstPWorldInfo;
	private int m_iPowerCost;
	/// <summary>
	/// Every boss-challenge world row, searched by NPC id when a portrait is clicked.
	/// </summary>
	private System.Collections.Generic.List<PWorldInfo> m_listPworldInfo;
	/// <summary>
	/// Seconds of countdown after the roll lands. The same value drives both the shown countdown
	/// and the auto-enter check in Update.
	/// </summary>
	private static readonly float m_fEnterTimeLimit = 5f;
	private System.Random m_rand = new System.Random();
	/// <summary>
	/// The highlight that is lit now, kept so the next flash or the final pick can hide it.
	/// </summary>
	private GameObject m_preSelectBoss;
    private bool m_bDoRandomSelect;
	/// <summary>
	/// True once the server answer arrives. It keeps the roll going past its last flash and blocks
	/// portrait previews.
	/// </summary>
	private bool m_bReqResFlag;
	private bool m_bRandomSelectOver;
	/// <summary>
	/// Seconds since Go was pressed. When the roll lands it is reset to the current frame's
	/// deltaTime, so the same counter then times the auto-enter.
	/// </summary>
	private float m_fTimeLapes;
	/// <summary>
	/// Number of random flashes done so far, used as the index into the interval array.
	/// </summary>
	private int m_fRandomSelectTimes;
	/// <summary>
	/// Cumulative elapsed-time thresholds, not gaps: flash n fires once m_fTimeLapes passes entry
	/// n. Steps of 0.1s up to 2.0s, then 0.2s and 0.25s, make the flashing slow down. The first 25
	/// entries drive flashes; the last one (3.25s) is the earliest moment the final pick can show.
	/// </summary>
	private float[] m_RandomSelectTimeIntervalArray = new float[]
	{
		0.1f, 0.2f, 0.3f, 0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1.0f,
		1.1f, 1.2f, 1.3f, 1.4f, 1.5f, 1.6f, 1.7f, 1.8f, 1.9f, 2.0f,
		2.15f, 2.35f, 2.55f, 2.75f, 3.0f, 3.25f
	};

	void Start()
    {
        int iRestPWorldCnt = 0;
        CyteTia.IDungeonManager DungeonManager = CyteTia.Framework.GameKernel.Get<CyteTia.DungeonManager>(EServiceType.DungeonManager);
        if (null != DungeonManager)
        {
            m_kBossChallengeDungeon = DungeonManager.GetDungeon<CyteTia.BossChallengeDungeon>(CyteTia.enmDungeonType.eDungeon_BossChallenge);
            // Removing the handler before adding it keeps a single subscription even if it was
            // already attached.
            DungeonManager.OnDungeonEnterCallBack -= CloseUI;
            DungeonManager.OnDungeonEnterCallBack += CloseUI;
            int iNormalPWorldCnt = 0;
            int iMaxPWorldCnt = 0;
            DungeonManager.GetPWorldCntInfo((byte)CyteTia.enmPWorldType.eDungeonBossChallenge, 0, out iNormalPWorldCnt, out iMaxPWorldCnt);
            // Attempts left is the max minus the used count; for example, a max of 3 with 1 used
            // shows 2. A negative result is clamped to 0 below.
            iRestPWorldCnt = iMaxPWorldCnt - iNormalPWorldCnt;
            // Asks for the world that follows id 0. Its row is the one OnClickGo checks before
            // rolling.
            uint uiNextPWorldID = DungeonManager.GetNextPWorldID((byte)CyteTia.enmPWorldType.eDungeonBossChallenge, 0);
            CyteTia.IDataCenter DataCenterSys = CyteTia.Framework.GameKernel.Get<CyteTia.IDataCenter>(EServiceType.DataCenter);
            if (null != DataCenterSys)
            {
                m_stFirstPWorldInfo = DataCenterSys.GetTableDataEx<PWorldInfo>(uiNextPWorldID, 0);
                if (null != m_stFirstPWorldInfo)
                {
                    m_iPowerCost = m_stFirstPWorldInfo.PowerCost;
                    SetPowerCost();
                }
            }
            DungeonManager.GetAllWorldInfo((byte)CyteTia.enmPWorldType.eDungeonBossChallenge, out m_listPworldInfo);
        }

        if (null != m_kBossChallengeDungeon)
		{
			m_kBossChallengeDungeon.OnChallengeBossGetEvent -= OnChallengeBossGetEventHandler;
			m_kBossChallengeDungeon.OnChallengeBossGetEvent += OnChallengeBossGetEventHandler;
		}
		
		// No attempts left: Go stays disabled and the count shows 0.
		if (iRestPWorldCnt <= 0)
		{
			iRestPWorldCnt = 0;
			
			EnableGoBtn(false);
		}
		
		//设置描述文字
		if (null != m_pWorldLeftChallengeTimes)
		{
			m_pWorldLeftChallengeTimes.text = iRestPWorldCnt.ToString();
		}
		
		if (null != m_pDescAll)
		{
			CyteTia.IGameTextManager gameTextManager = CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager);
			// Without a text manager the label is left empty; the same fallback is used for every
			// game text below.
			m_pDescAll.text = (gameTextManager == null)? string.Empty : gameTextManager.GetGameText((CyteTia.ENMGameTextID)240059);
		}
		
		if (null != m_pWorldName)
		{
			m_pWorldName.text = string.Empty;
		}
		
		if (null != m_pWorldDesc)
		{
			CyteTia.IGameTextManager gameTextManager = CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager);
			m_pWorldDesc.text = (gameTextManager == null)? string.Empty : gameTextManager.GetGameText((CyteTia.ENMGameTextID)240104);
		}

		if (null != m_costItemText)
		{
			string strCostItemTextContent = string.Empty;
			// Only the first cost item is shown. With no row or no cost items the label is
			// emptied.
			if ((null != m_stFirstPWorldInfo) && (m_stFirstPWorldInfo.CostItem.Length > 0))
			{
				CyteTia.IGamePropsSys GamePropsSys = CyteTia.Framework.GameKernel.Get<CyteTia.IGamePropsSys>(EServiceType.GamePropsSys);
				if (null != GamePropsSys)
				{
					string szName = GamePropsSys.GetPropsItemNameByItemID(m_stFirstPWorldInfo.CostItem[0].CostItemNo);
					strCostItemTextContent = string.Format("消耗{0}:<color=white>{1}</color>", szName, m_stFirstPWorldInfo.CostItem[0].CostItemCount);
				}
			}
			m_costItemText.text = strCostItemTextContent;
		}

		if (null != m_awardGroup)
		{
            // A fixed item is pushed here. Portrait clicks and the landed roll later call
            // InitByPWorldID on the same group.
            m_awardGroup.PushItem(160038, 1, 1, 0, 0);
		}

        for (int i = 0; i < m_npclist.Length; i++)
        {
            // npcui is declared inside the loop, so each click lambda captures its own portrait
            // and not the last one.
            BossUIData npcui = m_npclist[i];
            if (null != npcui && null != npcui.m_quality && null != m_kBossChallengeDungeon)
            {
                npcui.m_quality.sprite = m_kBossChallengeDungeon.GetBossQualityImage((int)npcui.m_iNpcID);
            }
            
            if (null != npcui && null != npcui.m_root)
            {
                // The Button is added at runtime, so the portrait prefab needs no Button of its
                // own.
                Button btn = npcui.m_root.AddComponent<Button>();
                btn.onClick.AddListener(() =>
                {
                    // Once the server has answered, previews are ignored so the picked boss's
                    // details stay on screen.
                    if (m_bReqResFlag)
                        return;
                    // Finds the world for this portrait's NPC. With no match, nothing on the panel
                    // changes.
                    PWorldInfo info = m_listPworldInfo.Find(t => { return t.NpcID == npcui.m_iNpcID; });
                    if (null != info)
                    {
                        ItemListCompUI.InitByPWorldID(m_awardGroup, info.PWorldID);
                        CyteTia.IGameTextManager gameTextManager = CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager);
                        m_pWorldDesc.text = (gameTextManager == null) ? string.Empty : gameTextManager.GetGameText((CyteTia.ENMGameTextID)info.DungeonDescription);
                        string pWorldName = DungeonManager.GetPWorldInfoStringByID(info.szPWorldName);
                        // Qualities 2 to 5 each get their own name color, and any other value
                        // shows white. Update repeats the same table for the landed boss.
                        switch (info.NpcQuality)
                        {
                            case 2:
                                m_pWorldName.text = "<color=#4db2ff>" + pWorldName + "</color>";
                                break;
                            case 3:
                                m_pWorldName.text = "<color=#ffdb33>" + pWorldName + "</color>";
                                break;
                            case 4:
                                m_pWorldName.text = "<color=#12ff00>" + pWorldName + "</color>";
                                break;
                            case 5:
                                m_pWorldName.text = "<color=#965dd6>" + pWorldName + "</color>";
                                break;
                            default:
                                m_pWorldName.text = "<color=#ffffff>" + pWorldName + "</color>";
                                break;
                        }
                    }
                });
            }
        }

    }

	void OnDestroy()
	{
		if (null != m_kBossChallengeDungeon)
		{
			m_kBossChallengeDungeon.OnChallengeBossGetEvent -= OnChallengeBossGetEventHandler;
		}
		
		CyteTia.IDungeonManager DungeonManager = CyteTia.Framework.GameKernel.Get<CyteTia.DungeonManager>(EServiceType.DungeonManager);
		if (null != DungeonManager)
		{
			DungeonManager.OnDungeonEnterCallBack -= CloseUI;
		}
        #region UI对象释放
        m_pDescAll = null;
        m_pWorldName = null;
        m_pWorldDesc = null;
        m_pWorldLeftChallengeTimes = null;
        m_GoOnBtn = null;
        m_autoEnterTime = null;
        m_costItemText = null;
        m_awardGroup = null;
        m_energyObj = null;
        if (m_npclist != null)
        {
            for (int nindex = 0; nindex < m_npclist.Length; nindex++)
            {
                if (m_npclist[nindex] != null)
                {
                    m_npclist[nindex].OnDestroy();
                    m_npclist[nindex] = null;
                }
            }
            m_npclist = null;
        }
        #endregion
    }

	void Update()
	{
        // Idle until OnClickGo starts a roll. It also stops once OnDestroy releases m_npclist.
        if (m_bDoRandomSelect == false || m_npclist == null)
        {
            return;
        }
		
		m_fTimeLapes += Time.deltaTime;
		
		int iLastIndex = m_RandomSelectTimeIntervalArray.Length - 1;
		// Keeps rolling while flashes remain, and after that only if the server has answered. If
		// the flashes run out with no answer, the else branch ends the roll.
		if (m_bReqResFlag || (m_fRandomSelectTimes < iLastIndex))
		{
			if (m_fRandomSelectTimes < iLastIndex)
			{
				// Example: with m_fRandomSelectTimes at 3, the fourth flash fires once 0.4s have
				// passed since Go.
				if (m_fTimeLapes > m_RandomSelectTimeIntervalArray[m_fRandomSelectTimes])
				{
					if (null != m_preSelectBoss)
					{
						m_preSelectBoss.SetActive(false);
					}
					
					// Any portrait can be picked, including the one just lit. An entry without a
					// highlight leaves none lit for that step.
					int iNewIndex = m_rand.Next(0, m_npclist.Length);
					if (m_npclist[iNewIndex] != null && null != m_npclist[iNewIndex].m_select)
					{
						m_preSelectBoss = m_npclist[iNewIndex].m_select;
						m_npclist[iNewIndex].m_select.SetActive(true);
					}
					
					m_fRandomSelectTimes++;
				}
			}
			else
			{
				// Waits until 3.25s after Go before showing the result, even if the answer came
				// early.
				if (m_fTimeLapes > m_RandomSelectTimeIntervalArray[iLastIndex])
				{
					//最后选定
					if (!m_bRandomSelectOver)
					{
						m_bRandomSelectOver = true;
						// Restarting the clock here makes the 5s auto-enter count from the
						// landing, not from Go.
						m_fTimeLapes = Time.deltaTime;
						if (null != m_preSelectBoss)
						{
							m_preSelectBoss.SetActive(false);
						}
						
						for (int i = 0; i < m_npclist.Length; i++)
						{
							if (null != m_npclist[i])
							{
								// Lights only the portrait whose NPC matches the server's pick. If
								// none matches, no portrait stays lit.
								if (m_npclist[i].m_iNpcID == m_iPWorldNpcID)
								{
									if (null != m_npclist[i].m_select)
									{
										m_npclist[i].m_select.SetActive(true);
										const string kResource = "Resources/Effect/ui/L_xuanding_01.prefab";
										GameObject parentObj = m_npclist[i].m_select;
										CyteTia.UI_Utl.AttachPrefabToUIObj(kResource, parentObj, (GameObject prefabInstantObj) =>
											{
												if (null == prefabInstantObj) return;
												// The effect is offset inside the highlight, then
												// deactivated and reactivated so its components are
												// enabled afresh.
												prefabInstantObj.transform.localPosition = new Vector3(4f, 15f, 0f);
												prefabInstantObj.SetActive(false);
												prefabInstantObj.SetActive(true);
											});
									}
									
									break;
								}
							}
						}
                        
                        CyteTia.IDungeonManager DungeonManager = CyteTia.Framework.GameKernel.Get<CyteTia.IDungeonManager>(EServiceType.DungeonManager);
                        if (null != m_stPworldInfo && null != DungeonManager)
                        {
                            if (null != m_pWorldName)
                            {
                                string pWorldName = DungeonManager.GetPWorldInfoStringByID(m_stPworldInfo.szPWorldName);
                                switch(m_stPworldInfo.NpcQuality)
                                {
                                    case 2:
                                        m_pWorldName.text = "<color=#4db2ff>" + pWorldName + "</color>";
                                        break;
                                    case 3:
                                        m_pWorldName.text = "<color=#ffdb33>" + pWorldName + "</color>";
                                        break;
                                    case 4:
                                        m_pWorldName.text = "<color=#12ff00>" + pWorldName + "</color>";
                                        break;
                                    case 5:
                                        m_pWorldName.text = "<color=#965dd6>" + pWorldName + "</color>";
                                        break;
                                    default:
                                        m_pWorldName.text = "<color=#ffffff>" + pWorldName + "</color>";
                                        break;
                                }
                            }
                            
                            if (null != m_pWorldDesc)
                            {
                                CyteTia.IGameTextManager gameTextManager = CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager);
                                m_pWorldDesc.text = (gameTextManager == null)? string.Empty : gameTextManager.GetGameText((CyteTia.ENMGameTextID)m_stPworldInfo.DungeonDescription);
                            }
                        }
                        
                        if (null != m_awardGroup)
                        {
                            ItemListCompUI.InitByPWorldID(m_awardGroup, m_uiPWorldID);
                        }

                        // From here on, Go means enter now, because OnClickGo sees
                        // m_bRandomSelectOver.
                        EnableGoBtn(true);
                        StartCoroutine(AutoEnterTimeProcess(m_fEnterTimeLimit));
					}
					
					// Checked on every frame after landing. The outer 3.25s threshold is below 5s,
					// so this fires as soon as 5s pass.
					if (m_fTimeLapes > m_fEnterTimeLimit)
					{
						ReqRealEnterDungeon();
					}
				}
			}
		}
		else
		{
			// The flashes ran out with no server answer: stop, re-enable Go and put the power cost
			// back in the shared label.
			m_bDoRandomSelect = false;
			
			EnableGoBtn(true);
			SetPowerCost();
		}
	}

	/// <summary>
	/// Only asks the UI system to load this panel by its UIID.
	/// </summary>
	public static void OpenUI()
	{
		CyteTia.IUISys UISys = CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys);
		if (null != UISys)
		{
			UISys.ReqLoadUI(CyteTia.UIID.UIID_BossChallengeEnterUI);
		}
	}
	
	public void OnClickCloseBtn()
	{
		CloseUI();
		CyteTia.DugeonTask.ShowHideActivityUI(true);
	}

	/// <summary>
	/// After the roll has landed, Go enters at once. Otherwise it checks the first world's entry
	/// rules, locks Go, resets the roll state and requests a boss, so the flashing starts without
	/// waiting for the answer.
	/// </summary>
	public void OnClickGo()
	{
        if (m_bRandomSelectOver)
        {
            ReqRealEnterDungeon();
        }
        else
        {
            if (!CyteTia.DungeonManager.CheckCanEnterPworld(m_stFirstPWorldInfo))
                return;

            if (m_kBossChallengeDungeon != null)
            {
                EnableGoBtn(false);

                m_bDoRandomSelect = true;
                m_bReqResFlag = false;
                m_bRandomSelectOver = false;
                m_fTimeLapes = 0f;
                m_fRandomSelectTimes = 0;

                m_kBossChallengeDungeon.OnReqGetChallengeBoss();
            }
        }
	}

	/// <summary>
	/// Handler for OnChallengeBossGetEvent with the server-chosen world id. If the row lookup
	/// returns null, m_stPworldInfo becomes null and m_iPWorldNpcID keeps its old value, so Update
	/// skips the name and description.
	/// </summary>
	private void OnChallengeBossGetEventHandler(uint uiPWorldID)
	{
		m_bReqResFlag = true;
		m_uiPWorldID = uiPWorldID;

		CyteTia.IDataCenter DataCenterSys = CyteTia.Framework.GameKernel.Get<CyteTia.IDataCenter>(EServiceType.DataCenter);
		if (null != DataCenterSys)
		{
			m_stPworldInfo = DataCenterSys.GetTableDataEx<PWorldInfo>(m_uiPWorldID, 0);
			if (null != m_stPworldInfo)
			{
				m_iPWorldNpcID = m_stPworldInfo.NpcID;
			}
		}
	}
	
	/// <summary>
	/// Sets both clickability and the grey look, so the two always match.
	/// </summary>
	private void EnableGoBtn(bool bEnable)
	{
		if (null != m_GoOnBtn)
		{
			m_GoOnBtn.interactable = bEnable;
			
			GameObject btnObj = m_GoOnBtn.gameObject;
			CyteTia.UI_Utl.SetButtonGrey(btnObj, !bEnable);
		}
	}

	/// <summary>
	/// Clearing m_bDoRandomSelect first stops Update from calling this again on every later frame
	/// past 5s.
	/// </summary>
	private void ReqRealEnterDungeon()
	{
		CyteTia.IDungeonManager DungeonManager = CyteTia.Framework.GameKernel.Get<CyteTia.DungeonManager>(EServiceType.DungeonManager);
		if (null != DungeonManager)
		{
			m_bDoRandomSelect = false;
			
			EnableGoBtn(false);
			
			CloseUI();
			DungeonManager.EnterDungeon(m_uiPWorldID);
		}
	}

	/// <summary>
	/// Also subscribed to OnDungeonEnterCallBack in Start, so the panel is destroyed whenever that
	/// callback fires.
	/// </summary>
	private void CloseUI()
	{
		CyteTia.IUISys UISys = CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys);
		if (null != UISys)
		{
			UISys.DestroyUI(CyteTia.UIID.UIID_BossChallengeEnterUI);
		}
	}
	
	/// <summary>
	/// Shares m_autoEnterTime with the countdown: it shows the power cost when above zero and hides
	/// the label otherwise.
	/// </summary>
	private void SetPowerCost()
	{
		if (null != m_autoEnterTime)
		{
			if (m_iPowerCost > 0)
			{
				m_autoEnterTime.gameObject.SetActive(true);
				m_autoEnterTime.text = string.Format("(體力消耗{0})", m_iPowerCost);
			}
			else
			{
				m_autoEnterTime.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Writes the seconds left once per second; starting from 5 it shows 5, 4, 3, 2, 1 and stops at
	/// 0. The actual enter is triggered by Update, not here.
	/// </summary>
	private IEnumerator AutoEnterTimeProcess(float fLeftTime)
	{
		if (null != m_autoEnterTime)
		{
			m_autoEnterTime.gameObject.SetActive(true);
			
			do 
			{
				m_autoEnterTime.text = string.Format("自動進入倒計時: {0}", fLeftTime);
				
				yield return new WaitForSeconds(1f);
				
				fLeftTime -= 1;
				
			}while(fLeftTime > 0);	
		}
		
		yield return null;
	}
}
