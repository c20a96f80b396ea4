/*
 * Bid entry panel. OK turns the typed amount into a bid and sends it through the emperor service,
 * while Cancel and Close only destroy the panel.
 */
using UnityEngine;
using CyteTia.Framework;
using CyteTia;
using UnityEngine.UI;

public class UIEmperorWarBid : MonoBehaviour {
    public Text m_InfoText;
    public InputField m_PriceInputField;

	public void OnBtnOKClick()
    {
        IEmperorSys emperorsys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
        if (emperorsys != null)
        {
            try
            {
                // The typed number is scaled by 10000 with overflow checking, so 25 becomes
                // 250000. An input of 300000 exceeds int.MaxValue and throws, and so does
                // non-numeric text.
                int bid = checked(int.Parse(m_PriceInputField.text) * 10000);
                emperorsys.ReqBidEmperor(bid);

                IUISys UISys = GameKernel.Get<UISys>(EServiceType.UISys);
                if (UISys != null)
                {
                    UISys.DestroyUI(UIID.UIID_EMPEROR_BID);
                }
            }
            catch (System.Exception e)
            {
                // A parse or overflow error is logged, and the panel stays open because the
                // destroy call is skipped.
                CyteTia.Debug.Error("UIEmperorWarBid input an error number!" + e.Message);
            }
        }
    }

    public void OnBtnCancelClick()
    {
        IUISys UISys = GameKernel.Get<UISys>(EServiceType.UISys);
        if (UISys != null)
        {
            UISys.DestroyUI(UIID.UIID_EMPEROR_BID);
        }
    }

    public void OnBtnCloseClick()
    {
        IUISys UISys = GameKernel.Get<UISys>(EServiceType.UISys);
        if (UISys != null)
        {
            UISys.DestroyUI(UIID.UIID_EMPEROR_BID);
        }
    }
}
