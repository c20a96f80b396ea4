/*
 * Invole and GetLimitTimes each log an error naming m_ActivityID, and GetLimitTimes then returns
 * 0.
 */
namespace CyteTia
{
    public class TodoTask : IActivity
    {

        override public void Invole()
        {
            Debug.Error("需要重新實現一個IActivity，活動ID：" + m_ActivityID);
        }
        override public int GetLimitTimes()
        {
            Debug.Error("需要重新實現一個IActivity，活動ID：" + m_ActivityID);
            return 0;
        }
    }
}
