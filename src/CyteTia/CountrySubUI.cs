/*
 * Panel for one country, with the actions of applying for the tripod and launching a country war
 * against that country. Each action first shows an OK/Cancel confirmation and sends its request
 * only from the confirmation callback, ReqApplyTripod or ReqLauchWar. countryID identifies the
 * country this panel stands for and is compared with the hero's own country.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class CountrySubUI : MonoBehaviour
    {
        public int countryID;
        public Text NoWarReasonText;
        public Text AllyText;
        public Button WarBtn;
        public Button TripOdBtn;
        public Text CountryName;
        public Image CountryBackGround;

        public void RefreshUI(net.ENMCountryID countryID, int iCountryID)
        {
        }
        public void OnReqApplyTripod()
        {
            var uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                CountryUI countryUI = uiSys.GetUI<CountryUI>(UIID.UIID_CountryUI);

                // The cost comes from the open CountryUI. When that window is not open or the cost
                // is 0, no confirmation is shown and nothing is requested.
                if (countryUI != null && countryUI.TripodApplyCountrySilver != 0)
                {
                    string silverStr = TextUtility.GetSilverStr(countryUI.TripodApplyCountrySilver);

                    IGameTextManager gameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                    if (gameTextMgr != null)
                    {
                        // The formatted cost goes into custom slot 1 before the text is fetched,
                        // so the confirmation text can include it.
                        gameTextMgr.SetCustomStringData(1, silverStr);

                        silverStr = gameTextMgr.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_LAUNCHTRIPOD_MAKESURE);

                        uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, silverStr, false, new CyteTia.MessageboxCallBack(ReqApplyTripod), null, null, null);
                    }
                }
            }
        }
        /// <summary>
        /// Confirmation callback; its parameter is not used. It does nothing if the country system
        /// or its CountryWar is missing.
        /// </summary>
        void ReqApplyTripod(object para)
        {
            var countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null)
            {
                CountryWar cw = countrySys.GetCountryWar();
                if (cw != null)
                    cw.ReqApplyTripod();
            }
        }
        public void OnReqLauchWar()
        {
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                if (actorMgr.GetHero() != null)
                {
                    // The hero's country is read from a byte attribute. A war is offered only
                    // against another country; for the hero's own country a plain OK message is
                    // shown instead.
                    int iCountryId = actorMgr.GetHero().Attribute.GetByteAttribute((int)net.AttributeType.attr_country);
                    if (iCountryId != countryID)
                    {
                        var uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                        IGameTextManager gameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                        if (uiSys != null && gameTextMgr != null)
                        {
                            // The target country's name goes into custom slot 1 for the
                            // confirmation text.
                            string countNanem = CountrySys.GetCountryNameByID((net.ENMCountryID)countryID);
                            gameTextMgr.SetCustomStringData(1, countNanem);

                            string desc = gameTextMgr.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_LAUNCHWAR_MAKESURE);

                            uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, desc, false, new CyteTia.MessageboxCallBack(ReqLauchWar), null, null, null);
                        }
                    }
                    else
                    {
                        var uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                        if (uiSys != null)
                        {
                            uiSys.NotifyMessage(ENMMessageBoxType.OK, "不能對自己國家發起國戰!!", true, null);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Confirmation callback that sends the war request with this panel's countryID narrowed to
        /// a byte.
        /// </summary>
        void ReqLauchWar(object para)
        {
            var countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null)
            {
                countrySys.GetCountryWar().ReqLauchWar((byte)1, (byte)countryID);
            }
        }
        /// <summary>
        /// Drops the references to the scene objects when the panel is destroyed.
        /// </summary>
        void OnDestroy()
        {
            this.NoWarReasonText = null;
            this.AllyText = null;
            this.WarBtn = null;
            this.TripOdBtn = null;
            CountryName = null;
            CountryBackGround = null;
        }
    }
}
