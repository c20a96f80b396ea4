using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

namespace CyteTia
{
    [Serializable]
    public class SkillComboAction
    {
        [Header("当前动作动画ID")]
        public int actionID;
        [Header("响应时间秒"),Tooltip("为0，则程序控制.不为零,则要求时间结束前再次激活技能施法.")]
        public float responseTime;
        [Header("执行概率"), Tooltip("后续的关联动画的概率之和要为1")]
        public float prob;
        [Tooltip("连击动画所在的索引"),Header("关联的后续索引")]
        public int[] nextActionIndices;      
        [System.NonSerialized]
        private List<SkillComboAction> orderedActions = new List<SkillComboAction>();
        public void Setup(SkillComboAction[] combos)
        {
            orderedActions.Clear();

            float realProb = 0;
            for(int i=0; nextActionIndices != null && i<nextActionIndices.Length; ++i)
            {
                SkillComboAction next = combos[nextActionIndices[i]];
              
                orderedActions.Add(next);
                realProb += next.prob;
            }

            if(realProb > 1.0f)
            {
#if YLM_LOG_ERROR_ON
            Debug.Error("{0} has prob {1} larger than 1.0",actionID, realProb);
#endif
            }

            orderedActions.Sort((SkillComboAction s1, SkillComboAction s2)=>{
                return s1.prob.CompareTo(s2.prob);
            });
        }

        static Comparison<SkillComboAction> apc;

        public bool CanRollNext(float fTimeInterval)
        {
            if(responseTime < 0.01 || fTimeInterval < responseTime )
            {
                return true;
            }

            return false;
        }

        public SkillComboAction RollNext()
        {
            if(orderedActions.Count > 0)
            {
                float roll = Random.Range(0.0f, 1.0f);
                float realProb = 0;
                for (int i=0;i<orderedActions.Count;++i)
                {
                    realProb += orderedActions[i].prob;
                    if(realProb > roll)
                    {
                        return orderedActions[i];
                    }
                }
                
                return orderedActions[orderedActions.Count - 1];
            }

            return null;
        }

    }

    [Serializable]
    public class SkillComboSequence
    {
        [Header("绑定的动画ID"), Tooltip("主要是File2可用，主动控制下，绑定某个动作播放多连击，密集点击增加连击.")]
        public int bindAnmSlot;
        [Header("组合的动作")]
        public SkillComboAction[] comboActions;
        [NonSerialized,Header("第一个动作")]
        public SkillComboAction comboRoot;
       
        public void Setup()
        {
            for (int i = 0; i < comboActions.Length; ++i)
            {
                SkillComboAction action = comboActions[i];
                if(action.actionID == bindAnmSlot)
                {
                    comboRoot = action;
                }
                action.Setup(comboActions);
            }
        }

        public SkillComboAction GetComboAction(int iAnmSlot)
        {
            SkillComboAction cb = null;
            for (int i = 0; i < comboActions.Length; ++i)
            {
                if(comboActions[i].actionID == iAnmSlot)
                {
                    cb = comboActions[i];
                    break;
                }
            }

            return cb;
        }
        
    }
}
