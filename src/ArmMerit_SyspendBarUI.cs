/*
 * Shows the hero's accumulated arm-merit total in a floating bar prefab. AttachToObject
 * instantiates the prefab under a given UI object. Start reads the current value once and
 * subscribes to the hero's long-attribute change event, and the handler rewrites the text only for
 * the arm-merit attribute. OnDestroy unsubscribes from whichever hero the actor manager returns at
 * that point.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;

/// <summary>
/// 功勋提示栏,代码拿出来在窗口之外实现
/// </summary>
public class ArmMerit_SyspendBarUI :  MonoBehaviour
{
    public static string PrefabPath = "Resources/UI/Prefabs/SuspendBar/ArmMeritBarUI.prefab"; 
  
    public Text  m_ArmMerit;
    
    
    // Use this for initialization
    void Start()
    {            
        //功勋
        long iArmMerit = 0;

        IActorManager pActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        SceneActor pMainHero = pActorMgr == null ? null : pActorMgr.GetHero();
        // Without a hero no handler is registered and the text keeps whatever the prefab holds.
        if (pMainHero == null)
            return;

        //注冊属性变化
        pMainHero.Attribute.OnModifyLongAttributeEvent.RegisterHandler(OnMoneyValueChange);

        if (pMainHero != null)
        {
            iArmMerit= pMainHero.Attribute.GetLongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_SUM_ARM_MERIT);
        }
        if (m_ArmMerit != null)
        {
            m_ArmMerit.text = iArmMerit.ToString();
        }
    }

    public static void AttachToObject(GameObject attachObj)
    {
         UI_Utl.AttachPrefabToUIObj(PrefabPath, attachObj);
    }


    private void OnDestroy()
    {
        IActorManager pActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        if (pActorMgr != null)
        {

            SceneActor pMainHero = pActorMgr.GetHero();
            if (pMainHero != null)
            {
                pMainHero.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(OnMoneyValueChange);
            }
        }

        m_ArmMerit = null;
    }


    /// <summary>
    /// The event fires for every long attribute change, so the type check filters out every
    /// attribute except arm merit, and only the new value is shown.
    /// </summary>
    private void OnMoneyValueChange(int iAttrType, long iOldValue, long iNewValue)
    {
        if (iAttrType == MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_SUM_ARM_MERIT)
        {
            if (m_ArmMerit != null)
            {
               m_ArmMerit.text = iNewValue.ToString();
            }
        }
    }
}
