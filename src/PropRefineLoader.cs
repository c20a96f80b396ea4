/*
 * Loads the prop refine UI prefab as a child on first enable and wires it to the bag, hero equip
 * and ride equip scripts. It also registers the new UI back on EquipmentScript. Later enables and
 * disables are forwarded to that UI's own OnEnable and OnDisable.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class PropRefineLoader : MonoBehaviour
{
    public CyteTia.EquipUpgrade EquipmentScript;
    public Bag BagScript;
    public CyteTia.HeroEquip EquipScript;
    public CyteTia.RideEquip RideEquipScript;

    private GameObject m_resUi;
    private PropRefineUI m_propRefineUI;

    private void OnDestroy()
    {
        EquipmentScript = null;
        BagScript = null;
        EquipScript = null;
        RideEquipScript = null;
        m_resUi = null;
        m_propRefineUI = null;
    }

    void OnEnable()
    {
        if (m_propRefineUI != null)
        {
            m_propRefineUI.OnEnable();
        }
        else
        {
            CyteTia.IResourceManager resourSys = (CyteTia.IResourceManager)CyteTia.Framework.GameKernel.Get(EServiceType.ResourceManager);
            if (resourSys != null)
            {
                // The load is requested only while this object has no children and no UI is held.
                // Loading finishes asynchronously in _OnResourceLoaded.
                if (transform.childCount == 0)
                {
                    resourSys.LoadResource("Resources/UI/Prefabs/Others/PropRefineUI.prefab", typeof(GameObject), _OnResourceLoaded, null, true);
                }
            }
        }
    }

    public void OnDisable()
    {
        if (m_propRefineUI != null)
        {
            m_propRefineUI.OnDisable();
        }
    }

    private void _OnResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {   
        GameObject objRes = resource as GameObject;
        
        if (objRes != null)
        {
            m_resUi = Instantiate(objRes) as GameObject;
            if (m_resUi != null)
            {
                // The local transform is reset after parenting so the UI sits at the parent's
                // origin with unit scale and no rotation.
                m_resUi.transform.SetParent(transform);
                m_resUi.transform.localScale = Vector3.one;
                m_resUi.transform.localRotation = Quaternion.identity;
                m_resUi.transform.localPosition = Vector3.zero;
                m_propRefineUI = m_resUi.GetComponent<PropRefineUI>();
                if (m_propRefineUI != null)
                {
                    m_propRefineUI.BagScript = BagScript;
                    m_propRefineUI.EquipScript = EquipScript;
                    m_propRefineUI.RideEquipScript = RideEquipScript;
                    // From here on, OnEnable and OnDisable forward to this UI instead of loading
                    // again.
                    EquipmentScript.m_propRefineUI = m_propRefineUI;
                }
            }
        }
    }
}
