/*
 * Holds per-weapon settings: attach points for combat and non-combat states, the projectile
 * emitter and a scale. Runtime references (instance, renderer, detector, collider) are marked
 * NonSerialized so they are not saved. The two methods reshape the weapon's capsule collider and
 * restore it from stored defaults.
 */
using UnityEngine;

namespace CyteTia
{
    [System.Serializable]
    public class WeaponDescriptor
    {
        [Header("战斗态绑定点")]
        public eDummyPoint combatDummy;

        [Header("非战斗态绑定点")]
        public eDummyPoint noCombatDummy;

        [System.NonSerialized]
        public InstanceObject weaponInstance;

        [System.NonSerialized]
        public Renderer weaponRenderer;
        [System.NonSerialized]
        public Material originalWeaponMaterial;

        [Tooltip("若抛射体配置了从武器上发出，则必须要配置该dummy点(DM_BULLET)")]
        [Header("抛射体发射点")]
        public GameObject bulletDummy;

        [System.NonSerialized]
        public WeaponDetector detector;


        [System.NonSerialized]
        public GameObject collider;

        [System.NonSerialized]
        public CapsuleCollider capsuleCollider;

        /// <summary>
        /// RestWeaponCapsuleCollider copies these back, so they must hold the collider's original
        /// centre and height before a reshape; otherwise it resets to a zero centre and zero
        /// height.
        /// </summary>
        [System.NonSerialized]
        public Vector3 mDefaultWeaponColiderOffset;
        [System.NonSerialized]
        public float mDefaultWeaponColiderHeight;

        [Header("武器缩放值")]
        public float Scale = 1.0f;

        /// <summary>
        /// Both methods do nothing while capsuleCollider is null.
        /// </summary>
        public void ScaleWeaponCapsuleCollider(Vector3 offset, float fHeight)
        {
            if(capsuleCollider != null)
            {
                capsuleCollider.center = offset;
                capsuleCollider.height = fHeight;
            }
        }

        public void RestWeaponCapsuleCollider()
        {
            if(capsuleCollider != null)
            {
                capsuleCollider.center = mDefaultWeaponColiderOffset;
                capsuleCollider.height = mDefaultWeaponColiderHeight;
            }
        }
    }
}
