/*
 * Lets the player pick a target zone from the world list held by the savage-assault service. Start
 * registers for service events, reads the hero's pay zone id and builds the list. InitUI hides
 * every item, then fills one item per world entry with a flag and a name. A click sends a
 * choose-target request with the zone id stored by SetName, and the reply comes back through
 * OnRecvNanManEventHandler, which closes the panel on success or shows the returned text. A
 * refresh rebuilds the list when a refresh event reaches that handler, and OnDestroy unregisters
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;


public class SavageAssaultChooseZoneUI : MonoBehaviour
{

    public Sprite[] strchooseFlag;
    public SavageAssaultZoneUIItem[] go_zoneList;
    /// <summary>
    /// Hero pay zone id, compared with each world's SrcWorldID to mark the player's own choice; it
    /// stays 0 if the create data is missing.
    /// </summary>
    uint iHeroZoneID = 0;
    /// <summary>
    /// Number of entries filled by the last InitUI; it bounds the scan in RefreshChooseZoneFlag.
    /// </summary>
    int iCurZoneListcount = 0;
    public GameObject go_ZoneListRoot;
    public GameObject go_NoChooseZone;
    public GameObject go_refreshBtn;

    private CyteTia.ISavageAssaultSys kISavageAssaultSys;

	void Start ()
    {
        kISavageAssaultSys = CyteTia.Framework.GameKernel.Get<CyteTia.SavageAssaultSys>((EServiceType.SavageAssault));
        if (kISavageAssaultSys != null)
        {
            // Paired with the UnregisterHandler call in OnDestroy.
            kISavageAssaultSys.RecvNanManEventCallback.RegisterHandler((new OnRecvNanManEventCallback(OnRecvNanManEventHandler)));
        }

        IDataCenter kIDataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
        if (kIDataCenter != null)
        {
            CyteTia.HeroCreateData kHeroCreateData = kIDataCenter.GetRoleData((int)CyteTia.ENMDataID.DATA_CREATEINFO, typeof(CyteTia.HeroCreateData)) as CyteTia.HeroCreateData;

            if(kHeroCreateData!=null)
            {
                iHeroZoneID = (uint)kHeroCreateData.iPayZoneID;
            }
        }
        InitUI();
    }


    /// <summary>
    /// Runs again on every refresh event. Every item is first reset with flag -1, which hides it,
    /// so items past the end of a shorter new list stay hidden.
    /// </summary>
    void InitUI()
    {
        if (go_zoneList == null || kISavageAssaultSys == null)
        {
            return;
        }
        int iLen = go_zoneList.Length;
        for (int i = 0; i < iLen; i++  )
        {
            go_zoneList[i].SetFlag(-1, strchooseFlag);
        }

        net.CSResNanmanWorldList resNanmanWorldList = kISavageAssaultSys.GetCSResNanmanWorldList();
        int iworldlistCount = resNanmanWorldList.Count;
        iCurZoneListcount = iworldlistCount;
        for (int i = 0; i < iworldlistCount; i++ )
        {
            net.NanmanWorldInfo worldinfo = resNanmanWorldList.NanmanWorldInfoList[i];
            // Flag per world: a SrcWorldID of 0 gives flag 0 (item shown, flag image hidden), the
            // hero's own zone gives 2, and any other source gives 1. For example, with hero zone
            // 5, entries with SrcWorldID 0, 5 and 7 get flags 0, 2 and 1.
            if (worldinfo.SrcWorldID == 0)
            {
                go_zoneList[i].SetFlag(0, strchooseFlag);
            }
            else
            {
                if (worldinfo.SrcWorldID == iHeroZoneID)
                {
                    go_zoneList[i].SetFlag(2, strchooseFlag);
                }
                else
                {
                    go_zoneList[i].SetFlag(1, strchooseFlag);
                }
            }
            go_zoneList[i].SetName(worldinfo.WorldID);
        }

        // An empty list hides the list root, shows the no-choice panel and greys the refresh
        // button, then notifies the service.
        if (iCurZoneListcount > 0)
        {
            go_ZoneListRoot.SetActive(true);
            go_NoChooseZone.SetActive(false);
            go_refreshBtn.SetActive(true);
            UI_Utl.SetButtonGrey(go_refreshBtn, false);
        }
        else
        {
            go_ZoneListRoot.SetActive(false);
            go_NoChooseZone.SetActive(true);
            UI_Utl.SetButtonGrey(go_refreshBtn, true);

            kISavageAssaultSys.NotifyChooseZoneLunKongEvent();
        }

    }

    public void CloseUI()
    {
        IUISys kIUISys = (IUISys)GameKernel.Get(EServiceType.UISys);

        if (kIUISys != null)
        {
            kIUISys.DestroyUI(CyteTia.UIID.UIID_SAVAGEASSULTCHOOSEZONE);
        }
    }
    /// <summary>
    /// Expects go to carry a SavageAssaultZoneUIItem whose m_iItemZoneID was set by SetName.
    /// </summary>
    public void OnClickChooseZone(GameObject go)
    {
        if (go != null)
        {
            SavageAssaultZoneUIItem kZoneItem = go.GetComponent<SavageAssaultZoneUIItem>();
            kISavageAssaultSys.ReqNanManWarKingChooseTarget(kZoneItem.m_iItemZoneID);
        }
    }

    void OnDestroy()
    {
        go_refreshBtn = null;
        if (kISavageAssaultSys != null)
        {
            kISavageAssaultSys.RecvNanManEventCallback.UnregisterHandler(new OnRecvNanManEventCallback(OnRecvNanManEventHandler));
        }
        kISavageAssaultSys = null;
        go_zoneList = null;
        strchooseFlag = null;
        go_ZoneListRoot = null;
        go_NoChooseZone = null;

    }


    /// <summary>
    /// Does nothing unless the text manager exists and the choose-zone panel is currently open in
    /// the UI system.
    /// </summary>
    void OnRecvNanManEventHandler(CyteTia.ERecvSAInfoType kERecvSAInfoType, int ipara1, int para2)
    {
        IGameTextManager kIGameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
        if(kIGameTextManager==null)
        {
            return;
        }
        IUISys kIUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
        GameObject go = kIUISys.GetUI(CyteTia.UIID.UIID_SAVAGEASSULTCHOOSEZONE);
        if(go == null)
        {
            return;
        }
        switch (kERecvSAInfoType)
        {
            case ERecvSAInfoType.EM_SA_KINGCHOOSETARGET:
                // An ipara1 of 0 means the choice was accepted: a fixed text id is shown and the
                // panel destroys itself. Any other value is shown directly as the text id of the
                // reply.
                if (ipara1 == 0)
                {
                    kIGameTextManager.ShowGameText((ENMGameTextID)200173);
                    kIUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                    if (kIUISys != null)
                    {
                        kIUISys.DestroyUI(CyteTia.UIID.UIID_SAVAGEASSULTCHOOSEZONE);
                    }
                }
                else
                {
                    kIGameTextManager.ShowGameText((ENMGameTextID)ipara1);
                }

                break;
            case ERecvSAInfoType.EM_SA_REFRESHWORLDLIST:
                InitUI();
                break;
        }

    }

    /// <summary>
    /// Only the first item whose zone id equals iChooseZoneID gets flag 2, and the scan stops
    /// there; all other items keep their flags.
    /// </summary>
    void RefreshChooseZoneFlag(int iChooseZoneID)
    {
        if (go_zoneList == null)
        {
            return;   
        }
        for(int i = 0; i<iCurZoneListcount; i++)
        {
            if(go_zoneList[i] == null)
            {
                continue;
            }
            int iTZoneID = go_zoneList[i].GetItemZoneID();
            if(iChooseZoneID == iTZoneID)
            {
                go_zoneList[i].SetFlag(2, strchooseFlag);
                break;
            }
            
        }
    }
    /// <summary>
    /// Sends the open request and shows a popup. The list itself is rebuilt later by InitUI, when
    /// an EM_SA_REFRESHWORLDLIST event reaches the handler.
    /// </summary>
    public void RefreshZoneListBtn()
    {
        if (kISavageAssaultSys == null)
        {
            return;
        }
        kISavageAssaultSys.ReqOpenNanManWarKingChooseTarget();
        IGameTextManager gtm = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
        if (gtm == null) return;
        gtm.ShowGameText("刷新中", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
    }
}
