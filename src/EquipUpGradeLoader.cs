/*
 * Loads the equipment upgrade panel prefab on first enable, places it under this object and links
 * its EquipEquipUpUI component to the EquipUpgrade script and to the bag. Each enable and disable
 * also asks EquipmentScript to recheck its upgrade red-point state.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia;
using CyteTia.Framework;

public class EquipUpgradeLoader : MonoBehaviour {


    public CyteTia.EquipUpgrade EquipmentScript;
    private GameObject m_resUi;
    public Bag bagScirpt;

    private void OnDestroy()
    {
        EquipmentScript = null;
        bagScirpt = null;
        m_resUi = null;
    }

    private void OnEnable()
    {
        // Once the panel exists, later enables only refresh the red point.
        if (m_resUi != null)
        {
            if (EquipmentScript != null)
            {
                EquipmentScript.CheckEquipUpgradeRedPointState();
            }
            return;
        }

        IResourceManager resManager = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
        if (resManager != null)
        {
            // Loading is skipped when this object already has children. The result arrives through
            // _OnResourceLoaded, so m_resUi stays null until that callback runs.
            if (transform.childCount == 0)
            {
                resManager.LoadResource("Resources/UI/Prefabs/Equip/EquipEquipUpUI.prefab", typeof(GameObject), _OnResourceLoaded, null, true, false);

            }
        }

        if (EquipmentScript != null)
        {
            EquipmentScript.CheckEquipUpgradeRedPointState();
        }
    }
    private void OnDisable()
    {
        // Marks the upgrade red point as already shown for the current level before the recheck
        // below.
        CyteTia.Framework.Singleton<EquipmentSys>.Instance.bCurLevHaveShowEquipUpRedPoint = true;
        if (EquipmentScript != null)
        {
            EquipmentScript.CheckEquipUpgradeRedPointState();
        }
    }

    private void _OnResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {
        GameObject prefab = resource as GameObject;
        if (prefab != null)
        {
            m_resUi = Instantiate(prefab) as GameObject;


                if (m_resUi != null)
                {
                    // SetParent keeps the world position by default, so the local transform is
                    // reset afterwards to place the panel at this object's origin with unit scale
                    // and no rotation.
                    m_resUi.transform.SetParent(transform);
                m_resUi.transform.localScale = Vector3.one;
                m_resUi.transform.localRotation = Quaternion.identity;
                m_resUi.transform.localPosition = Vector3.zero;

                EquipEquipUpUI equipUpGradeScript = m_resUi.GetComponent<EquipEquipUpUI>();
                if (equipUpGradeScript != null)
                    {
                    // The EquipUpgrade script receives the panel component, and the panel receives
                    // the bag reference held here.
                    EquipmentScript.m_kEquipUpgradeUI = equipUpGradeScript;
                    equipUpGradeScript.bagScirpt = bagScirpt;
                    }
                }
        }
    }
}
