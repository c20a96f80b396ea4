/*
 * Activity entry with a fixed label that opens the Qunying battle record UI when invoked.
 */
using CyteTia.Framework;

namespace CyteTia
{
    public class QunyingRecordTask : IActivity
    {
        public override void Invole()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_QunyingBattleRecordUI);
            }
        }

        public override string GetInvoleText()
        {
            return "群英戰績";
        }
    }
}
