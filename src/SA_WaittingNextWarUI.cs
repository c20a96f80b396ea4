/*
 * Fills the panel shown while waiting for the next savage-assault war. On Start it reads the
 * service's cached nanman info. When the state is closed, it shows the previous winner's country,
 * name and end time, plus the next start time. CloseUI destroys the panel through the UI system,
 * and OpenBagUI opens the fast shop.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;


using UnityEngine.UI;

public class SA_WaittingNextWarUI : MonoBehaviour {
    public Text txt_top1;
    public Text txt_top2;
    public Text txt_NextwarTime;
    public Text txt_NanManKing;
    public Text txt_ZoneName;
    public Text txt_PreNanmanTime;
    private ISavageAssaultSys kISavageAssaultSys;

    /// <summary>
    /// Every field is blanked and both header rows are hidden first, so a missing service, missing
    /// info or any state other than ENM_NANMAN_STAT_CLOSE leaves an empty panel rather than stale text.
    /// </summary>
    void init() {
        txt_NextwarTime.text = string.Empty;
        txt_NanManKing.text = string.Empty;
        txt_ZoneName.text = string.Empty;
        txt_PreNanmanTime.text = string.Empty;
        txt_top1.gameObject.SetActive(false);
        txt_top2.gameObject.SetActive(false);
        net.CSResNanmanInfo kNanmanInfo = null;

        // The service is fetched by the concrete SavageAssaultSys type and kept in the field. A
        // null here leaves the blank panel set up at the start of init.
        kISavageAssaultSys = GameKernel.Get<CyteTia.SavageAssaultSys>((EServiceType.SavageAssault));
        if (kISavageAssaultSys != null)
        {
            kNanmanInfo = kISavageAssaultSys.GetNanmanInfo();
        }

        if(kNanmanInfo!=null)
        {
            net.EnmNanmanStat kEnmNanmanStat = (net.EnmNanmanStat)kNanmanInfo.NanManStat;

            if (kEnmNanmanStat == net.EnmNanmanStat.ENM_NANMAN_STAT_CLOSE)
            {   
                net.NanmanInfoClose kNanmanInfoClose = kNanmanInfo.NanmanInfo.NanmanInfoClose;
                if(kNanmanInfoClose!=null)
                {
                    // The winner row needs both the country and the end time above zero. If either
                    // is zero, top1 stays hidden and the three winner fields stay blank.
                    if(kNanmanInfoClose.LastLeaderKingCountry>0 && kNanmanInfoClose.LastNanmanEndTime>0)
                    {
                        net.ENMCountryID kENMCountryID = ((net.ENMCountryID)kNanmanInfoClose.LastLeaderKingCountry);
                        // The ENMCountryID cast of the stored country picks the first name, and a
                        // fixed suffix is appended.
                        txt_ZoneName.text = CountrySys.GetCountryFirstNameByID(kENMCountryID) + "州";
                        // LastLeaderKingName holds raw UTF-8 bytes; they are decoded to a string
                        // and wrapped in brackets.
                        txt_NanManKing.text =  "【" + StringUtility.UTF8BytesToString(ref kNanmanInfoClose.LastLeaderKingName) + "】";
                        txt_PreNanmanTime.text = CyteTia.TimeUtility.ParseTickToLongDateString(kNanmanInfoClose.LastNanmanEndTime, 4);
                        txt_top1.gameObject.SetActive(true);
                    }

			        // The next-start row is independent of the winner row, so the start time still
			        // shows when no previous winner is recorded.
			        if(kNanmanInfoClose.NextNanmanStartTime>0)
                    {
				        txt_NextwarTime.text =CyteTia.TimeUtility.ParseTickToLongDateString(kNanmanInfoClose.NextNanmanStartTime, 4)+"開始";
                        txt_top2.gameObject.SetActive(true);
                    }
			    }
                  
            }


        }
    }

    void Start () {

        init();
    }

    public void CloseUI()
    {
        IUISys kIUISys = (IUISys)GameKernel.Get(EServiceType.UISys);

        if(kIUISys!=null)
        {
            kIUISys.DestroyUI(CyteTia.UIID.UIID_SAVAGE_WAITTINGNEXTWARUI);
        }


    }
    /// <summary>
    /// Opens the shop of type eFastShop through the shop system.
    /// </summary>
    public void OpenBagUI()
    {
		IShopSys kIShopSys = GameKernel.Get<IShopSys> (EServiceType.ShopSystem);
		IShop kIShop = kIShopSys.GetShop (CyteTia.ShopType.eFastShop);
        kIShop.ShowShop();
    }

    /// <summary>
    /// Drops the references to the labels and the service when the panel is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        txt_top1 = null;
        txt_top2 = null;
        kISavageAssaultSys = null;
       txt_NextwarTime = null;
       txt_NanManKing = null;
       txt_ZoneName = null;
       txt_PreNanmanTime = null;


    }


}
