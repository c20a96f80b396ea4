/*
 * Opens the stone fuse panel by switching the bag's icons to fuse clicks and hiding the hero equip
 * page each time it is enabled. It also loads and instantiates the fuse UI prefab through the
 * resource manager, and switches the icons back to showing tips when it is disabled. The load runs
 * asynchronously. Its callback parents the instance under this object and links the StoneFuseUI
 * component and the bag to each other.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class StoneFuseLoader : MonoBehaviour
{
	public GameObject   GoBag;
    public Bag BagScript;
    Hero                goHero;
    /// <summary>
    /// Instantiated fuse UI. It stays null until _OnResourceLoaded succeeds; once it is set,
    /// OnEnable skips loading again.
    /// </summary>
    GameObject          m_resUi = null;

    public StoneFuseLoader()
    {

    }

    void Awake()
    {
        goHero = Hero.GetHeroUI();
    }

	// Use this for initialization
	void OnEnable ()
    {
        if (goHero != null)
        {
            if (goHero.m_heroEquipPage != null)
            {
                goHero.m_heroEquipPage.SetActive(false);
            }
        }

        // This runs before the early return, so every re-enable restores fuse clicks after
        // OnDisable switched them to tips.
        BagScript.SetAllIconBoxClickType(EnmuIconClickEventType.IconClick_Fuse);

        if (m_resUi != null)
        {
            return;
        }

        IResourceManager iResMgr = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
        if (iResMgr != null)
        {
            string strXmlPath = "Resources/UI/Prefabs/Others/StoneFuseUI.prefab";
            iResMgr.LoadResource(strXmlPath, typeof(GameObject), _OnResourceLoaded, null, true);
        }
	}

    public void OnDisable()
    {
        BagScript.SetAllIconBoxClickType(EnmuIconClickEventType.IconClick_ShowTips);
    }

    void OnDestroy()
    {
        GoBag = null;
        BagScript = null;
        goHero = null;
        m_resUi = null;
    }

    void _OnResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {
        GameObject asset = resource as GameObject;

        if (asset != null)
        {
            m_resUi = UnityEngine.Object.Instantiate(asset) as GameObject;

            if (m_resUi != null)
            {
                // The local transform is reset after parenting so the instance sits at the
                // parent's origin with unit scale and no rotation.
                m_resUi.transform.SetParent(this.transform);
                m_resUi.transform.localScale = Vector3.one;
                m_resUi.transform.localRotation = Quaternion.identity;
                m_resUi.transform.localPosition = Vector3.zero;

                StoneFuseUI stoneFuseUi = m_resUi.GetComponent<StoneFuseUI>();
                if (stoneFuseUi != null)
                {
                    // The UI reads its Bag from GoBag, while the back-reference goes onto the
                    // BagScript field; these are two separately assigned fields.
                    stoneFuseUi.bagScript = GoBag.GetComponent<Bag>();
                    BagScript.m_kStoneFuseUI = stoneFuseUi;
                }
            }
        }
    }
}
