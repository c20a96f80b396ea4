/*
 * Lets the player enter a whole-number amount to deposit into the family treasury. ValidateInput
 * admits only the typed digits 0 to 9. _UpdateUI runs on each value change and at edit end; it
 * converts the text to inputNumber and writes the result back. OnOK multiplies inputNumber by
 * 10000 before sending the deposit request and ignores values whose product would overflow int.
 */
using UnityEngine;
using CyteTia.Framework;
using UnityEngine.UI;

namespace CyteTia
{
    public class FamilyTreasuryInvestUI : MonoBehaviour
    {
        public InputField inputField;
        public int inputNumber = 1;
       
        // Use this for initialization
        void Start()
        {

            inputField.text = inputNumber.ToString();
            // Removing the handler before adding it keeps it registered only once.
            inputField.onValidateInput -= ValidateInput;
            inputField.onValidateInput += ValidateInput;
        }

        public char ValidateInput(string text,
                          int charIndex,
                          char addedChar)
        {
            // Returning char 0 makes InputField drop the typed character.
            if ('0' <= addedChar && addedChar <= '9')
                return addedChar;
            else
                return (char)0;
        }

        void OnDestroy()
        {
            inputField.onValidateInput -= ValidateInput;
        }

        void _UpdateUI()
        {
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor hero = null;
            if(actorMgr != null)
            {
                hero = actorMgr.GetHero();
            }

            // Empty text, or no hero from the actor manager, resets the amount to 0.
            if(!string.IsNullOrEmpty(inputField.text)
                && hero != null)
            {
                inputNumber = System.Convert.ToInt32(inputField.text);

                if (inputNumber < 0)
                    inputNumber = 0;

            }
            else
                inputNumber = 0;

            // Writes the parsed value back, so text like "007" becomes "7".
            inputField.text = inputNumber.ToString();

        }

        public void OnValueChanged()
        {
            _UpdateUI();
        }
        public void OnEditEnd()
        {
            _UpdateUI();
        }

        public void OnOK()
        {
            // int.MaxValue / 10000 is 214748, so 214749 or more is ignored and the window stays
            // open.
            if (inputNumber > int.MaxValue / 10000)
                return;
            FamilyMsgSender.RequestDepositFamilyTreasury(inputNumber * 10000);
            CloseUI();
        }

        void CloseUI()
        {
            IUISys ui = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (ui != null)
            {
                ui.DestroyUI(UIID.UIID_FamilyTreasuryInvestUI); ;
            }
        }

        public void OnCancel()
        {
            CloseUI();
        }
    }

}
