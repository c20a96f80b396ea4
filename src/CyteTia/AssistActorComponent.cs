/*
 * Drives an assistant actor that follows its master and fights beside it. Initialize caches the
 * master, the master's move action and fighting component, the assistant's own skill and move
 * actions, and the services it uses. SetInfo then loads the assistant's configuration, installs
 * its skills and picks a random stand side and angle. Each Update runs AITick, but only for the
 * hero's assistant, and at most once every 0.3 seconds. When the master is fighting, the assistant
 * approaches the hero's selected target and casts a ready skill; otherwise it keeps a stand point
 * beside the master. All movement requests go through the actor manager.
 */
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using pelnelix;
using bralevan;

namespace CyteTia
{
    public class AssistActorComponent : BaseActorComponent
    {
        /// <summary>
        /// Holds one entry per skill slot, with the list index equal to the slot number. Cooldown
        /// is measured from m_LastCastTime, which starts at 0 and is updated only by a successful
        /// cast.
        /// </summary>
        private class AssistSkillData
        {
            public SkillDescriptor m_Sd;
            public float m_LastCastTime;
        }

        /// <summary>
        /// Multiplies a skill's range before comparison, so the value 1 leaves the range unchanged.
        /// </summary>
        public const float ATK_RANGE_TOLERNCE = 1f;
        /// <summary>
        /// These are compared against squared distances: 0.16 means 0.4 units and 1 means 1 unit.
        /// While the master moves, a distance between the two neither starts nor stops the
        /// assistant.
        /// </summary>
        public const float MIN_DISTANCE_EPS = 0.16f;
        public const float MAX_DISTANCE_EPS = 1f;
        public const float MASTER_RADIUS = 3f;
        public const float TICK_INTERVAL = 0.3f; // seconds

        private SceneActor m_MasterActor; // 宿主
        private MoveAction m_MasterMoveAction; // 宿主移动动作
        private SkillAction m_SkillAction; // 助战

        private MoveAction m_MoveAction; // 助战
        private SceneActor m_TargetEnemyActor; // 当前目标敌人
        private IsFightingActorComponent m_MasterIsFightingComponent;
        /// <summary>
        /// The value -1 means no skill is chosen. The field starts at 0, so slot 0 is used until
        /// IsEnemyInAtkRange reselects.
        /// </summary>
        private int m_SkillSlot; // 当前技能槽
        private AssistantBaseInfoConf m_AssistBaseInfo;
        private ClientNpcResInfo m_ResInfo;
        private List<AssistSkillData> m_AssistSkillDataList;
        private IActorManager m_ActorMgr;
        private INPCManager m_NpcMgr;
        private IAssistantSys m_AssistantSys;
        private string m_Name; // 助战名字
        private bool m_IsHeroAssist; // 是否主角的助战
        private int m_StandSide; // 0：左边，1：右边
        private float m_StandDeg; // 左右旋转角度
        private Vector3 m_StandPos; // AI计算的站位
        private float m_LastTickTime; // 上次Tick时间

        public AssistActorComponent()
        {
            m_AssistSkillDataList = new List<AssistSkillData>();
        }

        /// <summary>
        /// The owner must have a master actor, and the master must carry a move action and an
        /// IsFightingActorComponent, because all three are dereferenced later without checks.
        /// Whether this is the hero's assistant is fixed here, once.
        /// </summary>
        public override void Initialize()
        {
            m_UpdateType = eUpdateType.Normal;
            m_type = eActorComponentType.eAssistActor;
            m_ActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            m_NpcMgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            m_AssistantSys = GameKernel.Get<IAssistantSys>(EServiceType.AssistantSys);
            m_MasterActor = m_OwnerActor.GetMaster();
            m_MasterMoveAction = m_MasterActor.GetAction<MoveAction>(eActorActionType.eActionMove);
            m_MasterIsFightingComponent = m_MasterActor.GetActorComponent<IsFightingActorComponent>();
            m_SkillAction = m_OwnerActor.GetAction<SkillAction>(eActorActionType.eActionSkill);
            m_MoveAction = m_OwnerActor.GetAction<MoveAction>(eActorActionType.eActionMove);
            m_IsHeroAssist = m_MasterActor.m_bIsHero;

            base.Initialize();
        }

        public override void UnInitialize()
        {
            base.UnInitialize();
        }

        /// <summary>
        /// Assistants of other actors run no AI in this component.
        /// </summary>
        public override void Update(float deltaTime)
        {
            if (m_IsHeroAssist)
            {
                AITick();
            }
        }

        /// <summary>
        /// Needs Initialize to have run first, because it uses the cached services, the master and
        /// the skill action. Config skill i goes into slot i, and a zero skill ID leaves its slot
        /// empty. The cast-time list is then rebuilt from the slots the skill action reports.
        /// Random.Range(0, 2) on ints yields 0 or 1, and the angle is a float in 0 to 90 degrees.
        /// </summary>
        public void SetInfo(uint assistNO)
        {
            if (m_AssistantSys != null && m_NpcMgr != null)
            {
                m_AssistBaseInfo = m_AssistantSys.GetAssistantBaseConf((int)assistNO);
                if (m_AssistBaseInfo != null)
                {
                    m_ResInfo = m_NpcMgr.GetClientArtResInfo((uint)m_AssistBaseInfo.ResourcesID);
                }

                // 助战技能
                if (m_MasterActor.m_bIsHero && m_AssistBaseInfo != null)
                {
                    m_OwnerActor.m_bIsHeroAssist = true;
                    int skillLen = m_AssistBaseInfo.AssistantSkillNode.Length;
                    for (int i = 0; i < skillLen; ++i)
                    {
                        AssistantSkillNode asn = m_AssistBaseInfo.AssistantSkillNode[i];
                        if (asn.AssisntantSkillID != 0)
                        {
                            m_SkillAction.InstallSkill(asn.AssisntantSkillID, i, false);
                        }
                    }

                    m_AssistSkillDataList.Clear();
                    int skillCount = m_SkillAction.GetSkillCount();
                    for (int i = 0; i < skillCount; ++i)
                    {
                        AssistSkillData asd = new AssistSkillData();
                        asd.m_LastCastTime = 0;
                        asd.m_Sd = m_SkillAction.GetSkillBySlot(i);
                        m_AssistSkillDataList.Add(asd);
                    }

                    m_StandSide = UnityEngine.Random.Range(0, 2);
                    m_StandDeg = UnityEngine.Random.Range(0f, 90f);
                }
            }

        }

        public string assistTitleName
        {
            get
            {
                // Appends a possessive character to the master's role name.
                return m_MasterActor.Attribute.GetStringAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME) + "的";
            }
        }

        public string assistName
        {
            get
            {
                // Needs SetInfo to have loaded m_AssistBaseInfo. For example, a star count of 3
                // gives "Name(3星)", while 0 or less returns the bare name.
                string abi = m_AssistantSys.GetAssistantBaseConfStringTable(m_AssistBaseInfo.AssistantName);
                int star = m_OwnerActor.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_ASSISTANT_STAR_NUM);
                if (star > 0)
                {
                    return abi + "(" + star + "星)";
                }
                return abi;
            }
        }

        public string resPrefabPath
        {
            get
            {
                if (m_NpcMgr != null && m_ResInfo != null)
                {
                    // Adds the ".prefab" extension when it is missing, but leaves an empty string
                    // as it is. Returns null when the NPC manager or the resource info is missing.
                    string path = m_NpcMgr.GetNpcResourceString(m_ResInfo.PrefabPath);
                    if (path != string.Empty && !path.EndsWith(".prefab"))
                    {
                        path += ".prefab";
                    }
                    return path;
                }
                return null;
            }
        }

        /// <summary>
        /// Divides the configured height by the model scale. For example, a height of 2 at scale
        /// 0.5 gives 4. A zero scale uses the raw height, and missing resource info falls back to
        /// the hero height.
        /// </summary>
        public float nameLabelHeight
        {
            get
            {
                if (m_ResInfo == null)
                { // normally not goes here
                    return ValueUtl.m_heroHeight;
                }
                else
                {
                    if (Mathf.Approximately(m_ResInfo.Scale, 0f))
                    {
                        return m_ResInfo.Height;
                    }
                    else
                    {
                        return m_ResInfo.Height / m_ResInfo.Scale;
                    }
                }
            }
        }

        /// <summary>
        /// The tick time is recorded only after the death check, so a dead assistant checks again
        /// every frame rather than every 0.3 s. The call to IsEnemyInAtkRange rereads the target
        /// and may reselect m_SkillSlot before a cast.
        /// </summary>
        private void AITick()
        {
            if (Time.time - m_LastTickTime < TICK_INTERVAL)
            { // 运算优化，降低AI Tick频率
                return;
            }

            if (m_OwnerActor.DeadStatus)
            {
                return;
            }

            m_LastTickTime = Time.time;

            if (IsMasterInFighting())
            {
                m_TargetEnemyActor = HeroPick.GetInstance().GetCurrentSelectionActor();
                if (m_TargetEnemyActor != null)
                {
                    if (IsEnemyInAtkRange())
                    {
                        StopMove();

                        if (!m_SkillAction.InEffecting() &&
                            m_SkillSlot >= 0)
                        {
                            if (m_OwnerActor.gameObject != null)
                            {
                                PlayerPort.LookAt2D(m_OwnerActor.gameObject, m_TargetEnemyActor.position);
                            }

                            //释放技能 
                            SkillDescriptor sd = m_SkillAction.GetSkillBySlot(m_SkillSlot);
                            if (sd != null)
                            {
                                // The cast targets only the selected enemy. Only a successful cast
                                // restarts that slot's cooldown clock.
                                eSkillCastRet sRet = m_SkillAction.CastSkill(sd.gid, new List<SceneActor>() { m_TargetEnemyActor }, Vector3.zero, null);
                                if (sRet == eSkillCastRet.eSucceed)
                                {
                                    m_AssistSkillDataList[m_SkillSlot].m_LastCastTime = Time.time;
                                }
                            }
                        }
                    }
                    else
                    {
                        MoveToTargetEnemy();
                    }
                }
            }
            else
            {
                // The distance is squared, matching the EPS constants. While the master moves, the
                // assistant stops within 0.4 units and restarts only beyond 1 unit. The return
                // skips the standing-still rules below.
                m_StandPos = ComputeStandPos();
                float sqrDistance = (m_OwnerActor.position - m_StandPos).sqrMagnitude;
                // 主角在移动
                if (m_MasterMoveAction.InEffecting())
                {
                    if (sqrDistance <= MIN_DISTANCE_EPS &&
                        IsMoving())
                    {
                        StopMove();
                    }
                    else if (sqrDistance > MAX_DISTANCE_EPS &&
                             !IsMoving())
                    {
                        MoveToPosition(m_StandPos);
                    }

                    return;
                }

                // 主角静止
                if (sqrDistance <= MIN_DISTANCE_EPS)
                {
                    // The assistant turns to face the master only when it was still moving at the
                    // moment it arrives.
                    if (IsMoving())
                    {
                        StopMove();
                        // 正对主角
                        if (m_OwnerActor.gameObject != null)
                        {
                            PlayerPort.LookAt2D(m_OwnerActor.gameObject, m_MasterActor.position);
                        }
                    }
                    
                }
                else if (!IsMoving())
                {
                    MoveToPosition(m_StandPos);
                }
            }
        }

        /// <summary>
        /// Starts from the master's right axis, negated for the left side, and rotates it about the
        /// up axis: by minus the angle on the left, by plus the angle on the right. The result is
        /// scaled to 3 units and placed at the master's height. At 0 degrees the point is 3 units
        /// straight to the side; at 90 degrees either side ends up 3 units behind the master. If
        /// the master is missing, the assistant's own position is returned, which makes its
        /// distance 0.
        /// </summary>
        private Vector3 ComputeStandPos()
        {
            if (m_MasterActor == null || m_MasterActor.gameObject == null)
            {
                return m_OwnerActor.position;
            }

            Vector3 masterRightAxis = m_MasterActor.gameObject.transform.right;
            Vector3 tempPos;
            if (m_StandSide == 0) // 左边
            {
                Quaternion q = Quaternion.AngleAxis(-m_StandDeg, Vector3.up);
                tempPos = q * (-masterRightAxis);
            }
            else // 右边
            {
                Quaternion q = Quaternion.AngleAxis(m_StandDeg, Vector3.up);
                tempPos = q * masterRightAxis;
            }

            tempPos = tempPos.normalized * MASTER_RADIUS;
            return new Vector3(tempPos.x + m_MasterActor.position.x,
                                m_MasterActor.position.y,
                                tempPos.z + m_MasterActor.position.z);
        }

        private void MoveToPosition(Vector3 pos)
        {
            if (m_ActorMgr != null)
            {
                m_ActorMgr.ReqMoveToPosition(m_OwnerActor, pos);
            }
        }

        private void StopMove()
        {
            if (m_ActorMgr != null)
            {
                m_ActorMgr.StopAssistMove(m_OwnerActor, true);
            }
        }

        private bool IsMoving()
        {
            return m_MoveAction.InEffecting();
        }

        private bool IsMasterInFighting()
        {
            return m_MasterIsFightingComponent.isFighting;
        }

        /// <summary>
        /// Returns true, meaning still cooling or unusable, for an out-of-range slot or an empty
        /// descriptor. For example, with a 5 s cooldown and the last cast at 10 s, the skill is
        /// ready once Time.time passes 15.
        /// </summary>
        private bool IsSkillCoolDown(int slot)
        {
            if (slot >= 0 && slot < m_AssistSkillDataList.Count)
            {
                AssistSkillData asd = m_AssistSkillDataList[slot];
                if (asd.m_Sd != null && Time.time - asd.m_LastCastTime > asd.m_Sd.coldDown)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Besides checking range, this picks the skill. It drops the current slot if that slot is
        /// cooling, then picks a random ready slot. If no slot is ready, m_SkillSlot stays -1 and
        /// range is measured with slot 0.
        /// </summary>
        private bool IsEnemyInAtkRange()
        {
            m_TargetEnemyActor = HeroPick.GetInstance().GetCurrentSelectionActor();
            if (m_TargetEnemyActor == null)
            {
                return false;
            }

            if (m_SkillAction == null)
            {
                return false;
            }

            if (m_TargetEnemyActor.DeadStatus)
            {
                return false;
            }

            if (m_SkillSlot >= 0 && IsSkillCoolDown(m_SkillSlot))
            {
                m_SkillSlot = -1;
            }

            if (m_SkillSlot < 0)
            {
                List<int> nonCDSkillIndexList = new List<int>();
                for (int i = 0; i < m_AssistSkillDataList.Count; ++i)
                {
                    if (!IsSkillCoolDown(i))
                    {
                        nonCDSkillIndexList.Add(i);
                    }
                }

                if (nonCDSkillIndexList.Count > 0)
                {
                    int randomIndex = UnityEngine.Random.Range(0, nonCDSkillIndexList.Count);
                    m_SkillSlot = nonCDSkillIndexList[randomIndex];
                }
            }

            int skillSlot = m_SkillSlot <= 0 ? 0 : m_SkillSlot;
            SkillDescriptor sd = m_SkillAction.GetSkillBySlot(skillSlot);
            if (sd != null)
            {
                float rangeLimit = 0f;
                // Self-centred rect and sector skills use their damage radius; all others use
                // their cast range. The limit is squared: a range of 4 gives 16, so an enemy 3
                // units away, at a squared distance of 9, counts as in range.
                if (sd.damageType == eSkillDamageType.eSelfRect ||
                    sd.damageType == eSkillDamageType.eSelfSector)
                {
                    rangeLimit = ATK_RANGE_TOLERNCE * sd.maxDamgeRadius * (ATK_RANGE_TOLERNCE * sd.maxDamgeRadius);
                }
                else
                {
                    rangeLimit = ATK_RANGE_TOLERNCE * sd.maxRange * (ATK_RANGE_TOLERNCE * sd.maxRange);
                }

                float distance = (m_TargetEnemyActor.position - m_OwnerActor.position).sqrMagnitude;
                if (distance <= rangeLimit)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Issues a move only when the assistant is idle, so a running move is not reissued every
        /// tick. Its destination is not updated while the enemy keeps moving.
        /// </summary>
        private void MoveToTargetEnemy()
        {
            if (m_TargetEnemyActor != null &&
                !m_TargetEnemyActor.DeadStatus)
            {
                if (IsEnemyInAtkRange())
                {
                    if (IsMoving())
                    {
                        StopMove();
                    }
                }
                else
                {
                    if (!IsMoving())
                    {
                        MoveToPosition(m_TargetEnemyActor.position);
                    }
                }
            }
        }
    }
}
