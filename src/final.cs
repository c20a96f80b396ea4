/*
 * Fills a two-sided results panel for a family cup knockout match, where index 0 is the left
 * family and index 1 the right in every paired array. Start registers two handlers with the family
 * PK system. Each knockout callback for round 3 activates the first child, records the bet id and
 * requests betting info. It then fills in names, country icons, result banners, score, fight
 * power, duration and match status. The betting-info callback later reads support rates for that
 * bet id, the like buttons send the same id with the chosen side, and OnDestroy unregisters both
 * handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class final : MonoBehaviour
{
    public Image vs;
    /// <summary>
    /// Every per-side array is indexed by side, 0 for left and 1 for right, matching the index
    /// passed to SetknockOutName.
    /// </summary>
    public Text[] m_MyNameText = new Text[2];
    public Text[] MyScore = new Text[2];
    public Text[] m_MyFamilyText = new Text[2];
    public Text[] m_dailingText = new Text[2];
    public Text[] gongxi = new Text[2];
    public Image[] vicimg = new Image[2];
    public Image[] failedimg = new Image[2];
    public Image[] rank = new Image[2];
    public Image[] rank2 = new Image[2];
    public Image[] countryicons = new Image[2];
    public Button[] dianzan = new Button[2];
    public Image[] Head = new Image[2];
    public Text[] weizhijiazu = new Text[2];
    /// <summary>
    /// Used as the displayed name when a side has no family name, so it needs an entry for each
    /// side index.
    /// </summary>
    public string[] weizhiEnemyName;
    public GameObject[] yizhijiazu = new GameObject[2];

    public Text bifenText;
    public Text TimeText;
    public Text result;
    public Text zhanliText;
    public GameObject bifenRoot;
    /// <summary>
    /// Set from the round-3 match data and shared by the support-rate lookup and the like buttons,
    /// so both refer to the match that was shown last.
    /// </summary>
    private ulong betid;

    void SetknockOutName(net.ENMCountryID countryid,string familyname, string leadername,net.EnmFamilyCupOneMatchResult rs, int i)
    {
        // An empty family name marks an unknown side: its like button is hidden and the
        // placeholder name fills the name field. Otherwise the family name goes into m_MyNameText
        // and the leader name into m_MyFamilyText.
        if (familyname == string.Empty)
        {
            dianzan[i].gameObject.SetActive(false);
            m_MyNameText[i].text = weizhiEnemyName[i];
            m_MyFamilyText[i].text = "未知玩家";
        }
        else
        {
            m_MyFamilyText[i].text = leadername;
            m_MyNameText[i].text = familyname;
            
        }

        var spriteMgr = CyteTia.Framework.GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
        if (spriteMgr != null)
        {
            Sprite sprite = null;
            // Country IDs 1 to 5 each pick a different sprite from the same atlas. Any other ID
            // leaves the current icon as it was.
            switch (countryid)
            {
                case net.ENMCountryID.ENM_CID_1:
                    sprite = spriteMgr.LoadSingleSpriteInMultipleSprite("Resources/UI/Texture/Reward/Reward_rgbs", "UI_CreateRole_Qing_RGB");
                    break;

                case net.ENMCountryID.ENM_CID_2:
                    sprite = spriteMgr.LoadSingleSpriteInMultipleSprite("Resources/UI/Texture/Reward/Reward_rgbs", "UI_CreateRole_Yang_RGB");
                    break;

                case net.ENMCountryID.ENM_CID_3:
                    sprite = spriteMgr.LoadSingleSpriteInMultipleSprite("Resources/UI/Texture/Reward/Reward_rgbs", "UI_CreateRole_Jing_RGB");
                    break;

                case net.ENMCountryID.ENM_CID_4:
                    sprite = spriteMgr.LoadSingleSpriteInMultipleSprite("Resources/UI/Texture/Reward/Reward_rgbs", "UI_CreateRole_Yi_RGB");
                    break;

                case net.ENMCountryID.ENM_CID_5:
                    sprite = spriteMgr.LoadSingleSpriteInMultipleSprite("Resources/UI/Texture/Reward/Reward_rgbs", "UI_CreateRole_Yu_RGB");
                    break;
            }

            if (sprite != null)
            {
                countryicons[i].sprite = sprite;
                countryicons[i].SetNativeSize();
            }
        }


        var familyMgr = CyteTia.Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
        if (familyMgr != null)
        {
            // Only WIN and LOSE results show a banner and a message; any other result leaves those
            // elements untouched.
            if (rs == net.EnmFamilyCupOneMatchResult.ENM_FAMILY_CUP_ONE_MATCH_RESULT_WIN)
            {
                vicimg[i].gameObject.SetActive(true);
                rank[i].gameObject.SetActive(true);
                gongxi[i].enabled = true;
                gongxi[i].text = "恭喜獲得本服冠軍 擁有中立區專屬雕像";
            }
            else if (rs == net.EnmFamilyCupOneMatchResult.ENM_FAMILY_CUP_ONE_MATCH_RESULT_LOSE)
            {
                failedimg[i].gameObject.SetActive(true);
                rank2[i].gameObject.SetActive(true);
                gongxi[i].enabled = true;
                gongxi[i].text = "恭喜獲得本服亞軍";
            }


            // When the player's own family name equals this side's name, the side is shown in cyan
            // and the first outline and gradient components are enabled. Otherwise it is shown in
            // white with the second pair, so the name text needs two of each. Components are
            // picked by their order on the object.
            if (familyMgr.familyData.szFamilyName == familyname)
            {
                m_MyFamilyText[i].color = Color.cyan;
                m_dailingText[i].color = Color.cyan;
                MyScore[i].color = Color.cyan;
                m_MyNameText[i].GetComponents<Outline>()[0].enabled = true;
                m_MyNameText[i].GetComponents<UiEffect.GradientColor>()[0].enabled = true;
                // The opponent's button is greyed and disabled, so only the player's own side
                // stays likeable. For example, with the own family at i = 0, dianzan[1] is
                // disabled.
                if (i == 0)
                {
                    UI_Utl.SetButtonGrey(dianzan[1].gameObject);
                    dianzan[1].interactable = false;
                }
                else
                {
                    UI_Utl.SetButtonGrey(dianzan[0].gameObject);
                    dianzan[0].interactable = false;
                }
            }
            else
            {
                m_MyFamilyText[i].color = Color.white;
                m_MyNameText[i].GetComponents<Outline>()[1].enabled = true;
                m_MyNameText[i].GetComponents<UiEffect.GradientColor>()[1].enabled = true;
                m_dailingText[i].color = Color.white;
                MyScore[i].color = Color.white;
            }

        }
    }

    void OnGetsurrportRate()
    {
        net.CSResBettingInfo bettingInfo;
        // Reads the stored info for betid, so rates appear only for the match filled in last. Camp
        // 0 goes to the left score and camp 1 to the right, each shown with a percent suffix.
        if (WarGambleMgr.Instance.dicWarGambleInfo.TryGetValue(betid, out bettingInfo))
        {
            MyScore[0].enabled = true;
            MyScore[0].text = "支持率" + bettingInfo.astBettingCampInfo[0].iSuportNum+"%";
            
            MyScore[1].enabled = true;
            MyScore[1].text = "支持率" + bettingInfo.astBettingCampInfo[1].iSuportNum + "%";

        }
    }

    void OnGetKnockout(net.CSResFamilyCupKnockOutInfo data,int round)
    {
        var infos = data.astFamilyCupKnockOutSingleInfo;
        // Only round 3 is handled, and other rounds leave the panel untouched. Only the first
        // match entry is read, and its two family entries become the left and right sides.
        if (round == 3)
        {
            gameObject.transform.GetChild(0).gameObject.SetActive(true);

            betid = infos[0].ullBetID;
            var bStatus = infos[0].bStatus;
            //确定没有玩家的情况，不知道为什么的玩家情况显示自己，只好用非常手段使用敌人
            var left = infos[0].astFamilyCupKnockOutFamilyInfo[0];
            var right = infos[0].astFamilyCupKnockOutFamilyInfo[1];
            // Requested before the names are filled in; the rates arrive later through
            // OnGetsurrportRate.
            WarGambleMgr.Instance.RequestBettingInfo(betid);
            SetknockOutName((net.ENMCountryID)left.bCountryID,StringUtility.UTF8BytesToString(ref left.szFamilyName), StringUtility.UTF8BytesToString(ref left.szMasterName),(net.EnmFamilyCupOneMatchResult)left.bResult, 0);
            SetknockOutName((net.ENMCountryID)right.bCountryID, StringUtility.UTF8BytesToString(ref right.szFamilyName), StringUtility.UTF8BytesToString(ref right.szMasterName), (net.EnmFamilyCupOneMatchResult)right.bResult, 1); 
            bifenText.text = "剩餘積分:" + left.iScore + ":" + right.iScore;
            // Fight power is shown in units of ten thousand using integer division, so 1234567
            // shows as 123w.
            zhanliText.text = "出戰戰力:" + left.iFightPower / 10000+"w:" + right.iFightPower / 10000+"w" ;

            // Seconds below 10 get a leading zero, so 3 minutes and 5 seconds shows 3分05秒.
            TimeText.text = "戰鬥時長:" + infos[0].bBattleMin + "分" + (infos[0].bBattleSec < 10 ? "0" : "") + infos[0].bBattleSec + "秒";
            var mgr = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;
            string preResult = "未開始";
            if (mgr != null)
            {
                var rd = mgr.GetKnockoutRound();
                //只有当时间是当前轮时才显示
                if (rd == round)
                {
                    // The war time is converted through TimeUtility into a date, and minutes below
                    // 10 are zero-padded, so 20:05 rather than 20:5.
                    int warTime = mgr.GetWarTime();
                    var pTime = TimeUtility.GetDateTime(warTime);
                    preResult = pTime.Month.ToString() + "月" + pTime.Day.ToString() + "日\n" + pTime.Hour.ToString() + ":" + (pTime.Minute >= 10 ? "" : "0") + pTime.Minute.ToString() + "開戰";
                }
            }
            // INIT and PREPARE show the start text and make both like buttons visible again,
            // including one hidden for an unknown side; outside the current round those buttons
            // are greyed and disabled. IN_MATCH and COMPLETE hide both buttons, and only COMPLETE
            // reveals the score area. Any other status leaves these elements as they were.
            switch ((net.EnmFamilyCupOneMatchStatus)bStatus)
            {
                case net.EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_INIT:
                case net.EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_PREPARE:
                    result.text =preResult;
                    result.color = Color.white;
                    bifenRoot.SetActive(false);
                    if (mgr != null)
                    {
                        dianzan[0].gameObject.SetActive(true);
                        dianzan[1].gameObject.SetActive(true);
                        var nowRound = mgr.GetKnockoutRound();
                        if (nowRound != round)
                        {
                            UI_Utl.SetButtonGrey(dianzan[0].gameObject, false);
                            UI_Utl.SetButtonGrey(dianzan[1].gameObject, false);
                            dianzan[0].interactable = false;
                            dianzan[1].interactable = false;
                        }
                    }
                    break;
                case net.EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_IN_MATCH:
                    result.text = "比賽中";
                    result.color = Color.green;
                    bifenRoot.SetActive(false);
                    dianzan[0].gameObject.SetActive(false);
                    dianzan[1].gameObject.SetActive(false);

                    break;
                case net.EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_COMPLETE:
                    result.text = "已結束";
                    result.color = Color.red;
                    bifenRoot.SetActive(true);
                    dianzan[0].gameObject.SetActive(false);
                    dianzan[1].gameObject.SetActive(false);
                    break;
            }
        }
    }
    // Use this for initialization
    void Start()
    {
        var mgr= (IFamilyPKSys)CyteTia.Framework.GameKernel.Get( EServiceType.FamilyPKSys);
        if (mgr != null)
        {
            // Registered in Start and removed in OnDestroy, so the system stops holding these
            // methods once the panel is gone.
            mgr.onGetKnockoutMatchCallback.RegisterHandler(OnGetKnockout);
            mgr.onGetBettingInfo.RegisterHandler(OnGetsurrportRate);
        }
       
       
    }

    void OnDestroy()
    {
        var mgr = (IFamilyPKSys)CyteTia.Framework.GameKernel.Get(EServiceType.FamilyPKSys);
        if (mgr != null)
        {
            mgr.onGetKnockoutMatchCallback.UnregisterHandler(OnGetKnockout);
            mgr.onGetBettingInfo.UnregisterHandler(OnGetsurrportRate);
        }
    }

    public void OnClickDianzan(int idx)
    {
        var mgr = (IFamilyPKSys)CyteTia.Framework.GameKernel.Get(EServiceType.FamilyPKSys);
        if (mgr != null)
        {
          // idx is the side index, 0 for left and 1 for right, and it is sent with betid as set by
          // the last round-3 callback.
          mgr.OnClickFamilyPkDianZanBtn(  betid, idx);
        }
    }
}
