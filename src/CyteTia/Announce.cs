/*
 * Backs the king's announcement dialog in one sentence: Start loads the current king announcement
 * from the country service into the input field, and the send button posts the field text as a
 * country notice before closing the dialog through the UI service.
 */
namespace CyteTia
{
    using UnityEngine;
    using UnityEngine.UI;

    public class Announce : MonoBehaviour
    {
        public InputField InputField;

        // Use this for initialization
        void Start()
        {
            // With no input field assigned, the dialog opens with no text loaded and sends
            // nothing, but OnSendAnnounceReq still closes it.
            if (InputField != null)
            {
                InputField.text = ((ICountrySys)CyteTia.Framework.GameKernel.Get(EServiceType.CountrySys))
                               .GetOfficialAnnounce(net.ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_KING, false);
            }
        }

        public void OnSendAnnounceReq()
        {
            if (InputField != null)
            {
                ((ICountrySys)CyteTia.Framework.GameKernel.Get(EServiceType.CountrySys)).OnReqSendCountryNotice(InputField.text);

            }
            IUISys uisys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            uisys.DestroyUI(UIID.UIID_AnnounceUI, false);
        }

        public void OnClose()
        {
            ((IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys)).DestroyUI(UIID.UIID_AnnounceUI);
        }

        void OnDestroy()
        {

            this.InputField = null;
        }
    }


}
