/*
 * Activity entry for statue respect. The count is the statuary system's respectTime. The condition
 * text depends on TaiChangMgr's king check. Invoking pathfinds to the default statuary point on
 * map 19.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class RespectTask : IActivity
    {
        public override int GetLimitTimes()
        {
            IStatuarySys statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
            if (statuarySys != null)
            {
                return statuarySys.respectTime;
            }
            return 0;
        }

        public override string GetCondition()
        {
            TaiChangMgr tmgr = TaiChangMgr.GetTaiChangMgr();
            string condition = string.Empty;

            // The text ("opens after a king is produced") appears only when the manager exists and
            // ExistKingInAllCountry returns false. A missing manager leaves the condition empty.
            if (tmgr != null && tmgr.ExistKingInAllCountry() == false)
            {
                condition = "產生國王后開啓";
            }

            return condition; 
        }

        public override TimeTipCfg GetTimeTips()
        {
            return base.GetTimeTips();
        }

        public override void Invole()
        {
            IAutoFindPathSys system = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            if (system == null)
            {
                return;
            }

            // The default point's x and y are used as the two path coordinates, with map 19 and
            // the ZhongLiQu country type.
            system.AutoFindPath((int)StatuaryCommdef.GetDefaultStatuaryAutoFindPathPoint().x,
                                (int)StatuaryCommdef.GetDefaultStatuaryAutoFindPathPoint().y,
                                19, eCountryType.ZhongLiQu);
        }
    }
}
