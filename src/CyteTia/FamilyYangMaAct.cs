/*
 * Family horse-raising activity that sets its act ID before the base initialization and exposes
 * its daily start time, 12:00, as two byte constants; ClearData only defers to the base class.
 */
using UnityEngine;
using net;
using bralevan;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 家族活动 - 养马活动
    /// </summary>
    public class FamilyYangMaAct : FamilyActBase
    {
        /// <summary>
        /// 养马活动启动时间为--每天12:00
        /// </summary>
        public const byte YANGMA_START_HOUR = 12;
        /// <summary>
        /// Paired with YANGMA_START_HOUR to give a start time of 12:00.
        /// </summary>
        public const byte YANGMA_START_MINUTE = 0;

        public FamilyYangMaAct()
        {
        }

        public override void Init()
        {
            m_eActID = enmFamilyActID.YangMa;

            base.Init();
        }

        public override void ClearData()
        {
            base.ClearData();
        }
    }
}
