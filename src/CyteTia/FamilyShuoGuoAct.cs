/*
 * Tracks the family tree-growing activity on the client: server notifications update growth
 * points, round and task progress, and the tree's color and NPC ID. Each tree-info notification,
 * and each build of that NPC reported by the NPC manager, writes "cur/max" growth as the tree's
 * name suffix and hooks its sight events. When the tree comes into sight, a color-chosen effect is
 * created under its root dummy, and when it leaves sight those effects are destroyed. UnInit
 * removes the NPC-build subscription and the message handlers before the base teardown.
 */
using System.Collections.Generic;
using UnityEngine;
using net;
using bralevan;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 家族活动 - 烁果活动
    /// </summary>
    public class FamilyShuoGuoAct : FamilyActBase
    {
        //树的成长点
        private int m_iCurGrowthPoint;
        /// <summary>
        /// Upper bound shown after the slash in the tree's name suffix.
        /// </summary>
        private int m_iMaxGrowthPoint;

        //烁果任务轮数
        private int m_iCurRound;
        /// <summary>
        /// Total rounds as sent by the server.
        /// </summary>
        private int m_iMaxRound;

        //当前任务ID 及下一个任务ID
        private int m_iCurTaskID;
        /// <summary>
        /// Task ID for the following round, taken from the progress notification.
        /// </summary>
        private int m_iNextTaskID;

        //树的特效
        private int m_iTreeNpcID;

        /// <summary>
        /// Effect IDs indexed by tree color minus one, so color 1 uses 10062 and color 5 uses
        /// 10066.
        /// </summary>
        private int[] m_arrTaoShuEffectID = new int[] { 10062, 10063, 10064, 10065, 10066 };
        /// <summary>
        /// Effects created for the tree while it is in sight; set to null again when it leaves
        /// sight.
        /// </summary>
        private List<EffectObject> m_TreeEffectList = null; 
        /// <summary>
        /// True from the first in-sight event until the next out-of-sight event; it keeps a second
        /// effect from being created and keeps new notifications from hooking the sight events
        /// again.
        /// </summary>
        private bool m_bTreeEffectCreateFlag = false;

        public FamilyShuoGuoAct()
        { 
        }

        #region Properties

        #region 成长值相关
        public int curGrowthPoint
        {
            get { return m_iCurGrowthPoint; }
            set { m_iCurGrowthPoint = value; }
        }

        public int maxGrowthPoint
        {
            get { return m_iMaxGrowthPoint; }
            set { m_iMaxGrowthPoint = value; }
        }
        #endregion

        #region 烁果轮数相关
        public int curRound
        {
            get { return m_iCurRound; }
        }

        public int maxRound
        {
            get { return m_iMaxRound; }
        }
        #endregion

        #region 任务ID相关
        public int curTaskID
        {
            get { return m_iCurTaskID; }
        }

        public int nextTaskID
        {
            get { return m_iNextTaskID; }
        }

        #endregion

        #endregion

        #region Public Methods

        public override void Init()
        {
            m_eActID = enmFamilyActID.ZhongZhi;

            base.Init();

            _RegisterMsgHandler();

            //处理树的名字显示问题
            INPCManager mgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            if (null != mgr)
            {
                // The build hook covers a tree NPC that is created after its info notification,
                // which would not yet exist when _OnNotifyTreeInfo looks it up.
                mgr.m_OnNpcBuildEvent += _OnNpcBuild;
            }
        }

        public override void UnInit()
        {
            INPCManager mgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            if (null != mgr)
            {
                mgr.m_OnNpcBuildEvent -= _OnNpcBuild;
            }

            _UnRegisterMsgHandler();

            base.UnInit();
        }
        
        public override void ClearData()
        {
            base.ClearData();
            
            // Growth points and the current round are reset here.
            m_iCurGrowthPoint = 0;
            m_iMaxGrowthPoint = 0;
            m_iCurRound = 0;
        }
        #endregion

        #region Msg Handlers
        private void _RegisterMsgHandler()
        {
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_TREE_INFO, _OnNotifyTreeInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_PLANT_ROUND_TASK_PROGRESS, _OnNotifyPlantRoundTaskProgress, eYlmConnectorType.GameSvr);
        }

        private void _UnRegisterMsgHandler()
        {
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_TREE_INFO, _OnNotifyTreeInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_PLANT_ROUND_TASK_PROGRESS, _OnNotifyPlantRoundTaskProgress, eYlmConnectorType.GameSvr);
        }

        private void _OnNotifyPlantRoundTaskProgress(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            CSNotifyPlantRoundTaskProgress stProgress = msg.stBody.stCSNotifyPlantRoundTaskProgress;
            // All four progress values are overwritten from each notification.
            m_iCurRound = stProgress.iCurRound;
            m_iMaxRound = stProgress.iTotalRound;
            m_iCurTaskID = stProgress.iCurTaskID;
            m_iNextTaskID = stProgress.iNextTaskID;
        }

        private void _OnNotifyTreeInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            CSNotifyTreeInfo treeInfo = msg.stBody.stCSNotifyTreeInfo;
            m_iCurGrowthPoint = treeInfo.iCurGrowthPoint;
            m_iMaxGrowthPoint = treeInfo.iMaxGrowthPoint;
            // The server's color value is kept in m_eColor and later selects the tree effect.
            m_eColor = (EnmColorQuality)treeInfo.iTreeColor;
            // Remembered so _OnNpcBuild can recognise the tree when its NPC is built later.
            m_iTreeNpcID = treeInfo.iTreeID;

            IActorManager _as = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (_as != null)
            {
                var tree = _as.GetActorByID(treeInfo.iTreeID) as NPCActor;
                if (tree != null)
                {
                    // For example, 30 of 100 growth points shows the suffix "30/100"; the label is
                    // refreshed and forced visible.
                    tree.roleNameSuffix = m_iCurGrowthPoint.ToString() + "/" + m_iMaxGrowthPoint.ToString();
                    tree.SetLabelName(false);
                    UINameLabelManager.GetInstance().SetNameLableActive(tree, true);
                    // The sight handlers are hooked only while no tree effect exists.
                    if (m_bTreeEffectCreateFlag == false)
                    { 
                        tree.ActorInSightEvent.RegisterHandler(_OnTreeInsight);
                        tree.ActorOutSightEvent.RegisterHandler(_OnTreeOutsight);;
                    }
                }
            }
        }

        private void _OnNpcBuild(int iNpcID, uint uiNpcNo)
        { 
            // Reacts only to the NPC ID from the last tree notification; it repeats the label and
            // sight-hook steps of _OnNotifyTreeInfo, using the growth values already cached.
            if (m_iTreeNpcID == iNpcID)
            {
                IActorManager _as = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                if (_as != null)
                {
                    var tree = _as.GetActorByID(iNpcID) as NPCActor;
                    if (tree != null)
                    {
                        tree.roleNameSuffix = m_iCurGrowthPoint.ToString() + "/" + m_iMaxGrowthPoint.ToString();
                        tree.SetLabelName(false);
                        UINameLabelManager.GetInstance().SetNameLableActive(tree, true);
                        if (m_bTreeEffectCreateFlag == false)
                        {
                            tree.ActorInSightEvent.RegisterHandler(_OnTreeInsight);
                            tree.ActorOutSightEvent.RegisterHandler(_OnTreeOutsight); ;
                        }
                    }
                }
            }
        }
        #endregion 

        private void _OnTreeInsight(SceneActor tree)
        {
            if (tree.gameObject != null && m_bTreeEffectCreateFlag == false)
            {
                // The flag is set before the effect is created, so it stays true even if the
                // effect manager or the tree's port is missing.
                m_bTreeEffectCreateFlag = true;
                IEffectManager effectMgr = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
                if (effectMgr != null)
                {
                    // For example, color 3 gives index 2 and effect 10064; the effect takes the
                    // tree's effect LOD and is attached under its root dummy.
                    int iEffectID = m_arrTaoShuEffectID[(int)m_eColor - 1];
                    int lod = EffectManager.GetActorEffectLOD(tree);
                    PlayerPort port = tree.playerPort;
                    if (port != null)
                    {
                        GameObject parent = port.GetDummyObject(eDummyPoint.DM_ROOT);
                        m_TreeEffectList = effectMgr.CreateEffect(iEffectID, lod, true, parent);
                    }
                }
            }
        }

        private void _OnTreeOutsight(SceneActor tree)
        {
            // The flag is cleared first, so the next in-sight event creates the effect again even
            // if nothing is destroyed here.
            m_bTreeEffectCreateFlag = false;
            IEffectManager effectMgr = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
            if (effectMgr != null && m_TreeEffectList != null)
            {
                for (int i = 0; i < m_TreeEffectList.Count; i++)
                {
                    EffectObject obj = m_TreeEffectList[i];
                    if (obj != null)
                    {
                        effectMgr.DestroyEffect(obj);
                    }
                }
                m_TreeEffectList = null;
            }
        }
    }
}
