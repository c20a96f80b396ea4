/*
 * Shows the hero's gold or bound gold, with its currency icon, in a floating bar prefab.
 * AttachToObject instantiates the prefab under a UI object and calls Init with the money type from
 * the load callback. Init fills the icon and the amount once, without subscribing to later
 * changes.
 */
using CyteTia;
using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;
using net;

public class Gold_SuspendBarUI : MonoBehaviour
{
    public static string PrefabPath = "Resources/UI/Prefabs/SuspendBar/Gold_SuspendBarUI.prefab";
    
     
    public Text m_gold;

    public Image m_goldIcon;


    private void OnDestroy()
    {
        m_gold = null;
        m_goldIcon = null;
    }

    //初始化
    public void Init(EnmMoneyType eMoneyType)
    {
        //设置金币类型图片
        if (m_goldIcon != null)
        {
            ICurrencySys pCurrencySys = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
            if (pCurrencySys != null)
            {
                m_goldIcon.sprite = pCurrencySys.GetCurrencyIcon(eMoneyType);    
            }
        }

        //金币数量
        long iMoneyNum = 0;

        IActorManager pActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        SceneActor pMainHero = pActorMgr == null ? null : pActorMgr.GetHero();
        if(pMainHero != null)
        {
            // Only bound gold and gold are read; any other money type, or a missing hero, shows 0.
            if (eMoneyType == EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD)
            {
                iMoneyNum = pMainHero.Attribute.GetLongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_BIND_GOLD);
            }
            else if (eMoneyType == EnmMoneyType.ENM_MONEY_TYPE_GOLD)
            {
                iMoneyNum = pMainHero.Attribute.GetLongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_GOLD);
            }
        }

        if (m_gold != null)
        {
            m_gold.text = iMoneyNum.ToString();            
        }
    }

    public void OnBtnAddGold()
    {
    }


    public static void AttachToObject(GameObject attachObj, EnmMoneyType eMoneyType)
    {
        // Init needs the money type, so it runs from the attach callback; a null instance or a
        // missing component leaves the bar uninitialised.
        UI_Utl.AttachPrefabToUIObj(PrefabPath, attachObj, (GameObject instanceObj) =>
        {
            //调用初始化
            if (instanceObj != null)
            {
                Gold_SuspendBarUI comp = instanceObj.GetComponent<Gold_SuspendBarUI>();
                if(comp != null)
                {
                   comp.Init(eMoneyType);
                }
                
            }
           
        });
    }
}
