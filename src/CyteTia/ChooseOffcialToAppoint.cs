/*
 * Dialog that appoints the name shown in NameText to the official post given by a button's integer
 * argument, then closes itself through the UI service.
 */
namespace CyteTia
{
    using UnityEngine;
    using UnityEngine.UI;

    public class ChooseOffcialToAppoint : MonoBehaviour
    {
        public Text NameText = null;

        /// <summary>
        /// The id is cast straight to the official-ID enum, so each button's configured integer has
        /// to match one of its values.
        /// </summary>
        public void OnAppointOfficial(int id)
        {
            PlayerActor player = ((IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();

            // Without a hero player it returns before the appointment and before closing, so the
            // dialog stays open.
            if (player == null)
                return;

            ((ICountrySys)CyteTia.Framework.GameKernel.Get(EServiceType.CountrySys)).GetCountryOfficial().AppointOfficial((net.ENMCountryOfficialID)id, NameText.text);

            IUISys uisys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            uisys.DestroyUI(UIID.UIID_ChooseOffcialToAppointUI, false);
        }

        public void OnClose()
        {
            ((IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys)).DestroyUI(UIID.UIID_ChooseOffcialToAppointUI);
        }


        void OnDestroy()
        {
            this.NameText = null;
        }
    }


}
