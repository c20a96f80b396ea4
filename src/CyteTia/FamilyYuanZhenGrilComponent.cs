/*
 * Moves a companion NPC so it stays beside a host player. SetInfo must be called after Initialize,
 * because it relies on the services fetched there. It resolves the host by role id, reads the
 * table row for the companion id to choose an art resource, and picks a random side and angle that
 * then stay fixed. Update calls FollowTick, which runs at most every TICK_INTERVAL seconds while
 * the owner is alive: it computes a point MASTER_RADIUS from the host and requests a move there.
 * Other members use the same row and resource info to supply the prefab path, name, name colour,
 * label height, run speed and head effect, falling back to defaults when something is missing.
 */
using UnityEngine;
using bralevan;
using CyteTia.Framework;

namespace CyteTia{
    public class FamilyYuanZhenGrilComponent : BaseActorComponent
    {
        /// <summary>
        /// World units from the host to the stand point, measured in the horizontal plane.
        /// </summary>
        public const float MASTER_RADIUS = 3.0f;
		public const float TICK_INTERVAL = 0.3f;

        private IActorManager m_ActorMgr;
        private SceneActor m_HostActor;

        /// <summary>
        /// Starts at 0, so the first move request happens once Time.time reaches TICK_INTERVAL.
        /// </summary>
        private float m_LastTickTime;
        private INPCManager m_NpcMgr;
        private ClientNpcResInfo m_ResInfo;
        private IAssistantSys m_AssistantSys;
        private IDataCenter m_DataCentre;


        /// <summary>
        /// Together with m_GrilID, this is the key that IsMatchHostAndNpc compares.
        /// </summary>
        private ulong    m_HostPlayerID;
        private int m_GrilID;

        /// <summary>
        /// 0 places the point on the host's left side and 1 on its right.
        /// </summary>
        private int m_StandSide;
        private float m_StandDeg;
        private Vector3 m_StandPos;

        public override void Initialize()
        {
            this.m_UpdateType = eUpdateType.Normal; 
		    this.m_type = eActorComponentType.eAssistActor;
            this.m_ActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            this.m_NpcMgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            this.m_AssistantSys = GameKernel.Get<IAssistantSys>(EServiceType.AssistantSys);
            this.m_DataCentre = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            base.Initialize();
        }

        public override void UnInitialize()
        {
            base.UnInitialize();
        }

        public override void Update(float deltaTime)
        {
            FollowTick();
        }

        uint getModleResID()
        {
            if(null == m_DataCentre)
                return 1500;

            resFamilyKuafuGril tableData = m_DataCentre.GetTableData<resFamilyKuafuGril>((uint)m_GrilID, 0u) as resFamilyKuafuGril;
            return (uint)tableData.iResID;
        }

        public void SetInfo(ulong hostPlayerId,int grilId)
        {
            // The host is resolved only once. If it is not loaded yet, m_HostActor stays null and
            // ComputeStandPos keeps the owner where it is.
            if(null != m_ActorMgr)
                this.m_HostActor = m_ActorMgr.GetActorByRoleId(hostPlayerId);

            this.m_HostPlayerID = hostPlayerId;
            this.m_GrilID = grilId;

            uint modleResID = getModleResID();
            if(null != this.m_NpcMgr)
                this.m_ResInfo = m_NpcMgr.GetClientArtResInfo(modleResID);

            // The integer overload of Random.Range excludes its maximum, so the side is 0 or 1.
            // The angle is a float from 0 to 90 degrees.
            this.m_StandSide = UnityEngine.Random.Range(0, 2);
            this.m_StandDeg = UnityEngine.Random.Range(0.0f, 90.0f);
            
        }

        public string resPrefabPath
        {
            get
            {
                // Returns null without a manager or resource info. An empty path is returned as
                // is, and .prefab is appended only when it is missing.
                if(null != this.m_NpcMgr && null != this.m_ResInfo)
                {
                    string prefabPath = m_NpcMgr.GetNpcResourceString(this.m_ResInfo.PrefabPath);
                    if(prefabPath != string.Empty && !prefabPath.EndsWith(".prefab"))
				    {
					    prefabPath += ".prefab";
				    }

                    return prefabPath;
                }

                return null;
            }
        }

        public float  nameLabelHeight
        {
            get{
                if(null == this.m_ResInfo)
                    return ValueUtl.m_heroHeight;

                // A zero scale would divide by zero, so the raw height is used instead. Example:
                // Height 2.4 and Scale 1.2 give 2.0.
                if(Mathf.Approximately(m_ResInfo.Scale, 0.0f))
                {
                    return this.m_ResInfo.Height;
                }else{
                    return this.m_ResInfo.Height / this.m_ResInfo.Scale;
                }
            }
        }

        public int GetRunSpeed()
        {
            // Without resource info, a fixed default speed is used.
            if(null == this.m_ResInfo)
            {
                return 500;
            }

            return this.m_ResInfo.RunSpeed;
        }

        public string GetGrilName()
        {
            if(null == m_DataCentre)
                return string.Empty;

            resFamilyKuafuGril tableData = m_DataCentre.GetTableData<resFamilyKuafuGril>((uint)m_GrilID, 0u) as resFamilyKuafuGril;
            return m_DataCentre.GetBinStringTable<resFamilyKuafuGril>().GetStringByID(tableData.stName);
        }

        public string GeHostPreName()
        {
            // Builds a caption from the host's name attribute. Returns empty when the host was not
            // resolved.
            if(null != this.m_HostActor)
            {
                string playerName = this.m_HostActor.Attribute.GetStringAttribute(eActorAttr.eActorAttr_Name);
                return string.Format("{0}搶到的",playerName);
            }

            return string.Empty;
        }

        public eGameTextColor GetGrilNameColor()
        {
            if(null == m_DataCentre)
                return eGameTextColor.White;

            resFamilyKuafuGril tableData = m_DataCentre.GetTableData<resFamilyKuafuGril>((uint)m_GrilID, 0u) as resFamilyKuafuGril;
            // Table colour codes 1 to 5 map to text colours. Any other value falls back to white.
            switch (tableData.iColor) {
            case 1:
                return eGameTextColor.White;
            case 2:
                return eGameTextColor.Blue;
            case 3:
                return eGameTextColor.Yellow;
            case 4:
                return eGameTextColor.Green;
            case 5:
                return eGameTextColor.Purple;
            default:
                return eGameTextColor.White;
            }
        }

        public EffectObject GetHeroHeadEff()
        {
            IActorManager am = (IActorManager)GameKernel.Get(EServiceType.ActorManager); 
            return am.GetFamilyGrilHeadEffect((uint)this.m_GrilID);
        }

        // private-util
        private void FollowTick()
        {
            // Throttled on scaled Time.time, so pausing timeScale also pauses following.
            if (Time.time - m_LastTickTime < TICK_INTERVAL)
		    {
			    return;
		    }
            m_LastTickTime = Time.time;

            // The timer has already advanced, so a dead owner is checked again only one interval
            // later.
            if (m_OwnerActor.DeadStatus)
		    {
			    return; 
		    }

            if(null != m_ActorMgr)
            {
                m_StandPos = ComputeStandPos();
                m_ActorMgr.ReqMoveToPosition(m_OwnerActor, m_StandPos);
            }
        }

        // 找到靠边的位置
        private Vector3  ComputeStandPos()
        {
            if(null == m_HostActor || null == m_HostActor.gameObject)
            {
                return m_OwnerActor.position;
            }

            Vector3 hostRight = m_HostActor.gameObject.transform.right;

            Vector3 standDir;
            // Side 0 rotates the host's left vector by -deg around world up, and side 1 rotates
            // its right vector by +deg. For an upright host, 0 degrees lies directly beside it and
            // 90 degrees lies directly behind it.
            if(m_StandSide == 0)
            {
                Quaternion rotation = Quaternion.AngleAxis(-m_StandDeg, Vector3.up);
                standDir = rotation * -hostRight;
            }else{
                Quaternion rotation = Quaternion.AngleAxis(m_StandDeg, Vector3.up);
                standDir = rotation * hostRight;
            }

            // Scales the direction to exactly MASTER_RADIUS, for example 3 units to the host's
            // right when the angle is 0.
            standDir = standDir.normalized * MASTER_RADIUS;

            // Height comes from the host, so only the x and z of standDir offset the point.
            return new Vector3(standDir.x + m_HostActor.position.x, m_HostActor.position.y, standDir.z + m_HostActor.position.z);
        }

        public bool IsMatchHostAndNpc( ulong hostID,int grilID)
        {
            // Both the host id and the companion id must match the values given to SetInfo.
            if(m_HostPlayerID == hostID && m_GrilID == grilID)
            {
                return true;
            }
            return false;
        }
    }
}
