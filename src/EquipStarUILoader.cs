/*
 * Requests the equipment star UI prefab from the kernel's resource manager when this object is
 * enabled, then instantiates it as a child in the load callback. The callback hands the new
 * EquipStarUI to the assigned upgrade script and passes it the bag reference.
 */
using UnityEngine;
using System;
using CyteTia;
using CyteTia.Framework;

public class EquipStarUILoader : MonoBehaviour {
    public CyteTia.EquipUpgrade EquipmentScript;
    public Bag bagScirpt;

    private GameObject m_resUi = null;
    private string path = "Resources/UI/Prefabs/Equip/EquipStarUI.prefab";

	private void OnDestroy () {
        EquipmentScript = null;
        bagScirpt = null;
        m_resUi = null;
    }

    private void OnEnable()
    {
        // m_resUi is set only after a successful instantiation, so later enables skip loading
        // again.
        if (m_resUi != null)
        {
            return;
        }
        IResourceManager rm = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
        if (rm != null)
        {
            // Any existing child is treated as an already-built UI, so no load is requested.
            if (this.transform.childCount == 0)
            {
                rm.LoadResource(path, typeof(GameObject), _OnResourceLoaded, null, true, false);
            }
        }
    }

    void _OnResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {
        GameObject obj = resource as GameObject;
        if (obj != null)
        {
            m_resUi = GameObject.Instantiate(obj) as GameObject;
            if (m_resUi != null)
            {
                // Resets the local transform so the instance sits at the parent's origin,
                // unrotated, at unit scale.
                m_resUi.transform.SetParent(this.transform);
                m_resUi.transform.localScale = Vector3.one;
                m_resUi.transform.localRotation = Quaternion.identity;
                m_resUi.transform.localPosition = Vector3.zero;
                EquipStarUI uiScript = m_resUi.GetComponent<EquipStarUI>();
                if (uiScript!= null)
                {
                    // EquipmentScript must be assigned by now, or this dereference throws.
                    this.EquipmentScript.m_kEquipStarUI = uiScript;
                    uiScript.bagScirpt = this.bagScirpt;
                }
            }
        }
    }
}
