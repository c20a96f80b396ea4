/*
 * Loads the dismantle panel prefab when first enabled, parents it under this object and links it
 * to the Bag in both directions. Enabling hides the hero equip page and puts the bag icons into
 * dismantle click mode; disabling puts them back to tooltip mode.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;

public class DismantleUILoader : MonoBehaviour
{
    private string path = "Resources/UI/Prefabs/Others/DismantleUI.prefab";
    /*对GameObject的引用*/
    public Bag bagScirpt;                               // ReferenceBy
    /*临时变量*/
    //自身持有
    private GameObject m_resUi;// 窗口
    private Hero goHero;

    #region MONOBEHAVIOUR_METHOD
    void Awake()
    {
        // The hero UI is looked up once and reused on every enable.
        goHero = Hero.GetHeroUI();
    }

    void OnEnable()
    {
        //角色预览界面隐藏
        if (null != goHero && null != goHero.m_heroEquipPage)
        {
            goHero.m_heroEquipPage.SetActive(false);
        }

        // The click type is set before the loaded check, so reopening an already loaded panel
        // still switches the bag's mode.
        bagScirpt.SetAllIconBoxClickType(EnmuIconClickEventType.IconClick_Dismantle);

        // A non-null m_resUi means the panel already exists, so no new load is requested.
        if (m_resUi != null)
        {
            return;
        }
        var mao = Framework.GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;                       
        if (mao != null)
        {
            mao.LoadResource(path, typeof(GameObject), _OnResourceLoaded);
        }
    }

    public void OnDisable()
    {
        bagScirpt.SetAllIconBoxClickType(EnmuIconClickEventType.IconClick_ShowTips);
    }

    private void OnDestroy()
    {
        bagScirpt = null;

        m_resUi = null;
        goHero = null;
    }

    #endregion

    #region PRIVATE_METHOD
    //资源下载完成的回调
    private void _OnResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {        
        GameObject prefab = resource as GameObject;

        if (prefab != null)
        {
            // The instance's local transform is reset so it sits at its parent's origin with unit
            // scale and no rotation.
            m_resUi = Instantiate(prefab) as GameObject;

            if (m_resUi != null)
            {
                m_resUi.transform.SetParent(this.transform);
                m_resUi.transform.localScale = Vector3.one;
                m_resUi.transform.localRotation = Quaternion.identity;
                m_resUi.transform.localPosition = Vector3.zero;

                DismantleUI kDismantleUI = m_resUi.GetComponent<DismantleUI>();

                if (null != kDismantleUI)
                {
                    // Both links are set: the bag gets the panel, and the panel gets the bag it
                    // calls for ResetAllIconBoxsDismantle and GetIconBoxLogicIndex.
                    bagScirpt.m_kEquipDismantleUI = kDismantleUI;
                    kDismantleUI.bagScirpt = bagScirpt;
                }
            }

        }
    }
    #endregion
}
