/*
 * Mirrors dynamic obstacles announced by the game server as rows of visual effect objects in the
 * scene. Init creates the obstacle list and registers three GameSvr handlers, and UnInit
 * unregisters them and destroys every effect. A full-info notification replaces all obstacles, an
 * add notification appends one, and a delete notification removes the first one matching both map
 * ID and obstacle ID. Each obstacle is a segment between two 2D points: creation sizes an effect
 * array from the rounded-up segment length and starts an asynchronous prefab load, whose callback
 * fills that array with instances spaced evenly along the segment. Init must run before any
 * handler or ClearDynamicObstacles, because the list stays null until then.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class SceneDynamicObstacleManager
    {
        /// <summary>
        /// Stays null until Init; the clear, delete and create paths all dereference it.
        /// </summary>
        private List<DynamicObstacle> m_listDynamicObstacles = null;

        /// <summary>
        /// Single prefab loaded for every effect instance of every obstacle.
        /// </summary>
        private string m_strDynamicObstacleEffectPrefabPath = "Resources/Actor/Others/npc_stop_effect.prefab";

        // 动态障碍信息
        public struct DynamicObstacleInfo
        {
            public int m_nMapID;
            public int m_DynamicObstacleID;
            public Vector2 m_vPosition1;
            public Vector2 m_vPosition2;
        };




        public void Init()
        {
            m_listDynamicObstacles = new List<DynamicObstacle>();
            _RegisterMsgHandlers();
        }

        public void UnInit()
        {
            _UnRegisterMsgHandlers();
            ClearDynamicObstacles();
        }


        /// <summary>
        /// A struct, but the effect array inside it is a reference, so copies of an entry share the
        /// same GameObject slots.
        /// </summary>
        public struct DynamicObstacle
        {
            public DynamicObstacleInfo m_dynamicObstacleInfo;
            public GameObject[] m_arrDynamicObstacleEffects;
        };
        // 动态障碍
        public void ClearDynamicObstacles()
        {
            // Slots can still be null if the prefab load failed or has not finished, hence the
            // null check before destroying.
            for (int i = 0; i < m_listDynamicObstacles.Count; ++i)
            {
                for (int j = 0; j < m_listDynamicObstacles[i].m_arrDynamicObstacleEffects.Length; ++j )
                {
                    if (m_listDynamicObstacles[i].m_arrDynamicObstacleEffects[j] != null)
                    {
                        m_listDynamicObstacles[i].m_arrDynamicObstacleEffects[j].SetActive(false);
                        GameObject.Destroy(m_listDynamicObstacles[i].m_arrDynamicObstacleEffects[j]);
                    }
                }
            }
            m_listDynamicObstacles.Clear();
        }

        void _RegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DYN_BLOCK_INFO, _OnResponseDynamicObstacleInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ADD_DYN_BLOCK, _OnResponseAddDynamicObstacle, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DEL_DYN_BLOCK, _OnResponseDeleteDynamicObstacle, eYlmConnectorType.GameSvr);
        }

        void _UnRegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DYN_BLOCK_INFO, _OnResponseDynamicObstacleInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ADD_DYN_BLOCK, _OnResponseAddDynamicObstacle, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DEL_DYN_BLOCK, _OnResponseDeleteDynamicObstacle, eYlmConnectorType.GameSvr);
        }

        void _OnResponseDynamicObstacleInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // A full-info message is a complete snapshot, so existing effects are destroyed before
            // the listed obstacles are rebuilt.
            ClearDynamicObstacles();
            // Iterates up to the message's count field, not the array length.
            for (int i = 0; i < msg.stBody.stCSNotifyDynBlockInfo.iDynBlockCnt; ++i)
            {
                _CreateDynamicObstacle(msg.stBody.stCSNotifyDynBlockInfo.astDynBlockInfo[i]);
            }
        }

        void _OnResponseAddDynamicObstacle(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            _CreateDynamicObstacle(msg.stBody.stCSNotifyAddDynBlock.stDynBlockInfo);
        }

        void _OnResponseDeleteDynamicObstacle(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            int mapID = (int)msg.stBody.stCSNotifyDelDynBlock.iMapID;
            int dynamicObstacleID = (int)msg.stBody.stCSNotifyDelDynBlock.iDynAreaID;
            // The break after the first match means only one obstacle is removed, even if several
            // share the same map and obstacle IDs.
            for (int i = 0; i < m_listDynamicObstacles.Count; ++i)
            {
                if (m_listDynamicObstacles[i].m_dynamicObstacleInfo.m_nMapID == mapID && m_listDynamicObstacles[i].m_dynamicObstacleInfo.m_DynamicObstacleID == dynamicObstacleID)
                {
                    for (int j = 0; j < m_listDynamicObstacles[i].m_arrDynamicObstacleEffects.Length; ++j)
                    {
                        if (m_listDynamicObstacles[i].m_arrDynamicObstacleEffects[j] != null)
                        {
                            m_listDynamicObstacles[i].m_arrDynamicObstacleEffects[j].SetActive(false);
                            GameObject.Destroy(m_listDynamicObstacles[i].m_arrDynamicObstacleEffects[j]);
                        }
                    }
                    // Remove uses struct value equality; earlier entries have different IDs, so
                    // the entry removed is the one at i.
                    m_listDynamicObstacles.Remove(m_listDynamicObstacles[i]);
                    break;
                }
            }
        }

        void _CreateDynamicObstacle(net.CSDynBlockInfo stDynBlockInfo)
        {
            DynamicObstacle dynamicObstacle = new DynamicObstacle();
            dynamicObstacle.m_dynamicObstacleInfo.m_nMapID = (int)stDynBlockInfo.iMapID;
            dynamicObstacle.m_dynamicObstacleInfo.m_DynamicObstacleID = (int)stDynBlockInfo.iDynAreaID;
            // The server coordinates are divided by 100 before the float conversion; the second
            // vector holds the maximum X/Z values.
            dynamicObstacle.m_dynamicObstacleInfo.m_vPosition1 = new Vector2((float)(stDynBlockInfo.iMinPosX / 100), (float)(stDynBlockInfo.iMinPosZ / 100));
            dynamicObstacle.m_dynamicObstacleInfo.m_vPosition2 = new Vector2((float)(stDynBlockInfo.iMaxPosX / 100), (float)(stDynBlockInfo.iMaxPosZ / 100));
            float fDis = Vector2.Distance(dynamicObstacle.m_dynamicObstacleInfo.m_vPosition1, dynamicObstacle.m_dynamicObstacleInfo.m_vPosition2);
            // Rounds the segment length up: a distance of 3.2 gives 4 effects, 3.0 gives 3, and 0
            // gives an empty array with no prefab load.
            int nEffectNum = (int)fDis;
            if (fDis > (int)fDis)
            {
                nEffectNum = (int)fDis + 1;
            }
            dynamicObstacle.m_arrDynamicObstacleEffects = new GameObject[nEffectNum];
            if (nEffectNum > 0)
            {
                IResourceManager resourceManager = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
                if (resourceManager != null)
                {
                    // The struct is boxed as the custom parameter; its array reference is what
                    // lets the callback fill the slots of the entry stored in the list.
                    resourceManager.LoadResource(m_strDynamicObstacleEffectPrefabPath, typeof(GameObject), _OnDynamicObstacleEffectPrefabLoaded, dynamicObstacle, true, false);
                }
            }
            // Added even when no load is started, so delete and clear still find the obstacle.
            m_listDynamicObstacles.Add(dynamicObstacle);
        }

        void _OnDynamicObstacleEffectPrefabLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            // On failure the error is logged if present and the slots stay null.
            if (resource == null)
            {
                if (error != null)
                {
                    Debug.Error(error);
                }
                return;
            }
            // Unboxing copies the struct, but the array it holds is the same one referenced by the
            // list entry, so writes below show up there.
            DynamicObstacle dynamicObstacle =(DynamicObstacle)customParam;
            // Recomputes the same rounded-up count as at creation, so it matches the array length.
            float fDis = Vector2.Distance(dynamicObstacle.m_dynamicObstacleInfo.m_vPosition1, dynamicObstacle.m_dynamicObstacleInfo.m_vPosition2);
            int nEffectNum = (int)fDis;
            if (fDis > (int)fDis)
            {
                nEffectNum = (int)fDis + 1;
            }
            for (int i = 0; i < nEffectNum; ++i)
            {
                dynamicObstacle.m_arrDynamicObstacleEffects[i] = UnityEngine.Object.Instantiate(resource) as GameObject;
                if (dynamicObstacle.m_arrDynamicObstacleEffects[i] != null)
                {
                    Vector2 dirVec = dynamicObstacle.m_dynamicObstacleInfo.m_vPosition2 - dynamicObstacle.m_dynamicObstacleInfo.m_vPosition1;
                    // Places each effect at the centre of its equal sub-segment: with 4 effects
                    // the fractions are 0.125, 0.375, 0.625 and 0.875 of the way from the first
                    // point to the second.
                    Vector2 vDynamicObstaclePosition = dynamicObstacle.m_dynamicObstacleInfo.m_vPosition1 + ((i + 0.5f) / nEffectNum) * dirVec;
                    // The 2D point becomes X/Z with Y 0 before the call, and the returned position
                    // is raised by 0.2 on Y.
                    Vector3 effectPos = Scene.Get3DPos(new Vector3(vDynamicObstaclePosition.x, 0, vDynamicObstaclePosition.y), 1000);
                    effectPos.y += 0.2f;
                    dynamicObstacle.m_arrDynamicObstacleEffects[i].transform.position = effectPos;
                }
            }
        }
    }
}
