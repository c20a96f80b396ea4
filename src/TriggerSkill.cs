/*
 * Drives the skill button bar: it fills each slot's button, icon, cooldown overlay and lock icon
 * from the skill system's install, uninstall and cooldown events, and turns button presses into
 * casts on the bound hero. Start binds the hero, subscribes to those events and replays the
 * currently effecting skills into the slots; OnDestroy unsubscribes and drops its references. A
 * newly learned skill may reveal its icon only after an unlock fly animation finishes. Holding the
 * attack button keeps recasting the attack, rescheduled each time a skill action begins or ends.
 */
using UnityEngine;
using System;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;

/// <summary>
/// Widgets for one slot are set in the inspector; m_uiSpellID is filled at runtime, and 0 means the
/// slot is empty.
/// </summary>
[Serializable]
public class SkillSlotDesc
{
    [Header("技能按钮")]
    public Button       m_skillBtn;
    [Header("技能图标")]
    public Image        m_skillIcon;
    [Header("技能cd图")]
    public Image        m_skillColldownIcon;
    [Header("技能锁")]
    public Image        m_skillLockIcon;
    [NonSerialized]
    public UInt32       m_uiSpellID;
  
    public  void OnDestroy()
    {
        m_skillBtn = null;
        m_skillIcon = null;
        m_skillColldownIcon = null;
        m_skillLockIcon = null;
    }
}

/// <summary>
/// Carries the learned skill's data into the unlock UI load callback.
/// </summary>
class SkillUnLockFlyDesc
{
    public uint uiSpellNo;
    public string strSpellName;
    public int iSlot;
    public Sprite kSprite;
    public Material kMaterial;
    public Vector3 pos;
}


public  class TriggerSkill : MonoBehaviour
{
    /// <summary>
    /// Slot 5 equals TriggerSlot.SlotCount; it stays clickable even when empty and can be handed to
    /// the auto-combat agent.
    /// </summary>
    public static  int ms_iSpecialSkillSlot = 5; 
    /// <summary>
    /// Returns the instance set by Start, or searches the scene when none is set, for example
    /// before Start runs or after OnDestroy has cleared it.
    /// </summary>
    public  static TriggerSkill GetInstance()
    {
        if(m_instance == null)
        {
            m_instance = FindObjectOfType(typeof(TriggerSkill)) as TriggerSkill;
        }
        return m_instance;
    }
    
    public enum TriggerSlot: int
    {
        SkillAtk    = 0,
        Skill01     = 1,
        Skill02     = 2,
        Skill03     = 3,
        Skill04     = 4,
        SlotCount   = 5,
    }
    
    private static  TriggerSkill            m_instance;

    [Header("技能")]
    public  SkillSlotDesc[]                 m_skills;

    private PlayerController                m_playerController;
    private PlayerActor                     mHero;

    private SkillAction                     m_SkillAction;
    

    /// <summary>
    /// Attack-button state: a press sets down, a release sets up, and leaving the button sets exit;
    /// IsAtkBtnPressing combines the three.
    /// </summary>
    private bool                            mIsAtkBtnDown;
    private bool                            mIsAtkBtnUp;
    private bool                            mIsAtkBtnExit;
    /// <summary>
    /// Last slot pressed. The attack repeat continues only while it is 0, so pressing a skill
    /// button stops the repeat until the attack is pressed again.
    /// </summary>
    private int                             mCurSkillSlot;

    void Start()
    {
        BindHero(((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero() as PlayerActor);
        if(SkillSys.Instance != null)
        {
            SkillSys.Instance.OnInstallNewSkill.RegisterHandler(OnInstallNewSkill);
            SkillSys.Instance.OnUninstallOneSkill.RegisterHandler(OnUninstallSkill);
            SkillSys.Instance.OnSkillCoolTimeProcess.RegisterHandler(OnSkillCooldownTimeUpdate);

            // Index i of this array is taken as the slot: a positive id installs that skill
            // without the learn animation, and 0 empties the slot.
            UInt32[] skillArray = SkillSys.Instance.GetCurEffectingSkill();
            if(skillArray != null)
            {
                for(int i=0;i<skillArray.Length;i++)
                {
                    if(skillArray[i] > 0)
                    {
                        OnInstallNewSkill(skillArray[i], i, false);
                    }
                    else
                    {
                        OnUninstallSkill(i);
                    }
                }
            }
        }

        mIsAtkBtnDown = false;
        mIsAtkBtnUp = false;
        mIsAtkBtnExit = false;

        m_instance = this;
    }
    
    void OnEnable()
    {
        // Re-binds on every enable. BindHero removes its SkillAction handlers from the previous
        // action before registering them again.
        BindHero(((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero() as PlayerActor);
    }
    
    void OnDestroy()
    {
        if(SkillSys.Instance != null)
        {
            SkillSys.Instance.OnInstallNewSkill.UnregisterHandler(OnInstallNewSkill);
            SkillSys.Instance.OnUninstallOneSkill.UnregisterHandler(OnUninstallSkill);
            SkillSys.Instance.OnSkillCoolTimeProcess.UnregisterHandler(OnSkillCooldownTimeUpdate);
        }

        m_instance = null;

        if (m_skills != null)
        {
            for (int i = 0; i < m_skills.Length; ++i)
            {
                if (m_skills[i] != null)
                {
                    m_skills[i].OnDestroy();
                    m_skills[i] = null;
                }
            }

            m_skills = null;
        }

        m_playerController = null;
        mHero = null;

        m_SkillAction = null;
    }

    /// <summary>
    /// Resets the slot to clickable with a hidden icon and an empty cooldown, then loads the
    /// skill's sprite. The lock icon stays as it is until OnSkillUnLockHandler or the fly animation
    /// reveals the icon, and a skill with no sprite stays hidden.
    /// </summary>
    void OnInstallNewSkill(UInt32 uiSpellID, int iSlot, bool bLearnSkill)
    {
        if (iSlot < 0 || iSlot >= m_skills.Length)
        {
            return;
        }

        m_skills[iSlot].m_skillBtn.interactable = true;
        m_skills[iSlot].m_skillIcon.sprite = null;
        m_skills[iSlot].m_skillIcon.gameObject.SetActive(false);
        m_skills[iSlot].m_skillColldownIcon.fillAmount = 0;

        m_skills[iSlot].m_uiSpellID = uiSpellID;

        ISkillSys skillSys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (skillSys != null)
        {
            SkillBaseData skillBaseData = skillSys.GetSkillBaseDataBySkillID(uiSpellID);
            Sprite skillSprite = SkillSys.GetSkillImgaeBySkillData(skillBaseData);
            if(skillSprite != null)
            {
                m_skills[iSlot].m_skillIcon.sprite = skillSprite;

                OnSkillUnLockHandler(bLearnSkill, uiSpellID, skillBaseData.strSpellName, iSlot, skillBaseData.iDefaultSlot, m_skills[iSlot].m_skillIcon);
            }
        }
    }

    /// <summary>
    /// Empties the slot and shows its lock; the special slot is made clickable again so a press can
    /// show the unlock hint.
    /// </summary>
    void OnUninstallSkill(int iSlot)
    {
        if (iSlot < 0 || iSlot >= m_skills.Length)
        {
            return;
        }

        m_skills[iSlot].m_skillBtn.interactable = false;
        m_skills[iSlot].m_skillIcon.sprite = null;
        m_skills[iSlot].m_skillIcon.gameObject.SetActive(false);
        m_skills[iSlot].m_skillColldownIcon.fillAmount = 0;
        m_skills[iSlot].m_skillLockIcon.gameObject.SetActive(true);
        m_skills[iSlot].m_uiSpellID = 0;
        if (ms_iSpecialSkillSlot == iSlot)
        {
            m_skills[iSlot].m_skillBtn.interactable = true;
        }
    }

    /// <summary>
    /// Slot 0, the attack, is skipped along with out-of-range slots, and an update for a spell
    /// other than the one in the slot is ignored.
    /// </summary>
    void OnSkillCooldownTimeUpdate(UInt32 uiSpellNo, int iSlot, float fFillAmount)
    {
        if (iSlot <= 0 || iSlot >= m_skills.Length)
        {
            return;
        }

        UInt32 skillSpellNo = SkillSys.GetSpellNoBySpellID(m_skills[iSlot].m_uiSpellID);
        if (skillSpellNo != uiSpellNo)
        {
            return;
        }

        // Any fill above 0 means the skill is cooling down and disables the button; a fill of 0
        // enables it again.
        m_skills[iSlot].m_skillColldownIcon.fillAmount = fFillAmount;
        if(fFillAmount > 0)
        {
            m_skills[iSlot].m_skillBtn.interactable = false;
        }
        else
        {
            m_skills[iSlot].m_skillBtn.interactable = true;
        }
    }

    /// <summary>
    /// The fly animation plays only for a skill just learned, placed in the slot one below its
    /// default slot number, at spell level 0; for example, iDefaultSlot 3 matches iSlot 2.
    /// Otherwise the icon shows at once and the lock hides.
    /// </summary>
    void OnSkillUnLockHandler(bool bLearnSkill, uint uiSpellID, string strSpellName, int iSlot, int iDefaultSlot, Image kImg)
    {
        bool bPlayFly = false;
        if (bLearnSkill && (iSlot == (iDefaultSlot -1)))
        {
            uint uiSpellLevel = SkillSys.GetSpellLevelBySpellID(uiSpellID);
            if (uiSpellLevel == 0)
            {
                bPlayFly = true;
            }
        }

        if (bPlayFly)
        {
            SkillUnLockFlyDesc flyDesc = new SkillUnLockFlyDesc();
            flyDesc.uiSpellNo = SkillSys.GetSpellNoBySpellID(uiSpellID);
            flyDesc.strSpellName = strSpellName;
            flyDesc.iSlot = iSlot;
            flyDesc.kSprite = kImg.sprite;
            flyDesc.kMaterial = kImg.material;
            flyDesc.pos = kImg.transform.position;

            // When the unlock UI is not loaded yet, it is requested with flyDesc passed through to
            // the same callback used when the UI already exists.
            GameObject kFunUnLockUI = Singleton<UISys>.Instance.GetUI(UIID.UIID_FunctionUnlock);
            if (kFunUnLockUI == null)
            {
                Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_FunctionUnlock, OnFUnctionUnLockUIOpen, flyDesc);
            }
            else
            {
                OnFUnctionUnLockUIOpen(flyDesc, kFunUnLockUI);
            }
        }
        else
        {
            kImg.gameObject.SetActive(true);
            if (iSlot >= 0 && iSlot < m_skills.Length)
            {
                m_skills[iSlot].m_skillLockIcon.gameObject.SetActive(false);
            }
        }
        
    }

    void OnFUnctionUnLockUIOpen(object para, GameObject go)
    {
        if (go == null)
        {
            return;
        }
        SkillUnLockFlyDesc flyDesc = para as SkillUnLockFlyDesc;
        if (flyDesc == null)
        {
            return;
        }

        FunctionUnlockUI ui = go.GetComponent<FunctionUnlockUI>();
        if (ui != null)
        {
            // Removing the handler before adding it keeps a single registration when the same
            // unlock UI is reused for several skills.
            ui.OnSkillFlyFinish -= OnSkillFlyFinishHandler;
            ui.OnSkillFlyFinish += OnSkillFlyFinishHandler;

            ui.InitSkill(flyDesc.uiSpellNo, flyDesc.iSlot, flyDesc.strSpellName, flyDesc.kSprite, flyDesc.kMaterial, flyDesc.pos);
        }
    }

    /// <summary>
    /// Reveals the icon only if the slot still has a sprite, so a skill uninstalled during the
    /// animation stays locked.
    /// </summary>
    void OnSkillFlyFinishHandler(uint uiSpellNo, int iSlot)
    {
        if (iSlot < 0 || iSlot >= m_skills.Length)
        {
            return;
        }

        if( m_skills[iSlot] != null && m_skills[iSlot].m_skillIcon != null && m_skills[iSlot].m_skillIcon.sprite != null)
        {
            m_skills[iSlot].m_skillIcon.gameObject.SetActive(true);
            m_skills[iSlot].m_skillLockIcon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Maps the slot to the hero's skill descriptor and asks the skill system about that skill's
    /// gid; with no descriptor or no skill system the result is false.
    /// </summary>
    public bool IsSlotInCoolDown(int slotId)
    {
        SkillDescriptor desc = m_SkillAction.GetSkillBySlot(slotId);
        if (desc != null)
        {
            if (GameKernel.Get(EServiceType.SkillSys) != null)
            {
                if (((ISkillSys)GameKernel.Get(EServiceType.SkillSys)).IsSkillInCooldown((uint)desc.gid))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// A null actor is logged and the previous binding is kept; otherwise the controller and
    /// SkillAction come from the new hero, and the begin and end handlers are taken off the old
    /// action first.
    /// </summary>
    public void BindHero(PlayerActor actor)
    {
        if (actor == null)
        {
            CyteTia.Debug.Error("No hero loaded.");
            return;
        }
        mHero = actor;

        m_playerController = mHero.GetComponent<PlayerController>();

        if (m_SkillAction != null)
        {
            m_SkillAction.OnSkillActionBegin.UnregisterHandler(OnSkillStart);
            m_SkillAction.OnSkillActionEnd.UnregisterHandler(OnSkillEnd);
        }

        m_SkillAction = mHero.GetAction<SkillAction> (eActorActionType.eActionSkill);

        if (m_SkillAction != null)
        {
            m_SkillAction.OnSkillActionBegin.RegisterHandler(OnSkillStart);
            m_SkillAction.OnSkillActionEnd.RegisterHandler(OnSkillEnd);
        }
    }

    /// <summary>
    /// Casts the skill mapped to a button slot at once. The attack slot does nothing here, and the
    /// special slot with no mapped skill shows the unlock-task hint instead of casting.
    /// </summary>
    public void OnClickTriggerIconWithNoInputCheck(int islot)
    {
        switch (islot)
        {
            case (int)TriggerSlot.SkillAtk: 
                break;
            case (int)TriggerSlot.Skill01:
            case (int)TriggerSlot.Skill02:
            case (int)TriggerSlot.Skill03:
            case (int)TriggerSlot.Skill04:
            case (int)TriggerSlot.SlotCount:
            // 玩家
            {
                if (m_playerController != null && m_SkillAction != null)
                {
                    int skillSlot = m_SkillAction.GetSkillSlotByCastSlot(islot);
                     // no spell attach to given ui slot
                    if (skillSlot < 0 && islot == ms_iSpecialSkillSlot)
                    {
                        IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                        if(gameTextManager != null)
                        {
                            //Please unlock special skill task first.
                            gameTextManager.ShowGameText(ENMGameTextID.GAME_TEXT_UNLOCK_TASK_FIRST);
                        }                        
                    }
                    else
                    {
                        m_playerController.CastSkill(skillSlot);
                    }
                }
                break;
            }
        }

        // Recorded even for the attack slot or when no cast happened.
        mCurSkillSlot = islot;
    }
    /// <summary>
    /// Reports the button press as input, then casts; the attack slot returns at once.
    /// </summary>
    public void OnClickTriggerIcon(int islot)
    {
        if(islot == (int)TriggerSlot.SkillAtk)
        {
            return;
        }

        InputPort input = GameKernel.Get(EServiceType.InputPort) as InputPort;
        input.TriggerInputDetect(eInputSenderType.SkillButton);

        // With auto combat on, an agent present and a skill action in effect, the special skill
        // goes to the agent, but only when that slot is not cooling down, and no direct cast
        // follows.
        if(islot == ms_iSpecialSkillSlot)
        {
            IAISys aiSys = GameKernel.Get<IAISys>(EServiceType.AISys);
            if(aiSys != null
                && aiSys.IsAutoCombatEnabled()
                && aiSys.autoCombatAgent != null
                && m_SkillAction.InEffecting())
            {
                if(!IsSlotInCoolDown(ms_iSpecialSkillSlot))
                {
                    aiSys.autoCombatAgent.TriggerSpecialSkill();
                }

                return;
            }
        }

        OnClickTriggerIconWithNoInputCheck(islot);
    }

    void Update()
    {
    }

    /// <summary>
    /// Casts the skill mapped to cast slot 0; Invoke calls this method by name, so renaming it
    /// would stop the held-attack repeat.
    /// </summary>
    void PerformAtk()
    {
        if (m_playerController != null && m_SkillAction != null)
        {
            int skillSlot = m_SkillAction.GetSkillSlotByCastSlot(0);
            m_playerController.CastSkill(skillSlot);
        }
    }

    /// <summary>
    /// Leaving the button counts as a release even though the down flag stays set; the next press
    /// clears both up and exit.
    /// </summary>
    public bool IsAtkBtnPressing()
    {
        return mIsAtkBtnDown && !mIsAtkBtnUp && !mIsAtkBtnExit;
    }

    /// <summary>
    /// Setting slot 0 lets OnSkillStart and OnSkillEnd keep repeating the attack while the button
    /// is held.
    /// </summary>
    public void OnAtkBtnDownWithNoInputCheck()
    {
        mIsAtkBtnDown = true;
        mIsAtkBtnUp = false;
        mIsAtkBtnExit = false;
        PerformAtk();
        mCurSkillSlot = 0;
    }

    public void OnAtkBtnDown()
    {
        InputPort input = GameKernel.Get(EServiceType.InputPort) as InputPort;
        if(input != null)
            input.TriggerInputDetect(eInputSenderType.SkillButton);

        OnAtkBtnDownWithNoInputCheck();
    }

    /// <summary>
    /// CancelInvoke drops any pending PerformAtk, so no attack fires after the release.
    /// </summary>
    public void OnAtkBtnUp ()
    {
        mIsAtkBtnDown = false;
        mIsAtkBtnUp = true;

        CancelInvoke();
    }

    public void OnAtkBtnExit()
    {
        mIsAtkBtnExit = true;

        CancelInvoke();
    }

    /// <summary>
    /// While the attack is held, each skill begin queues PerformAtk after 0.2 s, and each skill end
    /// queues it after 0.1 s.
    /// </summary>
    void OnSkillStart(SceneActor sender, CastSkillEvent skillEvent)
    {
        if (IsAtkBtnPressing() && mCurSkillSlot == 0)
        {
            Invoke("PerformAtk", 0.2f);
        }
    }

    void OnSkillEnd(SceneActor sender, CastSkillEvent skillEvent)
    {
        if (IsAtkBtnPressing() && mCurSkillSlot == 0)
        {
            Invoke("PerformAtk", 0.1f);
        }
    }
}
