/*
 * Provides the quiz activity's entry for the activity list. Joining goes through the
 * answer-questions system, and the remaining-times count, time text and condition text are
 * computed from that system and the hero's attributes. The join count is cached from a hero byte
 * attribute and kept current by a handler registered in Awake and removed in OnDestroy.
 */
using System;
using UnityEngine;
using DataCenter;
using CyteTia.Framework;

namespace CyteTia
{

    public class AnswerTask : IActivity
    {
        /// <summary>
        /// -1 means the count has not been read yet. GetLimitTimes loads it once, and
        /// OnModifyHeroByteAttr keeps it up to date afterwards.
        /// </summary>
        private int joinTimes = -1;
        /// <summary>
        /// Once GetCondition sets this, it is never cleared within this object.
        /// </summary>
        private bool bIsOver = false;
        
        private IActorManager kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        
        void Awake()
        {
            kActorMgr.GetHero().Attribute.OnModifyByteAttributeEvent.RegisterHandler(OnModifyHeroByteAttr);                
        }

        public override void Invole()
        {
            AnswerQuestionsSys pAnswerQuestionSys = (AnswerQuestionsSys)GameKernel.Get(EServiceType.AnswerQuestionsSys);
            pAnswerQuestionSys.OnReqJoinAnswer();
        }

        public override int GetLimitTimes()
        {
            if (joinTimes == -1)
            {
                joinTimes = kActorMgr.GetHero().Attribute.GetByteAttribute((int)EPlayerAttribute.ePA_AnswerQuestionCounter);
            }
            
            return joinTimes;
        }
        
        public override TimeTipCfg GetTimeTips()
        {
            TimeTipCfg ret = new TimeTipCfg();
            ret.iTimeType = TimeTipsType.eTTT_FixedTime;
            
            AnswerQuestionsSys pAnswerSys = (AnswerQuestionsSys)GameKernel.Get(EServiceType.AnswerQuestionsSys);
            if (pAnswerSys == null)
            {
                return TimeTipCfg.Empty;
            }

            int compareNum = pAnswerSys.GetAnswerOpenTimes();
			
			if(compareNum > 0)
			{
				// Chooses which session to show. With one session, index 0. With several, index 0
				// when the local time is before the first session's end or at or after the last
				// one's; otherwise, the session that follows the most recently passed end time.
				// With end times of 12:00 and 20:00 and a local time of 15:00, index 1 is chosen.
				int iTimeIdx = -1;
				if(compareNum == 1)
				{
					iTimeIdx = 0;
				}
				else if (compareNum > 1)
				{
					string firstAnswerEndTimeString = pAnswerSys.GetAnswerEndTime(0);
					string leastAnswerEndTimeString = pAnswerSys.GetAnswerEndTime(compareNum - 1);
					
					if (firstAnswerEndTimeString != null && leastAnswerEndTimeString != null &&
					    (DateTime.Now < DateTime.Parse(firstAnswerEndTimeString) || DateTime.Now >= DateTime.Parse(leastAnswerEndTimeString)))
					{
						iTimeIdx = 0;
					}
					
					for (int idx = 0; idx < compareNum - 1; idx++)
					{
						string curStringEndTime = pAnswerSys.GetAnswerEndTime(idx);
						string nextStringEndTime = pAnswerSys.GetAnswerEndTime(idx + 1);
						if (curStringEndTime != null && nextStringEndTime != null && DateTime.Now >= DateTime.Parse(curStringEndTime) &&DateTime.Now < DateTime.Parse(nextStringEndTime))
						{
							iTimeIdx = idx + 1;
							break;
						}
					}
				}
				
				// Shown as start and end in HH:mm, joined by a dash. With no sessions, or with a
				// missing time, strFixedTime is left unset.
				if (iTimeIdx > -1 && pAnswerSys.GetAnswerStartTime(iTimeIdx) != null && pAnswerSys.GetAnswerEndTime(iTimeIdx) != null)
				{
					DateTime firstAnswerBeginTime = DateTime.Parse(pAnswerSys.GetAnswerStartTime(iTimeIdx));
					DateTime firstAnswerEndTime = DateTime.Parse(pAnswerSys.GetAnswerEndTime(iTimeIdx));
					ret.strFixedTime = firstAnswerBeginTime.ToString("HH:mm") + "-" + firstAnswerEndTime.ToString("HH:mm");
				}
			}

            return ret;
        }

        public override string GetCondition()
        {
            string cond = string.Empty;

            AnswerQuestionsSys pAnswerSys = (AnswerQuestionsSys)GameKernel.Get(EServiceType.AnswerQuestionsSys);
            if (pAnswerSys == null)
            {
                return cond;
            }

            int iOpenNum = pAnswerSys.GetAnswerOpenTimes();

            // Uses server time to decide whether the last session has ended.
            if (pAnswerSys.GetAnswerEndTime(iOpenNum-1) != null)
            {
                DateTime dtAnswerOverTime = DateTime.Parse(pAnswerSys.GetAnswerEndTime(iOpenNum-1));
                DateTime serverNow = TimeUtility.GetServerCurrentDateTime();

                if (serverNow > dtAnswerOverTime)
                {
                    bIsOver = true;
                }
            }

            // Returns an empty string while the system reports the quiz as open. Otherwise it
            // returns the first fixed text when the last session has ended and the second when it
            // has not.
            if (!pAnswerSys.bIsOpen)
            {
                if (bIsOver)
                {
                    cond = "已結束";
                }
                else
                {
                    cond = "時間未到";
                }
            }
        
            return cond;
        }

        public override bool NeedCloseActivityUI()
        {
            // Joining this activity always closes the activity window.
            return true;
        }

        void OnModifyHeroByteAttr(int iAttrType, byte iOldValue, byte iNewValue)
        {
            // Only the quiz counter attribute updates the cached count.
            if (iAttrType == (int)EPlayerAttribute.ePA_AnswerQuestionCounter)
            {
                joinTimes = iNewValue;
            }
        }

        void OnDestroy()
        {
            SceneActor pSelfActor = kActorMgr.GetHero();
             if (pSelfActor != null)
            { 
                pSelfActor.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(OnModifyHeroByteAttr);  
            }                
        }
    }
}
