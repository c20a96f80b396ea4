/*
 * Decides, for an actor's running action and an incoming one, whether the pair is registered as
 * replace, as parallel, or neither, and whether a replacing action must wait for the stand
 * animation. A fixed table of action-type pairs is loaded into three static dictionaries by
 * Initialize on the first query. Both public checks use the running action's exact runtime type as
 * the key and scan its list for the incoming action's exact type. All state is static and shared
 * by every caller.
 */
namespace CyteTia
{
    using System;
    using System.Collections.Generic;

    internal class ActorActionMutexInfo
    {
        /// <summary>
        /// Maps a running action type to the incoming types that replace it without waiting for the
        /// stand animation; only replace pairs registered with bWiatStandAnim false go here.
        /// </summary>
        private static Dictionary<Type, List<Type>> m_ActionLinkDic = new Dictionary<Type, List<Type>>();
        /// <summary>
        /// Set before the table is filled, so every later call to Initialize returns at once and
        /// the pairs are registered a single time.
        /// </summary>
        private static bool ms_bInit = false;
        /// <summary>
        /// Running action type to the incoming types that may run alongside it.
        /// </summary>
        private static Dictionary<Type, List<Type>> m_ParallelActionDic = new Dictionary<Type, List<Type>>();
        /// <summary>
        /// Running action type to the incoming types that replace it; every replace pair lands
        /// here, whatever its bWiatStandAnim value.
        /// </summary>
        private static Dictionary<Type, List<Type>> m_ReplaceActionDic = new Dictionary<Type, List<Type>>();

        public ActorActionMutexInfo()
        {
        }

        /// <summary>
        /// T is the running action and V the incoming one. A replace pair always goes into
        /// m_ReplaceActionDic, and also into m_ActionLinkDic when bWiatStandAnim is false. A
        /// parallel pair goes only into m_ParallelActionDic, and any other relation value records
        /// nothing.
        /// </summary>
        private static void AddActionRelation<T, V>(eActionMutexType enmMutextType, bool bWiatStandAnim = true) where T : BaseAction where V : BaseAction
        {
            Type type = typeof(T);
            Type type2 = typeof(V);
            if (enmMutextType == eActionMutexType.eAction_Replace)
            {
                AddValue(ref m_ReplaceActionDic, type, type2);
                if (!bWiatStandAnim)
                {
                    AddValue(ref m_ActionLinkDic, type, type2);
                }
            }
            else if (enmMutextType == eActionMutexType.eAction_Parallel)
            {
                AddValue(ref m_ParallelActionDic, type, type2);
            }
        }

        /// <summary>
        /// Appends desType to srcType's list, creating the list on first use; registering the same
        /// pair twice stores a second copy, which leaves lookups unchanged.
        /// </summary>
        private static void AddValue(ref Dictionary<Type, List<Type>> dic, Type srcType, Type desType)
        {
            List<Type> list = null;
            if (dic.TryGetValue(srcType, out list))
            {
                list.Add(desType);
            }
            else
            {
                list = new List<Type>();
                list.Add(desType);
                dic[srcType] = list;
            }
        }

        /// <summary>
        /// Returns false only for a pair found in m_ActionLinkDic and true otherwise, including
        /// when either action is null. Example: a running DieAction with an incoming ReviveAction
        /// gives false, while a running DamageAction with an incoming SkillAction gives true
        /// because that pair was registered with bWiatStandAnim true.
        /// </summary>
        public static bool CheckActionNeedWaitStandAnim(BaseAction srcAct, BaseAction desAct)
        {
            if (srcAct == null || desAct == null)
            {
                return true;
            }
            Initialize();
            Type type = srcAct.GetType();
            Type type2 = desAct.GetType();
            List<Type> list = null;
            if (m_ActionLinkDic.TryGetValue(type, out list) && CheckTypeEsxistInList(type2, ref list))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares Type references, so only the exact type matches; a subclass of a registered
        /// action type is not found.
        /// </summary>
        private static bool CheckTypeEsxistInList(Type srcT, ref List<Type> listTyps)
        {
            for (int i = 0; i < listTyps.Count; i++)
            {
                if ((object)listTyps[i] == (object)srcT)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns 0 when the running action is null or no longer in effect, and also for a
        /// registered replace pair. Returns 1 for a registered parallel pair, and -1 when desAct is
        /// null or the pair is unregistered. Replace is checked before parallel. Example: a running
        /// SkillAction with an incoming MoveAction misses the replace list [DieAction], hits the
        /// parallel list [SkillAction, MoveAction] and gives 1; an incoming DamageAction gives -1.
        /// </summary>
        public static int GetActionMutexValue(BaseAction srcAct, BaseAction desAct)
        {
            if (srcAct == null || !srcAct.InEffecting())
            {
                return 0;
            }
            if (desAct == null)
            {
                return -1;
            }
            Initialize();
            Type type = srcAct.GetType();
            Type type2 = desAct.GetType();
            List<Type> list = null;
            if (m_ReplaceActionDic.TryGetValue(type, out list) && CheckTypeEsxistInList(type2, ref list))
            {
                return 0;
            }
            if (m_ParallelActionDic.TryGetValue(type, out list) && CheckTypeEsxistInList(type2, ref list))
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// In every call the first type argument is the running action and the second the incoming
        /// one; a type with no entries as the first argument, such as GatherAction as the incoming
        /// side only, yields -1 and true from the public checks.
        /// </summary>
        private static void Initialize()
        {
            if (ms_bInit)
            {
                return;
            }
            ms_bInit = true;
            AddActionRelation<SkillAction, SkillAction>(eActionMutexType.eAction_Parallel, true);
            AddActionRelation<SkillAction, MoveAction>(eActionMutexType.eAction_Parallel, true);
            AddActionRelation<SkillAction, DieAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DamageAction, SkillAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DamageAction, DamageAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DamageAction, DieAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DamageAction, MoveAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DieAction, ReviveAction>(eActionMutexType.eAction_Replace, false);
            AddActionRelation<ReviveAction, DieAction>(eActionMutexType.eAction_Replace, false);
            AddActionRelation<MoveAction, SkillAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<MoveAction, DieAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<MoveAction, MoveAction>(eActionMutexType.eAction_Parallel, true);
            AddActionRelation<GatherAction, SkillAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<GatherAction, DamageAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<GatherAction, DieAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<GatherAction, MoveAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DrinkAction, SkillAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DrinkAction, DamageAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DrinkAction, DieAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DrinkAction, MoveAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DanceAction, SkillAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DanceAction, DamageAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DanceAction, DieAction>(eActionMutexType.eAction_Replace, true);
            AddActionRelation<DanceAction, MoveAction>(eActionMutexType.eAction_Replace, true);
        }

        /// <summary>
        /// AddActionRelation acts on eAction_Replace and eAction_Parallel; a pair passed with
        /// eAction_Mutex registers nothing.
        /// </summary>
        private enum eActionMutexType
        {
            eAction_Replace,
            eAction_Parallel,
            eAction_Mutex
        }
    }
}
