/*
 * Plain data holder for one event entry: its source type, name, IDs, state and tip strings,
 * activity item data, and a limit flag.
 */
namespace CyteTia
{
    public class EventData
    {
        public eDateSrcType eDatetype;
        public string strEventName = string.Empty;
        public int eventID;
        public string strActEventState = string.Empty;
        public int resId;
        public ActivityItemData actItemData;
        public string strWarEventTips = string.Empty;
        public bool bLimit = true;
    }
}
