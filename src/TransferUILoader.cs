/*
 * Loads the transfer UI prefab on first enable and parents the instance under this object with a
 * reset local transform. It wires the instance's EquipTransferUI to the bag, equip and ride-equip
 * scripts and gives the EquipUpgrade script a reference to it. Later enables and disables are
 * forwarded to that EquipTransferUI instead of loading again.
 */
using UnityEngine;
using System;
using CyteTia;
using CyteTia.Framework;

public class TransferUILoader : MonoBehaviour
{
    public CyteTia.EquipUpgrade EquipmentScript;
    public Bag BagScript;
    public CyteTia.HeroEquip EquipScript;
    public CyteTia.RideEquip RideEquipScript;
    private GameObject m_resUi = null;
    private EquipTransferUI m_transferUI = null;

    void OnDestroy()
    {
        EquipmentScript = null;
        BagScript = null;
        EquipScript = null;
        RideEquipScript = null;
        m_resUi = null;
        m_transferUI = null;
    }
    void OnEnable()
    {
        if (m_transferUI != null)
        {
            m_transferUI.OnEnable();
        }
        else
        {
            IResourceManager manager = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
            if (manager != null)
            {
                // If the prefab had no EquipTransferUI, m_transferUI stays null, but the instance
                // is still a child, so this check stops a second load.
                if (transform.childCount == 0) // UI资源只加载一次，在被删除前不再加载 
                {
                    manager.LoadResource("Resources/UI/Prefabs/Transfer/TransferUI.prefab", typeof(GameObject), _OnResourceLoaded);
                }
            }
        }
    }
    public void OnDisable()
    {
        if (m_transferUI != null)
        {
            m_transferUI.OnDisable();
        }
    }

    void _OnResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {
        GameObject goPrefab = resource as GameObject;
        if (goPrefab != null)
        {
            m_resUi = Instantiate(goPrefab) as GameObject;
            if (m_resUi != null)
            {
                // Local scale, rotation and position are reset after parenting so the instance
                // sits exactly at this object's origin.
                m_resUi.transform.SetParent(transform);
                m_resUi.transform.localScale = Vector3.one;
                m_resUi.transform.localRotation = Quaternion.identity;
                m_resUi.transform.localPosition = Vector3.zero;

                // Without an EquipTransferUI on the prefab nothing is wired and later enables
                // neither forward nor reload.
                m_transferUI = m_resUi.GetComponent<EquipTransferUI>();
                if (m_transferUI != null)
                {
					m_transferUI.BagScript = BagScript;
					m_transferUI.EquipScript = EquipScript;
                    m_transferUI.RideEquipScript = RideEquipScript;
                    // EquipmentScript must be assigned in the scene, as it is written to without a
                    // null check.
                    EquipmentScript.m_kTransferUI = m_transferUI;
                }
            }
        }
    }
}
