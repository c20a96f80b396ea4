using System;
using UnityEngine;
using CyteTia.Framework;
using tsf4g_tdr_csharp;
using bralevan;
using Vector3 = UnityEngine.Vector3;

namespace CyteTia 
{
    public class BulletDriver : MonoBehaviour
    {
        eBullectState m_State;
        float m_fMaxRange;
        int m_iTargetID;
        GameObject m_HitTargetDummyPoint;
        Vector3 m_TargetCurPos;
        bool m_iFlyOverTarget;
        Vector3 m_Destination;
        BulletTrack m_Track;
        float m_fFliedDist;
        Vector3 m_FlyForward;
        WeaponDetector m_WeaponDetector;

        eBulletHitType m_eBulletHitType = eBulletHitType.eThrough;

        InstanceObject m_BulletInstance;

        public eBullectState state
        {
            get {
                return m_State;
            }
        }

        public void SetBulletInstance(InstanceObject instance)
        {
            m_BulletInstance = instance;
        }

        void Awake()
        {
            m_BulletInstance = null;
            Transform detector = TreeTool.GetChildByName(gameObject, "CollisionDector", true);
            if (detector == null)
            {
                Debug.Error("{0}: 沒有指定的節點: CollisionDector", gameObject.name);
                return;
            }

            m_WeaponDetector = detector.gameObject.GetComponent<WeaponDetector>();
            if (m_WeaponDetector == null)
            {
                Debug.Error("{0}: 下的節點: CollisionDector 沒有配置WeaponDetector 組件", gameObject.name);
                return;
            }

            m_WeaponDetector.collisionObserver += OnBulletCollidsion;
            m_WeaponDetector.triggerObserver += OnBulletTriggered;
        }

        void Update ()
        {
            if (m_State != eBullectState.eFired)
            {
                return;
            }

            if( m_iTargetID != 0 && !m_iFlyOverTarget)
            {
                SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetActorByID(m_iTargetID);
                if (actor != null)
                {
                    m_TargetCurPos = m_HitTargetDummyPoint != null ? m_HitTargetDummyPoint.transform.position : actor.position;
                    m_FlyForward = m_TargetCurPos - gameObject.transform.position;
                    m_FlyForward.Normalize();
                }
            }

            float fDist = m_Track.speed * Time.deltaTime;
            m_fFliedDist += fDist;

            if (m_fFliedDist > m_fMaxRange)
            {
                EndFly();
            }
            else
            {
                if (m_iTargetID != 0 && !m_iFlyOverTarget)
                {
                    if (fDist > (m_TargetCurPos - gameObject.transform.position).magnitude)
                    {
                        m_iFlyOverTarget = true;
                    }
                }
                
                if(m_FlyForward.magnitude > 0.01)
                {
                    gameObject.transform.forward = m_FlyForward;
                    gameObject.transform.position += m_FlyForward * fDist;
                }
            }
        }
        
        public void EndFly()
        {
            if(m_State == eBullectState.eDisfunction)
            {
                return;
            }
            
            m_State = eBullectState.eDisfunction;

            if(m_BulletInstance != null)
            {
                Singleton<GameObjectPool>.Instance.DestroyInstance(m_BulletInstance);
                m_BulletInstance = null;
            }
            else
            {
#if YLM_LOG_ERROR_ON
                 Debug.Error("Bullet's ({0}) instance (ID={1}) is null when destroy it.", gameObject.name, gameObject.GetInstanceID());
#endif
            }
        }

        public void Fire(BulletTrack track, eBulletHitType eHitType, CastSkillEvent ce, Vector3 destination, SceneActor targetActor = null)
        {

            m_State = eBullectState.eFired;
            m_fFliedDist = 0;
            m_Track = track;
            m_eBulletHitType = eHitType;
            m_fMaxRange = ce.m_skillReferenced.maxRange;          
            m_WeaponDetector.castEvent = ce;
            m_iTargetID = 0;
            m_iFlyOverTarget = false;
            

            gameObject.transform.position += track.offset;
                  
            gameObject.SetActive(true);
            
            if (destination.magnitude > 0.01f)
            {
                m_Destination = destination;
               
                m_FlyForward = m_Destination - gameObject.transform.position;
                m_FlyForward.Normalize();
            } 
            else if(targetActor!=null)
            {
                m_iTargetID = targetActor.serialID;
                m_TargetCurPos = targetActor.position;
                m_Destination = Vector3.zero;

                m_HitTargetDummyPoint = null;
                PlayerPort port = targetActor.GetComponent<PlayerPort>();
                if (port != null)
                {
                    m_HitTargetDummyPoint = port.GetDummyObject(ce.m_skillReferenced.bulletHitPt);
                }
            }
            else
            {
                m_FlyForward = base.transform.forward;
                m_FlyForward.Normalize();

                m_Destination = m_FlyForward * ce.m_skillReferenced.maxRange;
            }

        }

        public void OnBulletCollidsion(UnityEngine.Object sender, Collision col)
        {
            if (m_eBulletHitType != eBulletHitType.eThrough)
            {
                EndFly();
            }
        }

        public void OnBulletTriggered(UnityEngine.Object sender, Collider col)
        {
            if (m_eBulletHitType != eBulletHitType.eThrough)
            {
                EndFly();
            }
        }

    }
}
