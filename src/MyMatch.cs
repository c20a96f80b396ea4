/*
 * Drives one match card that shows two families side by side, with index 0 on the left and 1 on
 * the right in every paired array. Start hides Root and listens for betting info. Each SetContent
 * overload shows Root, calls refresh to clear markers left from earlier use, then writes the
 * status, the time or score, and the names. The knockout overload also stores betid:
 * Showstatusknocout uses it to request betting info, OnGetsurrportRate uses it to read support
 * rates once the PK service raises onGetBettingInfo, and OnClickDianzan sends it with the chosen
 * side.
 */
using UnityEngine;



using UnityEngine.UI;

using System;

using CyteTia;

using CyteTia.Framework;


using net;


public class MyMatch : MonoBehaviour

{

    public Text MatchTime;

    public Text dirvic;

    public Image vs;

    public Text result;

    public Text bifenText;

    /// <summary>
    /// Each of these paired arrays is indexed by side: 0 is the left family and 1 the right.
    /// </summary>
    public Text[] m_FamilyNameText = new Text[2];//文本，对战家族名称

    public Text[] Score = new Text[2];//文本，场次积分

    public Image[] vicimg = new Image[2];//胜利标志

    public Image[] failedimg = new Image[2];//失败标志

    public Button[] dianzan = new Button[2];//为支持方点赞的按钮

    public Text[] weizhi = new Text[2];//右上角，是否为自己家族

    public Text[] gongxi = new Text[2];//分组赛中在2队中间，显示“恭喜所属家族晋级”的信息

    /// <summary>
    /// Index 0 is empty so that a weekday value from 1 to 7 indexes its name directly.
    /// </summary>
    private string[] days = { string.Empty, "一", "二", "三", "四", "五", "六", "天" };

    /// <summary>
    /// Set only by the knockout SetContent. The own-match overload leaves it unchanged, so it keeps
    /// the previous value or the default 0.
    /// </summary>
    private ulong betid;

    public GameObject Root;

    /// <summary>
    /// Fallback names shown by SetknockOutName when the server sends an empty family name for that
    /// side.
    /// </summary>
    public string[] weizhiEnemyName = new string[2];

    /// <summary>
    /// Puts the card in a neutral state before new content is written: markers, position labels and
    /// scores hidden, the vs image shown. It is needed because cards are reused. Only gongxi and
    /// bifenText are null-checked; every other reference must be assigned.
    /// </summary>
    void refresh()

    {

        vicimg[0].gameObject.SetActive(false);



        vicimg[1].gameObject.SetActive(false);



        failedimg[0].gameObject.SetActive(false);



        failedimg[1].gameObject.SetActive(false);



        vs.gameObject.SetActive(true);



        dirvic.gameObject.SetActive(false);



        weizhi[0].gameObject.SetActive(false);



        weizhi[1].gameObject.SetActive(false);



        Score[0].enabled = false;



        Score[1].enabled = false;

        if (gongxi[0] != null)

        {

            gongxi[0].enabled = false;

        }

        if (gongxi[1] != null)

        {

            gongxi[1].enabled = false;

        }

        if (bifenText != null)

        {

            bifenText.enabled = false;

        }

    }



    /// <summary>
    /// Sets the knockout status label and colour and decides the like buttons. For matches not yet
    /// started, both buttons are shown but are interactable only when this card's round equals the
    /// service's current knockout round. Statuses not listed in the switch leave the label
    /// untouched.
    /// </summary>
    void Showstatusknocout(EnmFamilyCupOneMatchStatus s, int round)

    {

        IFamilyPKSys sys = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;

        if (sys == null)

        {

            return;

        }

        int CurRound = sys.GetKnockoutRound();

        switch (s)

        {

            case EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_INIT:

            case EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_PREPARE:

                result.text = "未開始";

                result.color = Color.white;

                dianzan[0].gameObject.SetActive(true);

                dianzan[1].gameObject.SetActive(true);

                if (CurRound != round)

                {

                    UI_Utl.SetButtonGrey(dianzan[0].gameObject, false);

                    UI_Utl.SetButtonGrey(dianzan[1].gameObject, false);

                    dianzan[0].interactable = false;

                    dianzan[1].interactable = false;

                }

                else

                {

                    UI_Utl.SetButtonGrey(dianzan[0].gameObject, false);

                    UI_Utl.SetButtonGrey(dianzan[1].gameObject, false);

                    dianzan[0].interactable = true;

                    dianzan[1].interactable = true;

                }

                // The reply is not handled here. It arrives when the service raises
                // onGetBettingInfo, which calls OnGetsurrportRate.
                WarGambleMgr.Instance.RequestBettingInfo(betid);

                break;

            case EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_IN_MATCH:

                result.text = "比賽中";

                result.color = Color.green;

                weizhi[0].gameObject.SetActive(true);

                weizhi[1].gameObject.SetActive(true);

                dianzan[0].gameObject.SetActive(false);

                dianzan[1].gameObject.SetActive(false);

                break;

            case EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_COMPLETE:

                result.text = "已結束";

                result.color = Color.red;

                dianzan[0].gameObject.SetActive(false);

                dianzan[1].gameObject.SetActive(false);

                break;

        }

    }

    /// <summary>
    /// Root stays hidden until a SetContent call shows it. Start runs once before the first frame,
    /// so SetContent must run after Start for the card to stay visible.
    /// </summary>
    void Start()

    {

        IFamilyPKSys sys = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;

        if (sys != null)

        {

            sys.onGetBettingInfo.RegisterHandler(OnGetsurrportRate);

        }

        Root.gameObject.SetActive(false);

    }



    void OnDestroy()

    {

        IFamilyPKSys sys = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;

        if (sys != null)

        {

            sys.onGetBettingInfo.UnregisterHandler(OnGetsurrportRate);

        }

    }



    /// <summary>
    /// Status display for the own-match page. Unlike the knockout variant, it leaves the like
    /// buttons and betting untouched and shows the position labels for the first two status groups
    /// only.
    /// </summary>
    void Showstatus(EnmFamilyCupOneMatchStatus s)

    {

        switch (s)

        {

            case EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_INIT:

            case EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_PREPARE:

                result.text = "未開始";

                result.color = Color.white;

                weizhi[0].gameObject.SetActive(true);

                weizhi[1].gameObject.SetActive(true);

                break;

            case EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_IN_MATCH:

                result.text = "比賽中";

                result.color = Color.green;

                weizhi[0].gameObject.SetActive(true);

                weizhi[1].gameObject.SetActive(true);

                break;

            case EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_COMPLETE:

                result.text = "已結束";

                result.color = Color.red;

                break;

        }

    }



    /// <summary>
    /// idx is the side (0 left, 1 right). The service receives it together with this card's betid.
    /// </summary>
    public void OnClickDianzan(int idx)

    {

        IFamilyPKSys sys = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;

        if (sys != null)

        {

            sys.OnClickFamilyPkDianZanBtn(betid, idx);

        }

    }



    /// <summary>
    /// Writes one side of a knockout card. The name gets a bracketed country prefix, or falls back
    /// to weizhiEnemyName[i] when empty. The result markers and the name styling run only when the
    /// family service exists.
    /// </summary>
    void SetknockOutName(ENMCountryID countryid, string familyname, EnmFamilyCupOneMatchResult rs, int i, int round)

    {

        // 家族名称

        if (familyname != string.Empty)

        {

            m_FamilyNameText[i].text = "【" + ActorUtility.GetCountryShortName(countryid) + "】" + familyname;

        }

        else

        {

            m_FamilyNameText[i].text = weizhiEnemyName[i];

        }



        IFamilySys sys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);

        if (sys != null)

        {

            // 胜利失败

            if (rs == EnmFamilyCupOneMatchResult.ENM_FAMILY_CUP_ONE_MATCH_RESULT_WIN)

            {

                Score[i].enabled = true;

                Score[i].text = "晉級";

                vicimg[i].gameObject.SetActive(true);

                // In round 2 both winner and loser get a message under their name, with different
                // texts for each result.
                if (round == 2)

                {

                    gongxi[i].enabled = true;

                    gongxi[i].text = "恭喜該家族參與本服決賽";

                }

            }

            else if (rs == EnmFamilyCupOneMatchResult.ENM_FAMILY_CUP_ONE_MATCH_RESULT_LOSE)

            {

                Score[i].enabled = true;

                Score[i].text = "淘汰";

                failedimg[i].gameObject.SetActive(true);

                if (round == 2)

                {

                    gongxi[i].enabled = true;

                    gongxi[i].text = "恭喜該家族榮獲本服3-4名";

                }

            }



            // 为自己服务器的家族标注颜色，为他人服务器的家族标注颜色

            if (sys.familyData.szFamilyName == familyname)

            {

                m_FamilyNameText[i].GetComponents<Outline>()[0].enabled = true;

                m_FamilyNameText[i].GetComponents<UiEffect.GradientColor>()[0].enabled = true;

                Score[i].color = Color.cyan;

                weizhi[i].color = Color.cyan;

                if (gongxi[i] != null)

                {

                    gongxi[i].color = Color.cyan;

                }

                // Greys out the opposite side's like button. This runs after Showstatusknocout, so
                // it overrides the interactable setting made there.
                if (i == 0)//左边为自己家族

                {

                    UI_Utl.SetButtonGrey(dianzan[1].gameObject, true);

                    dianzan[1].interactable = false;

                }

                else //右边为自己家族

                {

                    UI_Utl.SetButtonGrey(dianzan[0].gameObject, true);

                    dianzan[0].interactable = false;

                }

            }

            else//为他人家族

            {

                weizhi[i].color = Color.white;

                if (gongxi[i] != null)

                {

                    gongxi[i].color = Color.white;

                }

                // Families that are not the player's get the second styling only when a result is
                // known. Winners keep a white score and losers a grey one.
                if (rs == EnmFamilyCupOneMatchResult.ENM_FAMILY_CUP_ONE_MATCH_RESULT_WIN)

                {

                    m_FamilyNameText[i].GetComponents<Outline>()[1].enabled = true;

                    m_FamilyNameText[i].GetComponents<UiEffect.GradientColor>()[1].enabled = true;

                    Score[i].color = Color.white;

                }

                else if (rs == EnmFamilyCupOneMatchResult.ENM_FAMILY_CUP_ONE_MATCH_RESULT_LOSE)

                {

                    m_FamilyNameText[i].GetComponents<Outline>()[1].enabled = true;

                    m_FamilyNameText[i].GetComponents<UiEffect.GradientColor>()[1].enabled = true;

                    Score[i].color = Color.gray;

                }

            }

        }

    }



    /// <summary>
    /// Knockout card. The order matters: refresh clears old state, Showstatusknocout sets the
    /// buttons, and SetknockOutName may then disable one of them for the player's own family.
    /// </summary>
    public void SetContent(FamilyCupKnockOutSingleInfoForClient info, int round)

    {

        Root.gameObject.SetActive(true);

        refresh();

        betid = info.ullBetID;



        // 设置比赛时间和状态

        Showstatusknocout((EnmFamilyCupOneMatchStatus)info.bStatus, round);



        // Finished matches show both sides' remaining scores and the battle duration in minutes
        // and seconds from bBattleMin and bBattleSec.
        if (info.bStatus == (byte)EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_COMPLETE)

        {

            if (bifenText != null)

            {

                bifenText.enabled = true;

                bifenText.text = "剩餘積分:" + info.astFamilyCupKnockOutFamilyInfo[0].iScore + ":" + info.astFamilyCupKnockOutFamilyInfo[1].iScore + '\n'

                       + "戰鬥時長:" + info.bBattleMin + "分" + info.bBattleSec + "秒";

            }

        }

        else

        {

            IFamilyPKSys sys = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;

            if (sys != null)

            {

                int CurRound = sys.GetKnockoutRound();

                // Unfinished matches show the war time only on cards of the current knockout
                // round. Cards of other rounds leave bifenText hidden.
                if ((bifenText != null) && (CurRound == round))

                {

                    bifenText.enabled = true;

                    int ts = sys.GetWarTime();

                    System.DateTime dt = TimeUtility.GetDateTime(ts);

                    //日期xx点xxx开始

                    string begintime = "開戰";

                    if (info.bStatus == (byte)EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_IN_MATCH)

                    {

                        begintime = "結束";

                    }

                    // Month and day go on one line, and hour and minute on the next, followed by
                    // the start or end label. The minute is zero-padded but the hour is not: 9:05
                    // shows as 9:05 and 14:30 as 14:30.
                    bifenText.text = dt.Month.ToString() + "月" + dt.Day.ToString() + "日" + '\n' + dt.Hour.ToString() + ":" + (dt.Minute < 10 ? "0" : string.Empty) + dt.Minute.ToString() + begintime;

                }

            }

        }

        // 设置对阵家族名称

        SetknockOutName((ENMCountryID)info.astFamilyCupKnockOutFamilyInfo[0].bCountryID, StringUtility.UTF8BytesToString(ref info.astFamilyCupKnockOutFamilyInfo[0].szFamilyName), (EnmFamilyCupOneMatchResult)info.astFamilyCupKnockOutFamilyInfo[0].bResult, 0, round);

        SetknockOutName((ENMCountryID)info.astFamilyCupKnockOutFamilyInfo[1].bCountryID, StringUtility.UTF8BytesToString(ref info.astFamilyCupKnockOutFamilyInfo[1].szFamilyName), (EnmFamilyCupOneMatchResult)info.astFamilyCupKnockOutFamilyInfo[1].bResult, 1, round);

    }



    /// <summary>
    /// Every card registers this handler, so one betting reply runs it on all cards. Each card
    /// looks up only its own betid, and a card with no cached entry stays unchanged.
    /// </summary>
    void OnGetsurrportRate()

    {

        CSResBettingInfo info;

        if (WarGambleMgr.Instance.dicWarGambleInfo.TryGetValue(betid, out info))

        {

            if (gongxi[0] != null)

            {

                gongxi[0].enabled = true;

                // Overwrites gongxi, replacing any round-2 message with the side's support number
                // followed by a percent sign.
                gongxi[0].text = "支持率" + info.astBettingCampInfo[0].iSuportNum + "%";

            }

            if (gongxi[1] != null)

            {

                gongxi[1].enabled = true;

                gongxi[1].text = "支持率" + info.astBettingCampInfo[1].iSuportNum + "%";

            }

        }

    }



    // 我的比赛页面

    public void SetContent(OneSelfFamilyCupInfo info)

    {

        Root.gameObject.SetActive(true);

        refresh();

        // With bWeekDay 3, bHour 20 and bMin 5 this gives the third day name and then 20:05. The
        // minute is padded with a zero and the hour is not.
        MatchTime.text = "周" + days[info.bWeekDay]

            + info.bHour + (info.bMin < 10 ? ":0" : ":") + info.bMin;

        Showstatus((EnmFamilyCupOneMatchStatus)info.bStatus);

        // A win marks left victory and right defeat, and a loss the reverse. A bye swaps the vs
        // image for dirvic and shows only the left score. Any other result keeps both scores
        // hidden even though their text is set below.
        switch ((EnmFamilyCupOneMatchResult)info.bResult)

        {

            case EnmFamilyCupOneMatchResult.ENM_FAMILY_CUP_ONE_MATCH_RESULT_WIN:

                vicimg[0].gameObject.SetActive(true);

                failedimg[1].gameObject.SetActive(true);

                Score[0].enabled = true;

                Score[1].enabled = true;

                break;

            case EnmFamilyCupOneMatchResult.ENM_FAMILY_CUP_ONE_MATCH_RESULT_LOSE:

                vicimg[1].gameObject.SetActive(true);

                failedimg[0].gameObject.SetActive(true);

                Score[0].enabled = true;

                Score[1].enabled = true;

                break;

            case EnmFamilyCupOneMatchResult.ENM_FAMILY_CUP_ONE_MATCH_RESULT_BYE:

                vicimg[0].gameObject.SetActive(true);

                vs.gameObject.SetActive(false);

                dirvic.gameObject.SetActive(true);

                Score[0].enabled = true;

                break;

        }

        Score[0].text = "+" + info.iSelfScore.ToString();

        Score[1].text = "+" + info.iEnemyScore.ToString();

        IFamilySys sys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);

        if (sys != null)

        {

            // The own side's country comes from the hero's attribute, not from the match info.
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();

            byte country = hero.Attribute.GetByteAttribute(HeroAttr.HA_COUNTRY_ID);

            m_FamilyNameText[0].text = "【" + ActorUtility.GetCountryShortName((ENMCountryID)country) + "】" + sys.familyData.szFamilyName;

        }

        string szFamilyName = StringUtility.UTF8BytesToString(ref info.szEnemyFamilyName);

        if (szFamilyName != string.Empty)

        {

            m_FamilyNameText[1].text = "【" + ActorUtility.GetCountryShortName((ENMCountryID)info.bEnemyCountryID) + "】" + szFamilyName;

        }

        else

        {

            m_FamilyNameText[1].text = "未知家族";

        }



        IFamilyPKSys pkSys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);

        // While the group stage is running, the opponent stays hidden until the match is complete,
        // overriding the name set above.
        if ((pkSys != null) && pkSys.isInGroupMatch() && info.bStatus != (byte)EnmFamilyCupOneMatchStatus.ENM_FAMILY_CUP_ONE_MATCH_STATUS_COMPLETE)

        {

            m_FamilyNameText[1].text = "未知家族";

        }

    }

}
