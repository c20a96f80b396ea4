/*
 * Points a guide at a monster occupying a city in the city war view. FindTarget converts the
 * guide's trigger and, if it is not CityWarMonsterOccupy, tries the first trigger condition
 * instead; the condition's value chooses whose occupying monster WarBattleScript returns.
 */
using UnityEngine;

public class GuideCityWarTrigger : NewGuideTrigger
{
    public WarBattleGuide WarBattleScript;

    protected override void FindTarget(CyteTia.NewGuideInfo info)
    {
        if (info == null)
        {
            return;
        }
        pelnelix.stGuideCondition trigger = info.Meta.Trigger;
        CyteTia.GuideConditionID id = m_guideSystem.ConvertConditionID((CyteTia.GuideEventID)trigger.Type);
        bool bFind = FindTarget(id, trigger.Value1);
        if (bFind)
        {
            return;
        }

        pelnelix.stGuideCondition cond = info.Meta.TriggerConditions[0];
        FindTarget((CyteTia.GuideConditionID)cond.Type, cond.Value1);
    }

    bool FindTarget(CyteTia.GuideConditionID id, int value)
    {
        bool findTarget = false;
        switch (id)
        {
            case CyteTia.GuideConditionID.CityWarMonsterOccupy:
                FindMonsterOccupy(value);
                // Set on a type match even when WarBattleScript is missing, which skips the
                // fallback.
                findTarget = true;
                break;

            default:
                break;
        };
        return findTarget;
    }

    /// <summary>
    /// 查找无主城的主
    /// </summary>
    /// <param name="value"></param>
    void FindMonsterOccupy(int value)
    {
        if (WarBattleScript != null)
        {
            CyteTia.EnmMonsterOccupyType monsterOccupyType = CyteTia.EnmMonsterOccupyType.MyOccupy;
            // Only a value of 1 selects EnemyOccupy; 0, 2 or any other value keeps MyOccupy.
            if (value == 1)
            {
                monsterOccupyType = CyteTia.EnmMonsterOccupyType.EnemyOccupy;
            }
            GoClickTarget = WarBattleScript.GetOccupyMonsterGO(monsterOccupyType);
        }
    }
}
