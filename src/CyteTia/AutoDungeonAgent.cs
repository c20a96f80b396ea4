/*
 * Drives automatic movement inside a dungeon for a behaviour-tree agent. HasMoveTarget asks the
 * dungeon manager for the current guide position and whether guiding is active, and caches that
 * position. MoveToGuidePos then walks the actor toward the cached position. Because MoveToGuidePos
 * reads m_CurGuidePos without refreshing it, HasMoveTarget has to run first for the target to be
 * current. OnEnable marks the agent as in dungeon combat and, when the dungeon data sets no
 * auto-attack area, switches to the last entry of the attack range table.
 */
using behaviac;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    [TypeMetaInfo]
    public class AutoDungeonAgent : AutoCombatAgent
    {
        /// <summary>
        ///  当前副本引导位置
        /// </summary>
        private Vector3 m_CurGuidePos;
        /// <summary>
        ///  上个副本引导位置
        /// </summary>
        private Vector3 m_LastGuidePos = -100000f * Vector3.one;

        /// <summary>
        /// 副本管理器
        /// </summary>
        private IDungeonManager m_DungeonMgr;
       

        public AutoDungeonAgent(string agentName, SceneActor actor, string relativePath) : base(agentName, actor, relativePath) { }

        public override void Initialize()
        {
            m_DungeonMgr = (IDungeonManager)CyteTia.Framework.GameKernel.Get(EServiceType.DungeonManager);
            base.Initialize();
        }

        /// <summary>
        /// 判断当前有没有移动目标
        /// </summary>
        /// <returns></returns>
        [MethodMetaInfo]
        public bool HasMoveTarget()
        {
            bool _HasMoveTarget = false;
            if (m_DungeonMgr != null)
            {
                m_CurGuidePos = m_DungeonMgr.GetGuidePos();
                _HasMoveTarget = m_DungeonMgr.IsGuiding();
            }
            
            return _HasMoveTarget;
        }
        /// <summary>
        /// 朝引导位置移动
        /// </summary>
        /// <returns></returns>
        [MethodMetaInfo]
        public EBTStatus MoveToGuidePos()
        {
            if (m_Actor != null && m_Actor.gameObject != null && m_DungeonMgr != null)
            {
                if (!m_DungeonMgr.IsGuiding())//非引导状态
                {
                    return EBTStatus.BT_SUCCESS;
                }
                ClearAtkBtn();

                // A move order is sent only when the guide target changes. The isMoving check
                // below re-sends it if the actor has stopped short of the target.
                if (m_CurGuidePos != m_LastGuidePos)
                {
                    m_LastGuidePos = m_CurGuidePos;
                    circleCenterPt = m_CurGuidePos;
                    m_Actor.playerController.MoveToPosition(m_CurGuidePos);
                }
                if (!m_Actor.playerController.isMoving)
                    m_Actor.playerController.MoveToPosition(m_CurGuidePos);
                
                // While guiding is active this returns failure, so the tree keeps calling it;
                // success comes only once guiding ends.
                return EBTStatus.BT_FAILURE;
            }
            return EBTStatus.BT_FAILURE;
        }
        public override void OnEnable()
        {
            base.OnEnable();
            // Resetting the last position makes the next call re-issue the move, unless the guide
            // position is exactly the origin.
            m_LastGuidePos = Vector3.zero;

            IDungeonManager dungeonMgr = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (dungeonMgr != null)
            {
                var dungeonData = dungeonMgr.GetDungeonData();
                if (dungeonData != null && dungeonData.iAutoAttackArea == 0)
                {
                    m_AutoAtkRangeIdx = MiscSettingSys.ATK_RANGE_ARR.Length - 1;
                    m_AutoAtkRange = GetAtkRange();
                }
            }

            m_IsDungeonCombat = true;
        }
    }
}
