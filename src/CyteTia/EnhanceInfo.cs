/*
 * Drives a panel with three parallel enhancement sections: star, quality and stone. Each section
 * shows a fight power number, a current suit title, attributes, an activate-or-upgrade caption, a
 * gold cost and a countdown. Start resolves the suit service, subscribes to its events and to
 * stone and equipment events, then UpdateSuite rebuilds all three sections from the strengthen
 * list, each one finding its record with FindStrengthenSuit and storing current and target configs
 * in fields. Those fields are read later by the popup callbacks, the gold check in the
 * EnactiveOrUpgrade methods and OnStrengthenSuitPrice. The LeftTimeCountDown coroutine ticks each
 * section's seconds and refreshes a section once when its time runs out.
 */
#define YLM_LOG_ERROR_ON

using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;
using System.Collections.Generic;
using CyteTia.Framework;
using net;
using pelnelix;

namespace CyteTia
{
	/// <summary>
	/// Every inspector reference must be assigned. The update methods dereference labels, buttons
	/// and attribute views without null checks, and Start checks only the fight power widgets.
	/// </summary>
	public class EnhanceInfo : MonoBehaviour
	{
		public IconBox       m_starSuitIcon;
		public IconBox       m_qualitySuitIcon;
		public IconBox       m_stoneSuitIcone;
		
		/// <summary>
		/// Fight power number per section. SetPower gets the record's iFightValue only while its
		/// LeftSec is positive, and 0 otherwise.
		/// </summary>
		public SpriteNumber    m_starFightPower;
		public SpriteNumber    m_qualityFightPower;
		public SpriteNumber    m_stoneFightPower;
		
		/// <summary>
		/// Current suit title per section. It shows the config name with a not-activated suffix in
		/// grey, or with an activated suffix in a warm tint while the strengthen runs. It is empty
		/// when no config of that type exists.
		/// </summary>
		public Text            m_currStarSuite;		
		public Text            m_currQualitySuit;
		public Text            m_currStoneSuit;
		
		/// <summary>
		/// Rich-text caption for the next step: an activate or upgrade verb plus the target
		/// config's name, a max-level message, or an error text.
		/// </summary>
		public Text			   m_starSuiteToActive;
		public Text			   m_qualitySuitToActive;
		public Text			   m_stoneSuitToActive;
		/// <summary>
		/// Gold cost labels. They show the cached price, "??" when GetStrengthenPrice returns a
		/// negative value, or "0" at max level or on some config errors. The Button on each label's
		/// parent is disabled only at max level.
		/// </summary>
		public Text            m_starSuiteCost;
		public Text            m_qualitySuiteCost;
		public Text            m_stoneSuitCost;
		
		/// <summary>
		/// Buttons that are greyed at max level and carry the red point whenever
		/// IsSuitStrengthenReady is true for their type.
		/// </summary>
		public Button          m_starActiveButton;
		public Button          m_qualityActiveButton;
		public Button          m_stoneActiveButton;
		
		/// <summary>
		/// Attribute views. SetAttribute receives the config's Attr array and whether the
		/// strengthen is currently running.
		/// </summary>
		public EnhanceAttribute m_StarAttr;
		public EnhanceAttribute m_QualityAttr;
		public EnhanceAttribute m_StoneAttr;
		
		/// <summary>
		/// Config of the strengthen currently running in each section, or null whenever that
		/// section is not active.
		/// </summary>
		private ClientEquipSuiteStrengthen m_curStarSuitCfg;
		/// <summary>
		/// Config the activate-or-upgrade button targets in each section. Its NeedGold feeds the
		/// gold check and its StrengthenID is matched in OnStrengthenSuitPrice. It is null when no
		/// target could be found or the top level is reached.
		/// </summary>
		private ClientEquipSuiteStrengthen m_nextStarSuitCfg;
		private ClientEquipSuiteStrengthen m_curQualitySuitCfg;
		private ClientEquipSuiteStrengthen m_nextQualitySuitCfg;
		private ClientEquipSuiteStrengthen m_curStoneSuitCfg;
		private ClientEquipSuiteStrengthen m_nextStoneSuitCfg;
		/// <summary>
		/// Strengthen records found for each type in the last refresh, or null. LeftTimeCountDown
		/// reads their LeftSec, and the popups receive them as they are.
		/// </summary>
		private StrengthenSuiteData        m_curStarStrengthenData;
		private StrengthenSuiteData        m_curStoneStrengthenData;
		private StrengthenSuiteData        m_curQualityStrengthenData;
		
		/// <summary>
		/// Remaining-time labels, hidden by the coroutine whenever their counter is zero or below.
		/// </summary>
		public Text            m_StarCountdown;
		public Text            m_QualityCountdown;
		public Text            m_StoneCountdown;
		
		/// <summary>
		/// Suit service resolved in Start. When it is null, the update methods return early and the
		/// panel keeps its inspector state.
		/// </summary>
		private IEquipSuiteSys    m_suitSys;
		/// <summary>
		/// Name table cached once in Start and handed to the popups. The update methods fetch a
		/// fresh one from the service instead.
		/// </summary>
		private BinStringTable    m_strengthenTable;
		/// <summary>
		/// Seconds left per section. Each update method and each coroutine start set them from
		/// LeftSec, and the coroutine decrements them once per second.
		/// </summary>
		private int               m_iStarCountdown;
		private int               m_iQualityCountdown;
		private int               m_iStoneCountdown;
	
		/// <summary>
		/// Runs after the first OnEnable. The countdown that OnEnable started waits one frame, so
		/// the records filled here are in place before it reads them.
		/// </summary>
		void Start()
		{
			m_suitSys = (IEquipSuiteSys)GameKernel.Get( EServiceType.EquipSuiteSys );
			if( m_suitSys != null )
			{
				m_strengthenTable = m_suitSys.GetEquitSuiteStrengthenBinStringTable();
				// Removing each handler before adding it keeps this component attached once per
				// event, even if the handler was already registered.
				m_suitSys.m_OnActiveSuite            -= OnActiveSuit;
				m_suitSys.m_OnActiveSuite            += OnActiveSuit;
				m_suitSys.m_OnStrengthenSuiteChanged -= OnNotifyStrengthenSuit;
				m_suitSys.m_OnStrengthenSuiteChanged += OnNotifyStrengthenSuit;
				m_suitSys.m_OnStrengthenSuitePrice   -= OnStrengthenSuitPrice;
				m_suitSys.m_OnStrengthenSuitePrice   += OnStrengthenSuitPrice;
				m_suitSys.m_OnHeroSuiteChanged       -= OnSuitChanged;
				m_suitSys.m_OnHeroSuiteChanged       += OnSuitChanged;
			}
			
			// The first refresh runs only when all three fight power widgets exist, because the
			// update methods call SetPower on them unchecked. The star widget's pool is shared
			// with the other two, and each digit grid gets 20 by 35 cells.
			if( m_starFightPower != null && m_qualityFightPower != null && m_stoneFightPower != null )
			{
				m_starFightPower.SharePoolTo( m_qualityFightPower );
				m_starFightPower.SharePoolTo( m_stoneFightPower );
				m_starFightPower.m_fightnumGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(20, 35);
				m_qualityFightPower.m_fightnumGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(20, 35);
				m_stoneFightPower.m_fightnumGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(20, 35);
				// Besides building all three sections, this restarts the countdown, replacing the
				// run that OnEnable started.
				UpdateSuite();
			}
			
			// 注册宝石状态更新函数
			IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get( EServiceType.GamePropsSys );
			if( gamePropsSys != null )
			{
				// The stone event goes through RegisterHandler, while the move event is a plain
				// delegate and uses the same remove-then-add pattern as above.
				gamePropsSys.EventOnStoneStatusChange.RegisterHandler( OnStoneStatusChange );
				gamePropsSys.OnEquipMoveEvent -= OnEquipmentMoved;
				gamePropsSys.OnEquipMoveEvent += OnEquipmentMoved;
			}
		}
		
		/// <summary>
		/// Unity stops coroutines when the object is deactivated, so the countdown restarts here.
		/// The stop first keeps two copies from running.
		/// </summary>
		void OnEnable()
		{
			StopCoroutine( "LeftTimeCountDown" );
			StartCoroutine( "LeftTimeCountDown" );
		}
		
		/// <summary>
		/// StopCoroutine with a string stops only coroutines that were started with that same
		/// string, which is why every start and stop uses the name.
		/// </summary>
		void OnDisable()
		{
			StopCoroutine( "LeftTimeCountDown" );
		}
		
		void Update()
		{
		}
		
		/// <summary>
		/// Drops widget references, closes the three popups this panel opens so none outlives it,
		/// and detaches every handler added in Start, so no service event calls into a destroyed
		/// component.
		/// </summary>
		void OnDestroy()
		{
			m_starSuitIcon     = null;
			m_qualitySuitIcon  = null;
			m_stoneSuitIcone   = null;
			m_starFightPower   = null;
			m_qualityFightPower = null;
			m_stoneFightPower   = null;
			m_starSuiteToActive = null;
			m_qualitySuitToActive = null;
			m_stoneSuitToActive = null;
			m_starSuiteCost = null;
			m_qualitySuiteCost  = null;
			m_stoneSuitCost     = null;
			m_starActiveButton  = null;
			m_qualityActiveButton = null;
			m_stoneActiveButton   = null;
			m_StarCountdown       = null;
			m_QualityCountdown    = null;
			m_StoneCountdown      = null;
			
			global::CyteTia.Framework.Singleton<UISys>.Instance.DestroyUI( UIID.UIID_EnhanceBlock, false );
			global::CyteTia.Framework.Singleton<UISys>.Instance.DestroyUI( UIID.UIID_EnhanceConfirm, false );
			global::CyteTia.Framework.Singleton<UISys>.Instance.DestroyUI( UIID.UIID_EnhanceDetail, false );
			//取消注册
			if( m_suitSys != null )
			{
				m_suitSys.m_OnActiveSuite            -= OnActiveSuit;
				m_suitSys.m_OnStrengthenSuiteChanged -= OnNotifyStrengthenSuit;
				m_suitSys.m_OnStrengthenSuitePrice   -= OnStrengthenSuitPrice;
				m_suitSys.m_OnHeroSuiteChanged       -= OnSuitChanged;
			}
			
			StopCoroutine( "LeftTimeCountDown" );
			IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get( EServiceType.GamePropsSys );
			if( gamePropsSys != null )
			{
				gamePropsSys.EventOnStoneStatusChange.UnregisterHandler( OnStoneStatusChange );
				gamePropsSys.OnEquipMoveEvent -= OnEquipmentMoved;
			}
		}
		
		/// <summary>
		/// Scans the list in order and returns the first record whose config Type equals
		/// bySuitType. Null records are skipped, and so are records whose config is missing, the
		/// latter with an error log. On a match both outs are set; otherwise both stay null, so
		/// callers test data rather than the return value. Example: a list holding a star record
		/// and then a quality record, asked for the quality type, yields the second entry and its
		/// config.
		/// </summary>
		private bool FindStrengthenSuit( List<StrengthenSuiteData> lst, byte bySuitType, out StrengthenSuiteData data, out ClientEquipSuiteStrengthen cfg )
		{
			data = null;
			cfg = null;
			
			if( lst == null || m_suitSys == null )
				return false;
			
			for( int i = 0; i < lst.Count; i++ )
			{
				StrengthenSuiteData d = lst[i];
				if( d != null )
				{
					ClientEquipSuiteStrengthen c = m_suitSys.GetEquipSuiteStrengthenData( d.iStrengthenSuiteID );
					if( c == null )
					{
						Debug.Error("找不到套装配置数据：" + d.iStrengthenSuiteID );
						continue;
					}
					
					if( c.Type == bySuitType )
					{
						data = d;
						cfg  = c;
						return true;
					}
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Linear search of cfg.Attr for the first pair with iAttrID, returning its AttrValue. It
		/// returns 0 when cfg, its Attr array or a match is missing, so a stored 0 and an absent
		/// attribute look the same.
		/// </summary>
		private int GetStrengthenValue( ClientEquipSuiteStrengthen cfg, int iAttrID )
		{
			if( cfg == null || cfg.Attr == null )
				return 0;
			
			for( int i = 0; i < cfg.Attr.Length; i++ )
			{
				ResAttrPair pair = cfg.Attr[i];
				if( pair.AttrID == iAttrID )
					return pair.AttrValue;
			}
			
			return 0;
		}
		
		/*
		 * 自动更新强化套星
		 */
		public void UpdateStarSuitStrengthenAuto()
		{
			// The countdown calls this when the star time runs out. It skips the refresh when the
			// service or the name table is missing, but passes the list on even when null, which
			// FindStrengthenSuit treats as no record.
			if( m_suitSys == null )
				return;
			List<StrengthenSuiteData> strengthenList = m_suitSys.GetStrengthenSuiteList();
			BinStringTable strengthenTable = m_suitSys.GetEquitSuiteStrengthenBinStringTable();
			if( strengthenTable == null )
				return;
			
			UpdateStarSuitStrengthen( strengthenList, strengthenTable );
		}
		
		/*
		 * 更新强化星套信息
		 */	
		private void UpdateStarSuitStrengthen( List<StrengthenSuiteData> strengthenList, BinStringTable strengthenTable )
		{
			// Sorts the star section into one of three states: no usable record, a record whose
			// LeftSec is at or below zero, or an active one. Each state sets m_curStarSuitCfg,
			// m_nextStarSuitCfg, title, caption, cost and attributes. The red point is set in
			// every case at the end.
			ClientEquipSuiteStrengthen cfg = null;
			m_curStarStrengthenData        = null;

			// The return value is not needed here, because data and cfg are either both set or
			// both null.
			FindStrengthenSuit( strengthenList, (byte)EquipsuiteType.EST_STARENHANCE, out m_curStarStrengthenData, out cfg );
			
			// 战斗力
			if( m_curStarStrengthenData == null )
			{
				m_starFightPower.SetPower( 0 );
				m_iStarCountdown = 0;
			}
			else
			{
				// The counter starts from LeftSec. Fight power shows only while time remains, so a
				// record with LeftSec 0 and iFightValue 500 still displays 0.
				m_iStarCountdown = m_curStarStrengthenData.LeftSec;
				if( m_iStarCountdown > 0 )
				{
					m_starFightPower.SetPower( m_curStarStrengthenData.iFightValue );
				}
				else
				{
					m_starFightPower.SetPower( 0 );	
				}
			}
			
			// Suit the hero wears for the star type. An id of 0 or below means none and leaves
			// suitDef null, which sends an expired record to the default state.
			int iCurId = m_suitSys.GetHeroEquipSuiteId( eEquipSuiteType.Star );
			ClientEquipSuiteData suitDef = null;
			if( iCurId > 0 )
			{
				suitDef = m_suitSys.GetEquipSuiteData( iCurId );
				if( suitDef == null )
				{
					Debug.Error("找不到星套配置" + suitDef);
				}
			}
			
			// 无强化或者英雄装备套未知，设置为默认值
			if( m_curStarStrengthenData == null || cfg == null || (m_curStarStrengthenData.LeftSec <= 0 && suitDef == null ) )
			{
				// Default state. Nothing is running, so the current config is null and the target
				// is the first star strengthen config. Example: with no star record at all, the
				// first config's name is shown with the not-activated suffix and its attributes
				// are shown as inactive.
				ClientEquipSuiteStrengthen defaultCfg = m_suitSys.GetFirstEquipSuiteStrengthenDataByType( (byte)EquipsuiteType.EST_STARENHANCE );
				m_curStarSuitCfg  = null;
				m_nextStarSuitCfg = defaultCfg;
				if( defaultCfg == null )
				{
					Debug.Error("找不到任何星套强化配置" );					
					m_starSuiteToActive.text = string.Empty;
					m_currStarSuite.text     = string.Empty;
					m_currStarSuite.color    = new Color( 155.0f/255.0f, 155.0f/255.0f, 155.0f/255.0f );
					m_StarAttr.SetAttribute( null, false );				
				}
				else
				{
					m_starSuiteCost.transform.parent.GetComponent<Button>().enabled = true;
					UI_Utl.SetButtonGrey( m_starActiveButton.gameObject, false );
					// 价格
					int iNeedGold = m_suitSys.GetStrengthenPrice( defaultCfg.StrengthenID );
					// Shows the cached price and asks the service for it. Because defaultCfg is
					// now m_nextStarSuitCfg, OnStrengthenSuitPrice overwrites this label when a
					// price for that StrengthenID arrives.
					m_starSuiteCost.text = iNeedGold >= 0 ? iNeedGold.ToString( ) : "??";
					m_suitSys.ReqStrengthenPrice( defaultCfg.StrengthenID );
					
					// 标题
					m_currStarSuite.color    = new Color( 155.0f/255.0f, 155.0f/255.0f, 155.0f/255.0f );
					m_starSuiteToActive.text = "<color=#00FF00>啟動</color><color=#FFFFFF>" + strengthenTable.GetStringByID( defaultCfg.Name ) + "屬性</color>";
					m_currStarSuite.text     = strengthenTable.GetStringByID( defaultCfg.Name ) + "(未啟動)";
					
					// 属性
					m_StarAttr.SetAttribute( defaultCfg.Attr, false );					
				}
			}
			// 强化没启动，英雄装备套已启动
			else
			if( m_curStarStrengthenData.LeftSec <= 0 )
			{
				// Expired state: a record and its config exist, LeftSec is at or below zero, and
				// the worn suit is known. The attributes show as inactive and the buttons stay
				// usable. The target is decided below from the suit that cfg.Value names.
				Color c = new Color( 155.0f/255.0f, 155.0f/255.0f, 155.0f/255.0f );
				m_curStarSuitCfg  = null;
				m_nextStarSuitCfg = null;
				m_starSuiteCost.transform.parent.GetComponent<Button>().enabled = true;				
				UI_Utl.SetButtonGrey( m_starActiveButton.gameObject, false );
				m_StarAttr.SetAttribute( cfg.Attr, false );          		    // 属性
				m_currStarSuite.color = c;
				m_currStarSuite.text  = strengthenTable.GetStringByID( cfg.Name ) + "(未啟動)"; // 标题
				
				// 下一个配置
				ClientEquipSuiteData suiteDef = m_suitSys.GetEquipSuiteData( cfg.Value ); // 根据value获取套装配置获取subtype
				// With no suit definition for cfg.Value, only an error is logged and the caption
				// is cleared. The target stays null and the cost label keeps its previous text.
				if( suiteDef == null )
				{
					Debug.Error("找不到套装配置：" + cfg.Value);
					m_starSuiteToActive.text = string.Empty;
				}
				//下一个实际可强化的套装如果高于装备上的套装
				else if( suitDef != null && suiteDef.SuiteSubtype > suitDef.SuiteSubtype )
				{
					//价格
					int iNeedGold = m_suitSys.GetStrengthenPrice( cfg.StrengthenID );
					// The expired config's suit outranks the worn one by SuiteSubtype, for example
					// subtype 5 against a worn 4, so re-activating cfg itself is offered.
					m_starSuiteCost.text = iNeedGold >= 0 ? iNeedGold.ToString( ) : "??";
					m_suitSys.ReqStrengthenPrice( cfg.StrengthenID );
					
					// 标题
					m_starSuiteToActive.text = "<color=#00FF00>啟動</color><color=#FFFFFF>" + strengthenTable.GetStringByID( cfg.Name ) + "屬性</color>";
					
					// 下一级强化套装等级
					m_nextStarSuitCfg = cfg;
				}
				else
				{
					// 下一个强化套装配置
					ClientEquipSuiteStrengthen nextCfg = m_suitSys.GetEquipSuiteStrengthenDataByTypeValue( suiteDef.SuiteID );
					// Otherwise the target is the strengthen config keyed by the SuiteID of the
					// suit that cfg.Value names. When none exists, the caption shows an error text
					// and the cost reads "0".
					m_nextStarSuitCfg = nextCfg;
					if( nextCfg == null )
					{
						Debug.Error("找不到星套强化配置,类型值:" + suiteDef.SuiteID );
						m_starSuiteCost.text    = "0";
						m_starSuiteToActive.text = "找不到星套強化配置,類型值:" + suiteDef.SuiteID;
					}
					else
					{
						// 价格
						int iNeedGold = m_suitSys.GetStrengthenPrice( nextCfg.StrengthenID );
						m_starSuiteCost.text = iNeedGold >= 0 ? iNeedGold.ToString( ) : "??";
						m_suitSys.ReqStrengthenPrice( nextCfg.StrengthenID );
						
						// 标题			
						m_starSuiteToActive.text = "<color=#00FF00>啟動</color><color=#FFFFFF>" + strengthenTable.GetStringByID( nextCfg.Name ) + "屬性</color>";
					}
				}
			}
			// 强化已启动
			else
			{
				// 属性
				m_StarAttr.SetAttribute( cfg.Attr, true );
				// Active state. cfg is the running config, and FindNextStrengthenSuit gives the
				// next level from the record's id. A null result means the top level: the cost
				// reads "0", the parent button is disabled and the activate button is greyed.
				m_currStarSuite.color = new Color( 250.0f / 255.0f, 190.0f/255.0f, 105.0f/255.0f );
				m_currStarSuite.text  = strengthenTable.GetStringByID( cfg.Name ) + "(已啟動)"; // 标题
				
				// 找到下一级可强化的配置
				ClientEquipSuiteStrengthen nextCfg = m_suitSys.FindNextStrengthenSuit( m_curStarStrengthenData.iStrengthenSuiteID );
				m_nextStarSuitCfg = nextCfg;
				m_curStarSuitCfg  = cfg;
				if( nextCfg == null )
				{
					m_starSuiteToActive.text = "已達到最高";
					m_starSuiteCost.text     = "0";
					m_starSuiteCost.transform.parent.GetComponent<Button>().enabled = false;
					UI_Utl.SetButtonGrey( m_starActiveButton.gameObject, true );
				}
				else
				{
					m_starSuiteToActive.text     = "升級";
					m_starSuiteToActive.text = "<color=#00FF00>升級</color><color=#FFFFFF>" + strengthenTable.GetStringByID( nextCfg.Name ) + "屬性</color>";

					// 升级消耗
					int iUpgradeCost = m_suitSys.GetStrengthenPrice( nextCfg.StrengthenID );
					m_starSuiteCost.text = iUpgradeCost >= 0 ? iUpgradeCost.ToString( ) : "??";
					m_suitSys.ReqStrengthenPrice( nextCfg.StrengthenID );
				}
			}
			
			// The red point follows IsSuitStrengthenReady for the star type, whichever state was
			// shown above.
			UI_Utl.ShowRedPoint( m_starActiveButton.gameObject, m_suitSys.IsSuitStrengthenReady( (byte)EquipsuiteType.EST_STARENHANCE ), 10f, 13f );
		}
		
		/*
		 * 自动更新强化品质
		 */
		public void UpdateQualitySuitStrengthenAuto()
		{
			// Same guard as the star variant. The countdown calls it when the quality time runs
			// out.
			if( m_suitSys == null )
				return;
			List<StrengthenSuiteData> strengthenList = m_suitSys.GetStrengthenSuiteList();
			BinStringTable strengthenTable = m_suitSys.GetEquitSuiteStrengthenBinStringTable();
			if( strengthenTable == null )
				return;
			
			UpdateQualitySuitStrengthen( strengthenList, strengthenTable );
		}
		
		/*
		 * 更新强化品质信息
		 */
		private void UpdateQualitySuitStrengthen( List<StrengthenSuiteData> strengthenList, BinStringTable strengthenTable )
		{
			// Same three-state layout as the star section, for the Color suit type. Two things
			// differ: in the expired state every branch also rewrites the title, and the fallback
			// target is looked up from the worn suit instead of from cfg.Value.
			ClientEquipSuiteStrengthen cfg = null;
			m_curQualityStrengthenData     = null;
			FindStrengthenSuit( strengthenList, (byte)EquipsuiteType.EST_QUALITYENHANCE, out m_curQualityStrengthenData, out cfg );
			
			// 战斗力
			if( m_curQualityStrengthenData == null )
			{
				m_qualityFightPower.SetPower( 0 );
				m_iQualityCountdown = 0;
			}
			else
			{
				m_iQualityCountdown = m_curQualityStrengthenData.LeftSec;
				if( m_iQualityCountdown > 0 )
				{
					m_qualityFightPower.SetPower( m_curQualityStrengthenData.iFightValue );
				}
				else
				{
					m_qualityFightPower.SetPower( 0 );	
				}
			}
			
			// Worn suit for the quality section, queried with eEquipSuiteType.Color. An id of 0 or
			// below leaves suitDef null.
			int iCurId = m_suitSys.GetHeroEquipSuiteId( eEquipSuiteType.Color );
			ClientEquipSuiteData suitDef = null;
			if( iCurId > 0 )
			{
				suitDef = m_suitSys.GetEquipSuiteData( iCurId );
				if( suitDef == null )
				{
					Debug.Error("找不到品质套配置" + suitDef);
				}
			}
			
			// 无强化或者英雄装备套未知，设置为默认值
			if( m_curQualityStrengthenData == null || cfg == null || (m_curQualityStrengthenData.LeftSec <= 0 && suitDef == null) )
			{
				// Default state, as in the star section, targeting the first quality strengthen
				// config with the title in grey.
				Color c = new Color( 155.0f/255.0f, 155.0f/255.0f, 155.0f/255.0f );
				ClientEquipSuiteStrengthen defaultCfg = m_suitSys.GetFirstEquipSuiteStrengthenDataByType( (byte)EquipsuiteType.EST_QUALITYENHANCE );
				m_curQualitySuitCfg = null;
				m_nextQualitySuitCfg = defaultCfg;
				if( defaultCfg == null )
				{
					Debug.Error("找不到任何品质套强化配置" );
					m_QualityAttr.SetAttribute( null, false );							
					m_currQualitySuit.color    = c;
					m_qualitySuitToActive.text = string.Empty;
					m_currQualitySuit.text     = string.Empty;
				}
				else
				{
					m_qualitySuiteCost.transform.parent.GetComponent<Button>().enabled = true;
					UI_Utl.SetButtonGrey( m_qualityActiveButton.gameObject, false );
					// 价格
					int iNeedGold = m_suitSys.GetStrengthenPrice( defaultCfg.StrengthenID );
					m_qualitySuiteCost.text = iNeedGold >= 0 ? iNeedGold.ToString( ) : "??";
					m_suitSys.ReqStrengthenPrice( defaultCfg.StrengthenID );
					
					// 属性
					m_QualityAttr.SetAttribute( defaultCfg.Attr, false );	
					
					// 标题
					m_currQualitySuit.color    = c;
					m_currQualitySuit.text     = strengthenTable.GetStringByID( defaultCfg.Name ) + "(未啟動）";
					m_qualitySuitToActive.text = "<color=#00FF00>啟動</color><color=#FFFFFF>" + strengthenTable.GetStringByID( defaultCfg.Name ) + "屬性</color>";
				}
			}
			// 强化没启动
			else
			if( m_curQualityStrengthenData.LeftSec <= 0 )
			{
				m_QualityAttr.SetAttribute( cfg.Attr, false );
				m_curQualitySuitCfg           = null;
				m_nextQualitySuitCfg          = null;
				m_qualitySuiteCost.transform.parent.GetComponent<Button>().enabled = true;
				UI_Utl.SetButtonGrey( m_qualityActiveButton.gameObject, false );
				Color c = new Color( 155.0f/255.0f, 155.0f/255.0f, 155.0f/255.0f );
				// Suit definition for cfg.Value, whose SuiteSubtype is compared with the worn
				// suit's below. When it is missing, the cost is zeroed and both texts are cleared.
				ClientEquipSuiteData suiteCfg = m_suitSys.GetEquipSuiteData( cfg.Value );
				if( suiteCfg == null )
				{
					Debug.Error("找不到套装配置：" + cfg.Value);
					m_qualitySuiteCost.text    = "0";
					m_currQualitySuit.text     = string.Empty;
					m_currQualitySuit.color    = c;
					m_qualitySuitToActive.text = string.Empty;
				}
				// 强化价格
				//如果不是最新套装。显示启动价格和属性
				else if( suitDef != null && suiteCfg.SuiteSubtype > suitDef.SuiteSubtype )
				{
					//价格
					int iNeedGold = m_suitSys.GetStrengthenPrice( cfg.StrengthenID );
					// Re-activating cfg is offered when its suit outranks the worn one by
					// SuiteSubtype. Both the title and the caption then name cfg.
					m_qualitySuiteCost.text = iNeedGold >= 0 ? iNeedGold.ToString( ) : "??";
					m_suitSys.ReqStrengthenPrice( cfg.StrengthenID );
					
					// 标题
					m_currQualitySuit.color = c;
					m_currQualitySuit.text  = strengthenTable.GetStringByID( cfg.Name ) + "(未啟動)";
					m_qualitySuitToActive.text = "<color=#00FF00>啟動</color><color=#FFFFFF>" + strengthenTable.GetStringByID( cfg.Name ) + "屬性</color>";
					
					// 下一级强化套装等级
					m_nextQualitySuitCfg = cfg;
				}
				else
				{		
					// 下一个强化套装配置，橙套找不到时按紫套查找
					ClientEquipSuiteStrengthen nextCfg = suitDef != null ? m_suitSys.GetEquipSuiteStrengthenDataByTypeValue( suitDef.SuiteID ) : null;
					// The target is keyed by the worn suit's SuiteID. If that finds nothing and
					// the worn suit's SuiteSubtype is 6, the lookup is retried with the suit
					// MapOrangeSuiteToPurple returns. With no worn suit, nextCfg stays null.
					if( nextCfg == null && suitDef != null && suitDef.SuiteSubtype == 6 )
					{
						ClientEquipSuiteData purpleSuitDef = m_suitSys.MapOrangeSuiteToPurple( suitDef );
						nextCfg = m_suitSys.GetEquipSuiteStrengthenDataByTypeValue( purpleSuitDef.SuiteID );
					}
					m_nextQualitySuitCfg = nextCfg;
					if( nextCfg == null )
					{
						Debug.Error("找不到品质套强化配置,类型值:" + suiteCfg.SuiteID );
						m_qualitySuiteCost.text    = "0";
						m_qualitySuitToActive.text = "找不到品質套強化配置,類型值:" + suiteCfg.SuiteID;
						m_currQualitySuit.color = c;
						m_currQualitySuit.text  = string.Empty;
					}
					else
					{
						// 价格
						int iNeedGold = m_suitSys.GetStrengthenPrice( nextCfg.StrengthenID );
						// Here the title and the caption both name the target config, while the
						// star section keeps cfg's name in its title.
						m_qualitySuiteCost.text = iNeedGold >= 0 ? iNeedGold.ToString( ) : "??";
						m_suitSys.ReqStrengthenPrice( nextCfg.StrengthenID );
						
						// 标题
						m_currQualitySuit.color = c;
						m_currQualitySuit.text  = strengthenTable.GetStringByID( nextCfg.Name ) + "(未啟動)";
						m_qualitySuitToActive.text = "<color=#00FF00>啟動</color><color=#FFFFFF>" + strengthenTable.GetStringByID( nextCfg.Name ) + "屬性</color>";
					}
				}
			}
			else
			{
				// 属性
				m_QualityAttr.SetAttribute( cfg.Attr, true );
				// Active state, mirroring the star section: activated title in the warm tint, next
				// level from FindNextStrengthenSuit, and the button disabled and greyed when there
				// is none.
				m_currQualitySuit.color = new Color( 250.0f / 255.0f, 190.0f/255.0f, 105.0f/255.0f );
				m_currQualitySuit.text  = strengthenTable.GetStringByID( cfg.Name ) + "(已啟動)"; // 标题
				
				// 获取下一级配置
				ClientEquipSuiteStrengthen nextCfg = m_suitSys.FindNextStrengthenSuit( m_curQualityStrengthenData.iStrengthenSuiteID );
				m_curQualitySuitCfg  = cfg;
				m_nextQualitySuitCfg = nextCfg;
				if( nextCfg == null )
				{
					m_qualitySuitToActive.text = "已達到最高";
					m_qualitySuiteCost.text    = "0";
					m_qualitySuiteCost.transform.parent.GetComponent<Button>().enabled = false;
					UI_Utl.SetButtonGrey( m_qualityActiveButton.gameObject, true );
				}
				else
				{
					m_qualitySuitToActive.text = "<color=#00FF00>升級</color><color=#FFFFFF>" + strengthenTable.GetStringByID( nextCfg.Name ) + "屬性</color>";

					// 升级消耗
					int iUpgradeCost = m_suitSys.GetStrengthenPrice( nextCfg.StrengthenID );
					m_qualitySuiteCost.text = iUpgradeCost >= 0 ? iUpgradeCost.ToString( ) : "??";
					m_suitSys.ReqStrengthenPrice( nextCfg.StrengthenID );
				}
			}
			
			// Red point for the quality button, set regardless of state.
			UI_Utl.ShowRedPoint( m_qualityActiveButton.gameObject, m_suitSys.IsSuitStrengthenReady( (byte)EquipsuiteType.EST_QUALITYENHANCE ), 10f, 13f );
		}
		
		/*
		 * 自动更新强化宝石
		 */
		public void UpdateStoneSuitStrengthenAuto()
		{
			// OnEquipmentMoved also calls this, so every item move refreshes the stone section.
			if( m_suitSys == null )
				return;
			List<StrengthenSuiteData> strengthenList = m_suitSys.GetStrengthenSuiteList();
			BinStringTable strengthenTable = m_suitSys.GetEquitSuiteStrengthenBinStringTable();
			if( strengthenTable == null )
				return;
			
			UpdateStoneSuitStrengthen( strengthenList, strengthenTable );
		}
		
		/*
		 * 更新强化宝石信息
		 */
		private void UpdateStoneSuitStrengthen( List<StrengthenSuiteData> strengthenList, BinStringTable strengthenTable )
		{
			// Third copy of the three-state layout. Here the worn suit is a ClientStoneSuiteConf
			// from GetHeroStoneEquipSuiteId, and ranks are compared by StoneLevel rather than
			// SuiteSubtype.
			ClientEquipSuiteStrengthen cfg = null;
			m_curStoneStrengthenData       = null;
			FindStrengthenSuit( strengthenList, (byte)EquipsuiteType.EST_STONEENHANCE, out m_curStoneStrengthenData, out cfg );
			
			// 战斗力
			if( m_curStoneStrengthenData == null )
			{
				m_stoneFightPower.SetPower( 0 );
				m_iStoneCountdown = 0;
			}
			else
			{
				m_iStoneCountdown = m_curStoneStrengthenData.LeftSec;
				if( m_iStoneCountdown > 0 )
				{
					m_stoneFightPower.SetPower( m_curStoneStrengthenData.iFightValue );
				}
				else
				{
					m_stoneFightPower.SetPower( 0 );	
				}
			}
			
			// Worn stone suit id. 0 or below means none and leaves suitDef null.
			int iCurId = m_suitSys.GetHeroStoneEquipSuiteId();
			ClientStoneSuiteConf suitDef = null;
			if( iCurId > 0 )
			{
				suitDef = m_suitSys.GetStoneSuitDefine( iCurId );
				if( suitDef == null )
				{
					Debug.Error("找不到宝石套配置" + iCurId);
				}
			}
			
			// 无强化,套装未知
			if( m_curStoneStrengthenData == null || cfg == null || (m_curStoneStrengthenData.LeftSec <= 0 && suitDef == null) )
			{
				// Default state targeting the first stone strengthen config. When no stone config
				// exists at all, this section also sets its cost to "0".
				ClientEquipSuiteStrengthen defaultCfg = m_suitSys.GetFirstEquipSuiteStrengthenDataByType( (byte)EquipsuiteType.EST_STONEENHANCE );
				m_curStoneSuitCfg = null;
				m_nextStoneSuitCfg = defaultCfg;
				if( defaultCfg == null )
				{
					Debug.Error("找不到任何宝石套强化配置" );
					m_stoneSuitCost.text     = "0";
					m_stoneSuitToActive.text = string.Empty;
					m_currStoneSuit.text     = string.Empty;
					m_currStoneSuit.color    = new Color( 155.0f/255.0f, 155.0f/255.0f, 155.0f/255.0f );
					m_StoneAttr.SetAttribute( null, false );
				}
				else
				{
					m_stoneSuitCost.transform.parent.GetComponent<Button>().enabled = true;
					UI_Utl.SetButtonGrey( m_stoneActiveButton.gameObject, false );
					// 价格
					int iNeedGold = m_suitSys.GetStrengthenPrice( defaultCfg.StrengthenID );
					m_stoneSuitCost.text = iNeedGold >= 0 ? iNeedGold.ToString( ) : "??";
					m_suitSys.ReqStrengthenPrice( defaultCfg.StrengthenID );
					
					// 标题
					m_stoneSuitToActive.text = "<color=#00FF00>啟動</color><color=#FFFFFF>" + strengthenTable.GetStringByID( defaultCfg.Name ) + "屬性</color>";
					m_currStoneSuit.text     = strengthenTable.GetStringByID( defaultCfg.Name ) + "(未啟動)";
					m_currStoneSuit.color = new Color( 155.0f/255.0f, 155.0f/255.0f, 155.0f/255.0f );
					
					// 属性
					m_StoneAttr.SetAttribute( defaultCfg.Attr, false );
				}
			}
			// 强化没启动
			else
			if( m_curStoneStrengthenData.LeftSec <= 0 )
			{
				m_curStoneSuitCfg  = null;
				m_nextStoneSuitCfg = null;
				m_StoneAttr.SetAttribute( cfg.Attr, false );
				m_stoneSuitCost.transform.parent.GetComponent<Button>().enabled = true;
				UI_Utl.SetButtonGrey( m_stoneActiveButton.gameObject, false );
				m_currStoneSuit.text = strengthenTable.GetStringByID( cfg.Name ) + "(未啟動)";
				m_currStoneSuit.color = new Color( 155.0f/255.0f, 155.0f/255.0f, 155.0f/255.0f );
				
				// Stone suit for cfg.Value. When it is missing, the cost is zeroed and the caption
				// cleared, and the target stays null.
				ClientStoneSuiteConf suiteCfg = m_suitSys.GetStoneSuitDefine( cfg.Value );
				if( suiteCfg == null )
				{
					Debug.Error("找不到套装配置：" + cfg.Value);
					m_stoneSuitCost.text     = "0";
					m_stoneSuitToActive.text = string.Empty;
				}
				// 强化价格
				else if( suitDef != null && suiteCfg.StoneLevel > suitDef.StoneLevel )
				{
					// Re-activating cfg is offered when its StoneLevel beats the worn suit's, for
					// example level 3 against a worn 2.
					int iNeedGold = m_suitSys.GetStrengthenPrice( cfg.StrengthenID );
					m_stoneSuitCost.text = iNeedGold >= 0 ? iNeedGold.ToString( ) : "??";
					m_suitSys.ReqStrengthenPrice( cfg.StrengthenID );
					m_stoneSuitToActive.text = "<color=#00FF00>啟動</color><color=#FFFFFF>" + strengthenTable.GetStringByID( cfg.Name ) + "屬性</color>";
					m_nextStoneSuitCfg = cfg;
				}
				else
				{
					// 下一个强化套装配置
					ClientEquipSuiteStrengthen nextCfg = m_suitSys.GetEquipSuiteStrengthenDataByTypeValue( suiteCfg.SuiteID );
					// Otherwise the target is the strengthen config keyed by the SuiteID of
					// cfg.Value's stone suit, with an error caption and cost "0" when none exists.
					m_nextStoneSuitCfg = nextCfg;
					if( nextCfg == null )
					{
						Debug.Error("找不到宝石套强化配置,类型值:" + suiteCfg.SuiteID );
						m_stoneSuitCost.text     = "0";
						m_stoneSuitToActive.text = "找不到寶石套強化配置,類型值:" + suiteCfg.SuiteID;
					}
					else
					{
						// 价格
						int iNeedGold = m_suitSys.GetStrengthenPrice( nextCfg.StrengthenID );
						m_stoneSuitCost.text = iNeedGold >= 0 ? iNeedGold.ToString( ) : "??";
						m_suitSys.ReqStrengthenPrice( nextCfg.StrengthenID );
						
						// 标题			
						m_stoneSuitToActive.text = "<color=#00FF00>啟動</color><color=#FFFFFF>" + strengthenTable.GetStringByID( nextCfg.Name ) + "屬性</color>";
					}
				}
			}
			else
			{
				// 属性
				m_StoneAttr.SetAttribute( cfg.Attr, true );
				m_currStoneSuit.text = strengthenTable.GetStringByID( cfg.Name ) + "（已啟動)";
				m_currStoneSuit.color = new Color( 250.0f / 255.0f, 190.0f/255.0f, 105.0f/255.0f );
				
				// Active state: the next level comes from the record's id, and a null result marks
				// the top level as in the other sections.
				ClientEquipSuiteStrengthen nextCfg = m_suitSys.FindNextStrengthenSuit( m_curStoneStrengthenData.iStrengthenSuiteID );
				m_curStoneSuitCfg = cfg;
				m_nextStoneSuitCfg = nextCfg;
				if( nextCfg == null )
				{
					m_stoneSuitToActive.text = "已達到最高";
					m_stoneSuitCost.text     = "0";
					m_stoneSuitCost.transform.parent.GetComponent<Button>().enabled = false;
					UI_Utl.SetButtonGrey( m_stoneActiveButton.gameObject, true );
				}
				else
				{
					m_stoneSuitToActive.text = "<color=#00FF00>升級</color><color=#FFFFFF>" + strengthenTable.GetStringByID( nextCfg.Name ) + "屬性</color>";

					// 升级消耗
					int iUpgradeCost = m_suitSys.GetStrengthenPrice( nextCfg.StrengthenID );
					m_stoneSuitCost.text = iUpgradeCost >= 0 ? iUpgradeCost.ToString( ) : "??";
					m_suitSys.ReqStrengthenPrice( nextCfg.StrengthenID );
				}
			}
			
			// Red point for the stone button, set regardless of state.
			UI_Utl.ShowRedPoint( m_stoneActiveButton.gameObject, m_suitSys.IsSuitStrengthenReady( (byte)EquipsuiteType.EST_STONEENHANCE ), 10f, 13f );
		}
		
		/// <summary>
		/// Full refresh of all three sections, then a countdown restart so the counters pick up the
		/// new LeftSec values. On an inactive object Unity refuses StartCoroutine, so the restart
		/// is skipped and left to OnEnable.
		/// </summary>
		public void UpdateSuite()
		{
			if( m_suitSys == null )
				return;
			List<StrengthenSuiteData> strengthenList = m_suitSys.GetStrengthenSuiteList();
			BinStringTable strengthenTable = m_suitSys.GetEquitSuiteStrengthenBinStringTable();
			if( strengthenTable == null )
				return;
			
			UpdateStarSuitStrengthen( strengthenList, strengthenTable );
			UpdateQualitySuitStrengthen( strengthenList, strengthenTable );
			UpdateStoneSuitStrengthen( strengthenList, strengthenTable );
			
			if( gameObject.activeInHierarchy )
			{
				StopCoroutine( "LeftTimeCountDown" );
				StartCoroutine( "LeftTimeCountDown" );
			}
		}
		
		/*
		 * 查看星套强化详情
		 */
		public void ViewStarSuit()
		{
			// Loads the detail popup. OnViewStarSuit then fills it with whatever star fields the
			// last refresh stored.
			UISys uiSys = Singleton<UISys>.Instance;
			uiSys.ReqLoadUI( UIID.UIID_EnhanceDetail, new UILoadOKDelegate( OnViewStarSuit ) );
		}
		
		/*
		 * 启用星套强化或升级星套
		 */
		public void EnactiveOrUpgradeStarSuit()
		{
			// When the star strengthen is ready and a target exists, passes the target's NeedGold
			// to CheckMoneyIsEnough with a callback that loads the confirm popup. When it is ready
			// but has no target, nothing happens. When it is not ready, the block popup is loaded
			// instead.
			if( m_suitSys == null )
				return;
			
			UISys uiSys = Singleton<UISys>.Instance;
			if( m_suitSys.IsSuitStrengthenReady( (byte)EquipsuiteType.EST_STARENHANCE ) )
			{
				if( m_nextStarSuitCfg != null )
				{
					Singleton<MoneyManager>.Instance.CheckMoneyIsEnough( EnmMoneyType.ENM_MONEY_TYPE_GOLD, m_nextStarSuitCfg.NeedGold, () => Singleton<UISys>.Instance.ReqLoadUI( UIID.UIID_EnhanceConfirm, new UILoadOKDelegate( OnEnactiveStarSuit ) ) );
				}
			}
			else
			{
				uiSys.ReqLoadUI( UIID.UIID_EnhanceBlock, new UILoadOKDelegate( OnStarSuitBlock ) );
			}
		}
		
		/*
		 * 查看品质套强化详情
		 */
		public void ViewQualitySuit()
		{
			// Detail popup for the quality section, filled by OnViewQualitySuit.
			UISys uiSys = Singleton<UISys>.Instance;
			uiSys.ReqLoadUI( UIID.UIID_EnhanceDetail, new UILoadOKDelegate( OnViewQualitySuit ) );
		}
		
		/*
		 * 启用品质套强化或升级品质套
		 */
		public void EnactiveOrUpgradeQualitySuit()
		{
			// Same flow as the star version, using the quality type, m_nextQualitySuitCfg and
			// OnEnactiveQualitySuit.
			if( m_suitSys.IsSuitStrengthenReady( (byte)EquipsuiteType.EST_QUALITYENHANCE ) )
			{
				if( m_nextQualitySuitCfg != null )
				{
					Singleton<MoneyManager>.Instance.CheckMoneyIsEnough( EnmMoneyType.ENM_MONEY_TYPE_GOLD, m_nextQualitySuitCfg.NeedGold, () => Singleton<UISys>.Instance.ReqLoadUI( UIID.UIID_EnhanceConfirm, new UILoadOKDelegate( OnEnactiveQualitySuit ) ) );
				}
			}
			else
			{
				Singleton<UISys>.Instance.ReqLoadUI( UIID.UIID_EnhanceBlock, new UILoadOKDelegate( OnQualitySuitBlock ) );
			}
		}
		
		/*
		 * 查看宝石套强化详情
		 */
		public void ViewStoneSuit()
		{
			// Detail popup for the stone section, filled by OnViewStoneSuit.
			UISys uiSys = Singleton<UISys>.Instance;
			uiSys.ReqLoadUI( UIID.UIID_EnhanceDetail, new UILoadOKDelegate( OnViewStoneSuit ) );
		}
		
		/*
		 * 启动宝石套强化或升级
		 */
		public void EnactiveOrUpgradeStoneSuit()
		{
			// Same flow as the star version, using the stone type, m_nextStoneSuitCfg and
			// OnEnactiveStoneSuit.
			if( m_suitSys.IsSuitStrengthenReady( (byte)EquipsuiteType.EST_STONEENHANCE ) )
			{
				if( m_nextStoneSuitCfg != null )
				{
					Singleton<MoneyManager>.Instance.CheckMoneyIsEnough( EnmMoneyType.ENM_MONEY_TYPE_GOLD, m_nextStoneSuitCfg.NeedGold, () => Singleton<UISys>.Instance.ReqLoadUI( UIID.UIID_EnhanceConfirm, new UILoadOKDelegate( OnEnactiveStoneSuit ) ) );
				}
			}
			else
			{
				Singleton<UISys>.Instance.ReqLoadUI( UIID.UIID_EnhanceBlock, new UILoadOKDelegate( OnStoneSuitBlock ) );
			}
		}
				
		/// <summary>
		/// Load callback where go is the loaded popup. It receives the star current and target
		/// configs, the name table cached in Start and the star record, any of which may be null.
		/// </summary>
		private void OnViewStarSuit( object para, GameObject go )
		{
			EnhanceDetail comp = go.GetComponent<EnhanceDetail>();
			if( comp == null )
				return;
					
			if( m_suitSys == null )
				return;
			
			comp.SetSuitInfo( m_curStarSuitCfg, m_nextStarSuitCfg, m_strengthenTable, m_curStarStrengthenData );
		}
		
		private void OnViewQualitySuit( object para, GameObject go )
		{
			EnhanceDetail comp = go.GetComponent<EnhanceDetail>();
			if( comp == null )
				return;
					
			if( m_suitSys == null )
				return;
			
			comp.SetSuitInfo( m_curQualitySuitCfg, m_nextQualitySuitCfg, m_strengthenTable, m_curQualityStrengthenData );
		}
		
		private void OnViewStoneSuit( object para, GameObject go )
		{
			EnhanceDetail comp = go.GetComponent<EnhanceDetail>();
			if( comp == null )
				return;
					
			if( m_suitSys == null )
				return;
			
			comp.SetSuitInfo( m_curStoneSuitCfg, m_nextStoneSuitCfg, m_strengthenTable, m_curStoneStrengthenData );
		}
		
		/// <summary>
		/// Fills the block popup with the star fields. The quality and stone variants also require
		/// the cached name table to be present.
		/// </summary>
		void OnStarSuitBlock( object para, GameObject go )
		{
			EnhanceBlock comp = go.GetComponent<EnhanceBlock>();
			if( comp == null )
				return;
					
			if( m_suitSys == null )
				return;
			
			comp.SetSuitInfo( m_curStarSuitCfg, m_nextStarSuitCfg, m_strengthenTable, m_curStarStrengthenData );
		}
		
		void OnQualitySuitBlock( object para, GameObject go )
		{
			EnhanceBlock comp = go.GetComponent<EnhanceBlock>();
			if( comp == null )
				return;
					
			if( m_suitSys == null || m_strengthenTable == null )
				return;
			
			comp.SetSuitInfo( m_curQualitySuitCfg, m_nextQualitySuitCfg, m_strengthenTable, m_curQualityStrengthenData );
		}
		
		void OnStoneSuitBlock( object para, GameObject go )
		{
			EnhanceBlock comp = go.GetComponent<EnhanceBlock>();
			if( comp == null )
				return;
					
			if( m_suitSys == null || m_strengthenTable == null )
				return;
			
			comp.SetSuitInfo( m_curStoneSuitCfg, m_nextStoneSuitCfg, m_strengthenTable, m_curStoneStrengthenData );
		}
		
		/// <summary>
		/// Fills the confirm popup through SetSuit with the star fields as they stand when the
		/// popup finishes loading.
		/// </summary>
		void OnEnactiveStarSuit( object para, GameObject go )
		{
			EnhanceConfirm comp = go.GetComponent<EnhanceConfirm>();
			if( comp == null )
				return;
					
			if( m_suitSys == null || m_strengthenTable == null )
				return;
			
			comp.SetSuit( m_curStarSuitCfg, m_nextStarSuitCfg, m_strengthenTable, m_curStarStrengthenData );
		}
		
		void OnEnactiveStoneSuit( object para, GameObject go )
		{
			EnhanceConfirm comp = go.GetComponent<EnhanceConfirm>();
			if( comp == null )
				return;
					
			if( m_suitSys == null || m_strengthenTable == null )
				return;
			
			comp.SetSuit( m_curStoneSuitCfg, m_nextStoneSuitCfg, m_strengthenTable, m_curStoneStrengthenData );
		}
		
		/// <summary>
		/// Fills the confirm popup with the same star fields as OnEnactiveStarSuit.
		/// </summary>
		void OnUpgradeStarSuit( object para, GameObject go )
		{
			EnhanceConfirm comp = go.GetComponent<EnhanceConfirm>();
			if( comp == null )
				return;
					
			if( m_suitSys == null || m_strengthenTable == null )
				return;
			
			comp.SetSuit( m_curStarSuitCfg, m_nextStarSuitCfg, m_strengthenTable, m_curStarStrengthenData );
		}
		
		void OnEnactiveQualitySuit( object para, GameObject go )
		{
			EnhanceConfirm comp = go.GetComponent<EnhanceConfirm>();
			if( comp == null )
				return;
					
			if( m_suitSys == null || m_strengthenTable == null )
				return;
			
			comp.SetSuit( m_curQualitySuitCfg, m_nextQualitySuitCfg, m_strengthenTable, m_curQualityStrengthenData );
		}
		
		/// <summary>
		/// Both arguments are ignored. Any activation rebuilds all three sections and restarts the
		/// countdown.
		/// </summary>
		void OnActiveSuit( int iSuitID, int iLeftTime )
		{
			UpdateSuite();
		}
		
		/// <summary>
		/// A change to the strengthen list triggers the same full refresh.
		/// </summary>
		void OnNotifyStrengthenSuit()
		{
			UpdateSuite();
		}
		
		/// <summary>
		/// Writes an arrived price into the section whose target has that StrengthenID, checking
		/// quality, then star, then stone, and stopping at the first match. Prices for ids that no
		/// target holds are dropped. The value is written as is, without the "??" rule for
		/// negatives.
		/// </summary>
		private void OnStrengthenSuitPrice( int iStrengthenSuitID, int iPrice )
		{
			if( m_nextQualitySuitCfg != null && m_nextQualitySuitCfg.StrengthenID == iStrengthenSuitID )
			{
				m_qualitySuiteCost.text = iPrice.ToString();
			}
			else if( m_nextStarSuitCfg != null && m_nextStarSuitCfg.StrengthenID == iStrengthenSuitID )
			{
				m_starSuiteCost.text = iPrice.ToString();
			}
			else if( m_nextStoneSuitCfg != null && m_nextStoneSuitCfg.StrengthenID == iStrengthenSuitID )
			{
				m_stoneSuitCost.text = iPrice.ToString();
			}
		}
		
		/// <summary>
		/// Loops forever, one pass per second. On each pass every section with a positive counter
		/// shows the formatted time and decrements it. A counter at or below zero hides its label,
		/// and if that section started this run with time, it is refreshed once. Example: a star
		/// LeftSec of 2 shows 2 and then 1, and on the third pass the label is hidden and
		/// UpdateStarSuitStrengthenAuto runs.
		/// </summary>
		IEnumerator LeftTimeCountDown()
		{
			// Waits one frame so Start, which Unity runs after OnEnable, has filled the records
			// before they are read here.
			yield return null;
			
			// The counters are reseeded from the stored records, so a restart throws away elapsed
			// ticks and resumes from LeftSec.
			m_iQualityCountdown       = m_curQualityStrengthenData != null ? m_curQualityStrengthenData.LeftSec : 0;
			m_iStarCountdown          = m_curStarStrengthenData != null ? m_curStarStrengthenData.LeftSec : 0;
			m_iStoneCountdown         = m_curStoneStrengthenData != null ? m_curStoneStrengthenData.LeftSec : 0;
			// These flags remember which sections had time at the start, so each section is
			// refreshed at most once per coroutine run.
			bool bQuliatyValid = m_iQualityCountdown > 0;
			bool bStarValid    = m_iStarCountdown > 0;
			bool bStoneValid   = m_iStoneCountdown > 0;
			
			while( true )
			{
				if( m_iQualityCountdown <= 0 )
				{
					m_QualityCountdown.gameObject.SetActive( false );
					if( bQuliatyValid )
					{
					    UpdateQualitySuitStrengthenAuto();
						bQuliatyValid = false;
					}
				}
				else
				{
					if( !m_QualityCountdown.gameObject.activeInHierarchy )
						m_QualityCountdown.gameObject.SetActive( true );
					// The counter is shown before it is decremented, so the first pass displays
					// the full LeftSec.
					m_QualityCountdown.text = "剩餘" + StringUtility.GetFormatTimeStringEx( m_iQualityCountdown, true );
					m_iQualityCountdown--;
				}
				
				if( m_iStarCountdown <= 0 )
				{
					m_StarCountdown.gameObject.SetActive( false );
					if( bStarValid )
					{
						UpdateStarSuitStrengthenAuto();
						bStarValid = false;
					}
				}
				else
				{
					if( !m_StarCountdown.gameObject.activeInHierarchy )
						m_StarCountdown.gameObject.SetActive( true );
					m_StarCountdown.text = "時間" + StringUtility.GetFormatTimeStringEx( m_iStarCountdown, true );
					m_iStarCountdown--;
				}
	
				if( m_iStoneCountdown <= 0 )
				{
					m_StoneCountdown.gameObject.SetActive( false );
					if( bStoneValid )
					{
						UpdateStoneSuitStrengthenAuto();
						bStoneValid = false;
					}
				}
				else
				{
					if( !m_StoneCountdown.gameObject.activeInHierarchy )
						m_StoneCountdown.gameObject.SetActive( true );
					m_StoneCountdown.text = "時間" + StringUtility.GetFormatTimeStringEx( m_iStoneCountdown, true );
					m_iStoneCountdown--;
				}
				
				// WaitForSeconds follows Unity's scaled time, so the displayed seconds slow down
				// or speed up with the time scale.
				yield return new WaitForSeconds( 1.0f );
			}
		}
		
		/// <summary>
		/// All four arguments are ignored. Any move refreshes only the stone section and does not
		/// restart the countdown.
		/// </summary>
		void OnEquipmentMoved( EnmBagType srcBagType, int src, EnmBagType dstBagType, int dst )
		{
			UpdateStoneSuitStrengthenAuto();
		}
		
		/// <summary>
		/// Refreshes only the stone section whenever a stone is inlaid or removed, ignoring both
		/// arguments. Unlike the Auto variant, it also returns when the strengthen list is null.
		/// </summary>
		void OnStoneStatusChange( GamePropsEquip equip, bool isInlaid )
		{
			if( m_suitSys == null )
				return;
			List<StrengthenSuiteData> strengthenList = m_suitSys.GetStrengthenSuiteList();
			BinStringTable strengthenTable = m_suitSys.GetEquitSuiteStrengthenBinStringTable();
			if( strengthenList == null || strengthenTable == null )
				return;
			
			UpdateStoneSuitStrengthen( strengthenList, strengthenTable );
		}
		
		/// <summary>
		/// A worn suit change refreshes the star and quality sections only, leaving the stone
		/// section and the countdown alone.
		/// </summary>
		void OnSuitChanged()
		{
			if( m_suitSys == null )
				return;
			
			List<StrengthenSuiteData> strengthenList = m_suitSys.GetStrengthenSuiteList();
			BinStringTable strengthenTable = m_suitSys.GetEquitSuiteStrengthenBinStringTable();
			if( strengthenList == null || strengthenTable == null )
				return;
			
			UpdateStarSuitStrengthen( strengthenList, strengthenTable );
			UpdateQualitySuitStrengthen( strengthenList, strengthenTable );
		}
	}
}
