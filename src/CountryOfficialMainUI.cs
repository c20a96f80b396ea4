/*
 * Drives the country officials window, switching among three panels: a fixed grid of main
 * officials, a per-city TaiChang assignment panel, and one scroll list shared by four official
 * groups. Start subscribes to the country system's info callback and to an online-status message,
 * then requests country info; OnDestroy removes both subscriptions. Each info callback rebuilds
 * three cached row lists and repaints the grid. A scroll tab points m_CurOfficialRowList at its
 * rows and asks the server about the named holders; _OnResOfficialOnlineInfo later marks the
 * matching rows and refreshes the list. Every tab handler acts only when its toggle turns on, and
 * each one hides the duty tip.
 */
using UnityEngine;
using CyteTia;
using System.Collections.Generic;
using net;
using UnityEngine.UI;
using CyteTia.Framework;
using CountryOfficialData = CyteTia.CountryOfficialData;

public class CountryOfficialMainUI : MonoBehaviour
{
    /// <summary>
    /// The three panel roots are mutually exclusive: every tab handler activates exactly one of
    /// them and deactivates the other two.
    /// </summary>
    public GameObject           m_MainOfficialGo;
    public GameObject           m_ScrollPanelGo;
    public GameObject           m_TaiChangFengGuanPanelGo;
    /// <summary>
    /// Shared by the four scroll tabs. Each tab clears it and reloads it from m_CurOfficialRowList,
    /// and the online-status reply refreshes it.
    /// </summary>
    public DynamicScrollContent m_ScrollContent;
    /// <summary>
    /// Grid slots are filled by InitGuanYuan in the order returned by GetArrangeOfficialList. Slots
    /// 3 and 4 are retitled by the king's gender, so whenever a gender is found the array must hold
    /// at least five entries.
    /// </summary>
    public OfficialNameItem[]   m_OfficialNameItemArr;
    public Button[]             m_BtnsOfficialDuty;
    /// <summary>
    /// One duty tip is shared by all duty buttons: OnClickShowOfficialDuty reparents, places and
    /// fills it, and OnClickCloseTip hides it.
    /// </summary>
    public GameObject m_goOfficialDutyTip;
    public PowerButton m_PowerBtn;

    private CountryOfficial m_CountryOfficial;
    /// <summary>
    /// Holds the rows the scroll list currently shows. For the three cached groups it is the same
    /// list object, so online status written into its rows stays on the cached rows until the next
    /// info callback rebuilds them.
    /// </summary>
    private List<OfficialRow> m_CurOfficialRowList;
    /// <summary>
    /// The three cached group lists are null until the first _OnGetCountryInfo and are replaced
    /// wholesale on each later callback.
    /// </summary>
    private List<OfficialRow> m_JinweijunRowList;
    private List<OfficialRow> m_WuhujiangRowList;
    private List<OfficialRow> m_ZhihuiguanRowList;
    private ICountrySys countrySys;
    /// <summary>
    /// Indexed by the duty button index passed to OnClickShowOfficialDuty, so entry i backs button
    /// i. Entries 3 and 4 are swapped at display time when the king is female.
    /// </summary>
    private string[] m_OfficailDescriptionArr = new string[8]; //襲爵首領 左起排序
    /// <summary>
    /// Cities with this map id are dropped both from the TaiChang panel and from the TaiChang
    /// scroll rows.
    /// </summary>
    private const int COUNRY_CITY_MAP_WANGCHENG = 8;    //王城地图的mapid，策划要求去掉为

    /// <summary>
    /// Holds the last king gender derived by InitGuanYuan; OnClickShowOfficialDuty reads it to
    /// choose between entries 3 and 4.
    /// </summary>
    private net.ENMGender m_kingGender;

    private enum eOfficialTabType
    {
        MainOfficial = 0,   //官员Tab
        TaiChang = 1,       //太常
        JinWeiJun = 2,      //禁卫军
        WuHuJiang = 3,      //五虎将
        ZhiHuiGuan = 4,     //执会官
        MaxCount = 5,
    }

	void Start()
    {
        // Kept in a field because _OnGetCountryInfo reads the official data from it on every
        // callback.
        countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        m_CountryOfficial = countrySys.GetCountryOfficial(); 
        // Removing the handler before adding it keeps a single subscription even if Start runs
        // again. The handler is added before the request so that the callback fired by the reply
        // can reach it.
        countrySys.GetCountryInfoCallBack -= _OnGetCountryInfo;
        countrySys.GetCountryInfoCallBack += _OnGetCountryInfo;
        countrySys.OnReqHeroCountryInfo();
        // Paired with UnRegisterMsgHandler in OnDestroy, which uses the same command id, handler
        // and connector.
        Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_OFFICIAL_ONLINE_INFO, _OnResOfficialOnlineInfo, eYlmConnectorType.GameSvr);


        // Descriptions are fetched once, at Start.
        m_OfficailDescriptionArr[0] = CountryOfficial.GetOfficalDutyShow(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_JINWUWEI);     //金吾卫
        m_OfficailDescriptionArr[1] = CountryOfficial.GetOfficalDutyShow(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_YUSHI);        //御史
        m_OfficailDescriptionArr[2] = CountryOfficial.GetOfficalDutyShow(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_DADUDU);       //大都督
        m_OfficailDescriptionArr[3] = CountryOfficial.GetOfficalDutyShow(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_KING);          //天子
        m_OfficailDescriptionArr[4] = CountryOfficial.GetOfficalDutyShow(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_QUEEN);          //皇后
        m_OfficailDescriptionArr[5] = CountryOfficial.GetOfficalDutyShow(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_TAISHI);         //太师
        m_OfficailDescriptionArr[6] = CountryOfficial.GetOfficalDutyShow(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_CHENGXIANG);     //丞相
        m_OfficailDescriptionArr[7] = CountryOfficial.GetOfficalDutyShow(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_JINWUWEI);                
    }

    /// <summary>
    /// Rebuilds the three cached groups in the same way, with the configured slot count OfficialNum
    /// setting the padding. For example, OfficialNum 5 with two current holders gives two named
    /// rows and three vacancy rows. The main grid is then repainted.
    /// </summary>
    protected void _OnGetCountryInfo()
    {        
        m_CountryOfficial = countrySys.GetCountryOfficial();

        //金微军  ==============
        var officialData = CountryOfficial.GetCountryOfficialData(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_JINWEIJUN);
        int maxCnt = officialData.OfficialNum;
        List<CountryOfficialData> officialDataList = m_CountryOfficial.GetOfficialDataByOfficialId(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_JINWEIJUN);
        m_JinweijunRowList = ConvertToOfficialList(officialDataList, ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_JINWEIJUN, maxCnt);

        //五虎将 ==============
        officialData = CountryOfficial.GetCountryOfficialData(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_WUHUJIANG);
        maxCnt = officialData.OfficialNum;
        officialDataList = m_CountryOfficial.GetOfficialDataByOfficialId(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_WUHUJIANG);
        m_WuhujiangRowList = ConvertToOfficialList(officialDataList, ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_WUHUJIANG, maxCnt);

        //执会官 ==============
        officialData = CountryOfficial.GetCountryOfficialData(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_COMMANDER);
        maxCnt = officialData.OfficialNum;
        officialDataList = m_CountryOfficial.GetOfficialDataByOfficialId(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_COMMANDER);
        m_ZhihuiguanRowList = ConvertToOfficialList(officialDataList, ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_COMMANDER, maxCnt);

        InitGuanYuan();
    }


    void OnDestroy()
    {
        // Looks the services up again and null-checks them instead of relying on the fields, so
        // cleanup can run even if Start never assigned countrySys.
        var countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        if (countrySys != null)
        {
            countrySys.GetCountryInfoCallBack -= _OnGetCountryInfo;
        }

        var network = Singleton<NetworkSys>.Instance;
        if (network != null)
        {
            network.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_OFFICIAL_ONLINE_INFO, _OnResOfficialOnlineInfo, eYlmConnectorType.GameSvr);
        }
        
        // Clearing these references drops this component's links to the UI objects; nothing is
        // destroyed here.
        m_TaiChangFengGuanPanelGo = null;
        m_MainOfficialGo    = null;
        m_ScrollPanelGo     = null;
        m_ScrollContent     = null;
        m_goOfficialDutyTip = null;
        m_PowerBtn          = null;
        if (m_OfficialNameItemArr != null && m_OfficialNameItemArr.Length > 0)
        {
            for (int i = 0; i < m_OfficialNameItemArr.Length; i++)
            {
                m_OfficialNameItemArr[i] = null;
            }
        }
        m_OfficialNameItemArr = null;

        if (m_BtnsOfficialDuty != null && m_BtnsOfficialDuty.Length > 0)
        {
            for (int i = 0; i < m_BtnsOfficialDuty.Length; i++)
            {
                m_BtnsOfficialDuty[i] = null;
            }
        }
        m_BtnsOfficialDuty = null;
    }

	public void Init()
    {
    }

    //请求国侯服务器――太常坊官
    private void InitTaiChangFengGuan()
    {
        // Needs the family system for the position names and holder records, and the country
        // system's TaiChang manager for the city list. It returns silently when the country side,
        // its manager or the city list is missing.
        IFamilySys mFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
        ICountrySys mCountrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        if (mCountrySys == null)
            return;
        TaiChangMgr mTaiChgMgr = mCountrySys.taiChangMgr;
        if (mTaiChgMgr == null)
            return;
        List<TaiChangCityInfo> allTaiCangCityList = mTaiChgMgr.GetTaiChangList(-1);
        if(allTaiCangCityList == null)
            return;

        //去掉王城太常显示
        List<TaiChangCityInfo> taiCangCityList = new List<TaiChangCityInfo>();
        for(int i = 0; i < allTaiCangCityList.Count; i++)
        {
            if (allTaiCangCityList[i].iMapID != COUNRY_CITY_MAP_WANGCHENG)
            {
                taiCangCityList.Add(allTaiCangCityList[i]);
            }
        }

        // Holds the holder records for all cities; the loop further down picks out the ones whose
        // map id matches each city.
        CSResGetTaiChgFamilyOfficialInfo taiChgOfficialInfo = mFamilySys.stTaiChangFamilyOfficalInfo;
        //设置每个太常的内容
        for (int i = 0; i < taiCangCityList.Count; i++)
        {
            // Children are looked up by the city's index in the filtered list, so the third kept
            // city fills child "2". A city with no such child is skipped.
            Transform taiChgInfo = m_TaiChangFengGuanPanelGo.transform.FindChild(i.ToString());
            if (taiChgInfo != null)
            {
                //城市显示
                Text txtCity = taiChgInfo.FindChild("TextCityTaiChang").GetComponent<Text>();
                txtCity.text = taiCangCityList[i].szMapName + "太常";

                //太常名显示
                Text txtTaiChgName = taiChgInfo.FindChild("TaiChangName").GetComponent<Text>();
                txtTaiChgName.text = taiCangCityList[i].szMasterRoleName;
                // A city with no master shows a placeholder instead of an empty label.
                if (txtTaiChgName.text == string.Empty)
                {
                    txtTaiChgName.text = "待佔領";
                }

                //副城主的官职名显示
                Text txtDeputy = taiChgInfo.FindChild("TextPos2Name").GetComponent<Text>();
                // Config entry 1 names the TextPos2 row and entry 0 names the TextPos1 row.
                // Records with bPos 2 and bPos 1 fill the owner labels of those rows.
                txtDeputy.text = StringUtility.UTF8BytesToString(ref mFamilySys.listFamilyTaiChangeOfficialConfig[1].PosName);
                //副城主名称显示
                for (int j = 0; j < 3; j++ )
                {
                    // Slot 1 gets the vacant placeholder and the other slots are blanked, so names
                    // from an earlier fill of this reused panel do not linger.
                    Transform txtDeputyOwner = taiChgInfo.FindChild("TextPos2Owner" + (j + 1));
                    if(j == 0)
                    {
                        txtDeputyOwner.GetComponent<Text>().text = "虛位以待";
                    }
                    else
                    {
                        txtDeputyOwner.GetComponent<Text>().text = string.Empty;
                    }                    
                }


                //乌目关的官职名显示
                Text txtWuMuGuan = taiChgInfo.FindChild("TextPos1Name").GetComponent<Text>();
                txtWuMuGuan.text = StringUtility.UTF8BytesToString(ref mFamilySys.listFamilyTaiChangeOfficialConfig[0].PosName);
                //乌目关名称显示
                for (int j = 0; j < 6; j++)
                {
                    Transform txtWuMuGuanOwner = taiChgInfo.FindChild("TextPos1Owner" + (j + 1));
                    if (j == 0)
                    {
                        txtWuMuGuanOwner.GetComponent<Text>().text = "虛位以待";
                    }
                    else
                    {
                        txtWuMuGuanOwner.GetComponent<Text>().text = string.Empty;
                    }
                }               
                
                
                // Per-city counters put the n-th holder of a position into owner label n+1. For
                // example, two bPos 2 records fill TextPos2Owner1 and TextPos2Owner2, overwriting
                // the placeholder. Holders beyond the available labels are dropped by the null
                // check.
                int deputyCount = 0, wuMuCount = 0;
                for(int j = 0; j < taiChgOfficialInfo.bCnt; j++)
                {
                    if(taiChgOfficialInfo.astRecordList[j].iMapID == taiCangCityList[i].iMapID)
                    {
                        for(int k = 0; k < taiChgOfficialInfo.astRecordList[j].bPosCnt; k++)
                        {
                            // Positions other than 1 and 2 are ignored.
                            if(taiChgOfficialInfo.astRecordList[j].astRecordList[k].bPos == 1)
                            {
                                Transform txtDeputyOwner = taiChgInfo.FindChild("TextPos1Owner" + (wuMuCount + 1));
                                if (txtDeputyOwner != null)
                                {
                                    txtDeputyOwner.GetComponent<Text>().text = StringUtility.UTF8BytesToString(ref taiChgOfficialInfo.astRecordList[j].astRecordList[k].szRoleName);
                                }
                                wuMuCount++;
                                
                            }
                            else if(taiChgOfficialInfo.astRecordList[j].astRecordList[k].bPos == 2)
                            {
                                Transform txtDeputyOwner = taiChgInfo.FindChild("TextPos2Owner" + (deputyCount + 1));
                                if (txtDeputyOwner != null)
                                {
                                    txtDeputyOwner.GetComponent<Text>().text = StringUtility.UTF8BytesToString(ref taiChgOfficialInfo.astRecordList[j].astRecordList[k].szRoleName);
                                }
                                deputyCount++;
                                
                            }
                        }
                    }
                }
            }
        }
    }


    //请求国侯服务器――官员
    private void InitGuanYuan()
    {
        IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        SceneActor hero = actorMgr.GetHero();
        CountryOfficial.eRoyalPowerType eRoyalType = m_CountryOfficial.HasRoyalPower(hero);
        //显示天权按钮，是王|官
        m_PowerBtn.SetPowerType(eRoyalType);

        //先清空
        for (int i = 0; i < m_OfficialNameItemArr.Length; i++)
        {
            m_OfficialNameItemArr[i].Clear();
        }

        ENMGender kingSex = ENMGender.ENM_GENDER_INVALID;

        //以玩家名称设置
        List<CountryOfficialData> officialDataList = m_CountryOfficial.GetArrangeOfficialList();
        // The grid is filled only when the arranged list has exactly one entry per slot. Otherwise
        // every slot stays cleared and no gender is found, so the titles keep their earlier
        // values.
        if(officialDataList != null && officialDataList.Count == m_OfficialNameItemArr.Length)
        {
            for (int i = 0; i < officialDataList.Count; i++)
            {
                CountryOfficialData data = officialDataList[i];
                if (data != null)
                {
                    m_OfficialNameItemArr[i].SetInfo(data.m_RoleId, data.roleName, data.officialName);
                    // Each non-null entry overwrites kingSex, so the gender from the last non-null
                    // entry wins.
                    kingSex = data.m_KingGender;
                }
                else
                {
                    m_OfficialNameItemArr[i].Clear();
                }
            }
        }

        m_kingGender = kingSex;
        // Slots 3 and 4 get gender-specific titles. An invalid gender leaves whatever titles
        // SetInfo or an earlier call set.
        if (kingSex == ENMGender.ENM_GENDER_MALE)
        {
            m_OfficialNameItemArr[3].SetTitle("國王");
            m_OfficialNameItemArr[4].SetTitle("王后"); 
        }
        else if(kingSex == ENMGender.ENM_GENDER_FEMALE)
        {
            m_OfficialNameItemArr[3].SetTitle("親王");
            m_OfficialNameItemArr[4].SetTitle("女王"); 
        }
    }

    public void OnGuanYuanToggled(bool value)
    {
        // Toggle groups also report false for the tab being turned off, so each handler acts only
        // on true.
        if (value == true)
        {
            m_MainOfficialGo.SetActive(true);
            m_ScrollPanelGo.SetActive(false);
            m_TaiChangFengGuanPanelGo.SetActive(false);
            InitGuanYuan();

            OnClickCloseTip();
        } 
    }

    public void OnTaiChangFengGuanToggled(bool value)
    {
        if (value == false)
        {
            return;
        }

        m_TaiChangFengGuanPanelGo.SetActive(true);
        m_MainOfficialGo.SetActive(false);
        m_ScrollPanelGo.SetActive(false);

        // The panel is rebuilt on every selection from the current TaiChang and family data rather
        // than from a cache.
        InitTaiChangFengGuan();

        OnClickCloseTip();
    }

    public void OnTaiChangToggled(bool value)
    {
        if (value == true)
        {
            m_TaiChangFengGuanPanelGo.SetActive(false);
            m_MainOfficialGo.SetActive(false);
            m_ScrollPanelGo.SetActive(true);
            m_ScrollContent.Clear();

            // Unlike the other scroll tabs, the TaiChang rows are rebuilt from the TaiChang
            // manager on each selection. If the service or its manager is missing, the scroll list
            // stays cleared.
            ICountrySys mCountrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
            if (mCountrySys != null)
            {
                TaiChangMgr mTaiChgMgr = mCountrySys.taiChangMgr;
                if (mTaiChgMgr != null)
                {
                    List<TaiChangCityInfo> taiCangCityList = mTaiChgMgr.GetTaiChangList(-1);
                    m_CurOfficialRowList = ConvertToOfficialList(taiCangCityList);
                    // The online request is sent before the list is bound. The reply arrives later
                    // through _OnResOfficialOnlineInfo, which updates these same rows and
                    // refreshes the scroll list.
                    ReqOnlineInfo();
                    m_ScrollContent.ResetData<OfficialRow>(m_CurOfficialRowList);
                }
            }

            OnClickCloseTip();
        }
    }

    public void OnJinWeiJunToggled(bool value)
    {
        if (value == true)
        {
            m_TaiChangFengGuanPanelGo.SetActive(false);
            m_MainOfficialGo.SetActive(false);
            m_ScrollPanelGo.SetActive(true);
            m_ScrollContent.Clear();

            // The cached list is shown as it stands; it is null until the first country-info
            // callback.
            m_CurOfficialRowList = m_JinweijunRowList;
            ReqOnlineInfo();
            m_ScrollContent.ResetData<OfficialRow>(m_CurOfficialRowList);

            OnClickCloseTip();
        }
    }

    public void OnWuHuJiangToggled(bool value)
    {
        if (value == true)
        {
            m_TaiChangFengGuanPanelGo.SetActive(false);
            m_MainOfficialGo.SetActive(false);
            m_ScrollPanelGo.SetActive(true);
            m_ScrollContent.Clear();

            m_CurOfficialRowList = m_WuhujiangRowList;
            ReqOnlineInfo();
            m_ScrollContent.ResetData<OfficialRow>(m_CurOfficialRowList);

            OnClickCloseTip();
        }
    }
    
    public void OnZhiHuiGuanToggled(bool value)
    {
        if (value == true)
        {
            m_TaiChangFengGuanPanelGo.SetActive(false);
            m_MainOfficialGo.SetActive(false);
            m_ScrollPanelGo.SetActive(true);
            m_ScrollContent.Clear();

            m_CurOfficialRowList = m_ZhihuiguanRowList;
            ReqOnlineInfo();
            m_ScrollContent.ResetData<OfficialRow>(m_CurOfficialRowList);

            OnClickCloseTip();
        }
    }

    public void OnClickShowOfficialDuty(int iBtn)
    {
        // iBtn must lie within the eight-entry array, 0 to 7.
        string showText = m_OfficailDescriptionArr[iBtn];
        // When the king is female, buttons 3 and 4 show each other's description, matching the
        // swapped titles set in InitGuanYuan.
        if (m_kingGender == ENMGender.ENM_GENDER_FEMALE)
        {
            if (iBtn == 3)
            {
                showText = m_OfficailDescriptionArr[4];
            }
            else if (iBtn == 4)
            {
                showText = m_OfficailDescriptionArr[3];
            }
        }

        if (!string.IsNullOrEmpty(showText) && null != m_goOfficialDutyTip)
        {
            // Reparenting to this panel makes the local position below relative to it, and scale
            // and rotation are reset.
            m_goOfficialDutyTip.transform.SetParent(gameObject.transform);
            m_goOfficialDutyTip.transform.localScale = Vector3.one;
            m_goOfficialDutyTip.transform.localRotation = Quaternion.identity;
            // Buttons 0–2 sit at y -110, spaced 90 apart (button 2 gives x -206). Buttons 3 and 4
            // sit at y -60 with x -30 and 30. Later buttons sit at y -110, starting at x 180 and
            // spaced 105 apart (button 7 gives x 390).
            if (iBtn >= 0 && iBtn <= 2)
            {
                m_goOfficialDutyTip.transform.localPosition = new Vector3(-386 + iBtn * 90, -110, 0);
            }
            else if (iBtn == 3 || iBtn == 4)
            {
                m_goOfficialDutyTip.transform.localPosition = new Vector3(-30 + 60 * (iBtn - 3), -60, 0);
            }
            else
            {
                m_goOfficialDutyTip.transform.localPosition = new Vector3(180 + 105 * (iBtn - 5), -110, 0);
            }
            
            m_goOfficialDutyTip.gameObject.SetActive(true);
            m_goOfficialDutyTip.transform.FindChild("dutyDes").GetComponent<Text>().text = showText;
        }
    }
    public void OnClickCloseTip()
    {
        // Called by each tab handler, so switching tabs never leaves a tip open.
        m_goOfficialDutyTip.SetActive(false);
    }   
    public void OnCloseBtnClick()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
            uiSys.DestroyUI(UIID.UIID_COUNTRY_OFFICIAL_MAIN_UI, false);
    }

    public void OnBtnPowerClick()
    {
        IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        SceneActor hero = actorMgr.GetHero();
        CountryOfficial mCountryOfficial = GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryOfficial();
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);

        // The checks run in order, so a JINWUWEI holder gets that UI even if also YUSHI. Any hero
        // holding neither office opens the king UI.
        if (uiSys != null)
        {
            if (mCountryOfficial.IsOfficial(hero, ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_JINWUWEI))
            {
                uiSys.ReqLoadUI(UIID.UIID_JWWUI);
            }
            else if (mCountryOfficial.IsOfficial(hero, ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_YUSHI))
            {
                uiSys.ReqLoadUI(UIID.UIID_YSDFUI);
            }
            else 
            {
                uiSys.ReqLoadUI(UIID.UIID_KingUI);
            }
        }
    }

    /// <summary>
    /// 把太常官职表 转换为roleRowList
    /// </summary>
    /// <returns></returns>
    private List<OfficialRow> ConvertToOfficialList(List<TaiChangCityInfo> taiChangList, int maxCnt = 0)
    {
        // Returns null for a missing or empty list, whereas the other overload returns an empty
        // list. ReqOnlineInfo, which receives this result, returns early on null.
        if (taiChangList == null || taiChangList.Count == 0)
        {
            return null;
        }

        List<OfficialRow> officiallist = new List<OfficialRow>();
        for (int i = 0; i < taiChangList.Count; i++)
        {
            TaiChangCityInfo taiChangCity = taiChangList[i];

            //王城太常取消掉
            if (taiChangCity.iMapID == COUNRY_CITY_MAP_WANGCHENG)
            {
                continue;
            }

            string roleName = "空缺";
            string familyName = "無";
            // A city counts as vacant when its master name is null or empty. Its row then shows
            // the vacancy placeholder, "無" as the family, and whatever master id the city holds.
            if (taiChangCity.szMasterRoleName != null && !taiChangCity.szMasterRoleName.Equals(string.Empty))
            {
                roleName = taiChangCity.szMasterRoleName;
                familyName = taiChangCity.szOccupyFamilyName;
            }
            string officialName = taiChangCity.szMapName + "太常";
            officiallist.Add(new OfficialRow(officialName, roleName, familyName, taiChangCity.ullMasterRoleID));
        }

        return officiallist;
    }

    private List<OfficialRow> ConvertToOfficialList(List<CountryOfficialData> officialDataList, ENMCountryOfficialID officialId, int maxCnt = 0)
    {
        // Holders are copied in list order. The result is never null and is never truncated, even
        // when there are more holders than maxCnt.
        List<OfficialRow> officiallist = new List<OfficialRow>();
        if(officialDataList != null && officialDataList.Count > 0)
        {
            for(int i = 0; i < officialDataList.Count; i++)
            {
                CountryOfficialData data = officialDataList[i];
                string officialName = data.officialName;
                string roleName = data.roleName;
                string familyName = data.familyName;
                officiallist.Add(new OfficialRow(officialName, roleName, familyName, data.roleId));
            }
        }

        //滚动数量补足，但是没有数据，需要显示为空缺
        if (maxCnt > 0 && maxCnt > officiallist.Count)
        {
            // Padding rows use the name GetOfficialName gives for an invalid gender, together with
            // role id 0, which makes ShowOpMenu on such a row do nothing. For example, maxCnt 5
            // with two holders appends three rows.
            for (int i = officiallist.Count; i < maxCnt; i++)
            {              
                officiallist.Add(new OfficialRow(CountryOfficial.GetOfficialName(officialId, ENMGender.ENM_GENDER_INVALID), "空缺", "無", 0));
            }
        }

        return officiallist;
    }

    private void ReqOnlineInfo()
    {
        // Only holder names are sent. Rows carrying the "空缺" placeholder written by both
        // ConvertToOfficialList overloads are skipped, and nothing is sent if no names remain.
        if (m_CurOfficialRowList == null || m_CurOfficialRowList.Count == 0)
        {
            return;
        }

        List<string> roleNameList = new List<string>();
        for (int i = 0; i < m_CurOfficialRowList.Count; i++)
        {
            if (m_CurOfficialRowList[i].m_RoleName != "空缺")
            {
                roleNameList.Add(m_CurOfficialRowList[i].m_RoleName);
            }
        }

        ReqOfficialOnlineInfo(roleNameList);
    }

    private void ReqOfficialOnlineInfo(List<string> roleNameList)
    {
        if (roleNameList == null || roleNameList.Count == 0)
        {
            return;
        }

        CSPKG packageMsg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_OFFICIAL_ONLINE_INFO, 0);
        CSReqOfficialOnlineInfo body = packageMsg.stBody.stCSReqOfficialOnlineInfo;

        // The count is capped at the size of the request's fixed name array, so only the first
        // names that fit are sent and later rows stay NotSure.
        body.iOfficialNum = roleNameList.Count <= body.astOfficialRoleName.Length ? roleNameList.Count : body.astOfficialRoleName.Length;
        for (int i = 0; i < body.iOfficialNum; i++)
        {
            body.astOfficialRoleName[i].szRoleName = StringUtility.StringToUTF8Bytes(roleNameList[i]);
        }

        Singleton<NetworkSys>.Instance.SendCSMsg(ref packageMsg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
    }

    //在线状态改变推送
    protected void _OnResOfficialOnlineInfo(CSMsgResult result, CSPKG msg)
    {
        // Replies are ignored on error, or before any scroll tab has chosen a list. Otherwise they
        // update whatever list is current when they arrive.
        if (result != CSMsgResult.NoError || msg == null || m_CurOfficialRowList == null)
        {
            return;
        }

        CSResOfficialOnlineInfo resGlobalMail = msg.stBody.stCSResOfficialOnlineInfo;
        for (int i = 0; i < resGlobalMail.iOfficialNum; i++)
        {
            string roleName = StringUtility.UTF8BytesToString(ref resGlobalMail.astOfficialRoleOnlineInfo[i].szRoleName);
            // Any value other than 1 counts as offline.
            bool bOnline = resGlobalMail.astOfficialRoleOnlineInfo[i].bOnline == 1 ? true : false;
            for (int j = 0; j < m_CurOfficialRowList.Count; j++)
            {
                OfficialRow officialRow = m_CurOfficialRowList[j];
                // Rows are matched by role name, and only the first match is updated. Returned
                // names that match no row are ignored, and rows missing from the reply stay
                // NotSure, which OfficialScrollItem shows as blank.
                if (officialRow.m_RoleName.Equals(roleName))
                {
                    if (bOnline)
                    {
                        officialRow.m_Online = OfficialRow.eOnlineStatus.Online;
                    }
                    else
                    {
                        officialRow.m_Online = OfficialRow.eOnlineStatus.Offline;
                    }
                    break;
                }

            }
        }

        m_ScrollContent.Refresh();
    }
}
