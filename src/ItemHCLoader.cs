/*
 * While this component is enabled, bag icon clicks use the IconClick_BagHeCheng type and the hero
 * equip page is hidden; on disable, clicks revert to tips. On first enable, an ItemHCUI prefab is
 * loaded, parented here and linked to the bag.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;

public class ItemHCLoader : MonoBehaviour
{
    public GameObject GoBag;
    public Bag BagScript;

    private Hero goHero;

    private GameObject m_resUi;
    // Use this for initialization
    private void Awake()
    {
        goHero = Hero.GetHeroUI();
    }

    private void OnDestroy()
    {
        GoBag = null;
        BagScript = null;
        goHero = null;
        m_resUi = null; 
    }

    private void OnEnable()
    {
        // Hidden on every enable, even when the loaded UI already exists.
        if (goHero != null && goHero.m_heroEquipPage != null)
            goHero.m_heroEquipPage.SetActive(false);
        BagScript.SetAllIconBoxClickType(EnmuIconClickEventType.IconClick_BagHeCheng);
        // The prefab is requested only until an instance exists; later enables reuse it.
        if (m_resUi != null)
            return;
        IResourceManager resourceMgr = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
        if (resourceMgr != null)
        {
            resourceMgr.LoadResource("Resources/UI/Prefabs/Others/ItemHCUI.prefab", typeof(GameObject), _OnResourceLoaded, null, true, false);
        }
    }

    public void OnDisable()
    {
        BagScript.SetAllIconBoxClickType(EnmuIconClickEventType.IconClick_ShowTips);
    }

    private void _OnResourceLoaded(Object resource, string error, string resourcePath, object customParam)
    {
        if(resource as GameObject != null)
        {
            m_resUi = Instantiate(resource as GameObject) as GameObject;
            if(m_resUi != null)
            {
                // Resets the local transform so the prefab sits at this object's origin with unit
                // scale.
                m_resUi.transform.SetParent(transform);
                m_resUi.transform.localScale = Vector3.one;
                m_resUi.transform.localRotation = Quaternion.identity;
                m_resUi.transform.localPosition = Vector3.zero;
                var Mui = m_resUi.GetComponent<ItemHCUI>();
                if(Mui != null)
                {
                    // Links both ways: the UI gets the bag object and the bag keeps a reference to
                    // the UI.
                    Mui.GoBag = GoBag;
                    this.BagScript.m_kItemHCUI = Mui;
                }
            }
        }
    }
}
