/*
 * Defines the contract behind each activity row. IActivity is a MonoBehaviour base with
 * overridable defaults for texts, counts, time tips and UI closing, and an event that Refresh
 * raises when data arrives. IActivityAsyn only turns AsynRefresh on, which makes ActivityBase
 * subscribe to that event. TimeTipCfg carries the time-tip kind, values and strings a logic
 * reports.
 */
using pelnelix;
using UnityEngine;
using CyteTia;
namespace CyteTia
{
    public class TimeTipCfg
    {
        public TimeTipsType iTimeType;
        public float iTimeValue;
        public float iTimeValue2;
        public string strCountDownFormat;     //XX后开始
        public string strFixedTime;         //挑战排行榜 数据显示时间    
        public static TimeTipCfg Empty
        {
            get
            {
                // Each access builds a new instance, so callers may change the returned config
                // freely.
                TimeTipCfg ttc = new TimeTipCfg();
                ttc = new TimeTipCfg();
                ttc.iTimeType = TimeTipsType.eTTT_None;
                return ttc;
            }
        }

        //退出活动时,心跳,在挑战时间屏蔽
        public bool IsInInvoleTime()
        {
            // A start countdown is in time only once its value is exactly 0, a left-time countdown
            // while its value is above 0, and every other type is in time.
            if(iTimeType == TimeTipsType.eTTT_StartTimeCountdown)
            {
                if(iTimeValue == 0)
                {
                    return true;
                }
                return false;
            }

            if (iTimeType == TimeTipsType.eTTT_LeftTimeCountdown)
            {
                if (iTimeValue > 0)
                {
                    return true;
                }
                return false;
            }
            return true;
        }
    }

    public abstract class IActivity : MonoBehaviour
    {
        public int m_ActivityID;
        public virtual bool AsynRefresh { get { return false; } }
        public virtual bool bNeedShowRedPoint { get { return false; } }
        public event OnDataReady m_EventDataReady;
        
        public virtual string GetInvoleText()
        {
            return string.Empty;
        }

        public virtual void Initialize()
        {

        }

        public virtual int GetLimitTimes()
        {
            return 0;

        }

        public abstract void Invole();

        public virtual string GetCondition()
        {
            return string.Empty;

        }

        public virtual TimeTipCfg GetTimeTips()
        {
            return TimeTipCfg.Empty;
        }

        public virtual bool NeedCloseActivityUI()
        {
            return false;
        }

        public virtual string GetActivityName(string name)
        {
            return name;
        }

        public virtual void Attach(GameObject obj)
        {

        }
        public virtual void RequestData()
        {

        }

        public void Refresh()
        {
            // Raised only when subscribers exist; ActivityBase rows subscribe through OnDataReady
            // and redraw in response.
            if(m_EventDataReady != null)
            {
                m_EventDataReady();
            }
        }
    }

    

    public abstract class IActivityAsyn : IActivity
    {
        public override bool AsynRefresh { get { return true; } }
    }

}
