/*
 * Loads the EquipMJUI prefab through the resource manager when enabled, places an instance under
 * this object, and hands it to the equipment script along with the bag reference. Loading starts
 * in OnEnable and finishes in the callback, which stores the instance so later enables skip
 * reloading.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;

public class EquipMJUILoader : MonoBehaviour
{
    public CyteTia.EquipUpgrade EquipmentScript;
    public Bag bagScirpt;

    GameObject m_resUi = null;

    string path = "Resources/UI/Prefabs/Equip/EquipMJUI.prefab";

    void OnDestroy()
    {
        bagScirpt = null;
        m_resUi = null;
        EquipmentScript = null;
    }

    void OnEnable ()
    {
        if (m_resUi != null)
        {
            return;
        }

        IResourceManager resmgr = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);

        // Skips loading when this object already has any child, even if m_resUi is still unset.
        if (null != resmgr && transform.childCount == 0)
            resmgr.LoadResource(path, typeof(GameObject), _OnResourceLoaded, null, true, false);
    }

    void _OnResourceLoaded(Object resource, string error, string resourcePath, object customParam)
    {
        GameObject prefab = resource as GameObject;
        if (prefab != null)
        {
            m_resUi = Instantiate(prefab) as GameObject;
            if (m_resUi != null)
            {
                // Local transform values are reset after parenting so the UI sits at the parent's
                // origin with unit scale.
                m_resUi.transform.SetParent(transform);
                m_resUi.transform.localScale = Vector3.one;
                m_resUi.transform.localRotation = Quaternion.identity;
                m_resUi.transform.localPosition = Vector3.zero;

                EquipMJUI script = m_resUi.GetComponent<EquipMJUI>();
                if (script != null)
                {
                    EquipmentScript.m_kEquipMingJiangUI = script;
                    script.bagScirpt = bagScirpt;
                }
            }
        }
    }
}
