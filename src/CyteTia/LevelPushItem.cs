/*
 * Fills one level-reward row from a configuration entry and from the award status that LevelPush
 * sets just before calling SetContent. It shows the title, two descriptions, and fixed experience,
 * silver and gold reward icons with their amounts. It then arranges the claim button, the received
 * marker and the row's own visibility according to the status. OnClickGet asks the buy-exp service
 * for the reward of the stored activity ID and greys the button at once.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
namespace CyteTia
{
    public class LevelPushItem : MonoBehaviour
    {

        public Text TiTle;
        public Text Desc0;
        public Text Desc1;
        public IconBox Icon_Exp;
        public IconBox Icon_Silver;
        public IconBox Icon_Gold;

        public Text tx_Exp;
        public Text tx_Silver;
        public Text tx_Gold;

        public GameObject go_Got;
        public GameObject go_Button;

        /// <summary>
        /// Must be set before SetContent, which branches on it.
        /// </summary>
        public net.EnmAwardStatus state;
        /// <summary>
        /// Taken from the configuration in SetContent and sent back in OnClickGet.
        /// </summary>
        public int actID;
        /// <summary>
        /// Item IDs passed to BuildGameProps to produce the three reward icons.
        /// </summary>
        uint ID_Exp = 160001;
        uint ID_Silver = 160002;
        uint ID_Gold = 160090;

        void OnDestroy()
        {
            TiTle = null;
            Desc0 = null;
            Desc1 = null;
            Icon_Exp = null;
            Icon_Silver = null;
            Icon_Gold = null;

            tx_Exp = null;
            tx_Silver = null;
            tx_Gold = null;

            go_Got = null;
            go_Button = null;
        }

        public void OnClickGet()
        {
            IBuyExpSys buyExpSys = CyteTia.Framework.GameKernel.Get<IBuyExpSys>(EServiceType.AddBloodSys);
            if (buyExpSys != null)
            {
                buyExpSys.ReqLevelPushReward(actID);
            }
            // Greys the button without waiting for a reply, even when the service is missing. A
            // later SetContent sets the grey state again from the new status.
            UI_Utl.SetButtonGrey(go_Button, true);
        }

        public void SetContent(pelnelix.C_LevelExpPushConf info, bool hasInitialized)
        {
            if (info == null)
            {
                return;
            }
            actID = info.ActivityID;
            // The title is built from the configured level.
            TiTle.text = "到達" + info.Level.ToString() + "級";
            Desc0.text = StringUtility.UTF8BytesToString(ref info.Desc0);
            Desc1.text = StringUtility.UTF8BytesToString(ref info.Desc1);
            

            GameProps ExpProps = Framework.Singleton<GamePropsSys>.Instance.BuildGameProps(ID_Exp); 
            GameProps SilverProps = Framework.Singleton<GamePropsSys>.Instance.BuildGameProps(ID_Silver); 
            GameProps GoldProps = Framework.Singleton<GamePropsSys>.Instance.BuildGameProps(ID_Gold); 
            Icon_Exp.SetProps(ExpProps);
            tx_Exp.text = info.ExpNum.ToString();
            Icon_Silver.SetProps(SilverProps);
            tx_Silver.text = info.SilverNum.ToString();
            Icon_Gold.SetProps(GoldProps);
            tx_Gold.text = info.GoldNum.ToString();
            // Statuses other than these three leave the button, marker and visibility as they
            // were.
            switch (state)
            {
                case net.EnmAwardStatus.ENM_AWARD_STATUS_REACH:
                    //可以领取
                    go_Button.SetActive(true);
                    go_Got.SetActive(false);
                    UI_Utl.SetButtonGrey(go_Button, false);
                    UI_Utl.ShowRedPoint(go_Button, true, 10, 13);
                    break;
                case net.EnmAwardStatus.ENM_AWARD_STATUS_NONE:
                    //不可领取，置灰
                    go_Button.SetActive(true);
                    go_Got.SetActive(false);
                    UI_Utl.SetButtonGrey(go_Button, true);
                    UI_Utl.ShowRedPoint(go_Button, false, 10, 13);
                    break;
                case net.EnmAwardStatus.ENM_AWARD_STATUS_RECEIVED:
                    //领取过
                    go_Button.SetActive(false);
                    go_Got.SetActive(true);
                    // A received row moves to the end of its parent's child order and is hidden.
                    // It is shown again only when hasInitialized is true, which happens once
                    // LevelPush reveals all rows.
                    transform.SetAsLastSibling();
                    gameObject.SetActive(false);
                    if(hasInitialized)
                    {
                        gameObject.SetActive(true);
                    }
                    break;
            }

        }

    }

}
