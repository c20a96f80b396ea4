/*
 * Shows the result panel of the scripted country battle: both country names, up to five hero names
 * per side and one reward item. ShowResult, called from the settle-reply handler, requests the
 * panel load and stores its arguments in static fields that the panel's Start reads. Pressing OK
 * closes the panel and leaves the dungeon.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;

public class FakeCountryWarRewardAccount : MonoBehaviour {

    public UnityEngine.UI.Image m_WarResultImg;

    public Sprite m_spriteWin;

    public Sprite m_spriteLose;

    public Text m_MyCountry;

    public Text m_EnemyCountry;

    /// <summary>
    /// Five labels per side; names beyond the fifth are not shown, so of ten enemy names only the
    /// first five appear.
    /// </summary>
    public Text[] m_mybravesLabel = new Text[5];
    public Text[] m_enemybravesLabel = new Text[5];
    public Text m_WarTreasuryText;

    public CyteTia.IconBox item1;

    public string m_CountryWarWinSound = null;
    /// <summary>
    /// Static so that ShowResult can hand data to the instance that the UI system creates
    /// afterwards.
    /// </summary>
    static string[] m_mybraves;
    static string[] m_enemybraves;
    static int m_mycontry;
    static int m_enemycountry;
    static int itemid1;



    void OnDestroy()
    {
        m_WarResultImg = null;

        m_spriteWin = null;

        m_spriteLose = null;

        m_MyCountry = null;

        m_EnemyCountry = null;

        m_WarTreasuryText = null;

        item1 = null;
    }

	// Use this for initialization
	void Start () {
        // Country IDs are cast to the network enum to look up display names.
        m_MyCountry.text = CountrySys.GetCountryNameByID((net.ENMCountryID)m_mycontry);
        m_EnemyCountry.text = CountrySys.GetCountryNameByID((net.ENMCountryID)m_enemycountry);
        

        // Sized by the player's hero list, capped at the label count; the enemy list is read only
        // while it has a name and a label for the index.
        for (int i=0;i<m_mybraves.Length && i<m_mybravesLabel.Length;i++)
        {
            // When the list comes from the country-battle script, the first of the player's names
            // is the hero's own role name.
            m_mybravesLabel[i].text = m_mybraves[i];
            if (i < m_enemybraves.Length && i < m_enemybravesLabel.Length)
                m_enemybravesLabel[i].text = m_enemybraves[i];
        }
        
        

        // The reward icon is filled only when the props system is available.
        IGamePropsSys pGamePropSys = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
        if (pGamePropSys != null)
        {
            GameProps props1 = pGamePropSys.BuildGameProps((uint)itemid1);
            item1.SetProps(props1, 67);
            item1.gameObject.SetActive(true);
            item1.m_eTipsType = EnmuTipsType.IconTips_NoBtn;
        }
        // The win sound plays only when a sound name is set on the component.
        if (!string.IsNullOrEmpty(m_CountryWarWinSound))
        {
            Framework.Singleton<AudioManager>.Instance.PlayEvent(m_CountryWarWinSound, null, net.ENMGender.ENM_GENDER_INVALID, false);
        }

    }
    /// <summary>
    /// Requests the panel load and then stores the arguments for Start to read.
    /// </summary>
    public static void ShowResult(int mycontry, int enemycontry, string[] mybraves, string[] enemybraves, int item1)
    {
        IUISys uisys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as UISys;
        if (uisys != null)
        {
           
                
                uisys.ReqLoadUI(UIID.UIID_FakeCountryWarResultUI,
                _OnFakeCountryWarResultUILoaded,
                uiLayer : UILayer.UILayer_Illegal);
            
        }
        m_mycontry = mycontry;

        m_enemycountry = enemycontry;

        m_mybraves = mybraves;

        m_enemybraves = enemybraves;

        itemid1 = item1;
    }
    private static void _OnFakeCountryWarResultUILoaded(object obj, GameObject go)
    {
        
    }
    /// <summary>
    /// Closes the panel before leaving the dungeon.
    /// </summary>
    public void OnclickOK()
    {
        IUISys uisys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as UISys;
        if (uisys != null)
        {
            uisys.DestroyUI(UIID.UIID_FakeCountryWarResultUI);
        }

        IDungeonManager dungeonManager = Framework.GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
        if (dungeonManager != null)
        {
            dungeonManager.LeaveDungeon();
        }
    }
}
