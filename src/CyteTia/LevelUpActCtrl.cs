/*
 * Level-up activity panel: puts the target level from BackFlowSys.LevelUpActInfo into the tip
 * text, greys and relabels the button once the activity is marked finished, and sends the level-up
 * request through BackFlowSys when the button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class LevelUpActCtrl : BackFlowActCtrl
    {
        public GameObject levelUpBtn;
        public Text btnText;
        public Text tipText;

        public override void OnDestroy()
        {
            levelUpBtn = null;
            btnText = null;
            tipText = null;

            base.OnDestroy();
        }

        public override void UpdateBackFlowUI()
        {
            Debug.Error("UpdateBackFlowUI In LevelUpActCtrl");
            IGameTextManager textCtrl = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (textCtrl != null)
            {
                // Fills custom slot 1 before the text is fetched, so the destLevel value is set
                // when GetGameText reads the tip.
                textCtrl.SetCustomStringData(1, sysBackFlow.LevelUpActInfo.destLevel.ToString());
                tipText.text = textCtrl.GetGameText((ENMGameTextID)ENMGameTextID.TEXTID_TIP_LEVEL_UP);
            }

            // isFinished is numeric; any positive value counts as finished.
            bool bFinish = (sysBackFlow.LevelUpActInfo.isFinished > 0);
            if (bFinish == true)
            {
                UI_Utl.SetButtonGrey(levelUpBtn, true);
                btnText.text = "已飛升";
            }
            else
            {
                // The unfinished branch leaves btnText unchanged.
                UI_Utl.SetButtonGrey(levelUpBtn, false);
            }
        }

        public void OnClickLevelUp()
        {
            sysBackFlow.OnReqLevelAct();
        }
    }
}
