/*
 * Forwards the wear button click to the ride system's WearQianeng call when that service is
 * registered; the feed button handler does nothing.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    internal class QianNengTipsPanel : MonoBehaviour
    {
        public void OnClickWear()
        {
            IRideSystem rideSys = (IRideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem);
            if (rideSys != null)
            {
                rideSys.WearQianeng();
            }
        }

        public void OnClickFeed()
        {
        }
    }
}
