/*
 * Targets the play button of one war-battle entry and, every frame, shows the guide UI only while
 * that button is active in the hierarchy.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;

public class GuideWarBattleTrigger : NewGuideTrigger
{
    public WarBattleEnteryUI warBattleScript;
    public eWarBattleType battleType;

	void Update()
	{
		if(GoClickTarget == null)
            return;

        if(GoClickTarget.activeInHierarchy == false && m_goGuideUI!=null)
            m_goGuideUI.SetActive(false);

        if(GoClickTarget.activeInHierarchy == true && m_goGuideUI!=null)
            m_goGuideUI.SetActive(true);
    }

    protected override void FindTarget(NewGuideInfo info)
    {
        GoClickTarget = null;

        // Any link in this chain may be missing; with no panel or no WarBattleBtnUI, GoClickTarget
        // stays null and Update does nothing.
        var btnPanel = warBattleScript.GetWarBtnObj((int)battleType);
        if(btnPanel!=null)
        {
            var playBtn = btnPanel.GetComponent<WarBattleBtnUI>();
            if(playBtn!=null)
            {
                GoClickTarget= playBtn.m_btnObj;
            }
        }
    }
}
