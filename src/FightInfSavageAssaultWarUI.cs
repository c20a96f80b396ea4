/*
 * Drives the savage-assault battle info window. Start records whether the player is the leader,
 * and InitUI then reads the battle info and status notification from ISavageAssaultSys to fill
 * either the attacker page or the defender page. Each country's treasure and musician counts go,
 * by country ID, to a matching fill image and count label through SetImgNum and SetWordNum. A
 * SavageAssaultTimer receives the seconds left together with CloseUI as its end handler. The
 * leader's command button and the invade button are each limited by a cooldown counter that Update
 * lowers every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


// Warning: Editing this file manually may cause lost of the Library bindings.

[AddComponentMenu("UI Binder/FightInfSavageAssaultWarUI")]
public class FightInfSavageAssaultWarUI : MonoBehaviour
{
	// Variables
	public GameObject go_AtkPage;
	public GameObject go_DefPage;
	public GameObject go_AtkPage_king;
	public GameObject go_AtkPage_people;
	public Text m_WorldStateDesc;
	public Text m_RemainTime;
	public SavageAssaultTimer _m_SavageAssaultTimer;
	public GameObject go_aManqizi;
	public Text m_yueshinum;
	public Text m_caibaonum;
	public Text m_jishanum;
	public Text m_kuafuwuxunnum;
	public Image m_ajincaibaoimghp;
	public Text m_ajincaibaohp;
	public Image m_ajinyueshiimghp;
	public Text m_ajinyueshihp;
	public Image m_ayangcaibaoimghp;
	public Text m_ayangcaibaohp;
	public Image m_ayangyueshiimghp;
	public Text m_ayangyueshihp;
	public Image m_aqingcaibaoimghp;
	public Text m_aqingcaibaohp;
	public Image m_aqingyueshiimghp;
	public Text m_aqingyueshihp;
	public Image m_ayucaibaoimghp;
	public Text m_ayucaibaohp;
	public Image m_ayuyueshiimghp;
	public Text m_ayuyueshihp;
	public Image m_ayicaibaoimghp;
	public Text m_ayicaibaohp;
	public Image m_ayiyueshiimghp;
	public Text m_ayiyueshihp;
	public GameObject go_dManqizi;
	public Text m_jisharenshunum;
	public Image m_djincaibaoimghp;
	public Text m_djincaibaohp;
	public Image m_djinyueshiimghp;
	public Text m_djinyueshihp;
	public Image m_dyangcaibaoimghp;
	public Text m_dyangcaibaohp;
	public Image m_dyangyueshiimghp;
	public Text m_dyangyueshihp;
	public Image m_dqingcaibaoimghp;
	public Text m_dqingcaibaohp;
	public Image m_dqingyueshiimghp;
	public Text m_dqingyueshihp;
	public Image m_dyucaibaoimghp;
	public Text m_dyucaibaohp;
	public Image m_dyuyueshiimghp;
	public Text m_dyuyueshihp;
	public Image m_dyicaibaoimghp;
	public Text m_dyicaibaohp;
	public Image m_dyiyueshiimghp;
	public Text m_dyiyueshihp;
	public GameObject m_btnGoNewWorld;
	public GameObject m_btnGoHomeWorld;

	/// <summary>
	/// Set in Start before InitUI reads it. It selects between the king and people variants of the
	/// attack page, and OnBeginGoFly does nothing unless it is true.
	/// </summary>
	bool m_bisKing = false;

	/// <summary>
	/// Seconds of cooldown left for OnBeginGoFly and OnGoGo. A value of zero or below means the
	/// action is allowed.
	/// </summary>
	float m_CurFlyGoFrequency = 0f;
	float m_CurGoGoFrequency = 0f;

	//發令冷卻時間
	float m_FlyGoFrequency = 3;
	//入侵冷卻時間
	float m_GoGoFrequency = 3;
	///
	///界面選項判斷
	///
	void InitUI()
	{
		// Becomes true whenever no page can be shown: the service is missing, the battle info is
		// missing, the side is unknown, or the needed page object is unassigned. In that case both
		// pages are hidden at the end and the cooldowns are not reset.
		bool isCommanderState = false;
		net.CSResNanManBattleInfo nmbi = null;
		CyteTia.ISavageAssaultSys lsas = (CyteTia.ISavageAssaultSys)CyteTia.Framework.GameKernel.Get(EServiceType.SavageAssault);
		if (lsas != null)
		{
			nmbi = lsas.GetCSResNanManBattleInfo();
			if ( nmbi != null )
			{
				//攻打玩家想去哪兒
				string invadingName = string.Empty;
				string beinvadedName = string.Empty;
		
				// A world ID of 0, or an ID not found in m_dicNodeDictionry, leaves the name
				// empty.
				if (nmbi.dwInvadingWorldID != 0)
				{
					GCloud.TdirTreeNode invadingnode = null;
					if (EnterGameData.m_dicNodeDictionry.TryGetValue ( (int)nmbi.dwInvadingWorldID, out invadingnode))
					{
						invadingName = invadingnode.name;
					}
				}
				//攻打玩家從哪兒來
				if (nmbi.dwBeInvadedByWorldID != 0)
				{
					GCloud.TdirTreeNode beinvadednode = null;
					if (EnterGameData.m_dicNodeDictionry.TryGetValue ( (int)nmbi.dwBeInvadedByWorldID, out beinvadednode))
					{
						beinvadedName = beinvadednode.name;
					}
				}

				// When IsNanmanKuafu is true, the text shows the world being invaded; otherwise it
				// shows the world the invaders come from. An unresolved name leaves the colored
				// brackets empty.
				bool isNanmanKuafu = lsas.IsNanmanKuafu();
				System.Text.StringBuilder stb = new System.Text.StringBuilder ();
				if (isNanmanKuafu == true)
				{
					stb.AppendFormat ("正在入侵<color=#E1C265>【{0}】</color>",invadingName);
				} 
				else 
				{
					stb.AppendFormat ("我們正被<color=#E1C265>【{0}】</color>入侵中",beinvadedName);
				}
				m_WorldStateDesc.text = stb.ToString ();

				//剩余时间结束
				net.CSNotifyNanmanStat nmsinfo = lsas.GetNotifyNanmanStat ();
				// These defaults apply when there is no status notification: the label shows a
				// fixed unknown-time text and the timer is not started.
				int remaintime =  99999;
				string remainstr = "時間未知";
				if (nmsinfo != null)
				{
					Int32 endtime = nmsinfo.EndTime;
					//時間差S
					Int32 temptime = (Int32)(CyteTia.TimeUtility.UtcTimeStampToLocalDateTime(endtime).Subtract(CyteTia.TimeUtility.GetServerCurrentDateTime ()).TotalSeconds);
					remainstr = CyteTia.TimeUtility.GetLeftTimeString(temptime);
					remaintime = temptime;
					_m_SavageAssaultTimer.m_LeftSecond = remaintime;
					_m_SavageAssaultTimer._EndtimerEventHandler = CloseUI;
					_m_SavageAssaultTimer.StartTimer();
				}
				m_RemainTime.text = remainstr;

			    // A bPlayerSide of 1 selects the attack page and 2 selects the defence page. Any
			    // other value shows neither page.
			    if (nmbi.bPlayerSide == 1) 
			    {
			       	// While invading, only the home-world button is shown; otherwise only the
			       	// new-world button. These two buttons are set only for side 1.
			       	if(isNanmanKuafu == true)
					{
						m_btnGoNewWorld.SetActive (false);
						m_btnGoHomeWorld.SetActive (true);
					}
					else
					{
						m_btnGoNewWorld.SetActive (true);
						m_btnGoHomeWorld.SetActive (false);
					}

			    	if (go_AtkPage != null) 
			    	{
			    		go_AtkPage.SetActive (true);

						if (m_bisKing)
						{
							if (go_AtkPage_king != null)
							{
								go_AtkPage_king.SetActive(true);
							}
							if (go_AtkPage_people != null)
							{
								go_AtkPage_people.SetActive(false);
							}
						}
						else
						{
							if (go_AtkPage_king != null)
							{
								go_AtkPage_king.SetActive(false);
							}
							if (go_AtkPage_people != null)
							{
								go_AtkPage_people.SetActive(true);
							}
						}

			    		InitAtkPage (nmbi);
			    	}
			    	else
			    	{
			    		// If the attack page object is unassigned, side 1 is handled like an
			    		// unknown state and both pages are hidden below.
			    		isCommanderState = true;
			    	}
			    	if (go_DefPage != null)
			    	{
			    		go_DefPage.SetActive (false);
			    	}
			    } 
			    else if (nmbi.bPlayerSide == 2) 
			    {
			    	// Side 2 hides the attack page first. If the defence page object is
			    	// unassigned, it falls back to hiding both pages.
			    	if (go_AtkPage != null)
			    	{
			    		go_AtkPage.SetActive (false);
			    	}
			    	if (go_DefPage != null)
			    	{
			    		go_DefPage.SetActive (true);
			    		InitDefPage(nmbi);
			    	}
				    else
				    {
				    	isCommanderState = true;
				    }	
			    }
			    else
			    {
			    	isCommanderState = true;
			    }
			}
			else
			{
				isCommanderState = true;
			}
		}
		else
		{
			isCommanderState = true;
		}
		if (isCommanderState == true) 
		{
			if (go_AtkPage != null) 
			{
				go_AtkPage.SetActive (false);
			}
			if (go_DefPage != null) 
			{
				go_DefPage.SetActive (false);
			}
		} 
		else 
		{
			// Cooldowns are reset to zero only after a page has been shown, so both commands are
			// usable at once.
			m_CurFlyGoFrequency = 0f;
			m_CurGoGoFrequency = 0f;
		}
	}

	/// <summary>
	/// Shows go_aManqizi when bRevivePointOccupied is non-zero. It then fills four attacker
	/// counters from stPlayerInfo.stAttackerInfo and applies each country entry.
	/// </summary>
	void InitAtkPage (net.CSResNanManBattleInfo nmbi)
	{
		if (go_aManqizi != null)
		{
			if (nmbi.bRevivePointOccupied == (byte)0)
			{
				go_aManqizi.SetActive (false);
			}
			else 
			{
				go_aManqizi.SetActive (true);
			}
		}

		if (m_yueshinum != null) 
		{
			m_yueshinum.text = nmbi.stPlayerInfo.stAttackerInfo.dwRobMusicianNum.ToString();
		}
		if (m_caibaonum != null) 
		{
			m_caibaonum.text = nmbi.stPlayerInfo.stAttackerInfo.dwRobTreasureNum.ToString();
		}
		if (m_jishanum != null) 
		{
			m_jishanum.text = nmbi.stPlayerInfo.stAttackerInfo.dwKillLocalNum.ToString();
		}
		if (m_kuafuwuxunnum != null) 
		{
			m_kuafuwuxunnum.text = nmbi.stPlayerInfo.stAttackerInfo.dwKuafuArmMerit.ToString();
		}

		//国家信息
		for(int i = 0; i < nmbi.stCountryInfo.bCountryNum; i++)
		{
			// Only the first bCountryNum entries of astBattleCountryInfo are read, so the array
			// can be longer than the count.
			InitAtkNanmanBattleCountryInfo(nmbi.stCountryInfo.astBattleCountryInfo[i]);
		}
	}
	
	/// <summary>
	/// Each country ID from 1 to 5 maps to its own four attack-page widgets, and any other ID is
	/// ignored. The treasure fill and label come from dwLeftTreasureNum over dwTotalTreasureNum,
	/// and the musician fill and label come from the matching musician pair.
	/// </summary>
	void InitAtkNanmanBattleCountryInfo (net.NanmanBattleCountryInfoEntry nbcie)
	{
		switch (nbcie.bCountryID) 
		{
			case 1:
			//國家ID
			SetImgNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_aqingcaibaoimghp);
			SetWordNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_aqingcaibaohp);
			SetImgNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_aqingyueshiimghp);
			SetWordNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_aqingyueshihp);
				break;
			case 2:
					SetImgNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_ayangcaibaoimghp);
					SetWordNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_ayangcaibaohp);
					
					SetImgNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_ayangyueshiimghp);
					SetWordNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_ayangyueshihp);
				break;
			case 3:
					SetImgNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_ajincaibaoimghp);
					SetWordNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_ajincaibaohp);
					
					SetImgNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_ajinyueshiimghp);
					SetWordNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_ajinyueshihp);
				break;
			case 4:
					SetImgNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_ayicaibaoimghp);
					SetWordNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_ayicaibaohp);
					
					SetImgNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_ayiyueshiimghp);
					SetWordNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_ayiyueshihp);
				break;
			case 5:
					SetImgNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_ayucaibaoimghp);
					SetWordNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_ayucaibaohp);
					
					SetImgNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_ayuyueshiimghp);
					SetWordNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_ayuyueshihp);
				break;
		}
	}

	/// <summary>
	/// The fill is the fraction left; for example, 3 of 12 gives 0.25. A maximum of zero shows a
	/// full bar instead of dividing by zero.
	/// </summary>
	void SetImgNum(uint curnum,uint maxnum,Image iobj)
	{
		if (iobj != null) 
		{
			if (maxnum > 0) 
			{
				iobj.fillAmount = (float)curnum / (float)maxnum;
			} 
			else 
			{
				iobj.fillAmount = 1f;
			}
		}
	}
	/// <summary>
	/// Shows left/total, for example "3/12". A total of zero shows a fixed unknown text instead of
	/// "0/0".
	/// </summary>
	void SetWordNum(uint curnum,uint maxnum,Text tobj)
	{
		if (tobj != null) 
		{
			if (maxnum > 0) 
			{
				tobj.text = curnum + "/" + maxnum;
			} 
			else 
			{
				tobj.text = "未知";
			}
		}
	}

	/// <summary>
	/// Defender counterpart of InitAtkPage: the same revive-point flag drives go_dManqizi, a single
	/// dwKillInvaderNum counter comes from stDefenserInfo, and the same country loop fills the
	/// defence-page widgets.
	/// </summary>
	void InitDefPage (net.CSResNanManBattleInfo nmbi)
	{
		if (go_dManqizi != null)
		{
			if (nmbi.bRevivePointOccupied == (byte)0)
			{
				go_dManqizi.SetActive (false);
			}
			else 
			{
				go_dManqizi.SetActive (true);
			}
		}

		if (m_jisharenshunum != null) 
		{
			m_jisharenshunum.text = nmbi.stPlayerInfo.stDefenserInfo.dwKillInvaderNum.ToString();
		}

		//国家信息
		for(int i = 0; i < nmbi.stCountryInfo.bCountryNum; i++)
		{
			InitDefNanmanBattleCountryInfo(nmbi.stCountryInfo.astBattleCountryInfo[i]);
		}
	}

	/// <summary>
	/// Uses the same ID-to-widget mapping as InitAtkNanmanBattleCountryInfo but targets the
	/// defence-page widgets. IDs outside 1 to 5 are skipped.
	/// </summary>
	void InitDefNanmanBattleCountryInfo (net.NanmanBattleCountryInfoEntry nbcie)
	{
		switch (nbcie.bCountryID) 
		{
			case 1:
					//國家ID
					SetImgNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_dqingcaibaoimghp);
					SetWordNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_dqingcaibaohp);
				
					SetImgNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_dqingyueshiimghp);
					SetWordNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_dqingyueshihp);
				break;
			case 2:
					SetImgNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_dyangcaibaoimghp);
					SetWordNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_dyangcaibaohp);
					
					SetImgNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_dyangyueshiimghp);
					SetWordNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_dyangyueshihp);
				break;
			case 3:
					SetImgNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_djincaibaoimghp);
					SetWordNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_djincaibaohp);
					
					SetImgNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_djinyueshiimghp);
					SetWordNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_djinyueshihp);
				break;
			case 4:
					SetImgNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_dyicaibaoimghp);
					SetWordNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_dyicaibaohp);
					
					SetImgNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_dyiyueshiimghp);
					SetWordNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_dyiyueshihp);
				break;
			case 5:
					SetImgNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_dyucaibaoimghp);
					SetWordNum(nbcie.dwLeftTreasureNum,nbcie.dwTotalTreasureNum,m_dyucaibaohp);
				
					SetImgNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_dyuyueshiimghp);
					SetWordNum(nbcie.dwLeftMusicianNum,nbcie.dwTotalMusicianNum,m_dyuyueshihp);
				break;
		}
	}

	void Start ()
	{
		//是不是国王
		CyteTia.ISavageAssaultSys lsas = (CyteTia.ISavageAssaultSys)CyteTia.Framework.GameKernel.Get(EServiceType.SavageAssault);
		// m_bisKing has to be set before InitUI runs, because InitUI uses it to pick the king or
		// people panel. If the service is missing, it keeps its false default.
		if (lsas != null)
		{
			if (lsas.IsNanmanLeader ()) 
			{
				m_bisKing = true;
			}
			else
			{
				m_bisKing = false;
			}
		}
		InitUI ();
	}

	/// <summary>
	/// Lowers both cooldowns by the frame time. A cooldown can end slightly below zero, which still
	/// counts as ready.
	/// </summary>
	void Update ()
	{
		if (m_CurFlyGoFrequency > 0f) 
		{
			m_CurFlyGoFrequency -= Time.deltaTime;
		}
		if (m_CurGoGoFrequency > 0f) 
		{
			m_CurGoGoFrequency -= Time.deltaTime;
		}
	}

	/// <summary>
	/// Releases the serialized references and resets the leader flag. The cooldown values are left
	/// unchanged.
	/// </summary>
	void OnDestroy ()
	{
		m_bisKing = false;
		go_AtkPage = null;
		go_DefPage = null;
		go_AtkPage_king = null;
		go_AtkPage_people = null;
		m_WorldStateDesc = null;
		m_RemainTime = null;
		go_aManqizi = null;
		m_yueshinum = null;
		m_caibaonum = null;
		m_jishanum = null;
		m_kuafuwuxunnum = null;
		m_ajincaibaoimghp = null;
		m_ajincaibaohp = null;
		m_ajinyueshiimghp = null;
		m_ajinyueshihp = null;
		m_ayangcaibaoimghp = null;
		m_ayangcaibaohp = null;
		m_ayangyueshiimghp = null;
		m_ayangyueshihp = null;
		m_aqingcaibaoimghp = null;
		m_aqingcaibaohp = null;
		m_aqingyueshiimghp = null;
		m_aqingyueshihp = null;
		m_ayucaibaoimghp = null;
		m_ayucaibaohp = null;
		m_ayuyueshiimghp = null;
		m_ayuyueshihp = null;
		m_ayicaibaoimghp = null;
		m_ayicaibaohp = null;
		m_ayiyueshiimghp = null;
		m_ayiyueshihp = null;
		go_dManqizi = null;
		m_jisharenshunum = null;
		m_djincaibaoimghp = null;
		m_djincaibaohp = null;
		m_djinyueshiimghp = null;
		m_djinyueshihp = null;
		m_dyangcaibaoimghp = null;
		m_dyangcaibaohp = null;
		m_dyangyueshiimghp = null;
		m_dyangyueshihp = null;
		m_dqingcaibaoimghp = null;
		m_dqingcaibaohp = null;
		m_dqingyueshiimghp = null;
		m_dqingyueshihp = null;
		m_dyucaibaoimghp = null;
		m_dyucaibaohp = null;
		m_dyuyueshiimghp = null;
		m_dyuyueshihp = null;
		m_dyicaibaoimghp = null;
		m_dyicaibaohp = null;
		m_dyiyueshiimghp = null;
		m_dyiyueshihp = null;
		m_btnGoNewWorld = null;
		m_btnGoHomeWorld = null;
	}

	///
	///指揮官界面指令（發指揮令）
	///
	public void OnBeginGoFly()
	{
		// Only the leader can send the command, and anyone else gets no response. A send goes to
		// the game server as ID_CSReqNotifyInvadeCommand and starts the m_FlyGoFrequency cooldown
		// of 3 seconds; pressing again before it runs out shows a rate-limit message instead.
		if (m_bisKing == true)
		{
			if (m_CurFlyGoFrequency <= 0f) 
			{
				//發出指揮令
				net.CSPKG msg = ProtocolUtility.BuildCSMsg (net.MessageID.ID_CSReqNotifyInvadeCommand, 0);
				CyteTia.Framework.Singleton<CyteTia.NetworkSys>.Instance.SendCSMsg(ref msg, CyteTia.eYlmConnectorType.GameSvr);
				//刷新使用頻率
				m_CurFlyGoFrequency = m_FlyGoFrequency;
			} 
			else 
			{
				CyteTia.IUISys ui = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
				if (ui != null)
				{
					ui.NotifyMessage (CyteTia.ENMMessageBoxType.OK, "你發佈頻率太快了，稍等一會吧");
				}
			}
		}
	}
	///
	///指揮官界面指令（入侵）
	///
	public void OnGoGo()
	{
		CyteTia.ISavageAssaultSys lsas = (CyteTia.ISavageAssaultSys)CyteTia.Framework.GameKernel.Get(EServiceType.SavageAssault);
		if (lsas == null)
		{
			return;
		}
		// Starts the m_GoGoFrequency cooldown of 3 seconds, then closes the window and requests
		// the war server. A press during the cooldown only shows a rate-limit message.
		if (m_CurGoGoFrequency <= 0f)
		{
			m_CurGoGoFrequency = m_GoGoFrequency;
			CloseUI ();
			lsas.RequestWarServer ();
		}
		else
		{
			CyteTia.IUISys ui = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
			if (ui != null)
			{
				ui.NotifyMessage (CyteTia.ENMMessageBoxType.OK, "你點擊太快了，稍等一會吧");
			}
		}
	}

	///
	///防御者界面指令（防守）
	///
	public void OnGoDef()
	{
	}

	///
	///问号
	///
	public void OnQuestionBtn()
	{
		//開啟幫助
		CyteTia.Framework.Singleton<CyteTia.HelpSys>.Instance.ActiveHelpPage(1101);
	}



	///
	///關閉界面
	///
	public void CloseUI()
	{
		// Destroys this window by its UI ID. InitUI also hands this method to the countdown timer
		// as its end handler.
		CyteTia.IUISys ui = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
		if (ui != null)
		{
			ui.DestroyUI (CyteTia.UIID.UIID_FightInfSavageAssaultWar);
		}
	}
}
