/*
 * Drives a pickup effect that flies toward the hero. When enabled, it finds every
 * GuidingController beneath it, including inactive ones. It aims each one at the hero's breast
 * dummy point with shared speed, drag and trail settings and a randomized start velocity, then
 * activates it. The hit callback deactivates each controller when it reaches its target. IsPlaying
 * reports whether any controller is still active, and LootManager polls it to destroy the effect.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 拾取物动效控制器
    /// 该脚本用于在拾取动效结束前将其从世界坐标系中脱离出来，从而不受 Trail Renderer 的影响。
    /// </summary>
    public class PickingEffectController : MonoBehaviour
    {
        /// <summary>
        /// The velocity.
        /// </summary>
        [Header("初始速度")]
        public Vector3 m_Velocity = new Vector3(0.0f, 0.5f, 0.0f);

        /// <summary>
        /// 分散的半径。
        /// </summary>
        [Header("分散半径")]
        [Tooltip("用于在一个球体范围加上随机的初速度，以使")]
        public float m_ScatteredRadius = 0.2f;

        /// <summary>
        /// 追踪速度。
        /// </summary>
        [Header("追踪速度")]
        public float m_Speed = 6.5f;

		/// <summary>
		/// 阻力系数。
		/// </summary>
		[Tooltip("速度衰减值，必须大于 0 小于 1。")]
		[Header("阻力系数")]
		public float m_DragCoefficient = 0.8f;

		/// <summary>
		/// 拖尾的持续时间。
		/// </summary>
		[Header("拖尾持续时间")]
		public float m_TrailDuration = 0.3f;

		/// <summary>
		/// Refilled on each enable and includes inactive children, so a reused effect finds
		/// controllers hidden by an earlier hit.
		/// </summary>
		protected List<GuidingController> m_GuidingControllers = new List<GuidingController>();

        public void OnEnable()
        {
            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor heroActor = actorManager.GetHero();
            if (heroActor == null)
            {
                // Any missing link on the way to the dummy point leaves the controllers untouched
                // and the list as it was.
                return;
            }

            GameObject heroGameObject = heroActor.gameObject;
            if (heroGameObject == null)
            {
                return;
            }

            PlayerPort heroPort = heroGameObject.GetComponent<PlayerPort>();
            if (heroPort == null)
            {
                return;
            }

            GameObject dummyPointObject = heroPort.GetDummyObject(eDummyPoint.DM_Breast);
            if (dummyPointObject == null)
            {
                return;
            }

            m_GuidingControllers.Clear();
            GetComponentsInChildren(true, m_GuidingControllers);
            for (int i = 0; i < m_GuidingControllers.Count;++i)
            {
                GuidingController controller = m_GuidingControllers[i];
                controller.m_OnHitTargetCallback = _OnGuidedEffectHitTarget;
                controller.m_TargetTransform = dummyPointObject.transform;
                // Adds a random point inside a sphere of radius m_ScatteredRadius. With the
                // defaults, the vertical start speed lies between 0.3 and 0.7.
                controller.m_Velocity = m_Velocity + Random.insideUnitSphere * m_ScatteredRadius;
                controller.m_Speed = m_Speed;
                controller.m_DragCoefficient = m_DragCoefficient;
                controller.m_TrailDuration = m_TrailDuration;
                // Each child restarts at the effect's own origin, so a reused effect launches from
                // its new position.
                controller.transform.localPosition = Vector3.zero;
                controller.transform.localRotation = Quaternion.identity;
                controller.transform.localScale = Vector3.one;
                controller.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// True while any controller is still active and enabled; false when the list is empty.
        /// </summary>
        public bool IsPlaying()
        {
            for (int i = 0; i < m_GuidingControllers.Count; ++i)
            {
                GuidingController controller = m_GuidingControllers[i];
                if (controller.isActiveAndEnabled)
                {
                    return true;
                }
            }
            return false;
        }

        public void _OnGuidedEffectHitTarget(GuidingController guidingController)
        {
            guidingController.gameObject.SetActive(false);
        }

        void OnDestroy()
        {
            m_GuidingControllers.Clear();
        }
    }
}
