/*
 * Fills the end-of-war result panel from a CSNotifyWarResult and lets the player claim rewards or
 * share the result. Start fetches the stored result from the country system and passes it to
 * BuildWarResult. BuildWarResult works out whether the hero's country, or its ally, was the
 * attacking or the defending side. From that side's view it fills the country names, the win or
 * lose image and sound, and both kill-rank lists. It then builds the share record, the treasury
 * line and the achievement reward rows, in that order. The claim button and the close button both
 * end in GetReward, which requests the reward and destroys the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using System.Xml.Serialization;
using net;
using CyteTia.Framework;

//国战结算面板
public class CountryWarRewardAccount : MonoBehaviour
{

    /// <summary>
    /// Read by BuildShareInfo through TimeUtility.GetDateTime for the share record's start time.
    /// Nothing in this class sets it, so it must already hold its value when BuildWarResult runs.
    /// </summary>
    public int iWarBeginTime;//国战开始时间
    /// <summary>
    /// Read the same way for the share record's end time.
    /// </summary>
    public int iWarEndTime;//国战结束时间

    private enum EnmLoadResType
    {
        Res_KillRank_Ours,          //进攻方、防守方 击杀排行
        Res_KillRank_Theirs,
    }
    /// <summary>
    /// Given m_spriteWin or m_spriteLose by BuildResultImg, judged from the hero's side.
    /// </summary>
    public Image m_WarResultImg;      //胜败图片

    public Sprite m_spriteWin;
    public Sprite m_spriteLose;

    public Text m_MyCountry;                //我方阵营
    /// <summary>
    /// Moved to y 205 when the ally line is shown and to y 175 when it is hidden.
    /// </summary>
    public RectTransform m_RectTextMyCountry;
    public Text m_MyAllCountry;             //我方同盟
    public Text m_EnemyCountry;             //敌方阵营
    public RectTransform m_RectTextEnemyCountry;
    public Text m_EnemyAllCountry;          //敌方友方
    public Text m_WarTreasuryText;          //国库奖励

    public WarBattleGameCenterReward kWarBattleGameCenterReward;    //战争中联赛奖励

    /// <summary>
    /// Parent for the rows made by BuildWarAwardList; this class only adds rows to it and never
    /// clears them.
    /// </summary>
    public GameObject m_RewardList;         //战功列表
    /// <summary>
    /// Template cloned once per shown achievement; a clone is only filled if it carries
    /// WarBattleRewardItem.
    /// </summary>
    public GameObject m_RewardItem;         //战功奖励

    /// <summary>
    /// Holds the rows for the hero's own side, whichever of attacker or defender that is.
    /// </summary>
    public GameObject m_KillRankOurs;       //击杀排行我方
    public GameObject m_KillRankTheirs;     //击杀排行敌方
    public GameObject m_MyKillItem;
    public GameObject m_EnemyKillItem;
    /// <summary>
    /// Placeholder cloned for each unused slot of a rank array.
    /// </summary>
    public GameObject m_KillEmptyItem;

    /// <summary>
    /// Audio event name; an empty value means no sound is played.
    /// </summary>
    public string m_CountryWarWinSound;
    public string m_CountryWarLoseSound;

    public GameObject m_GetBtn;             //领取奖励按钮，玩家可以直接关闭面板
    public GameObject m_ShareBtn;           //分享按钮

    /// <summary>
    /// Rebuilt by BuildShareInfo each time a result is shown and handed to the share system;
    /// OnClickShare passes no record, so the share uses what that system already holds.
    /// </summary>
    CyteTia.WarShareInfo shareInfo;


    static public readonly byte bWeixinGameCenterRewardNumber = 102; //公众平台上的战功数量

    // Use this for initialization
    void Start()
    {

        // The result is read from the country war object rather than passed in, so it must be
        // stored there before the panel starts; a null result is ignored by BuildWarResult.
        ICountrySys kCountrySys = CyteTia.Framework.GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        if (kCountrySys != null)
        {
            CSNotifyWarResult kCSNotifyWarResult = kCountrySys.GetCountryWar().GetNotifyWarResult();
            BuildWarResult(kCSNotifyWarResult);
        }
    }
    //显示国战结果
    public void BuildWarResult(CSNotifyWarResult kCSNotifyWarResult)
    {
        if (kCSNotifyWarResult == null)
        {
            return;
        }

        // Without the hero no side can be chosen, so the method returns with nothing filled.
        SceneActor Target = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        if (Target == null)
        {
            return;
        }

        // The country ID is read as a byte attribute and compared with the byte fields of the
        // result.
        int iHeroCountryID = Target.Attribute.GetByteAttribute((int)eActorAttribute.ACTOR_ATT_COUNTRY_ID);
        bool bisWinner = false;
        // The hero is on the attack side if his country is the attacker or the attacker's ally. If
        // he matches neither side, both branches are skipped: names, image and kill ranks stay as
        // they were, but share, treasury and rewards are still built.
        if (kCSNotifyWarResult.bAttCountry == iHeroCountryID
            || kCSNotifyWarResult.bAttAllyCountry == iHeroCountryID)
        {
            
            // The main attacking country is shown as ours even when the hero belongs to the ally.
            m_MyCountry.text = CountrySys.GetCountryNameByID((ENMCountryID)kCSNotifyWarResult.bAttCountry);

            //国家同盟需要显示出来
            if (kCSNotifyWarResult.bAttAllyCountry != (byte)0)
            {
                m_MyAllCountry.gameObject.SetActive(true);
                m_MyAllCountry.text = CountrySys.GetCountryNameByID((ENMCountryID)kCSNotifyWarResult.bAttAllyCountry);
                m_RectTextMyCountry.anchoredPosition = new Vector2(7, 205);
            }
            else
            {
                m_MyAllCountry.gameObject.SetActive(false);
                m_RectTextMyCountry.anchoredPosition = new Vector2(7, 175);
            }


            // true tells BuildResultImg to judge the win from the attacker and its ally.
            BuildResultImg(true, kCSNotifyWarResult, ref bisWinner);

            m_EnemyCountry.text = CountrySys.GetCountryNameByID((ENMCountryID)kCSNotifyWarResult.bDefCountry);

            //国家同盟需要显示出来
            if (kCSNotifyWarResult.bDefAllyCountry != (byte)0)
            {
                m_EnemyAllCountry.gameObject.SetActive(true);
                m_EnemyAllCountry.text = CountrySys.GetCountryNameByID((ENMCountryID)kCSNotifyWarResult.bDefAllyCountry);
                m_RectTextEnemyCountry.anchoredPosition = new Vector2(215, 205);
            }
            else
            {
                m_EnemyAllCountry.gameObject.SetActive(false);
                m_RectTextEnemyCountry.anchoredPosition = new Vector2(215, 175);
            }

            // true puts attacker ranks in the ours list and defender ranks in the theirs list.
            BuildKillRank(kCSNotifyWarResult.stWarKillRank, true);
        }
        else if (kCSNotifyWarResult.bDefCountry == iHeroCountryID
            || kCSNotifyWarResult.bDefAllyCountry == iHeroCountryID)
        {

            // Mirror of the attack branch, with the defender and its ally as our side.
            m_MyCountry.text = CountrySys.GetCountryNameByID((ENMCountryID)kCSNotifyWarResult.bDefCountry);

            //国家同盟需要显示出来
            if (kCSNotifyWarResult.bDefAllyCountry != (byte)0)
            {
                m_MyAllCountry.gameObject.SetActive(true);
                m_MyAllCountry.text = CountrySys.GetCountryNameByID((ENMCountryID)kCSNotifyWarResult.bDefAllyCountry);
                m_RectTextMyCountry.anchoredPosition = new Vector2(7, 205);
            }
            else
            {
                m_MyAllCountry.gameObject.SetActive(false);
                m_RectTextMyCountry.anchoredPosition = new Vector2(7, 175);
            }


            BuildResultImg(false, kCSNotifyWarResult, ref bisWinner);

            m_EnemyCountry.text = CountrySys.GetCountryNameByID((ENMCountryID)kCSNotifyWarResult.bAttCountry);

            //国家同盟需要显示出来
            if (kCSNotifyWarResult.bAttAllyCountry != (byte)0)
            {
                m_EnemyAllCountry.gameObject.SetActive(true);
                m_EnemyAllCountry.text = CountrySys.GetCountryNameByID((ENMCountryID)kCSNotifyWarResult.bAttAllyCountry);
                m_RectTextEnemyCountry.anchoredPosition = new Vector2(215, 205);
            }
            else
            {
                m_EnemyAllCountry.gameObject.SetActive(false);
                m_RectTextEnemyCountry.anchoredPosition = new Vector2(215, 175);
            }
            BuildKillRank(kCSNotifyWarResult.stWarKillRank, false);
        }

        // Share, treasury and rewards come after the side-specific parts and read only the result,
        // not what those parts set.
        BuildShareInfo(kCSNotifyWarResult);

        //国库奖励
        BuildTreasury(kCSNotifyWarResult);


        // bCnt limits how many entries of stWarAchieve are read.
        BuildWarAwardList(kCSNotifyWarResult.stWarAchieve, kCSNotifyWarResult.bCnt);
    }

    /// <summary>
    /// Builds a fresh share record from the result and the war time fields, then hands it to the
    /// share system and resets that system's circle-share result to None. If there is no hero, it
    /// returns after filling countries and times. In that case the personal rank, kill and assist
    /// numbers stay unset and the share system receives nothing.
    /// </summary>
    private void BuildShareInfo(CSNotifyWarResult kCSNotifyWarResult)
    {
        shareInfo = new CyteTia.WarShareInfo();
        shareInfo.shareType = CyteTia.ShareType.GuoZhanShare;
        shareInfo.attCountryID = (byte)kCSNotifyWarResult.bAttCountry;
        shareInfo.defCountryID = (byte)kCSNotifyWarResult.bDefCountry;
        shareInfo.winCountryID = (byte)kCSNotifyWarResult.bWinCountry;

        shareInfo.startTime = CyteTia.TimeUtility.GetDateTime(iWarBeginTime);
        shareInfo.endTime = CyteTia.TimeUtility.GetDateTime(iWarEndTime);

        SceneActor Target = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        if (Target == null)
        {
           return;
        }

        shareInfo.myRank = kCSNotifyWarResult.iRank;
        shareInfo.myKillNum = kCSNotifyWarResult.iKillNum;
        shareInfo.myAssistNum = kCSNotifyWarResult.iAssistKillNum;


        IShareSystem kShareSystem = CyteTia.Framework.GameKernel.Get<IShareSystem>(EServiceType.ShareSys);
        if (kShareSystem != null)
        {
            kShareSystem.SetWarShareInfo(shareInfo);
            kShareSystem.SetCurrentShareToCircleResult(ShareToCirclResult.None);
        }
    }

    /// <summary>
    /// Writes the treasury line from the hero's point of view. Winners get the win text with the
    /// winning side's silver, and everyone else gets the lose text with the losing side's silver.
    /// Silver and the losing name are chosen by comparing bWinCountry with bAttCountry, and any
    /// other winner value is treated as a defender win. Example: attacker 2 beats defender 3, with
    /// 500 and 200 silver. A hero of country 3 gets the lose text filled with 3's name, 2's name
    /// and 200 formatted by GetSilverStr.
    /// </summary>
    private void BuildTreasury(CSNotifyWarResult kCSNotifyWarResult)
    {
        string winCountry = CountrySys.GetCountryNameByID((ENMCountryID)kCSNotifyWarResult.bWinCountry);
        string loseCountry = string.Empty;

        int winCountrySilver = 0;
        int loseCountrySilver = 0;

        if (kCSNotifyWarResult.bWinCountry == kCSNotifyWarResult.bAttCountry)
        {
            winCountrySilver = (int)kCSNotifyWarResult.iAttackCountrySilver;
            loseCountrySilver = (int)kCSNotifyWarResult.iDefenceCountrySilver;
        }
        else
        {
            winCountrySilver = (int)kCSNotifyWarResult.iDefenceCountrySilver;
            loseCountrySilver = (int)kCSNotifyWarResult.iAttackCountrySilver;
        }

        if (kCSNotifyWarResult.bWinCountry == kCSNotifyWarResult.bAttCountry)
        {
            loseCountry = CountrySys.GetCountryNameByID((ENMCountryID)kCSNotifyWarResult.bDefCountry);
        }
        else
        {
            loseCountry = CountrySys.GetCountryNameByID((ENMCountryID)kCSNotifyWarResult.bAttCountry);
        }

        bool bisWinner = false;

        SceneActor Target = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        IGameTextManager kGameTextManager = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
        if (Target == null || kGameTextManager == null)
        {
            return;
        }
        int iHeroCountryID = Target.Attribute.GetByteAttribute((int)eActorAttribute.ACTOR_ATT_COUNTRY_ID);
        // The hero wins if his country is the winner, or if it is the ally of whichever main
        // country won. For example, a hero of bAttAllyCountry wins when bAttCountry equals
        // bWinCountry.
        if (iHeroCountryID == kCSNotifyWarResult.bWinCountry
           || (iHeroCountryID == kCSNotifyWarResult.bAttAllyCountry
            && kCSNotifyWarResult.bAttCountry == kCSNotifyWarResult.bWinCountry)
           || (iHeroCountryID == kCSNotifyWarResult.bDefAllyCountry
            && kCSNotifyWarResult.bDefCountry == kCSNotifyWarResult.bWinCountry)
            )
        {
            bisWinner = true;
        }

        string sCountryTreasuryInfo = string.Empty;

        if (bisWinner)
        {
            // Slots 1 to 3 must be set before GetGameText, which reads them into the chosen text.
            // The lose path swaps slots 1 and 2, so slot 1 always names the side the text is
            // written for.
            kGameTextManager.SetCustomStringData(1, winCountry);
            kGameTextManager.SetCustomStringData(2, loseCountry);

            string sSilver = TextUtility.GetSilverStr(winCountrySilver);
            kGameTextManager.SetCustomStringData(3, sSilver);

            sCountryTreasuryInfo = kGameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_TREASURY_WIN);
        }
        else
        {
            kGameTextManager.SetCustomStringData(1, loseCountry);
            kGameTextManager.SetCustomStringData(2, winCountry);

            string sSilver = TextUtility.GetSilverStr(loseCountrySilver);
            kGameTextManager.SetCustomStringData(3, sSilver);
            sCountryTreasuryInfo = kGameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_TREASURY_LOSE);
        }

        m_WarTreasuryText.text = sCountryTreasuryInfo;
    }

    /// <summary>
    /// Sets the win or lose sprite for the side chosen by bAttack and plays the matching sound. A
    /// win is counted when bWinCountry equals that side's main country or its ally, and the outcome
    /// is written to isWinner. isAttackWin holds the hero side's win on both the attack and the
    /// defence path.
    /// </summary>
    private void BuildResultImg(bool bAttack, CSNotifyWarResult kCSNotifyWarResult, ref bool isWinner)
    {

        bool isAttackWin = false;
        if (bAttack)
        {
            if (kCSNotifyWarResult.bWinCountry == kCSNotifyWarResult.bAttCountry
                || kCSNotifyWarResult.bWinCountry == kCSNotifyWarResult.bAttAllyCountry)
            {
                m_WarResultImg.sprite = m_spriteWin;
                isAttackWin = true;
            }
            else
            {
                m_WarResultImg.sprite = m_spriteLose;
            }
        }
        else
        {
            if (kCSNotifyWarResult.bWinCountry == kCSNotifyWarResult.bDefCountry
                || kCSNotifyWarResult.bWinCountry == kCSNotifyWarResult.bDefAllyCountry)
            {
                m_WarResultImg.sprite = m_spriteWin;
                isAttackWin = true;
            }
            else
            {
                m_WarResultImg.sprite = m_spriteLose;
            }
        }

        if(isAttackWin)
        {
            // An empty sound name skips playback.
            if (!string.IsNullOrEmpty(m_CountryWarWinSound))
                CyteTia.Framework.Singleton<AudioManager>.Instance.PlayEvent(m_CountryWarWinSound, null, net.ENMGender.ENM_GENDER_INVALID, false);
        }
        else
        {
            if (!string.IsNullOrEmpty(m_CountryWarLoseSound))
                CyteTia.Framework.Singleton<AudioManager>.Instance.PlayEvent(m_CountryWarLoseSound, null, net.ENMGender.ENM_GENDER_INVALID, false);
        }

        isWinner = isAttackWin;
    }

    /// <summary>
    /// Adds one reward row per achievement among the first AchieveNum entries. It skips entries
    /// with no award info, and entries for which the Lua CountryWarSystem IsGameCenterReward call
    /// returns true; that call is given the honor ID, the honor level and the first award ID.
    /// AchieveNum must not exceed the array length, or indexing throws.
    /// </summary>
    void BuildWarAwardList(net.WarAchieve[] stWarAchieve, int AchieveNum)
    {
        for (int i = 0; i < AchieveNum; ++i)
        {
            // Entries with an empty award array are skipped before stWarAwardInfo[0] is read.
            if (stWarAchieve[i].stWarAwardInfo.Length < 1)
            {
                continue;
            }

            if (!CyteTia.LuaScriptMgr.Instance.InvokeFunc<bool, string, string, byte, byte, int>("CalrinorCallSysFunc", false, "CountryWarSystem", "IsGameCenterReward", stWarAchieve[i].bHonorID, stWarAchieve[i].bHonorLevel, stWarAchieve[i].stWarAwardInfo[0].iAwardID))
            {
                GameObject obj = Instantiate(this.m_RewardItem) as GameObject;
                obj.SetActive(true);
                // A fresh instance has no parent, so its root is the object itself. SetParent
                // keeps the world pose by default, so local position, scale and rotation are then
                // reset to place the row at the list origin.
                obj.transform.root.SetParent(m_RewardList.transform);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;

                // A row without WarBattleRewardItem stays an unfilled clone.
                WarBattleRewardItem kWarBattleRewardItem = obj.GetComponent<WarBattleRewardItem>();
                if (kWarBattleRewardItem != null)
                {
                    kWarBattleRewardItem.BuildWarAward(stWarAchieve[i]);
                }
            }
        }
    }

    /// <summary>
    /// Fills the two rank lists from the hero's point of view. With bAttack true, attacker ranks go
    /// to m_KillRankOurs as m_MyKillItem rows and defender ranks go to m_KillRankTheirs as
    /// m_EnemyKillItem rows; false swaps the sources. Each list gets iAttNum or iDefNum ranked
    /// rows, then placeholder rows up to the array length. Example: an array of length 10 with
    /// iAttNum 3 gives ranks 1 to 3 and 7 empty rows.
    /// </summary>
    void BuildKillRank(WarKillRank kRank, bool bAttack)
    {
        if (bAttack)
        {
            for (int i = 0; i < kRank.iAttNum; ++i)
            {
                GameObject obj = Instantiate(this.m_MyKillItem) as GameObject;
                obj.SetActive(true);
                WarBattleAchieve_KillRank kWarBattleAchieve_KillRank = obj.GetComponent<WarBattleAchieve_KillRank>();
                if (kWarBattleAchieve_KillRank != null)
                {
                    // The shown rank is i + 1, so it starts at 1 while the array index starts at
                    // 0.
                    kWarBattleAchieve_KillRank.BuildKillRank(i + 1, kRank.astAttrRankList[i]);
                }
                obj.transform.root.SetParent(m_KillRankOurs.transform);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
            }
            // Starts where the filled rows ended; if the count equals the array length, no
            // placeholders are added.
            for (int i = kRank.iAttNum; i < kRank.astAttrRankList.Length; ++i)
            {
                GameObject obj = Instantiate(this.m_KillEmptyItem) as GameObject;
                obj.SetActive(true);

                obj.transform.root.SetParent(m_KillRankOurs.transform);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
            }

            for (int i = 0; i < kRank.iDefNum; ++i)
            {
                GameObject obj = Instantiate(this.m_EnemyKillItem) as GameObject;
                obj.SetActive(true);
                WarBattleAchieve_KillRank kWarBattleAchieve_KillRank = obj.GetComponent<WarBattleAchieve_KillRank>();
                if (kWarBattleAchieve_KillRank != null)
                {
                    kWarBattleAchieve_KillRank.BuildKillRank(i + 1, kRank.astDefRankList[i]);
                }
                obj.transform.root.SetParent(m_KillRankTheirs.transform);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
            }
            for (int i = kRank.iDefNum; i < kRank.astDefRankList.Length; ++i)
            {
                GameObject obj = Instantiate(this.m_KillEmptyItem) as GameObject;
                obj.SetActive(true);

                obj.transform.root.SetParent(m_KillRankTheirs.transform);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
            }
        }
        else
        {
            // Defence branch: the defender list is now our side and the attacker list theirs.
            for (int i = 0; i < kRank.iDefNum; ++i)
            {
                GameObject obj = Instantiate(this.m_MyKillItem) as GameObject;
                obj.SetActive(true);
                WarBattleAchieve_KillRank kWarBattleAchieve_KillRank = obj.GetComponent<WarBattleAchieve_KillRank>();
                if (kWarBattleAchieve_KillRank != null)
                {
                    kWarBattleAchieve_KillRank.BuildKillRank(i + 1, kRank.astDefRankList[i]);
                }
                obj.transform.root.SetParent(m_KillRankOurs.transform);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
            }
            for (int i = kRank.iDefNum; i < kRank.astDefRankList.Length; ++i)
            {
                GameObject obj = Instantiate(this.m_KillEmptyItem) as GameObject;
                obj.SetActive(true);

                obj.transform.root.SetParent(m_KillRankOurs.transform);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
            }

            for (int i = 0; i < kRank.iAttNum; ++i)
            {
                GameObject obj = Instantiate(this.m_EnemyKillItem) as GameObject;
                obj.SetActive(true);
                WarBattleAchieve_KillRank kWarBattleAchieve_KillRank = obj.GetComponent<WarBattleAchieve_KillRank>();
                if (kWarBattleAchieve_KillRank != null)
                {
                    kWarBattleAchieve_KillRank.BuildKillRank(i + 1, kRank.astAttrRankList[i]);
                }
                obj.transform.root.SetParent(m_KillRankTheirs.transform);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
            }
            for (int i = kRank.iAttNum; i < kRank.astAttrRankList.Length; ++i)
            {
                GameObject obj = Instantiate(this.m_KillEmptyItem) as GameObject;
                obj.SetActive(true);

                obj.transform.root.SetParent(m_KillRankTheirs.transform);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
            }
        }
    }

    /// <summary>
    /// Claiming and closing share GetReward, so either one requests the reward and removes the
    /// panel.
    /// </summary>
    public void OnClickGetReward()
    {
        GetReward();
    }

    public void OnClickShare()
    {
        IShareSystem kShareSystem = CyteTia.Framework.GameKernel.Get<IShareSystem>(EServiceType.ShareSys);
        if (kShareSystem != null)
        {
            // Uses the GuoZhanShare type, the same type BuildShareInfo sets on the record.
            kShareSystem.Share(ShareType.GuoZhanShare, null);
        }
    }

    //关闭面板
    public void OnBtnCloseUI()
    {
        GetReward();
    }
    /// <summary>
    /// Sends the reward request if the country war object exists, then destroys the result UI. The
    /// UI is destroyed even when no request could be sent.
    /// </summary>
    void GetReward()
    {
        ICountrySys kCountrySys = CyteTia.Framework.GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        if (kCountrySys != null)
        {
            CyteTia.CountryWar kCountryWar = kCountrySys.GetCountryWar();
            if (kCountryWar != null)
            {
                kCountryWar.OnReqGetWarBattleReward();
            }
        }

        IUISys kUISystem = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (kUISystem != null)
        {
            kUISystem.DestroyUI(UIID.UIID_CountryWarResultUI);
        }
    }

}
