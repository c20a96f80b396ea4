/*
 * Loads the warehouse UI prefab the first time this object is enabled and places a copy under it.
 * OnEnable skips loading once the copy exists. The resource manager calls _OnResourceLoaded, which
 * instantiates the prefab and resets its local transform to the parent's origin at unit scale.
 */
using System;
using UnityEngine;

using CyteTia;

public class WarehouseLoader:MonoBehaviour {
    private Hero goHero;
    private GameObject m_resUi;


    void Awake()
    {
        goHero = Hero.GetHeroUI();
    }

    void OnEnable() {
		if (m_resUi != null) {		
			return;
		}
        IResourceManager resMgr = Framework.GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
        if (resMgr != null) {
            resMgr.LoadResource("Resources/UI/Prefabs/Others/Warehouse.prefab", typeof(GameObject), _OnResourceLoaded,null, true);
        }
    }

    public void OnDisable() { 
    }

    private void OnDestroy()
    {
        goHero = null;
        m_resUi = null;
    }
    #region 加载方法预留
    private void _OnResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, System.Object customParam)
    {
        GameObject go = resource as GameObject;
        // A failed load leaves m_resUi null, so the next enable requests the prefab again.
        if (go != null)
        {
            m_resUi = Instantiate(go) as GameObject;
            if (m_resUi != null)
            {
                m_resUi.transform.SetParent(transform);
                m_resUi.transform.localScale = Vector3.one;
                m_resUi.transform.localRotation = Quaternion.identity;
                m_resUi.transform.localPosition = Vector3.zero;
            }
        }
    }
    #endregion
}
