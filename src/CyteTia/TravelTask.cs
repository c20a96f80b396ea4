/*
 * Activity entry backed by TravelTaskMgr. Invole opens the travel task UI, and GetLimitTimes
 * reports the done-task count. Refresh is subscribed to eventOnGetNewTravelTask in Start and
 * removed in OnDestroy.
 */
namespace CyteTia
{
    public class TravelTask : IActivityAsyn
    {
        void Start()
        {
            TravelTaskMgr.Instance.eventOnGetNewTravelTask += Refresh;
        }
        void OnDestroy()
        {
            TravelTaskMgr.Instance.eventOnGetNewTravelTask -= Refresh;
        }

        override public void Invole()
        {
            TravelTaskMgr.Instance.OpenTravelTaskUI();
        }
        override public int GetLimitTimes()
        {
            return TravelTaskMgr.Instance.GetDoneTravelTaskNum();
        }
    }
}
