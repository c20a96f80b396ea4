/*
 * Activity entry for TaoFaLing. Start registers a handler on eventNotifyTaoFaInfo that refreshes
 * the entry whenever TaoFa info arrives, and OnDestroy unregisters it. Invoking opens the
 * TaoFaLing UI, and the count is todayUseCount.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class TaoFaLingTask : IActivityAsyn
    {
        private void Start()
        {
            TaoFaLing.Instance.eventNotifyTaoFaInfo.RegisterHandler(this._OnRefreshTaoFa);
        }

        private void OnDestroy()
        {
            TaoFaLing.Instance.eventNotifyTaoFaInfo.UnregisterHandler(this._OnRefreshTaoFa);
        }

        /// <summary>
        /// The info list is not read. Its arrival only triggers a refresh.
        /// </summary>
        private void _OnRefreshTaoFa(List<net.CSTaoFaInfo> list)
        {
            Refresh();
        }

        public override void Invole()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_TaoFaLingUI);
            }
        }

        public override int GetLimitTimes()
        {
            return TaoFaLing.Instance.todayUseCount;
        }
    }
}
