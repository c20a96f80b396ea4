/*
 * Drives a war guide overlay that switches between a country-war panel and a city-war panel and
 * draws map buttons for monsters, Jiangjun bosses, a center monster and transfer points from
 * CountryWar service data. Start clears every button, picks the panel from m_eWarType and
 * subscribes OnSceneChange to the game state's end-of-change event; OnDestroy removes that
 * subscription. UpdateWarBattleGuideInfo chooses a drawing path from where the hero is. Each
 * per-boss updater hides the other button groups, draws its own buttons and then places the
 * battle-place marker. Button clicks pass through FindNpcPathGuide into CountryWar path finding
 * and the static MonsterBtnOnClickEvent. City-war bosses are sorted by NPC number onto MonsterItem
 * slots, and their sprites come from a lookup built in Awake.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using net;
using CyteTia;
using CyteTia.Framework;

public class WarBattleGuide : MonoBehaviour
{
    /// <summary>
    /// These three numbers are the outer keys of m_dicCityWarOccupySprite, so
    /// GetMonsterSpriteByStat returns a sprite only for one of them.
    /// </summary>
    private const uint CITY_WAR_ZHENBIAN_NO = 10053;
    private const uint CITY_WAR_ZHENGUAN_NO = 10054;
    private const uint CITY_WAR_JINJIA_NO = 10055;
    /// <summary>
    /// Atlas path handed to LoadSingleSpriteInMultipleSprite. The sprite name looked up inside it
    /// is a base name from the occupy dictionary with "_RGB" appended.
    /// </summary>
    private const string WAR_BOSS_SPRITE_PATH = "Resources/UI/Texture/CountryWar/CountryWar_rgbs/CountryWar_RGB_32";

    /// <summary>
    /// Signature of the handlers on MonsterBtnOnClickEvent. The monster type reaches them as the
    /// int button argument cast in FindNpcPathGuide.
    /// </summary>
    public delegate void MonsterBtnOnClick( EnmMonsterType eType);
    /// <summary>
    /// Static, so one event is shared by every WarBattleGuide instance. Subscribers are notified of
    /// a click from any instance.
    /// </summary>
    public static FastEvent<MonsterBtnOnClick> MonsterBtnOnClickEvent = new FastEvent<MonsterBtnOnClick>();

    /// <summary>
    /// Slot i holds the button for monster index i+1, where GetMonsterIndexByNpcNo gives 1 to 4.
    /// The Blue, Red and Grey sprite arrays, the HP images and the texts must follow the same order
    /// and hold at least four entries.
    /// </summary>
    public GameObject[] m_BtnCountryWarMonster;
    /// <summary>
    /// Slot i holds the button for monster index i+6, where the index is 6 to 8. Slot 0 matches NPC
    /// 10236, slot 1 matches 10235 and slot 2 matches 10234. UpdateBattlePlaceImg uses slots 0 to 2
    /// directly.
    /// </summary>
    public GameObject[] m_BtnCountryWarJiangjun;
    /// <summary>
    /// One button serves monster index 5 (NPC 10000). UpdateMonsterInfo moves it to local (30,-52),
    /// while UpdateJiangjunInfo and UpdateTransferPoint move it to (180,-52).
    /// </summary>
    public GameObject m_BtnCountryWarCenterMonster;

    /// <summary>
    /// HP bars drawn by UpdateMonsterHP, which sets fillAmount to the ratio divided by 100. Each
    /// array follows the slot order of its button array.
    /// </summary>
    public GameObject[] m_ImgCountryWarMonsterHP;
    public GameObject[] m_ImgCountryWarJiangjunHP;
    public GameObject m_ImgCountryWarCenterMonsterHP;

    public Text[] m_TextCountryWarMonster;
    public Text[] m_TextCountryWarJiangjun;
    // Monster Btn State Sprite
    public Sprite[] m_SpriteCountryWarMonsterBlue;
    public Sprite[] m_SpriteCountryWarMonsterRed;
    public Sprite[] m_SpriteCountryWarMonsterGrey;

    /// <summary>
    /// UpdateJiangjunInfo(ProgressNpcInfo) uses Grey for a MainForce boss, Red when the hero
    /// attacks and Blue when the hero defends, indexed by monster index minus 6.
    /// </summary>
    public Sprite[] m_SpriteCountryWarJiangjunBlue;
    public Sprite[] m_SpriteCountryWarJiangjunRed;
    public Sprite[] m_SpriteCountryWarJiangjunGrey;

    /// <summary>
    /// UpdateCenterMonsterState picks one of these two from the hero's attack or defence identity.
    /// Which side gets Blue also depends on the monster state.
    /// </summary>
    public Sprite m_SpriteCountryWarCenterMonsterBlue;
    public Sprite m_SpriteCountryWarCenterMonsterRed;
    // Map Place
    public GameObject m_GoBattlePlace;
    /// <summary>
    /// Turned off at the start of each UpdateCenterMonsterState call. It is turned back on only
    /// while the center monster is in state 0, or while its progress dead flag is 0.
    /// </summary>
    public GameObject m_GoMonsterWudiEffect;

    // Transfer Point
    public GameObject[] m_GoTransferPoint;
    public float fTransferShowRectUpperLeftPosX; // 传送点显示区域左上角坐标
    public float fTransferShowRectUpperLeftPosZ; // z
    public float fTransferShowRectBottomRightPosX; // 传送点显示区域右下角坐标
    public float fTransferShowRectBottomRightPosZ; // z

    // 城战
    public Sprite[] m_SpriteCityWarMonsterBlue;
    public Sprite[] m_SpriteCityWarMonsterRed;
    public Sprite[] m_SpriteCityWarMonsterGrey;

    public GameObject[] m_BtnCityWarMonster;
    public GameObject[] m_ImgCityWarMonster;

    /// <summary>
    /// Start checks both panels for null. ClearMonsterInfo, OnSceneChange and the update methods
    /// call SetActive on them directly, so both are expected to be assigned in the prefab.
    /// </summary>
    public GameObject CityWarPanel;
    public GameObject CountryWarPanel;

    /// <summary>
    /// Filled by UpdateCityWarUI in ascending NPC-number order. GetOccupyMonsterGO scans it in that
    /// same order.
    /// </summary>
    public MonsterItem[] CityWarMonsterArr = null;

    /// <summary>
    /// Maps a city-war NPC number to a map from occupy type to a sprite base name. It is filled
    /// once in Awake through _InitCityWarOccupySpriteDic.
    /// </summary>
    Dictionary<uint, Dictionary<EnmMonsterOccupyType, string> > m_dicCityWarOccupySprite
        = new Dictionary<uint, Dictionary<EnmMonsterOccupyType, string> >();

    /// <summary>
    /// Set from code rather than the inspector. Start reads it once to choose the initial panel,
    /// and OnSceneChange overwrites it, so a caller must set it before Start runs for it to affect
    /// the first layout.
    /// </summary>
    [HideInInspector]
    public eWarGambleType m_eWarType;

   /// <summary>
   /// OnSceneChange shows this only while the hero is in the own or ally country-war field.
   /// </summary>
   public GameObject goGuidePos;

    /// <summary>
    /// Awake runs before Start and before any later call to GetMonsterSpriteByStat, so the sprite
    /// lookup is ready by then. The builder uses Dictionary.Add, so running it a second time on the
    /// same instance would throw on the duplicate keys.
    /// </summary>
    private void Awake()
    {
        _InitCityWarOccupySpriteDic();
    }

	// Init
	void Start () 
    {
        {
            ICountrySys countrySeriveice = (ICountrySys)GameKernel.Get( EServiceType.CountrySys );
            if ( null != countrySeriveice )
            {
                CountryWar countrywar = countrySeriveice.GetCountryWar();
                if ( null != countrywar )
                {
                }
            }
        }

        // Hiding every button first keeps stale buttons from an earlier session from showing. For
        // CountryWar it also sets the panel visibility.
        ClearMonsterInfo();
        // WangChengWar and LingDiWar share the city panel, and EmperorWar hides both panels. Any
        // other value leaves the panels as they are in the prefab.
        switch ( m_eWarType )
        {
            case eWarGambleType.WangChengWar:
            case eWarGambleType.LingDiWar:
                {
                    if (CityWarPanel != null)
                    {
                        CityWarPanel.SetActive(true);
                    }
                    if(CountryWarPanel != null)
                    {
                        CountryWarPanel.SetActive(false);
                    }
                    break;
                }
            case eWarGambleType.CountryWar:
                {
                    if (CityWarPanel != null)
                    {
                        CityWarPanel.SetActive(false);
                    }
                    if (CountryWarPanel != null)
                    {
                        CountryWarPanel.SetActive(true);

                        // The country panel's buttons are refreshed only when that panel exists.
                        // The city panel is filled from outside through UpdateCityWarUI.
                        UpdateWarBattleGuideInfo();
                    }
                    break;
                }
            case eWarGambleType.EmperorWar:
                {
                    if (CityWarPanel != null)
                    {
                        CityWarPanel.SetActive(false);
                    }
                    if (CountryWarPanel != null)
                    {
                        CountryWarPanel.SetActive(false);
                    }
                    break;
                }
        }

        // Paired with the UnregisterHandler call in OnDestroy, so the handler is only attached
        // while this component is alive.
        if (Singleton<GameState>.Instance != null)
        {
            Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(OnSceneChange);
        }
    }

    /// <summary>
    /// Builds one inner map for each of the three city-war NPC numbers. Each inner map gives
    /// MyOccupy a "...Blue" name, EnemyOccupy a "...Red" name and Neutral a "...Grey" name.
    /// </summary>
    void _InitCityWarOccupySpriteDic()
    {
        Dictionary<EnmMonsterOccupyType, string> dic = new Dictionary<EnmMonsterOccupyType, string>();
        dic.Add(EnmMonsterOccupyType.MyOccupy, "ZhenbianBlue");
        dic.Add(EnmMonsterOccupyType.EnemyOccupy, "ZhenbianRed");
        dic.Add(EnmMonsterOccupyType.Neutral, "ZhenbianGrey");
        m_dicCityWarOccupySprite.Add(CITY_WAR_ZHENBIAN_NO, dic);

        dic = new Dictionary<EnmMonsterOccupyType, string>();
        dic.Add(EnmMonsterOccupyType.MyOccupy, "ZhenguanBlue");
        dic.Add(EnmMonsterOccupyType.EnemyOccupy, "ZhenguanRed");
        dic.Add(EnmMonsterOccupyType.Neutral, "ZhenguanGrey");
        m_dicCityWarOccupySprite.Add(CITY_WAR_ZHENGUAN_NO, dic);

        dic = new Dictionary<EnmMonsterOccupyType, string>();
        dic.Add(EnmMonsterOccupyType.MyOccupy, "JJBlue");
        dic.Add(EnmMonsterOccupyType.EnemyOccupy, "JJRed");
        dic.Add(EnmMonsterOccupyType.Neutral, "JJGrey");
        m_dicCityWarOccupySprite.Add(CITY_WAR_JINJIA_NO, dic);
    }

    /// <summary>
    /// Removing the handler keeps the GameState event from calling into a destroyed component.
    /// </summary>
    void OnDestroy()
    {
        if (Singleton<GameState>.Instance != null)
        {
            Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(OnSceneChange);
        }
    }

    /// <summary>
    /// Acts only on a change from GS_ADVENTURE to GS_ADVENTURE, meaning a scene change inside
    /// adventure play. Every other state pair is ignored.
    /// </summary>
    void OnSceneChange(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int value)
    {
        if (oldStat == ENMGameState.GS_ADVENTURE && newStat == ENMGameState.GS_ADVENTURE)
        {
            ICountrySys countrySeriveice = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
            
            if ( countrySeriveice != null && countrySeriveice.GetCountryWar() != null )
            {
                CountryWar countrywar = countrySeriveice.GetCountryWar();
                // Attending the own or ally war switches the mode to CountryWar, shows the panel
                // and clears the buttons. The buttons are not redrawn here; that waits for a later
                // UpdateWarBattleGuideInfo call.
                if (countrywar.InAttendingCountryWar() || countrywar.InAttendingAllyCountryWar())
                {
                    m_eWarType = eWarGambleType.CountryWar;
                    CountryWarPanel.SetActive(true);
                    ClearMonsterInfo();
                }
                else
                {
                    CountryWarPanel.SetActive(false);
                }
                if (countrywar.InCountryWarField() || countrywar.InAllyCountryWarField())
                {
                   goGuidePos.SetActive(true);
                }
                else
                {
                   goGuidePos.SetActive(false);
                }
            }

            // The city-war check runs after the country-war check. If both match, m_eWarType ends
            // as WangChengWar, and the country panel stays in whatever state the block above left
            // it.
            ICityWarMgr mgr = GameKernel.Get<ICityWarMgr>(EServiceType.CityWarMgr);
            if( mgr != null && mgr.isInCityWarMap )
            {
                m_eWarType = eWarGambleType.WangChengWar;
                CityWarPanel.SetActive(true);
            }
            else
            {
                CityWarPanel.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Gets the loaded UI object by its UI id and returns its WarBattleGuide component. The result
    /// is null when the UI service is missing or the UI is not loaded.
    /// </summary>
    public static WarBattleGuide GetWarBattleGuideUI()
    {
        IUISys uISys = GameKernel.Get( EServiceType.UISys ) as IUISys;
        if ( null != uISys )
        {
            GameObject warBattleGuideUI = uISys.GetUI( UIID.UIID_WarBattleGuide );
            if ( null != warBattleGuideUI )
            {
                return warBattleGuideUI.GetComponent<WarBattleGuide>();
            }
        }

        return null;
    }

    /// <summary>
    /// Forces the country panel on, then picks a drawing path. In the own or ally field it draws
    /// the monsters from the current battle info. On the own or ally map it draws the Jiangjun
    /// bosses from the progress info. The field checks come before the map checks, so they take
    /// priority when both could be true.
    /// </summary>
    public void UpdateWarBattleGuideInfo()
    {
        CountryWarPanel.SetActive(true);

        ICountrySys countrySeriveice = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
        ICityWarMgr cityMgr = GameKernel.Get( EServiceType.CityWarMgr ) as ICityWarMgr;
        ICmdSys cmdSys = (ICmdSys)GameKernel.Get( EServiceType.CmdSys );
        
        // Nothing is drawn unless the country service, its CountryWar and the command service are
        // all present.
        if ( countrySeriveice != null && countrySeriveice.GetCountryWar() != null && cmdSys != null )
        {
            CountryWar countrywar = countrySeriveice.GetCountryWar();
            if ( countrywar.InCountryWarField() )
            {
                UpdateNeichengMonsterInfo();
            }
            else if ( countrywar.InAllyCountryWarField() )
            {
                UpdateNeichengMonsterInfo();
            }
            else if ( countrywar.InCountryWarMap() )
            {
                UpdateJiangjunInfo();
            }
            else if ( countrywar.InAllyCountryWarMap() )
            {
                UpdateJiangjunInfo();
            }
            else if ( cityMgr.bIsInCityWar && cityMgr.isInCityWarMap )
            {
                
            }
        }
    }

    /// <summary>
    /// Uses the progress entry for NPC 10236 as a gate, and nothing is drawn when that entry is
    /// absent. With a dead flag of 1, every progress entry is drawn through the overload. Otherwise
    /// only the transfer points and the center button are drawn. Example: {10236: dead 1, 10235:
    /// dead 0} leads to two overload calls.
    /// </summary>
    void UpdateJiangjunInfo()
    {
        ICountrySys countrySeriveice = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);

        if (countrySeriveice != null)
        {
            CountryWar countrywar = countrySeriveice.GetCountryWar();
            if ( null != countrywar )
            {
                Dictionary<int, ProgressNpcInfo> dicProgressNpcInfo = countrywar.GetWarProgressInfo();
                if ( null != dicProgressNpcInfo )
                {
                    ProgressNpcInfo transferPointInfo = null;
                    dicProgressNpcInfo.TryGetValue( 10236, out transferPointInfo );
                    if ( transferPointInfo != null )
                    {
                        if ( transferPointInfo.iDeadFlag == 1 )
                        {
                            // The keys are copied into a list, so the loop walks a snapshot rather
                            // than the dictionary itself while the overload runs.
                            List<int> listkey = new List<int>( dicProgressNpcInfo.Keys );
                            
                            foreach ( int key in listkey )
                            {
                                UpdateJiangjunInfo( dicProgressNpcInfo[key] );
                            }
                        }
                        else
                        {
                            UpdateTransferPoint(  );
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Passes each boss in stWarBoss to UpdateMonsterInfo. Each call hides only the Jiangjun and
    /// transfer buttons, so the monster buttons drawn in earlier passes of the loop stay visible.
    /// </summary>
    void UpdateNeichengMonsterInfo()
    {
        ICountrySys countrySeriveice = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
        
        if (countrySeriveice != null)
        {
            CountryWar countrywar = countrySeriveice.GetCountryWar();
            if ( null != countrywar )
            {
                CSResCurBattleInfo curInfo = countrywar.GetCurBattleInfo();
                if ( null != curInfo )
                {
                    for ( int i = 0; i < curInfo.stWarBoss.Length; i++ )
                    {
                        UpdateMonsterInfo( curInfo.stWarBoss[i] );
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the center button's visibility, its sprite and the invincibility effect. It first turns
    /// the effect off, then works out the hero's identity from the hero's country ID and whether
    /// the hero is on the own or ally war map.
    /// </summary>
    public void UpdateCenterMonsterState()
    {
        m_GoMonsterWudiEffect.SetActive( false );
        ICountrySys countrySeriveice = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
        IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);

        if ( null != countrySeriveice && null != actorManager )
        {
            CountryWar countrywar = countrySeriveice.GetCountryWar();
            SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if ( countrywar != null && hero != null )
            {
                // Stays None when the hero is on neither map. In that case every branch below that
                // would pick a sprite hides the button instead.
                EnmWarIdentity ewi = EnmWarIdentity.None;
                if ( countrywar.InCountryWarMap() )
                {
                    ewi = countrywar.GetCountryWarIdentityByCountryID( hero.Attribute.GetByteAttribute( ENMAttributeType.ENMAttributeType_CountryID ) , EnmCountryWarType.MyCountryWar );
                }
                else if ( countrywar.InAllyCountryWarMap() )
                {

                    ewi = countrywar.GetCountryWarIdentityByCountryID( hero.Attribute.GetByteAttribute( ENMAttributeType.ENMAttributeType_CountryID ) , EnmCountryWarType.AllyCountryWar );
                }

                // This check comes after the effect was turned off, so an unassigned button leaves
                // the effect hidden.
                if (  m_BtnCountryWarCenterMonster == null )
                {
                    return;
                }

                // Inside the field, the choice follows the monster state: state 0 shows the effect
                // and gives attackers Blue and defenders Red. A missing state or any other value
                // gives attackers Red and defenders Blue.
                if ( countrywar.InCountryWarField() || countrywar.InAllyCountryWarField() )
                {
                    if ( m_BtnCountryWarCenterMonster != null )
                    {
                        m_BtnCountryWarCenterMonster.gameObject.SetActive( true );
                    }

                    CSNotifyMonsterState csNotifyMonsterState = countrywar.GetMonsterState();
                    // A null state falls into the else branch, the same as a non-zero state.
                    if ( csNotifyMonsterState != null && csNotifyMonsterState.iState == 0 )
                    {
                        m_GoMonsterWudiEffect.SetActive( true );

                        if ( ewi == EnmWarIdentity.Attack || ewi == EnmWarIdentity.AttackAlly )
                        {
                            m_BtnCountryWarCenterMonster.GetComponent<Image>().sprite = m_SpriteCountryWarCenterMonsterBlue;
                        }
                        else if ( ewi == EnmWarIdentity.Defence || ewi == EnmWarIdentity.DefenceAlly )
                        {
                            m_BtnCountryWarCenterMonster.GetComponent<Image>().sprite = m_SpriteCountryWarCenterMonsterRed;
                        }
                        else // 不显示该信息
                        {
                            m_BtnCountryWarCenterMonster.gameObject.SetActive( false );
                        }
                    }
                    else
                    {
                        if ( ewi == EnmWarIdentity.Attack || ewi == EnmWarIdentity.AttackAlly )
                        {
                            m_BtnCountryWarCenterMonster.GetComponent<Image>().sprite = m_SpriteCountryWarCenterMonsterRed;
                        }
                        else if ( ewi == EnmWarIdentity.Defence || ewi == EnmWarIdentity.DefenceAlly )
                        {
                            m_BtnCountryWarCenterMonster.GetComponent<Image>().sprite = m_SpriteCountryWarCenterMonsterBlue;
                        }
                        else // 不显示该信息
                        {
                            m_BtnCountryWarCenterMonster.gameObject.SetActive( false );
                        }
                    }
                }
                else
                {
                    // Outside the field, the choice follows the progress entry for NPC 10000. When
                    // that entry is absent, nothing changes here and the button keeps the
                    // visibility set by earlier calls.
                    Dictionary<int, ProgressNpcInfo> dic = countrywar.GetWarProgressInfo();
                    if ( dic.ContainsKey( 10000 ) )
                    {
                        if ( m_BtnCountryWarCenterMonster != null )
                        {
                            m_BtnCountryWarCenterMonster.gameObject.SetActive( true );
                        }
                        // Dead flag 0 only shows the effect. The button keeps whatever sprite it
                        // had before.
                        if ( dic[10000].iDeadFlag == 0 ) // 无敌
                        {
                            m_GoMonsterWudiEffect.SetActive( true );
                        }
                        else
                        {
                            if ( m_BtnCountryWarCenterMonster != null )
                            {
                                Image img = m_BtnCountryWarCenterMonster.GetComponent<Image>();
                                if ( null != img )
                                {
                                    // After the flag turns non-zero, attackers see Red and
                                    // defenders see Blue. This is the same mapping as the non-zero
                                    // state case inside the field.
                                    if ( ewi == EnmWarIdentity.Attack || ewi == EnmWarIdentity.AttackAlly )
                                    {
                                        img.sprite = m_SpriteCountryWarCenterMonsterRed;
                                    }
                                    else if ( ewi == EnmWarIdentity.Defence || ewi == EnmWarIdentity.DefenceAlly )
                                    {
                                        img.sprite = m_SpriteCountryWarCenterMonsterBlue;
                                    }
                                    else
                                    {
                                        m_BtnCountryWarCenterMonster.gameObject.SetActive( false );
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hides the monster, Jiangjun and transfer buttons and the center button. It leaves the HP
    /// images, the status texts and the battle-place marker as they are. For CountryWar it also
    /// shows the country panel and hides the city panel.
    /// </summary>
    void ClearMonsterInfo()
    {
        if ( m_eWarType == eWarGambleType.CountryWar )
        {
            CityWarPanel.SetActive(false);
            CountryWarPanel.SetActive(true);
        }

        for ( int i = 0; i < m_BtnCountryWarMonster.Length; i++ )
        {
            m_BtnCountryWarMonster[i].SetActive( false );
        }

        for ( int i = 0; i < m_BtnCountryWarJiangjun.Length; i++ )
        {
            m_BtnCountryWarJiangjun[i].SetActive( false );
        }

        for ( int i = 0; i < m_GoTransferPoint.Length; i++ )
        {
            m_GoTransferPoint[i].SetActive( false );
        }

        m_BtnCountryWarCenterMonster.SetActive( false );
    }

    /// <summary>
    /// Draws one inner-city boss. It hides the Jiangjun and transfer buttons, maps the NPC number
    /// to an index and draws slot 1 to 4 or the center button for 5. Indexes of -1 or 6 to 8 are
    /// skipped. The battle-place marker is refreshed even when kWarBoss is null.
    /// </summary>
    void UpdateMonsterInfo( CSBossState kWarBoss )
    {
        CountryWarPanel.SetActive(true);

        ClearGeneralInfo();
        ClearTransferPointInfo();

        ICountrySys countrySeriveice = (ICountrySys)GameKernel.Get( EServiceType.CountrySys );

        if ( countrySeriveice != null && countrySeriveice.GetCountryWar() != null )
        {
            CountryWar countrywar = countrySeriveice.GetCountryWar();
            int iNpcNo = 0;

            if ( kWarBoss != null )
            {
                iNpcNo = kWarBoss.iNpcNO;
                int iMonsterIndex =  GetMonsterIndexByNpcNo( iNpcNo );
                if ( iMonsterIndex >= 1 && iMonsterIndex <= 5 )
                {

                    EnmMonsterOccupyType eType = countrywar.GetMonsterOccupyTypeByNpcNo(iNpcNo);
					// Starts as the center button, so index 5 falls through to the else branch
					// below with the right object.
					GameObject goBtnCountryWarMonster = m_BtnCountryWarCenterMonster;
                    if (iMonsterIndex >= 1 && iMonsterIndex <= 4) 
					{
						goBtnCountryWarMonster = m_BtnCountryWarMonster [iMonsterIndex - 1];
						goBtnCountryWarMonster.SetActive (true);

                        // Example: NPC 10001 gives index 2, so slot 1 gets
                        // m_SpriteCountryWarMonsterBlue[1], its HP bar m_ImgCountryWarMonsterHP[1]
                        // and the label "我".
                        if (eType == EnmMonsterOccupyType.MyOccupy)
                        {
                            goBtnCountryWarMonster.GetComponent<Image>().sprite = m_SpriteCountryWarMonsterBlue[iMonsterIndex - 1];
                            UpdateMonsterHP(m_ImgCountryWarMonsterHP[iMonsterIndex - 1].GetComponent<Image>(), kWarBoss.iBloodRatio);
                            UpdateMonsterStatus(m_TextCountryWarMonster[iMonsterIndex - 1], "我");

                        }
                        else if (eType == EnmMonsterOccupyType.EnemyOccupy)
                        {
                            goBtnCountryWarMonster.GetComponent<Image>().sprite = m_SpriteCountryWarMonsterRed[iMonsterIndex - 1];
                            UpdateMonsterHP(m_ImgCountryWarMonsterHP[iMonsterIndex - 1].GetComponent<Image>(), kWarBoss.iBloodRatio);
                            UpdateMonsterStatus(m_TextCountryWarMonster[iMonsterIndex - 1], "敵");
                        }
                        else if (eType == EnmMonsterOccupyType.Neutral)
                        {
                            goBtnCountryWarMonster.GetComponent<Image>().sprite = m_SpriteCountryWarMonsterGrey[iMonsterIndex - 1];
                            // A neutral boss is drawn with an empty bar and the label "死亡",
                            // whatever iBloodRatio holds.
                            UpdateMonsterHP(m_ImgCountryWarMonsterHP[iMonsterIndex - 1].GetComponent<Image>(), 0);
                            UpdateMonsterStatus(m_TextCountryWarMonster[iMonsterIndex - 1], "死亡");
                        }
                        else
                        {
                            // An occupy type other than the three handled above hides the slot's
                            // button.
                            goBtnCountryWarMonster.SetActive(false);
                        }
					}
					else
					{
						goBtnCountryWarMonster.SetActive (true);
						// The center button is placed at (30,-52) in this path. Scale and rotation
						// are reset so that earlier transform changes do not carry over.
						goBtnCountryWarMonster.transform.localPosition = new Vector3 (30f,-52f,0);
						goBtnCountryWarMonster.transform.localScale = Vector3.one;
						goBtnCountryWarMonster.transform.localRotation = Quaternion.identity;

						GameObject goBtnCountryWarMonsterHP = m_ImgCountryWarCenterMonsterHP;
						UpdateMonsterHP(goBtnCountryWarMonsterHP.GetComponent<Image> (),kWarBoss.iBloodRatio);

						// Runs after the HP bar is set, and may still hide the button when the
						// hero has no attack or defence identity.
						UpdateCenterMonsterState ();
						
					}
				}
            }

            UpdateBattlePlaceImg();
        }
    }

    /// <summary>
    /// Draws one progress entry, which is either the center monster (10000) or a Jiangjun boss with
    /// index 6 to 8. It hides the transfer buttons and the inner-city monster buttons first. It
    /// finishes by refreshing the battle-place marker whenever CountryWar exists.
    /// </summary>
    void UpdateJiangjunInfo(ProgressNpcInfo kProgressNpcInfo)
    {
        CountryWarPanel.SetActive(true);

        ClearTransferPointInfo();
        ClearNeichengMonsterInfo();

        ICountrySys countrySeriveice = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
        
        if (countrySeriveice != null && countrySeriveice.GetCountryWar() != null)
        {
            CountryWar countrywar = countrySeriveice.GetCountryWar();
            int iNpcNo = 0;
            if (kProgressNpcInfo != null)
            {
                iNpcNo = kProgressNpcInfo.iNpcNO;

                // 中央神兽
                if ( iNpcNo == 10000 )
                {
                    // The center button sits at (180,-52) here, the same place UpdateTransferPoint
                    // uses.
                    m_BtnCountryWarCenterMonster.SetActive(true);
                    m_BtnCountryWarCenterMonster.transform.localPosition = new Vector3(180f, -52f, 0f);
                    m_BtnCountryWarCenterMonster.transform.localScale = Vector3.one;
                    m_BtnCountryWarCenterMonster.transform.localRotation = Quaternion.identity;

                    UpdateCenterMonsterState();
                    UpdateMonsterHP(m_ImgCountryWarCenterMonsterHP.GetComponent<Image>(), kProgressNpcInfo.iBloodRatio);
                }
                else
                {
                    // A MainForce result makes the slot below draw as Grey with zero HP and the
                    // label "死亡".
                    EnmGeneralNPCType jiangjunAttackType = countrywar.GetJiangjunAttackType( iNpcNo );

                    // When there is no hero, no slot is drawn, but UpdateBattlePlaceImg still runs
                    // afterwards.
                    SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
                    if ( hero != null )
                    {
                        EnmWarIdentity ewi = EnmWarIdentity.None;

                        if ( countrywar.InCountryWarMap() )
                        {
                            ewi = countrywar.GetCountryWarIdentityByCountryID( hero.Attribute.GetByteAttribute( ENMAttributeType.ENMAttributeType_CountryID ) , EnmCountryWarType.MyCountryWar );
                        }
                        else if ( countrywar.InAllyCountryWarMap() )
                        {
                            ewi = countrywar.GetCountryWarIdentityByCountryID( hero.Attribute.GetByteAttribute( ENMAttributeType.ENMAttributeType_CountryID ) , EnmCountryWarType.AllyCountryWar );
                        }

                        int iMonsterIndex = GetMonsterIndexByNpcNo( iNpcNo );
                        // Example: NPC 10235 gives index 7, so slot 7-6 = 1 in the Jiangjun
                        // button, sprite, HP and text arrays.
                        if ( iMonsterIndex >= 6 && iMonsterIndex <= 8 )
                        {
                            m_BtnCountryWarJiangjun[GetMonsterIndexByNpcNo( iNpcNo ) - 6].SetActive( true );

                            // 主将的Boss
                            if ( EnmGeneralNPCType.EnmGeneralNPCType_MainForce == jiangjunAttackType )
                            {
                                m_BtnCountryWarJiangjun[GetMonsterIndexByNpcNo( iNpcNo ) - 6].SetActive( true );
                                m_BtnCountryWarJiangjun[GetMonsterIndexByNpcNo( iNpcNo ) - 6].GetComponent<Image>().sprite = m_SpriteCountryWarJiangjunGrey[GetMonsterIndexByNpcNo( iNpcNo ) - 6];

                                UpdateMonsterHP( m_ImgCountryWarJiangjunHP[GetMonsterIndexByNpcNo( iNpcNo ) - 6].GetComponent<Image>(), 0 );
                                UpdateMonsterStatus( m_TextCountryWarJiangjun[GetMonsterIndexByNpcNo( iNpcNo ) - 6], "死亡" );
                            }
                            else
                            {
                                // An attacking hero sees the boss as Red with "敵", and a defending
                                // hero sees it as Blue with "我". With no identity the button is
                                // hidden.
                                if ( ewi == EnmWarIdentity.Attack || ewi == EnmWarIdentity.AttackAlly )
                                {
                                    m_BtnCountryWarJiangjun[GetMonsterIndexByNpcNo( iNpcNo ) - 6].SetActive( true );
                                    m_BtnCountryWarJiangjun[GetMonsterIndexByNpcNo( iNpcNo ) - 6].GetComponent<Image>().sprite = m_SpriteCountryWarJiangjunRed[GetMonsterIndexByNpcNo( iNpcNo ) - 6];
                                    UpdateMonsterStatus( m_TextCountryWarJiangjun[GetMonsterIndexByNpcNo( iNpcNo ) - 6], "敵" );
                                }
                                else if ( ewi == EnmWarIdentity.Defence || ewi == EnmWarIdentity.DefenceAlly )
                                {
                                    m_BtnCountryWarJiangjun[GetMonsterIndexByNpcNo( iNpcNo ) - 6].SetActive( true );
                                    m_BtnCountryWarJiangjun[GetMonsterIndexByNpcNo( iNpcNo ) - 6].GetComponent<Image>().sprite = m_SpriteCountryWarJiangjunBlue[GetMonsterIndexByNpcNo( iNpcNo ) - 6];
                                    UpdateMonsterStatus( m_TextCountryWarJiangjun[GetMonsterIndexByNpcNo( iNpcNo ) - 6], "我" );
                                }
                                else
                                {
                                    m_BtnCountryWarJiangjun[GetMonsterIndexByNpcNo( iNpcNo ) - 6].SetActive( false );
                                }

                                // UpdateMonsterHP also activates the HP image, and it runs here
                                // even when the button above was hidden.
                                UpdateMonsterHP( m_ImgCountryWarJiangjunHP[GetMonsterIndexByNpcNo( iNpcNo ) - 6].GetComponent<Image>(), kProgressNpcInfo.iBloodRatio );
                            }
                        }
                    }
                }
            }

            UpdateBattlePlaceImg();
        }
    }

    /// <summary>
    /// Hides the Jiangjun and inner-city buttons and shows one pair of transfer points. Entries 0
    /// and 1 show when IsInTransferPointShowRect is true, otherwise entries 2 and 3. It then places
    /// the center button at (180,-52) and sets its state.
    /// </summary>
    void UpdateTransferPoint()
    {
        CountryWarPanel.SetActive(true);

        ClearGeneralInfo();
        ClearNeichengMonsterInfo();

        ICountrySys countrySeriveice = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
        
        if (countrySeriveice != null)
        {
            CountryWar countrywar = countrySeriveice.GetCountryWar();
            if ( null != countrywar )
            {
                if ( countrywar.IsInTransferPointShowRect() )
                {
                    m_GoTransferPoint[0].SetActive( true );
                    m_GoTransferPoint[1].SetActive( true );
                    m_GoTransferPoint[2].SetActive( false );
                    m_GoTransferPoint[3].SetActive( false );
                }
                else
                {
                    m_GoTransferPoint[0].SetActive( false );
                    m_GoTransferPoint[1].SetActive( false );
                    m_GoTransferPoint[2].SetActive( true );
                    m_GoTransferPoint[3].SetActive( true );
                }

                m_BtnCountryWarCenterMonster.SetActive( true );
                m_BtnCountryWarCenterMonster.transform.localPosition = new Vector3( 180f, -52f, 0f );
                m_BtnCountryWarCenterMonster.transform.localScale = Vector3.one;
                m_BtnCountryWarCenterMonster.transform.localRotation = Quaternion.identity;

                UpdateCenterMonsterState();
            }
        }
    }

    void UpdateCenterMonsterInfo()
    {

    }

    /// <summary>
    /// Hides only the inner-city monster buttons and leaves their HP bars and texts as they are.
    /// </summary>
    void ClearNeichengMonsterInfo()
    {
        for ( int i = 0; i < m_BtnCountryWarMonster.Length; i++ )
        {
            m_BtnCountryWarMonster[i].SetActive( false );
        }
    }

    /// <summary>
    /// Hides only the Jiangjun buttons.
    /// </summary>
    void ClearGeneralInfo()
    {
        for ( int i = 0; i < m_BtnCountryWarJiangjun.Length; i++ )
        {
            m_BtnCountryWarJiangjun[i].SetActive( false );
        }
    }

    /// <summary>
    /// Hides every transfer-point object.
    /// </summary>
    void ClearTransferPointInfo()
    {
        for ( int i = 0; i < m_GoTransferPoint.Length; i++ )
        {
            m_GoTransferPoint[i].SetActive( false );
        }
    }

    /// <summary>
    /// Turns an NPC number into a guide index: 1 to 4 for the inner-city monsters, 5 for the center
    /// monster (10000) and 6 to 8 for the Jiangjun bosses. Any other number gives -1, which every
    /// caller treats as out of range. Example: 10002 gives 1 and 10001 gives 2, so the two do not
    /// follow numeric order.
    /// </summary>
    int GetMonsterIndexByNpcNo( int iNpcNo )
    {
        int iMonsterIndex = -1;

        switch ( iNpcNo )
        {
            case 10234:
                {
                    iMonsterIndex = 8;
                    break;
                }
            case 10235:
                {
                    iMonsterIndex = 7;
                    break;
                }
            case 10236:
                {
                    iMonsterIndex = 6;
                    break;
                }
            case 10002:
                {
                    iMonsterIndex = 1;
                    break;
                }
            case 10001:
                {
                    iMonsterIndex = 2;
                    break;
                }
            case 10003:
                {
                    iMonsterIndex = 3;
                    break;
                }
            case 10004:
                {
                    iMonsterIndex = 4;
                    break;
                }
            case 10000:
                {
                    iMonsterIndex = 5;
                    break;
                }
        }

        return iMonsterIndex;
    }

    /// <summary>
    /// Hides the marker, then shows it only if progress entries exist for 10234, 10235 and 10236.
    /// It checks them in that order, and the first with dead flag 1 picks Jiangjun slot 2, 1 or 0.
    /// Example: 10234 alive and 10235 dead places it under slot 1. When none is dead, it stays
    /// hidden.
    /// </summary>
    void UpdateBattlePlaceImg()
    {
		m_GoBattlePlace.gameObject.SetActive (false);
        ICountrySys countrySeriveice = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
        
        if ( countrySeriveice != null && countrySeriveice.GetCountryWar() != null )
        {
            CountryWar countrywar = countrySeriveice.GetCountryWar();
            Dictionary<int, net.ProgressNpcInfo> dicProgressNpcInfo = countrywar.GetWarProgressInfo();
            if ( null != dicProgressNpcInfo )
            {
                if ( dicProgressNpcInfo.ContainsKey( 10234 ) && dicProgressNpcInfo.ContainsKey( 10235 ) && dicProgressNpcInfo.ContainsKey( 10236 ) )
                {
                    m_GoBattlePlace.gameObject.SetActive( true );
                    if ( dicProgressNpcInfo[10234].iDeadFlag == 1 )
                    {
                        // The local position, scale and rotation are overwritten right after
                        // SetParent, so the marker lands at the same offset under any parent,
                        // whatever its earlier transform was.
                        m_GoBattlePlace.transform.SetParent( m_BtnCountryWarJiangjun[2].transform );
                        m_GoBattlePlace.transform.localPosition = new Vector3( -25f, -23f, 0f );
                        m_GoBattlePlace.transform.localScale = Vector3.one;
                        m_GoBattlePlace.transform.localRotation = Quaternion.identity;
                    }
                    else if ( dicProgressNpcInfo[10235].iDeadFlag == 1 )
                    {
                        m_GoBattlePlace.transform.SetParent( m_BtnCountryWarJiangjun[1].transform );
                        m_GoBattlePlace.transform.localPosition = new Vector3( -25f, -23f, 0f );
                        m_GoBattlePlace.transform.localScale = Vector3.one;
                        m_GoBattlePlace.transform.localRotation = Quaternion.identity;
                    }
                    else if ( dicProgressNpcInfo[10236].iDeadFlag == 1 )
                    {
                        m_GoBattlePlace.transform.SetParent( m_BtnCountryWarJiangjun[0].transform );
                        m_GoBattlePlace.transform.localPosition = new Vector3( -25f, -23f, 0f );
                        m_GoBattlePlace.transform.localScale = Vector3.one;
                        m_GoBattlePlace.transform.localRotation = Quaternion.identity;
                    }
                    else
                    {
                        m_GoBattlePlace.gameObject.SetActive( false );
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the bar fill to the ratio divided by 100, so 75 gives 0.75. Unity clamps fillAmount to
    /// 0..1. The image is also activated, so a bar hidden earlier shows again.
    /// </summary>
    void UpdateMonsterHP( Image img, int iBloodRatio )
    {
        if ( null != img )
        {
            img.fillAmount = (float)iBloodRatio / 100f;
            img.gameObject.SetActive( true );
        }
    }

    /// <summary>
    /// A null Text is ignored.
    /// </summary>
    void UpdateMonsterStatus( Text text, string strText )
    {
        if ( null != text )
        {
            text.text = strText;
        }
    }

    /// <summary>
    /// Requests the map UI with empty arguments and the UILayer_Illegal layer value.
    /// </summary>
    public void OnClickCmd()
    {
        IUISys uISys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if ( null != uISys )
        {
            uISys.ReqLoadUI( UIID.UIID_MapUI, null, null, UILayer.UILayer_Illegal, null, null );
        }
    }

    /// <summary>
    /// Button entry point. The int argument is cast to EnmMonsterType, path finding runs first and
    /// the shared click event is raised afterwards.
    /// </summary>
    public void FindNpcPathGuide( int iMonsterType )
    {
        FindPathGuide( (EnmMonsterType)iMonsterType );

        if (MonsterBtnOnClickEvent != null)
        {
            MonsterBtnOnClickEvent.Invoke((EnmMonsterType)iMonsterType);
        }
    }
    #region  NewUI

    /// <summary>
    /// Builds a "find path" message by placing an area name and an NPC name into custom string
    /// slots 1 and 2, then reading TEXTID_COUNTRYWAR_FINDNPCPATH. A type outside 1 to 8 puts empty
    /// names in both slots. The result is empty when the text manager is missing or the text lookup
    /// fails.
    /// </summary>
    private string GetFindNpcPathText(int iMonsterType)
    {
        IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get( EServiceType.GameTextManager );

        string szText = string.Empty;

        if ( null != gameTextManager )
        {
            string areaName = string.Empty;
            string npcName = string.Empty;

            switch ( iMonsterType )
            {
                case 1:
                    {
                        areaName = "王城內城";
                        npcName = "青龍";
                        break;
                    }
                case 2:
                    {
                        areaName = "王城內城";
                        npcName = "白虎";
                        break;
                    }
                case 3:
                    {
                        areaName = "王城內城";
                        npcName = "朱雀";
                        break;
                    }
                case 4:
                    {
                        areaName = "王城內城";
                        npcName = "玄武";
                        break;
                    }
                case 5:
                    {
                        areaName = "王城內城";
                        npcName = "中央神獸";
                        break;
                    }
                case 6:
                    {
                        areaName = "王城郊外";
                        npcName = "金甲將軍";
                        break;
                    }
                case 7:
                    {
                        areaName = "陽平關";
                        npcName = "鎮關將軍";
                        break;
                    }
                case 8:
                    {
                        areaName = "邊境";
                        npcName = "鎮邊將軍";
                        break;
                    }
            }

            gameTextManager.SetCustomStringData( 1, areaName );
            gameTextManager.SetCustomStringData( 2, npcName );
            if ( gameTextManager.GetGameText( ENMGameTextID.TEXTID_COUNTRYWAR_FINDNPCPATH, out szText ) )
            {
                return szText;
            }
            else
            {
                szText = string.Empty;
            }
        }

        return szText;
    }

    #endregion

    /// <summary>
    /// Starts automatic path finding toward the chosen target. The four inner-city monsters show a
    /// path text and then path to their NPC. The three Jiangjun bosses switch to the WUDI target
    /// when IsMonsterWudi is true. Transfer types use AutoFindPathTransferPoint, and any other type
    /// does nothing.
    /// </summary>
    private void FindPathGuide(EnmMonsterType eMonsterType)
    {
        ICountrySys countrySeriveice = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
        
        if (countrySeriveice != null && countrySeriveice.GetCountryWar() != null)
        {
            CountryWar countrywar = countrySeriveice.GetCountryWar();

            switch ( eMonsterType )
            {
                case EnmMonsterType.Monster_QL: // 青龙
                    {
                        countrywar.ShowAutoNPCFindPathGameText( eMonsterType );
                        countrywar.AutoNPCFindPath( ENMTransferNPCID.QINGLONG, eCountryType.None );

                        break;
                    }
                case EnmMonsterType.Monster_BH: // 白虎
                    {
                        countrywar.ShowAutoNPCFindPathGameText( eMonsterType );
                        countrywar.AutoNPCFindPath( ENMTransferNPCID.BAIHU, eCountryType.None );

                        break;
                    }
                case EnmMonsterType.Monster_ZQ: // 朱雀
                    {
                        countrywar.ShowAutoNPCFindPathGameText( eMonsterType );
                        countrywar.AutoNPCFindPath( ENMTransferNPCID.ZHUQUE, eCountryType.None );

                        break;
                    }
                case EnmMonsterType.Monster_XW: // 玄武
                    {
                        countrywar.ShowAutoNPCFindPathGameText( eMonsterType );
                        countrywar.AutoNPCFindPath( ENMTransferNPCID.XUANWU, eCountryType.None );

                        break;
                    }
                case EnmMonsterType.Monster_Center: // 中央神兽
                    {
                        Dictionary<int, ProgressNpcInfo> dicProgressNpcInfo = countrywar.GetWarProgressInfo();

                        // Inside the own or ally field, the center monster can be reached by path
                        // finding directly.
                        if ( countrywar.InCountryWarField() || countrywar.InAllyCountryWarField() ) // 内城区域
                        {
                            countrywar.ShowAutoNPCFindPathGameText( eMonsterType );
                            countrywar.AutoNPCFindPath( ENMTransferNPCID.CENTERMONSTER, eCountryType.None );
                        }
                        else
                        {
                            if ( null != dicProgressNpcInfo )
                            {
                                // Outside the field, entering needs progress entries for all three
                                // Jiangjun NPCs. Entry is requested only while 10236 has dead flag
                                // 0; otherwise the unopened-transfer text is shown. When any entry
                                // is missing, nothing happens.
                                if ( dicProgressNpcInfo.ContainsKey( 10234 ) && dicProgressNpcInfo.ContainsKey( 10235 ) && dicProgressNpcInfo.ContainsKey( 10236 ) )
                                {
                                    if ( dicProgressNpcInfo[10236].iDeadFlag == 0 )
                                    {
                                        countrywar.ReqEnterWarBattleField();
                                    }
                                    else
                                    {
                                        IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get( EServiceType.GameTextManager );
                                        if ( null != gameTextManager )
                                        {
                                            gameTextManager.ShowGameText( ENMGameTextID.TEXTID_COUNTRYWAR_TRANSFER_UNOPEN );
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    }
                case EnmMonsterType.Monster_Jinjia: // 金甲将军
                    {
                        countrywar.ShowAutoNPCFindPathGameText( eMonsterType );
                        if ( countrywar.IsMonsterWudi( EnmMonsterType.Monster_Jinjia ) )
                        {
                            countrywar.AutoNPCFindPath( ENMTransferNPCID.WCJWSHOUJIANG_WUDI, eCountryType.None );
                        }
                        else
                        {
                            countrywar.AutoNPCFindPath( ENMTransferNPCID.WCJWSHOUJIANG, eCountryType.None );
                        }

                        break;
                    }
                case EnmMonsterType.Monster_Zhenguan: // 镇关将军
                    {
                        countrywar.ShowAutoNPCFindPathGameText( eMonsterType );
                        if ( countrywar.IsMonsterWudi( EnmMonsterType.Monster_Zhenguan ) )
                        {
                            countrywar.AutoNPCFindPath( ENMTransferNPCID.YPGSHOUJIANG_WUDI, eCountryType.None );
                        }
                        else
                        {
                            countrywar.AutoNPCFindPath( ENMTransferNPCID.YPGSHOUJIANG, eCountryType.None );
                        }

                        break;
                    }
                case EnmMonsterType.Monster_Zhenbian: // 镇边将军
                    {
                        countrywar.ShowAutoNPCFindPathGameText( eMonsterType );
                        if ( countrywar.IsMonsterWudi( EnmMonsterType.Monster_Zhenbian ) )
                        {
                            countrywar.AutoNPCFindPath( ENMTransferNPCID.BIANJINGSHOUJIANG_WUDI, eCountryType.None );
                        }
                        else
                        {
                            countrywar.AutoNPCFindPath( ENMTransferNPCID.BIANJINGSHOUJIANG, eCountryType.None );
                        }

                        break;
                    }
                case EnmMonsterType.Monster_Transfer_XW:
                    {
                        countrywar.AutoFindPathTransferPoint( EnmMonsterType.Monster_Transfer_XW );

                        break;
                    }
                case EnmMonsterType.Monster_Transfer_QL:
                    {
                        countrywar.AutoFindPathTransferPoint( EnmMonsterType.Monster_Transfer_QL );

                        break;
                    }
                case EnmMonsterType.Monster_Transfer_WCNC_SOUTH:
                    {
                        countrywar.AutoFindPathTransferPoint( EnmMonsterType.Monster_Transfer_WCNC_SOUTH );

                        break;
                    }
                case EnmMonsterType.Monster_Transfer_WCNC_NORTH:
                    {
                        countrywar.AutoFindPathTransferPoint( EnmMonsterType.Monster_Transfer_WCNC_NORTH );

                        break;
                    }
                default:
                    {

                        break;
                    }
            }
        }
    }


    /// <summary>
    /// Static comparer created on the first UpdateCityWarUI call and reused by every instance after
    /// that.
    /// </summary>
    static Comparison<CSBossState> s_sortlist = null;

    /// <summary>
    /// Sorts the caller's array in place by NPC number, so the caller sees the new order. Boss i is
    /// then assigned to slot i. Nothing happens when CityWarMonsterArr is null or shorter than the
    /// input, and extra slots keep their old boss. Example: [10055, 10053] becomes [10053, 10055],
    /// filling slots 0 and 1.
    /// </summary>
    public void UpdateCityWarUI(CSBossState[] arrBossInfo)
    {
        if( CityWarMonsterArr != null && CityWarMonsterArr.Length >= arrBossInfo.Length )
        {
            if ( s_sortlist == null )
            {
                s_sortlist = delegate (CSBossState a , CSBossState b)
                {
                    // Sorts in ascending NPC order. Array.Sort is not stable, so bosses with equal
                    // numbers may end up in either order.
                    return ( a.iNpcNO.CompareTo( b.iNpcNO ) );
                };
            }

            Array.Sort( arrBossInfo, s_sortlist );
            
            for( int i = 0; i < arrBossInfo.Length; i++ )
            {
                CityWarMonsterArr[i].SetBoss(arrBossInfo[i]);
            }
        }
    }

    /// <summary>
    /// Two-level lookup, first by NPC number and then by occupy type. The base name gets "_RGB"
    /// appended and is loaded from the city-war atlas. Example: 10054 with EnemyOccupy loads
    /// "ZhenguanRed_RGB". An unknown NPC number or type returns null without touching the sprite
    /// manager.
    /// </summary>
    public Sprite GetMonsterSpriteByStat(uint uiNpcNo, EnmMonsterOccupyType type)
    {
        Sprite spriteMonster = null;

        Dictionary<EnmMonsterOccupyType, string> dicType;
        string strSpriteName;
        if (m_dicCityWarOccupySprite.TryGetValue(uiNpcNo, out dicType) && dicType.TryGetValue(type, out strSpriteName))
        {
            ISpriteManager sPriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
            spriteMonster = sPriteMgr.LoadSingleSpriteInMultipleSprite(WAR_BOSS_SPRITE_PATH, strSpriteName + "_RGB", true);
        }

        return spriteMonster;
    }

    /// <summary>
    /// Returns the first slot in array order whose occupy type matches. After UpdateCityWarUI that
    /// order is ascending NPC number. Returns null when no slot matches.
    /// </summary>
    public GameObject GetOccupyMonsterGO(EnmMonsterOccupyType type)
    {
        for (int i = 0; i < CityWarMonsterArr.Length; ++i)
        {
            if (type == CityWarMonsterArr[i].GetOccupyType())
            {
                return CityWarMonsterArr[i].gameObject;
            }
        }
        return null;
    }
}
