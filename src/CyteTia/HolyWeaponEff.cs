/*
 * Displays the effect of a chosen weapon under a parent object, rendering it through an avatar
 * camera into a RawImage. Start binds that camera to the image. Each UpdateWeaponEffect call with
 * a new ID replaces the first child effect and points the drag component at the new effect.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
namespace CyteTia
{
    public class HolyWeaponEff : MonoBehaviour
    {
        public GameObject goEff;
        public RawImage avatarImage;
        public Camera avatarCamera;
        public AvatarDrag drag;

        /// <summary>
        /// Starts at -1 so that the first UpdateWeaponEffect call with any other ID does not return
        /// early.
        /// </summary>
        private int m_iCurWeaponID = -1;
        void Start()
        {
            UI_Utl.SetAvatarRenderTexture(avatarImage, avatarCamera);
        }

        public void UpdateWeaponEffect(int weaponID)
        {
            if (weaponID == m_iCurWeaponID)
                return;

            m_iCurWeaponID = weaponID;
            // Without an assigned effect parent, the component's own GameObject becomes the parent
            // and is cached for later calls.
            if (goEff == null)
                goEff = gameObject;
            if (goEff.transform.childCount > 0)
            {
                // Only the first child is removed, detached before DestroyImmediate so it leaves
                // the hierarchy at once.
                GameObject goChild = goEff.transform.GetChild(0).gameObject;
                goChild.transform.SetParent(null);
                GameObject.DestroyImmediate(goChild);
            }

            IEffectManager effMgr = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
            List<EffectObject> m_listEffectObject = effMgr.CreateEffect(weaponID, 0, true, goEff, true, (EffectObject instanceObject, string error, string resourcePath, object param) =>
            {

            }, false);

            if (m_listEffectObject != null && m_listEffectObject.Count > 0)
            {
                // The first effect object returned becomes the drag target, so AvatarDrag acts on
                // it. An empty or null result leaves the previous target.
                drag.m_kTarget = m_listEffectObject[0].m_GameObject;
            }
        }
    }
}
