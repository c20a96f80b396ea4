/*
 * Maps an emperor battle status packet onto the units in statusUIArr. SetStatus chooses by the
 * packet's stage. The none stage hides every unit. The dragon ball and carriage stages fill every
 * unit from the matching entry of the packet's NPC list. The dragon stage fills only the first
 * unit and hides the next two. For each shown unit it sets the HP bar, the icon and side label,
 * the position, whether a click starts auto combat, the name, the game text and the NPC number.
 * The named stages need at least three units, and a packet list at least as long as the array.
 */
using UnityEngine;
using CyteTia.Framework;
using CyteTia;
using bralevan;

public class UIEmperorBattleStatus : MonoBehaviour {

    /// <summary>
    /// NPC numbers stored on the units so a click can target that NPC in auto combat. They are
    /// assigned by slot in each stage.
    /// </summary>
    public const uint m_DragonBallOneNpcNo      = 10345;
    public const uint m_DragonBallTwoNpcNo      = 10346;
    public const uint m_DragonBallThreeNpcNo    = 10347;
    public const uint m_DragonMasterNpcNo       = 10348;
    public const uint m_LeftCarriageNpcNo       = 10349;
    public const uint m_MiddleCarriageNpcNo     = 10350;
    public const uint m_RightCarriageNpcNo      = 10351;

    /// <summary>
    /// Display names and side labels. Living units show m_AllyText or m_EnemyText, while dead units
    /// get string.Empty rather than m_DeadText.
    /// </summary>
    public const string m_DragonBallOneText     = "一星龍珠";
    public const string m_DragonBallTwoText     = "二星龍珠";
    public const string m_DragonBallThreeText   = "三星龍珠";
    public const string m_DragonMasterText      = "神龍";
    public const string m_LeftCarriageText      = "左路馬車";
    public const string m_MiddleCarriageText    = "中路馬車";
    public const string m_RightCarriageText     = "右路馬車";
    public const string m_EnemyText             = "敵";
    public const string m_AllyText              = "我";
    public const string m_DeadText              = "";

    /// <summary>
    /// Nine inspector-assigned sprites: a living ally, a living enemy and a dead variant for each
    /// of the three target kinds.
    /// </summary>
    [Header("我方龙珠图标")]
    public Sprite   m_DragonBallAllySprite;
    [Header("敌方龙珠图标")]
    public Sprite   m_DragonBallEnemySprite;
    [Header("死亡龙珠图标")]
    public Sprite   m_DragonBallDeadSprite;

    [Header("我方神龙图标")]
    public Sprite   m_DragonMasterAllySprite;
    [Header("敌方神龙图标")]
    public Sprite   m_DragonMasterEnemySprite;
    [Header("死亡神龙图标")]
    public Sprite   m_DragonMasterDeadSprite;

    [Header("我方马车图标")]
    public Sprite   m_CarriageAllySprite;
    [Header("敌方马车图标")]
    public Sprite   m_CarriageEnemySprite;
    [Header("死亡马车图标")]
    public Sprite   m_CarriageDeadSprite;

    public UIBattleStatusUnit[] statusUIArr;

    public eEmperorAtkOrDef m_AtkOrDef;

    /// <summary>
    /// m_AtkOrDef is stored first because the branches below read it. An unknown stage value leaves
    /// every unit unchanged.
    /// </summary>
    public void SetStatus(net.CSNotifyEmpBattleStatus battleStatus,eEmperorAtkOrDef atkorDef)
    {
        m_AtkOrDef = atkorDef;

        switch ((net.EnmEmpBatStage)battleStatus.cStage)
        {
            case net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_NONE:
                {

                    for (int i = 0; i < statusUIArr.Length; i++)
                    {
                        statusUIArr[i].SetActive(false);
                    }
                }
                break;
            case net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_LONGZHU:
                {
                    for (int i = 0; i < statusUIArr.Length; i++)
                    {
                        statusUIArr[i].SetActive(true);

                        // HP arrives as a whole percent. The float cast keeps the division from
                        // truncating, so 45 becomes 0.45 instead of 0.
                        int hpPercent = battleStatus.astNpcList[i].cHPPercent;

                        statusUIArr[i].SetHp((float)hpPercent / 100);

                        // Cleared for every unit, then set again after the loop for the first
                        // three, so units past index 2 fight with no NPC filter.
                        statusUIArr[i].m_NpcNo = 0;

                        // A dead ball loses its side label whichever side the player is on. Living
                        // balls count as allies for the defending side and as enemies otherwise.
                        if (hpPercent == 0)
                        {
                            statusUIArr[i].SetItemSprite(m_DragonBallDeadSprite);
                            statusUIArr[i].m_AtkDefText.text = string.Empty;
                        }
                        else if (m_AtkOrDef == eEmperorAtkOrDef.Def)
                        {
                            statusUIArr[i].SetItemSprite(m_DragonBallAllySprite);
                            statusUIArr[i].m_AtkDefText.text = m_AllyText;
                        }
                        else
                        {
                            statusUIArr[i].SetItemSprite(m_DragonBallEnemySprite);
                            statusUIArr[i].m_AtkDefText.text = m_EnemyText;
                        }

                        statusUIArr[i].SetPos(battleStatus.astNpcList[i].wPosX, battleStatus.astNpcList[i].wPosZ);

                        // In this stage only attackers auto-fight; defenders only walk to the
                        // ball.
                        if (m_AtkOrDef == eEmperorAtkOrDef.Atk)
                        {
                            statusUIArr[i].m_AutoCombat = true;
                        }
                        else
                        {
                            statusUIArr[i].m_AutoCombat = false;
                        }
                    }

                    // The slot order is fixed: index 0, 1 and 2 are the one-, two- and three-star
                    // balls.
                    statusUIArr[0].SetNameText(m_DragonBallOneText);
                    statusUIArr[0].m_GameTextId = ENMGameTextID.TEXTID_EMPEROR_GOTO_ONE_BALL;
                    statusUIArr[0].m_NpcNo = m_DragonBallOneNpcNo;

                    statusUIArr[1].SetNameText(m_DragonBallTwoText);
                    statusUIArr[1].m_GameTextId = ENMGameTextID.TEXTID_EMPEROR_GOTO_TWO_BALL;
                    statusUIArr[1].m_NpcNo = m_DragonBallTwoNpcNo;

                    statusUIArr[2].SetNameText(m_DragonBallThreeText);
                    statusUIArr[2].m_GameTextId = ENMGameTextID.TEXTID_EMPEROR_GOTO_THREE_BALL;
                    statusUIArr[2].m_NpcNo = m_DragonBallThreeNpcNo;
                }
                break;
            case net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_DRAGON:
                {
                    statusUIArr[0].SetActive(true);

                    int hpPercent = battleStatus.astNpcList[0].cHPPercent;

                    statusUIArr[0].SetHp((float)hpPercent / 100);

                    // Uses the same dead, ally and enemy rule as the ball stage, but with the
                    // dragon sprites.
                    if (hpPercent == 0)
                    {
                        statusUIArr[0].SetItemSprite(m_DragonMasterDeadSprite);
                        statusUIArr[0].m_AtkDefText.text = string.Empty;
                    }
                    else if (m_AtkOrDef == eEmperorAtkOrDef.Def)
                    {
                        statusUIArr[0].SetItemSprite(m_DragonMasterAllySprite);
                        statusUIArr[0].m_AtkDefText.text = m_AllyText;
                    }
                    else
                    {
                        statusUIArr[0].SetItemSprite(m_DragonMasterEnemySprite);
                        statusUIArr[0].m_AtkDefText.text = m_EnemyText;
                    }

                    statusUIArr[0].SetPos(battleStatus.astNpcList[0].wPosX, battleStatus.astNpcList[0].wPosZ);
                    statusUIArr[0].SetNameText(m_DragonMasterText);
                    statusUIArr[0].m_GameTextId = ENMGameTextID.TEXTID_EMPEROR_GOTO_MASTER_DRAGON;

                    if (m_AtkOrDef == eEmperorAtkOrDef.Atk)
                    {
                        statusUIArr[0].m_AutoCombat = true;
                    }
                    else
                    {
                        statusUIArr[0].m_AutoCombat = false;
                    }

                    // Set directly on unit 0. Units 1 and 2 are hidden but keep whatever fields
                    // the previous stage gave them.
                    statusUIArr[0].m_NpcNo = m_DragonMasterNpcNo;

                    statusUIArr[1].SetActive(false);
                    statusUIArr[2].SetActive(false);




                }
                break;
            case net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_MACHE:
                {
                    for (int i = 0; i < statusUIArr.Length; i++)
                    {
                        // Activates the GameObject directly instead of through SetActive; both act
                        // on the same object.
                        statusUIArr[i].gameObject.SetActive(true);

                        int hpPercent = battleStatus.astNpcList[i].cHPPercent;

                        statusUIArr[i].SetHp((float)hpPercent / 100);

                        // The sides are reversed from the ball stages: living carriages are allies
                        // for the attacker and enemies for the defender.
                        if (hpPercent == 0)
                        {
                            statusUIArr[i].SetItemSprite(m_CarriageDeadSprite);
                            statusUIArr[i].m_AtkDefText.text = string.Empty;
                        }
                        else if (m_AtkOrDef == eEmperorAtkOrDef.Atk)
                        {
                            statusUIArr[i].SetItemSprite(m_CarriageAllySprite);
                            statusUIArr[i].m_AtkDefText.text = m_AllyText;
                        }
                        else
                        {
                            statusUIArr[i].SetItemSprite(m_CarriageEnemySprite);
                            statusUIArr[i].m_AtkDefText.text = m_EnemyText;
                        }

                        statusUIArr[i].SetPos(battleStatus.astNpcList[i].wPosX, battleStatus.astNpcList[i].wPosZ);


                        // Auto combat is reversed as well, so defenders fight at the carriages and
                        // attackers only walk. This reads the argument, which equals m_AtkOrDef
                        // after the first line.
                        if (atkorDef == eEmperorAtkOrDef.Def)
                        {
                            statusUIArr[i].m_AutoCombat = true;
                        }
                        else
                        {
                            statusUIArr[i].m_AutoCombat = false;
                        }
                    }

                    // Index 0, 1 and 2 map to the left, middle and right carriage.
                    statusUIArr[0].SetNameText(m_LeftCarriageText);
                    statusUIArr[0].m_GameTextId = ENMGameTextID.TEXTID_EMPEROR_GOTO_LEFT_CARRIAGE;
                    statusUIArr[0].m_NpcNo = m_LeftCarriageNpcNo;

                    statusUIArr[1].SetNameText(m_MiddleCarriageText);
                    statusUIArr[1].m_GameTextId = ENMGameTextID.TEXTID_EMPEROR_GOTO_MIDDLE_CARRIAGE;
                    statusUIArr[1].m_NpcNo = m_MiddleCarriageNpcNo;

                    statusUIArr[2].SetNameText(m_RightCarriageText);
                    statusUIArr[2].m_GameTextId = ENMGameTextID.TEXTID_EMPEROR_GOTO_RIGHT_CARRIAGE;
                    statusUIArr[2].m_NpcNo = m_RightCarriageNpcNo;
                }
                break;
        }
    }
   
}
