/*
 * Turns a bag into a goods-splitting view while this object is enabled. On enable it hides the
 * hero equipment page, switches every bag icon's click action to goods splitting, and starts
 * loading the splitting panel prefab if no copy exists yet. When the load returns, the prefab is
 * instantiated under this object and handed to the bag. On disable the icon clicks are switched
 * back to showing tips.
 */
using System;
using UnityEngine; 
using CyteTia.Framework;
using CyteTia;

public class GoodsDispartUILoader : MonoBehaviour 
{
    public Bag bagScirpt = null;
    GameObject m_resUi = null;
    Hero goHero = null;
    string path = "Resources/UI/Prefabs/Others/GoodsDispartUI.prefab"; 
	void Awake () 
    {
        goHero = Hero.GetHeroUI();
	} 

    void OnEnable()
    {
        if (goHero != null && goHero.m_heroEquipPage != null)
        {
            goHero.m_heroEquipPage.SetActive(false);
        }

        bagScirpt.SetAllIconBoxClickType(EnmuIconClickEventType.IconClick_GoodsDispart);
        
        // The panel is created only once; once it exists, later enables only switch the click
        // mode.
        if (m_resUi != null)
            return;

        // 加载UI预设
        IResourceManager resMgr = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
        if (resMgr != null)
        {
            resMgr.LoadResource(path, typeof(GameObject), _OnResourceLoaded,
                null, true, false);
        }
    }

    public void OnDisable()
    {
        bagScirpt.SetAllIconBoxClickType(EnmuIconClickEventType.IconClick_ShowTips);
    }

    void OnDestroy()
    {
        bagScirpt = null;
        m_resUi = null;
        goHero = null;
    }

    void _OnResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {
        GameObject goRes = resource as GameObject;
        if ( null != goRes)
        {
            m_resUi = UnityEngine.Object.Instantiate(goRes) as GameObject;
			if (m_resUi != null )
			{
				// The local transform is reset after parenting so the panel sits at this object's
				// origin with unit scale and no rotation.
				m_resUi.transform.SetParent( this.transform );
				m_resUi.transform.localScale = Vector3.one;
				m_resUi.transform.localRotation = Quaternion.identity;
				m_resUi.transform.localPosition = Vector3.zero;

                // Gives the bag a reference to the created panel.
                bagScirpt.m_kGoodsDispartUI = m_resUi;
			}
        }
    } 
}
