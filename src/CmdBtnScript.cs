/*
 * On disable, the hero's eActivityDink activity, if one exists, runs CheckGuideDrinkWine; on
 * enable, the quick-use item object is hidden.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CmdBtnScript : MonoBehaviour
{
    public GameObject m_GoQuickUseItem;

    private void OnDisable()
    {
        CyteTia.QunYingHui heroActivity = CyteTia.ActorActivityComponent.GetHeroActivity<CyteTia.QunYingHui>(CyteTia.eActorActivityType.eActivityDink);
        if (heroActivity != null)
        {
            heroActivity.CheckGuideDrinkWine();
        }
    }

    private void OnEnable()
    {
        if (this.m_GoQuickUseItem != null)
        {
            this.m_GoQuickUseItem.SetActive(false);
        }
    }
}
