/*
 * Tracks one actor's automatic pathfinding as a stack of path points. The constructor seeds the
 * final destination at the bottom, Push adds intermediate waypoints on top, and the top point is
 * always the next target. Callers steer toward the top point with MoveToPeekPoint, test arrival
 * with HasReachPeekPoint or HasReachDestination, then call ExecuteFinishedCallback to run that
 * point's callback and pop it. Arrival checks compare against m_CurMapId, which the owner must
 * keep current. ShowAutoFindPathNamelabel and ShowTransIcon add or remove a guide label over the
 * actor, plus a transfer icon and map button when the world map system allows transferring to the
 * destination.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CyteTia.Framework;
using DG.Tweening;

namespace CyteTia
{
    public class AutoFindPathInfo
    {
        /// <summary>
        /// Source of position and player controller, and its serialID keys the name label used by
        /// the label and icon methods.
        /// </summary>
        public SceneActor m_Actor;
        /// <summary>
        /// Set only when the actor's type is ePlayer; otherwise it stays null.
        /// </summary>
        public PlayerActor m_Player;

        /// <summary>
        /// 父物件TRANS_ICON
        /// </summary>
        public GameObject m_TransIcon;
        /// <summary>
        /// 自動導詢途中暫停
        /// </summary>
        public bool m_Paused;

        /// <summary>
        /// Never assigned in this class, so HasReachPeekPoint, HasReachDestination and
        /// MoveToPeekPoint all depend on the owner updating it.
        /// </summary>
        public int m_CurMapId;

        /// <summary>
        /// Kept apart from the stack so HasReachDestination and ShowTransIcon still see the
        /// destination after it is popped or the stack is cleared.
        /// </summary>
        private PathPoint m_Dtination;
        /// <summary>
        /// Used as a stack: the last element is the top, the element Peek and Pop return.
        /// </summary>
        private List<PathPoint> m_PathPointList;

        private NamelabelData m_NameLabelData;

        private MoveAction m_MoveAction;

        public Action m_OnFindPathFailed;

        /// <summary>
        /// Starts at minus the interval so the first MoveToPeekPoint is not throttled once
        /// Time.time is above zero.
        /// </summary>
        private float m_LastMoveTime = -MOVE_INTERVERL;

        /// <summary>
        /// Serves both as the move throttle in seconds and as extra slack added to the squared
        /// arrival radius.
        /// </summary>
        private const float MOVE_INTERVERL = 0.5f;

        public bool m_IsReset;

        public AutoFindPathInfo(SceneActor actor, int mapId, int posX, int posZ, eCountryType countryType, float epsDistance,
            Action<SceneActor, object> onFindPathFinished, object onFindPathFinishedParams)
        {
			// The list does not exist yet when the constructor runs, so this creates it; the
			// result is a one-entry stack holding only the destination.
			if (m_PathPointList == null)
			{
                m_PathPointList = new List<PathPoint>();
            }
            m_PathPointList.Clear();

			this.m_Actor = actor;
			if(m_Actor.type == eActorType.ePlayer)
				m_Player = m_Actor as PlayerActor;
            // Coordinates are server integers scaled by 100; the arrival checks divide by 100 to
            // get world units.
            m_Dtination = new PathPoint();
            m_Dtination.m_MapId = mapId;
            m_Dtination.m_PosX = posX;
            m_Dtination.m_PosZ = posZ;
            m_Dtination.m_CountryType = countryType;
            m_Dtination.m_EpsDistance = epsDistance;
            m_Dtination.m_OnFindPathFinished = onFindPathFinished;
            m_Dtination.m_OnFindPathFinishedParams = onFindPathFinishedParams;
            m_PathPointList.Add(m_Dtination);
            m_Paused = false;

            m_NameLabelData = null;

            m_IsReset = false;
        }

        public bool hasPathPoint
        {
            get
            {
                return m_PathPointList != null && m_PathPointList.Count > 0;
            }
        }

        public bool isFindingPath
        {
            get
            {
                if (m_Actor != null)
                {
                    // Caches the move action on first use; if the actor has none, the lookup
                    // repeats on every read and the result stays false.
                    if (m_MoveAction == null)
                    {
                        m_MoveAction = m_Actor.GetAction<MoveAction>(eActorActionType.eActionMove) as MoveAction;
                    }
                    if (m_MoveAction != null && m_MoveAction.InEffecting())
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public PathPoint destination
        {
            get
            {
                return m_Dtination;
            }
        }

        /// <summary>
        /// 自动寻路路径节点数量
        /// </summary>
        public int pathPointCount
        {
            get
            {
                if (m_PathPointList == null)
				{
					return 0;
				}
                return m_PathPointList.Count;
            }
        }

        public void Push(PathPoint pathPoint)
        {
            if (pathPoint != null)
            {
                m_PathPointList.Add(pathPoint);
            }
        }

        public PathPoint Pop()
        {
           
            if (m_PathPointList == null || m_PathPointList.Count <= 0)
            {
                return null;
            }
            PathPoint pathPoint = m_PathPointList[m_PathPointList.Count-1];
            m_PathPointList.RemoveAt(m_PathPointList.Count - 1);
            return pathPoint;
        }

        public PathPoint Peek()
        {
            
            if (m_PathPointList == null || m_PathPointList.Count <= 0)
            {
                return null;
            }
            return m_PathPointList[m_PathPointList.Count-1];
        }

        /// <summary>
        /// This also removes the destination entry, but m_Dtination and the destination property
        /// keep it.
        /// </summary>
        public void Clear()
        {
            if (m_PathPointList != null && m_PathPointList.Count > 0)
            {             
                m_PathPointList.Clear();
            }          
        }

		public bool HasReachPeekPoint()
        {
            PathPoint pathPoint = Peek();
            // Points with a map id of zero or below, or on a map other than m_CurMapId, never
            // count as reached.
            if (pathPoint == null || pathPoint.m_MapId <= 0 || pathPoint.m_MapId != m_CurMapId)
            {
                return false;
            }
            // Squared distance on the XZ plane, e.g. point (1250, 800) becomes (12.5, 8.0); with
            // the actor at (12.0, 8.0) this gives 0.25.
            float distance = (new Vector2(pathPoint.m_PosX / 100f, pathPoint.m_PosZ / 100f) - new Vector2(m_Actor.position.x, m_Actor.position.z)).sqrMagnitude;
            // With eps 1 the limit is 1 + 0.5 = 1.5 in squared units, about 1.22 world units; with
            // eps 0, the 0.25 above still counts as reached.
            if (distance <= pathPoint.m_EpsDistance * pathPoint.m_EpsDistance + MOVE_INTERVERL)
            {
                return true;
            }
            return false;
        }

        public bool HasReachDestination()
        {
            if (m_Dtination == null || m_Dtination.m_MapId <= 0 || m_Dtination.m_MapId != m_CurMapId)
            {
                return false;
            }
            float distance = (new Vector2(m_Dtination.m_PosX / 100f, m_Dtination.m_PosZ / 100f) - new Vector2(m_Actor.position.x, m_Actor.position.z)).sqrMagnitude;
            if (distance <= m_Dtination.m_EpsDistance * m_Dtination.m_EpsDistance + MOVE_INTERVERL)
            {
                return true;
            }
            return false;
        }

        public ePeekMoveResType MoveToPeekPoint()
        {
            // E.g. after a successful move at 10.0, every call up to 10.5 returns PeekPtError
            // without moving.
            if (Time.time - m_LastMoveTime <= MOVE_INTERVERL)
            {
                return ePeekMoveResType.PeekPtError;
            }
            PathPoint pathPoint = Peek();
            if (pathPoint == null || pathPoint.m_MapId != m_CurMapId || m_Actor.playerController == null)
            {              
                return ePeekMoveResType.PeekPtError;
            }
            net.Point2D point2D = new net.Point2D();
            point2D.x = pathPoint.m_PosX;
            point2D.z = pathPoint.m_PosZ;
            Vector3 pos3D = Vector3.zero;
            // The 3D position is only a reachability test; pos3D is discarded and MoveToPosition
            // receives the raw server point.
            if (!Scene.Get3DPosFromServer(point2D, ref pos3D, 1000f))
            {
                return ePeekMoveResType.PeekPtUnReachable;
            }
            if (m_Actor.playerController.MoveToPosition(point2D))
            {
                // The time is stored only on success, so a CannotMove or unreachable result can be
                // retried on the next call.
                m_LastMoveTime = Time.time;
                return ePeekMoveResType.SUCCESS;
            }
            else
            {                
                return ePeekMoveResType.CannotMove;
            }
        }

        public void ExecuteFinishedCallback()
        {
            // One remaining entry means the top point is the last one, so the guide label is
            // removed and movement is stopped before its callback.
            if (m_PathPointList.Count == 1)
            {
                ShowAutoFindPathNamelabel(false);
				if(m_Actor !=null && m_Actor.playerController != null && m_Actor.playerController.isMoving)
					m_Actor.playerController.StopMove(true);
            }
            PathPoint pathPoint = Peek();
            if (pathPoint !=null && pathPoint.m_OnFindPathFinished != null && m_Actor != null)
            {
                pathPoint.m_OnFindPathFinished(m_Actor, pathPoint.m_OnFindPathFinishedParams);
                // Clearing the callback stops it from firing again for teleporter points, which
                // stay on the stack below.
                pathPoint.m_OnFindPathFinished = null;
            }
            // Teleporter points are left on the stack, so they remain the top point after their
            // callback has run.
            if (pathPoint != null && !pathPoint.m_IsTeleporter)
            {
                Pop();
            }          
        }

        public void ShowAutoFindPathNamelabel(bool bIfShow)
        {
            if (m_Actor == null)
            {
                return;
            }
            if (bIfShow)
            {
                // Returning here also skips ShowTransIcon, so a repeated show leaves the icon
                // state as it is.
                if (m_NameLabelData != null)
                {
                    return;
                }
                IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (uiSys != null)
                {
                    m_NameLabelData = new NamelabelData();
                    m_NameLabelData.labelType = NameLabelType.TITLE_GUIDE;
                    ImageNameLabelData para = new ImageNameLabelData();
                    para.m_sprite = PublicResource.data.GetAutoFindPathSprite();
                    para.m_Material = PublicResource.data.MainUIMaterial;
                    m_NameLabelData.Para = para;
                    m_NameLabelData.sourceType = NameLabelSourceType.IMAGE;
                    UINameLabelManager.GetInstance().SetLabelName(m_Actor.serialID, m_NameLabelData);
                }
                
                // Runs even when the UI system is missing; ShowTransIcon itself returns early if
                // the actor has no name label.
                ShowTransIcon(true);
            }
            else
            {
                if (m_NameLabelData != null)
                {
                    UINameLabelManager.GetInstance().RemoveNameLabel(m_Actor.serialID, NameLabelType.TITLE_GUIDE);
                    m_NameLabelData = null;
                }

                ShowTransIcon(false);
            }
        }

        public void ShowTransIcon(bool isShow )
        {
            if (m_Actor == null)
            {
                return;
            }
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            Map mapUI = null;
            if (uiSys != null)
            {
                GameObject mapGo = uiSys.GetUI(UIID.UIID_MapUI);
                if(mapGo != null)
                {
                    mapUI = mapGo.GetComponent<Map>();
                }
                
            }

            // Without a label the method returns before touching the map's transfer button in
            // either branch.
            NameLabel label = UINameLabelManager.GetInstance().GetNameLable(m_Actor.serialID);

            if (label == null)
            {
                return;
            }

            // The found icon is cached so that the hide branch below can deactivate it in this
            // same call.
            var transIcon = label.transform.FindChild("TRANS_ICON");
            if (transIcon != null)
            {
                m_TransIcon = transIcon.gameObject;
            }

            IWorldMapSys worldSys = GameKernel.Get(EServiceType.WorldMapSys) as IWorldMapSys;
            // Transfer is judged against the final destination, not the current top point.
            if (isShow && worldSys!=null && worldSys.CanTrans(destination))
            {
                if (mapUI != null)
                {
                    mapUI.SetTransferBtn(true);
                }
                if (transIcon != null)
                {
                    transIcon.gameObject.SetActive(true);
                }
                else
                {
                    IResourceManager resSys = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
                    if (resSys == null)
                    {
                        return;
                    }

                    // Loading is asynchronous, so m_TransIcon stays unset until this callback runs
                    // and the icon appears later.
                    resSys.LoadResource("Resources/UI/Prefabs/TRANS/TRANS_ICON.prefab", typeof(GameObject), (res, error, resPath, param) =>
                    {
                        GameObject obj = res as GameObject;
                        if (obj != null)
                        {
                            GameObject prefabObj = GameObject.Instantiate(obj) as GameObject;
                            prefabObj.transform.SetParent(label.transform);
                            prefabObj.transform.localScale = Vector3.one;
                            prefabObj.transform.localRotation = Quaternion.identity;
                            prefabObj.transform.localPosition = new Vector3(-109, 43.5f);
                            //直接获取所有可显示的Label中偏移最高的，给TransIcon添加偏移，避免图标重叠
                            float maxOffsetY = 43.5f;
                            // E.g. with SubUINameLabel children at y 20 and 60 the icon goes to y
                            // 60; with none above 43.5 it stays at 43.5.
                            for (int i = 0; i < label.transform.childCount; i++)
                            {
                                Transform child = label.transform.GetChild(i);
                                if (child != null && child.gameObject.name.Equals("SubUINameLabel"))
                                {
                                    if (child.localPosition.y > maxOffsetY)
                                    {
                                        maxOffsetY = child.localPosition.y;
                                    }
                                }
                            }
                            prefabObj.transform.localPosition = new Vector3(-109, maxOffsetY);
                            prefabObj.SetActive(true);

                            // The fixed name lets the FindChild lookup above reuse this icon on
                            // later calls instead of loading another.
                            prefabObj.name = "TRANS_ICON";
                            this.m_TransIcon = prefabObj;
                        }
                        else
                        {
                            Debug.Error("加載" + resPath + " 失敗！");
                        }
                    }, null, true, false);
                }
            }
            else
            {
                if (mapUI != null)
                {
                    mapUI.SetTransferBtn(false);
                }
                if (m_TransIcon != null)
                {
                    // The icon is only deactivated, not destroyed, so the next show finds it by
                    // name and reactivates it.
                    m_TransIcon.gameObject.SetActive(false);
                    m_TransIcon = null;
                }
            }
        }
    }
}
