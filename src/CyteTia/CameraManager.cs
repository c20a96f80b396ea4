/*
 * Keeps cameras registered under groups and enables or disables whole groups at once, with some
 * groups mutually exclusive so that enabling one disables the other. Initialize turns the flag
 * table into a per-group list of exclusive partners, which ActiveCameraGroup reads; UnInitialize
 * empties those lists but leaves registered cameras in place. Cameras are keyed by instance ID
 * within each group, and a group comes into existence only when a camera is first registered to
 * it.
 */
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{

	public class CameraManager : ICameraManager, IInitializeable
	{
        public const int m_nGroupCount = 4;
        /// <summary>
        /// Row i lists possible partners for group i, with column j meaning group m_nGroupCount - 1
        /// - j, so row 0 covers groups 3, 2, 1, row 1 covers groups 3, 2, and row 2 covers group 3.
        /// Only row 2 column 0 is set, which pairs groups 2 and 3.
        /// </summary>
        public bool[][] m_GroupExclusiveTable = new bool[][]
        {
            new bool[3],
            new bool[2],
            new bool[] { true } 
        };

        protected eServiceState m_eServiceState;

        protected Dictionary<CameraGroup, Dictionary<int, Camera>> m_DictGroups = new Dictionary<CameraGroup, Dictionary<int, Camera>>();
        protected Dictionary<CameraGroup, List<CameraGroup>> m_DictGroupExclusiveList = new Dictionary<CameraGroup, List<CameraGroup>>();

        #region 实现类IServiceOfGame的属性和方法
        public uint uiServiceLevel { get; set; }


        #endregion

        #region 实现IInitializeable
        public void Initialize()
        {
            // initial group exclusive table
            for (int i = 0; i < m_nGroupCount - 1; ++i)
            {
                CameraGroup eGroup = (CameraGroup)i;
                // Each lower group gets one column per higher group; for i = 1 that is 4 - 1 - 1 =
                // 2 columns.
                int nExclusiveSize = m_nGroupCount - i - 1;

                for (int j = 0; j < nExclusiveSize; ++j)
                {
                    CameraGroup eExclusiveGoup = (CameraGroup)(m_nGroupCount - j - 1);
                    if (m_GroupExclusiveTable[i][j])
                    {
                        _AddExclusiveGroupPair(eGroup, eExclusiveGoup);
                        // Adding both directions lets ActiveCameraGroup find the partner whichever
                        // group of the pair is activated.
                        _AddExclusiveGroupPair(eExclusiveGoup, eGroup);
                    }
                }
            }


            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
            m_DictGroupExclusiveList.Clear();
        }
        #endregion
        #region 实现IServiceOfGame
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        #region 实现ICameraManager
        public void RegisterCamera(CameraGroup group, Camera camera)
        {
            Dictionary<int, Camera> dictGroupCameras = null;
            if (!m_DictGroups.TryGetValue(group, out dictGroupCameras))
            {
                dictGroupCameras = new Dictionary<int, Camera>();
                m_DictGroups.Add(group, dictGroupCameras);
            }

            int nCameraID = camera.GetInstanceID();
            // Registering the same camera twice in a group is ignored; the same camera may still
            // sit in several groups.
            if (!dictGroupCameras.ContainsKey(nCameraID))
            {
                dictGroupCameras.Add(nCameraID, camera);
            }
        }
        public void UnregisterCamera(CameraGroup group, Camera camera)
        {
            Dictionary<int, Camera> dictGroupCameras = null;
            if (!m_DictGroups.TryGetValue(group, out dictGroupCameras))
            {
                Debug.Error("從攝像機管理器中註銷攝像機 '" + camera.name + " 時指定的分組 '" + group.ToString() + " 並不存在。");
                return;
            }

            int nCameraID = camera.GetInstanceID();
            // The group's dictionary is kept even when its last camera is removed, so the group
            // still counts as existing for activation.
            if (!dictGroupCameras.Remove(nCameraID))
			{
				Debug.Error("從攝像機管理器中註銷攝像機時，指定的攝像機 '" + camera.name + " 在分組 '" + group.ToString() + " 中並不存在。");
                return;
            }
        }
        public void ActiveCameraGroup(CameraGroup eGroup)
        {
            Dictionary<int, Camera> dictGroupCameras = null;
            if (!m_DictGroups.TryGetValue(eGroup, out dictGroupCameras))
            {
                Debug.Error("指定需要激活的攝像機分組 '" + eGroup.ToString() +" 並不存在。");
                return;
            }

            List<CameraGroup> lstExclusiveGorups = null;
            // Partners are disabled before this group's cameras are enabled, so a camera
            // registered in both this group and a partner ends up enabled. A partner with no
            // registered cameras logs an error from DeactiveCameraGroup but does not stop
            // activation.
            if (m_DictGroupExclusiveList.TryGetValue(eGroup, out lstExclusiveGorups))
            {
                for (int i = 0; i < lstExclusiveGorups.Count; ++i)
                {
                    CameraGroup eExclusiveGroup = lstExclusiveGorups[i];
                    DeactiveCameraGroup(eExclusiveGroup);
                }
            }

            foreach (KeyValuePair<int, Camera> camera in dictGroupCameras)
            {
                camera.Value.enabled = true;
            }
        }
        public void DeactiveCameraGroup(CameraGroup eGroup)
        {
            Dictionary<int, Camera> dictGroupCameras = null;
            if (!m_DictGroups.TryGetValue(eGroup, out dictGroupCameras))
            {
                Debug.Error("指定需要關閉的攝像機分組 '" + eGroup.ToString() + " 並不存在。");
                return;
            }

            foreach (KeyValuePair<int, Camera> camera in dictGroupCameras)
            {
                camera.Value.enabled = false;
            }
        }
        #endregion

        private void _AddExclusiveGroupPair(CameraGroup eGroupA, CameraGroup eGroupB)
        {
            List<CameraGroup> lstExclusiveGorups = null;
            if (!m_DictGroupExclusiveList.TryGetValue(eGroupA, out lstExclusiveGorups))
            {
                lstExclusiveGorups = new List<CameraGroup>();
                m_DictGroupExclusiveList.Add(eGroupA, lstExclusiveGorups);
            }
            lstExclusiveGorups.Add(eGroupB);
        }
	}

}
