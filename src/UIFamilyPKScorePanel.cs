/*
 * In-match score panel that shows both sides' remaining scores and kills, the sword gather bar and
 * the sword gatherer's name. It also keeps the sword's position and gatherer for its sword button.
 * SetSwordInfo and SetSwordPos update that state, and OnSwordBtnClick reads it later. The button
 * walks the player to the sword and, if the stored gatherer is an enemy, targets that player and
 * switches on auto combat.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using System;

public class UIFamilyPKScorePanel : MonoBehaviour 
{
    /// <summary>
    /// Game text IDs cast to ENMGameTextID by the sword button: the first is shown before path
    /// finding starts, the second while the match is preparing.
    /// </summary>
    public const int FIND_PATH_TO_SWORD_HINT = 240207;
    public const int FAMILY_PK_IN_PREPARING = 240215;

    public Image m_SwordGatherProgressBar;
    public Text m_LeftRemainScoreText;
    public Text m_LeftKillNumberText;
    public Text m_RightRemainScoreText;
    public Text m_RightKillNumberText;
    public Text m_PlayerNameText;
    public GameObject m_GatherEffectGo;


    /// <summary>
    /// Role ID of the sword gatherer. A value above zero turns on the gather effect and lets the
    /// sword button target that actor.
    /// </summary>
    private int m_GatherRoleId;
    private string m_PlayerName;
    private float m_GatherProgress;
    private bool m_IsAlly;
    private int m_SwordPosX;
    private int m_SwordPosZ;
    //---------------------------------------------------------
    public static UIFamilyPKScorePanel Instance
    {
        get
        {
            if (Singleton<UISys>.Instance != null)
            {
                // Returns whatever the UI service holds for this panel's ID, or null when the UI
                // service singleton is absent.
                return Singleton<UISys>.Instance.GetUI<UIFamilyPKScorePanel>(UIID.UIID_FamilyPKScorePanel);
            }

            return null;
        }
    }
    //---------------------------------------------------------
    public void SetSwordGatherProgress(float progress)
    {
        // Out-of-range values are ignored and the bar keeps its last fill, so 1.2 leaves it
        // unchanged. SetSwordInfo sets the fill without this check.
        if (progress < 0 || progress > 1)
        {
            return;
        }

        m_SwordGatherProgressBar.fillAmount = progress;
    }
    //---------------------------------------------------------
    public void SetLeftRemainScore(int score)
    {
        // Negative scores display as 0, so -15 shows "0"; kill counts are shown as given.
        if (score < 0)
        {
            score = 0;
        }
        this.m_LeftRemainScoreText.text = score.ToString();
    }
    //---------------------------------------------------------
    public void SetLeftKillNumber(int killNumber)
    {
        this.m_LeftKillNumberText.text = killNumber.ToString();
    }
    //---------------------------------------------------------
    public void SetRightRemainScore(int score)
    {
        if (score < 0)
        {
            score = 0;
        }
        this.m_RightRemainScoreText.text = score.ToString();
    }
    //---------------------------------------------------------
    public void SetRightKillNumber(int killNumber)
    {
        this.m_RightKillNumberText.text = killNumber.ToString();
    }
    //---------------------------------------------------------
    public void SetSwordPos(int swordPosX,int swordPosZ)
    {
        m_SwordPosX = swordPosX;
        m_SwordPosZ = swordPosZ;
    }
    //---------------------------------------------------------
    public void SetSwordInfo(int roleId,string playerName, int posX, int posZ, bool isAlly, float gatherProgress)
    {
        this.m_GatherRoleId = roleId;
        this.m_PlayerName = playerName;
        this.m_SwordPosX = posX;
        this.m_SwordPosZ = posZ;
        this.m_IsAlly = isAlly;
        this.m_GatherProgress = gatherProgress;
        // A non-empty name is tagged and coloured by side, white for an ally and red for an enemy.
        // Otherwise the label is cleared and reset to white.
        if (playerName != null && !playerName.Equals(string.Empty))
        {
            if (m_IsAlly)
            {
                this.m_PlayerNameText.text = "[我]" + m_PlayerName;
                this.m_PlayerNameText.color = Color.white;
            }
            else
            {
                this.m_PlayerNameText.text = "[敵]" + m_PlayerName;
                this.m_PlayerNameText.color = Color.red;
            }
        }
        else
        {
            this.m_PlayerNameText.text = string.Empty;
            this.m_PlayerNameText.color = Color.white;
        }

        m_SwordGatherProgressBar.fillAmount = gatherProgress;

        if (m_GatherRoleId > 0)
        {
            this.m_GatherEffectGo.SetActive(true);
        }
        else
        {
            this.m_GatherEffectGo.SetActive(false);
        }
    }
    //---------------------------------------------------------
    public void OnSwordBtnClick()
    {
        IFamilyPKSys pksys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
        IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
        IAutoFindPathSys pathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
        if (pksys == null || gameTextMgr == null || pathSys == null)
        {
            return;
        }

        // While the match is preparing, the player only gets a message and no path is started.
        if (pksys.pkStage == eFamilyPKStage.Preparing)
        {
            gameTextMgr.ShowGameText((ENMGameTextID)UIFamilyPKScorePanel.FAMILY_PK_IN_PREPARING);
            return;
        }

        gameTextMgr.ShowGameText((ENMGameTextID)UIFamilyPKScorePanel.FIND_PATH_TO_SWORD_HINT);

        // The callback passed to AutoFindPath reads the panel's fields when it runs, not when the
        // button was pressed. A SetSwordInfo call made in between changes whom it acts on.
        pathSys.AutoFindPath(m_SwordPosX, m_SwordPosZ, -1, eCountryType.SelfCountry, null, (SceneActor actor, object param) =>
        {
            // With an enemy gatherer ID, that actor is selected as the target before auto combat
            // starts; without one, only auto combat is enabled.
            if (m_PlayerName  != null && m_IsAlly == false)
            {
                if (m_GatherRoleId > 0)
                {
                    IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                    if (actorMgr != null)
                    {
                        SceneActor enemyActor = actorMgr.GetActorByID(m_GatherRoleId);
                        if (enemyActor != null && enemyActor.gameObject != null)
                        {
                            HeroPick.GetInstance().SelectTarget(enemyActor.gameObject, false, true);
                        }
                    }
                }
              
                IAISys aiSys = GameKernel.Get<IAISys>(EServiceType.AISys);
                if (aiSys != null)
                {
                    aiSys.EnablePlayerAI(ePlayerAIType.AutoCombat, null);
                }
            }
        }, null, 2.5f, 0f, 0f);
    }
    //---------------------------------------------------------
    void OnDestroy()
    {
        m_SwordGatherProgressBar = null;
        m_LeftRemainScoreText = null;
        m_LeftKillNumberText = null;
        m_RightRemainScoreText = null;
        m_RightKillNumberText = null;
    }
    //---------------------------------------------------------
}
