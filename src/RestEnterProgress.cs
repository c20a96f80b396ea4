/*
 * Shows a progress bar while the player waits to enter rest mode, and sends the enter request near
 * its end. Awake subscribes to the hero's long-attribute changes and to its move start; an HP
 * decrease or any move destroys the progress UI, which cancels the wait. The slider is driven by a
 * coroutine over m_fProcessTime, while Update keeps its own timer that requests rest mode once
 * after 4.5 seconds and destroys the UI at 5 seconds. OnDestroy removes both handlers again.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class RestEnterProgress: MonoBehaviour
{
    public Slider RestProgressSlider;

    private float progress = 0f;
    /// <summary>
    /// Guards the enter request so it is sent at most once per progress bar.
    /// </summary>
    private bool bReqedRestMod = false;

    private SceneActor actor;
    private RestModSys restSys;

    private float m_fProcessTime = 5.0f;

    void Awake()
    {
        this.restSys = GameKernel.Get<RestModSys>(EServiceType.RestModSys);

        IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        if (actorMgr != null)
        {
            this.actor = actorMgr.GetHero();
            if (this.actor != null)
            {
                this.actor.Attribute.OnModifyLongAttributeEvent.RegisterHandler(this.OnModifyHeroLongAttr);

                MoveAction moveAction = this.actor.GetAction<MoveAction>(eActorActionType.eActionMove);
                if (moveAction != null)
                {
                    moveAction.OnMoveBegin.RegisterHandler(_OnMoveBegin);
                }
            }
        }
    }

    void Start()
    {
        StartCoroutine(EnterRestModProgress(m_fProcessTime));
    }

    IEnumerator EnterRestModProgress(float ProcessTime)
    {
        // Local timer, separate from the progress field that Update uses; the slider value runs
        // from 0 to just past 1.
        float progress = 0f;
        while (progress <= ProcessTime)
        {
            progress += Time.deltaTime;
            RestProgressSlider.value = progress / ProcessTime;
            yield return null;
        }
    }

    void Update()
    {
        progress += Time.deltaTime;
        if (progress > 4.5f && this.bReqedRestMod == false)
        {
            PlayerActor heroPlayer = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
            // The request is sent only while this hero attribute is above zero; otherwise Update
            // retries on the following frames until the UI closes.
            long iCountDown = heroPlayer.Attribute.GetLongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP);
            if (this.restSys != null && iCountDown > 0)
            {
                this.restSys.OnReqEnterRestMod();
                this.bReqedRestMod = true;
            }
        }

        if (progress >= 5.0f)
        {
            IUISys sys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (sys != null)
            {
                sys.DestroyUI(UIID.UIID_RestModProgressUI, false);
            }
        }
    }

    private void OnModifyHeroLongAttr(int iType, long llOld, long llNew)
    {
        // Only decreases of this attribute cancel; increases and other attributes are ignored.
        if (iType == net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP && llNew < llOld)
        {
            IUISys sys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (sys != null)
            {
                sys.DestroyUI(UIID.UIID_RestModProgressUI, false);
            }
        }
    }

    private void _OnMoveBegin(SceneActor sender, MoveToEvent me)
    {
        IUISys sys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (sys != null)
        {
            sys.DestroyUI(UIID.UIID_RestModProgressUI, false);
        }
    }

    void OnDestroy()
    {
        IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        if (actorMgr != null)
        {
            // The hero is fetched again so that unregistering targets the current hero's attribute
            // and move events.
            this.actor = actorMgr.GetHero();
            if (this.actor != null)
            {
                this.actor.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(this.OnModifyHeroLongAttr);

                MoveAction moveAction = this.actor.GetAction<MoveAction>(eActorActionType.eActionMove);
                if (moveAction != null)
                {
                    moveAction.OnMoveBegin.UnregisterHandler(_OnMoveBegin);
                }
            }
        }

        this.RestProgressSlider = null;
        this.actor = null;
        this.restSys = null;
    }
}
