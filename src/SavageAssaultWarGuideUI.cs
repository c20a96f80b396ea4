/*
 * Drives the in-war guide panel: it chooses which attacker or defender sub-panel is visible, fills
 * in the progress counts shown on them, and handles the buttons that toggle the two target lists
 * or leave the war. UpdatePlane chooses the panel from the savage-assault service's cross-server
 * flag and the current scene id. Server notifications are applied through
 * UpdateDataNanmanScroePlat and UpdateDataDefencerCountryNanmanInfoChange.
 * GetSavageAssaultWarGuideUI finds the open instance through the UI system. Start attaches the
 * panel to the function list once, and OnDestroy shows that list again.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;


public class SavageAssaultWarGuideUI : MonoBehaviour
{


    /// <summary>
    /// Scene-specific attacker panels; UpdatePlane shows at most one of these two or mATKGo at a
    /// time.
    /// </summary>
    public GameObject mATKTongQueGo;
    public GameObject mATKLuoYangGo;

    /// <summary>
    /// Sub-lists toggled by GoChangeYueShiCountry and GoChangeGuoKuCountry. At most one is open,
    /// because each toggle closes the other.
    /// </summary>
    public GameObject mATKYueShiGoSub;
    public GameObject mATKGuoKuGoSub;


    public GameObject mATKGo;
    public GameObject mDEFGo;

    public GameObject mDEFFuHuo;
    public GameObject mATKFuHuo;

    public Text mAtkwdYueShi;
    public Text mAtkwdGuoKu;


    public Text mAtkTongQuewdYueShi;
    public Text mAtkTongQuewdGuoKu;

    public Text mAtkLuoYangwdYueShi;
    public Text mAtkLuoYangwdGuoKu;

    public Text mDfwdYueShi;
    public Text mDfwdGuoKu;

    public Text mDfwdjisharenshu;

    /// <summary>
    /// Keeps the panel from being attached to the function list twice.
    /// </summary>
    bool mKuFuUITopFlag = false;

    void Start()
    {
        UpdatePlane();
        FunclistUI_Stable kFunclistUI_Stable = FunclistUI_Stable.GetFunclistUI();
        if (mKuFuUITopFlag == false 
            && kFunclistUI_Stable != null 
            && this.gameObject!= null)
        {
            kFunclistUI_Stable.AttachToFuncList(gameObject);
            mKuFuUITopFlag = true;
        }
        
    }
    /// <summary>
    /// Returns without any change if one of the listed fields is unset; otherwise both sub-lists
    /// are closed on every call.
    /// </summary>
    public void UpdatePlane()
    {
        if (mATKYueShiGoSub == null || mATKLuoYangGo == null || mATKGuoKuGoSub == null || mATKGo == null || mDEFGo == null || mAtkwdYueShi == null || mAtkwdGuoKu == null || mDfwdYueShi == null || mDfwdGuoKu == null || mDfwdjisharenshu == null)
            return;

        mATKGuoKuGoSub.SetActive(false);
        mATKYueShiGoSub.SetActive(false);
        ISavageAssaultSys kSavageAssaultSys = ((ISavageAssaultSys)GameKernel.Get((EServiceType.SavageAssault)));
        if (kSavageAssaultSys != null)
        {
            // Cross-server case: the defender panel is hidden and the scene id picks the attacker
            // panel. Scene 30 shows mATKTongQueGo, scene 19 shows mATKLuoYangGo, and any other
            // scene shows the general mATKGo. Without a scene manager, the attacker panels keep
            // their previous state.
            if (kSavageAssaultSys.IsNanmanKuafu() == true)
            {
                mDEFGo.SetActive(false);


                ISceneMgr kISceneMgr = CyteTia.Framework.GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                if (kISceneMgr != null)
                {
                    int iCurServerID = kISceneMgr.GetCurrentSceneID();
                    if(iCurServerID == 30)
                    {
                        mATKTongQueGo.SetActive(true);
                        mATKLuoYangGo.SetActive(false);
                        mATKGo.SetActive(false);
                    }
                    else if (iCurServerID == 19)
                    {
                        mATKTongQueGo.SetActive(false);
                        mATKLuoYangGo.SetActive(true);
                        mATKGo.SetActive(false);
                    }
                    else
                    {
                        mATKTongQueGo.SetActive(false);
                        mATKLuoYangGo.SetActive(false);
                        mATKGo.SetActive(true);
                    }
                }
            }
            else
            {
                // Not cross-server: only mDEFGo is shown.
                mDEFGo.SetActive(true);

                mATKTongQueGo.SetActive(false);
                mATKLuoYangGo.SetActive(false);
                mATKGo.SetActive(false);

            }
        }

    }
    /// <summary>
    /// A bPlayerSide of 1 writes the same rob counts to all three attacker label pairs, so
    /// whichever attacker panel is visible shows them. A pair is skipped if either of its labels is
    /// unset. Each label is a prefix, then the done count, '/' and the max, so 2 of 5 ends in 2/5.
    /// </summary>
    public void UpdateDataNanmanScroePlat(CSNotifyNanmanScroePlat nnsp)
    {
        //nnsp.bPlayerSide当前玩家阵营1=进攻方2=防守方
        //进攻方
        if(nnsp.bPlayerSide == 1 && mAtkwdYueShi!=null && mAtkwdGuoKu!=null)
        {   
            mAtkwdYueShi.text = "已搶"+nnsp.stPlayerInfo.stAttackerInfo.dwRobMusicianNum.ToString()+"/"+nnsp.stPlayerInfo.stAttackerInfo.dwMaxRobMusicianNum.ToString();
            mAtkwdGuoKu.text ="已搶"+nnsp.stPlayerInfo.stAttackerInfo.dwRobTreasureNum.ToString()+"/"+nnsp.stPlayerInfo.stAttackerInfo.dwMaxRobTreasureNum.ToString();

        }
        if (nnsp.bPlayerSide == 1 && mAtkTongQuewdYueShi != null && mAtkTongQuewdGuoKu != null)
        {   
            mAtkTongQuewdYueShi.text ="已搶"+ nnsp.stPlayerInfo.stAttackerInfo.dwRobMusicianNum.ToString() + "/" + nnsp.stPlayerInfo.stAttackerInfo.dwMaxRobMusicianNum.ToString();
            mAtkTongQuewdGuoKu.text = "已搶" + nnsp.stPlayerInfo.stAttackerInfo.dwRobTreasureNum.ToString() + "/" + nnsp.stPlayerInfo.stAttackerInfo.dwMaxRobTreasureNum.ToString();

        }
        if (nnsp.bPlayerSide == 1 && mAtkLuoYangwdYueShi != null && mAtkLuoYangwdGuoKu != null)
        {
            mAtkLuoYangwdYueShi.text = "已搶" + nnsp.stPlayerInfo.stAttackerInfo.dwRobMusicianNum.ToString() + "/" + nnsp.stPlayerInfo.stAttackerInfo.dwMaxRobMusicianNum.ToString();
            mAtkLuoYangwdGuoKu.text = "已搶" + nnsp.stPlayerInfo.stAttackerInfo.dwRobTreasureNum.ToString() + "/" + nnsp.stPlayerInfo.stAttackerInfo.dwMaxRobTreasureNum.ToString();

        }

        //防守方
        if (nnsp.bPlayerSide == 2 && mDfwdjisharenshu != null)
        {
            mDfwdjisharenshu.text = nnsp.stPlayerInfo.stDefenserInfo.dwKillInvaderNum.ToString();
        }

        // The attacker revive marker follows bRevivePointOccupied == 1 from the attacker info,
        // whatever bPlayerSide is, as long as that info is present.
        if (mATKFuHuo != null && nnsp.stPlayerInfo.stAttackerInfo != null)
        {
            if (nnsp.stPlayerInfo.stAttackerInfo.bRevivePointOccupied == 1)
            {
                mATKFuHuo.SetActive(true);
            }
            else
            {
                mATKFuHuo.SetActive(false);
            }
        }
    }
    /// <summary>
    /// The defender revive marker shows only when bRevivePointOccupied is 1 and is hidden for any
    /// other value.
    /// </summary>
    public void UpdateDataDefencerCountryNanmanInfoChange(CSNotifyDefencerCountryNanmanInfoChange cnic)
    {
        if (mDEFFuHuo != null)
        {
            if (cnic.bRevivePointOccupied == 1)
            {
                mDEFFuHuo.SetActive(true);
            }
            else
            {
                mDEFFuHuo.SetActive(false);
            }
        }


    }

   
    /// <summary>
    /// Returns null when the UI system is missing or the guide UI is not open.
    /// </summary>
    public static SavageAssaultWarGuideUI GetSavageAssaultWarGuideUI()
    {
        SavageAssaultWarGuideUI kSavageAssaultWarGuideUI = null;
        IUISys kIUISys = (IUISys)GameKernel.Get((EServiceType.UISys));
        if (kIUISys != null)
        {
            GameObject go = kIUISys.GetUI(CyteTia.UIID.UIID_SA_SavageAssaultWarGuideUI);
            if (go != null)
            {
                kSavageAssaultWarGuideUI = go.GetComponent<SavageAssaultWarGuideUI>();

            }
        }
        return kSavageAssaultWarGuideUI;
    }
    /// <summary>
    /// Sends the leave-war-server request at once, with no route first, unlike the GoHomeWorld path
    /// button.
    /// </summary>
    public void GoHome()
    {
        ISavageAssaultSys kSavageAssaultSys = ((ISavageAssaultSys)GameKernel.Get((EServiceType.SavageAssault)));
        if (kSavageAssaultSys != null)
        {
            kSavageAssaultSys.RequestLeaveWarServer();
        }
    }


    public void GoCloseYueShiCountry()
    {
        if(mATKYueShiGoSub != null)
        {
            mATKYueShiGoSub.SetActive(false);
        }
    }
    public void GoCloseGuoKuCountry()
    {
        if (mATKGuoKuGoSub != null)
        {
            mATKGuoKuGoSub.SetActive(false);
        }
    }
    /// <summary>
    /// Toggles the YueShi sub-list, then always closes the GuoKu one.
    /// </summary>
    public void GoChangeYueShiCountry()
    {
        if (mATKYueShiGoSub != null)
        {
            if (mATKYueShiGoSub.activeSelf == true)
            {
                mATKYueShiGoSub.SetActive(false);
            }
            else
            {
                mATKYueShiGoSub.SetActive(true);
            }
        }
        GoCloseGuoKuCountry();
    }

    public void GoChangeGuoKuCountry()
    {
        if (mATKGuoKuGoSub != null)
        {
            if(mATKGuoKuGoSub.activeSelf == true)
            {
                mATKGuoKuGoSub.SetActive(false);
            }
            else
            {
                mATKGuoKuGoSub.SetActive(true);
            }
        }
        GoCloseYueShiCountry();
    }
    /// <summary>
    /// Shows again the function list that Start attached to, then drops the field references.
    /// </summary>
    void OnDestroy()
    {
        FunclistUI_Stable kFunclistUI_Stable = FunclistUI_Stable.GetFunclistUI();
        if (kFunclistUI_Stable != null)
        {
            kFunclistUI_Stable.ShowFunclist();
        }
        mATKTongQueGo = null;
        mATKLuoYangGo = null;

        mATKYueShiGoSub = null;
        mATKGuoKuGoSub = null;


        mATKGo = null;
        mDEFGo = null;

        mDEFFuHuo = null;
        mATKFuHuo = null;

        mAtkwdYueShi = null;
        mAtkwdGuoKu = null;


        mDfwdYueShi = null;
        mAtkTongQuewdYueShi = null;
        mAtkTongQuewdGuoKu = null;

        mAtkLuoYangwdYueShi = null;
        mAtkLuoYangwdGuoKu = null;
        mDfwdGuoKu = null;
        mDfwdjisharenshu = null;

    }
}
