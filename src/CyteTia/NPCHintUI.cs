/*
 * Every 0.1 s of real time, Update searches the scene for the closest NPC that
 * NPCDialog.IsShowNPCHint accepts and that lies within that NPC's hint radius, measured on the
 * horizontal plane, and shows a hint button for it. The button's text, counter and image come from
 * static fields that SetText, SetCount, SetImage and ResetImage fill, so any code can change them
 * and the change appears on the next refresh. When the hinted NPC changes, Update moves the
 * destroy-handler registration from the old NPC to the new one and raises the static
 * OnNPCActorHintedEvent with false for the old NPC and true for the new one. Clicking the button
 * selects the hinted NPC through HeroPick and cancels following. Separately, player selections
 * reported by StorySys show or hide the peep button, and OnClickPeep uses the stored selection.
 */
namespace CyteTia
{
    using UnityEngine;
    using System.Collections.Generic;
    using UnityEngine.UI;
    using CyteTia.Framework;


    public class NPCHintUI : MonoBehaviour
    {
        /// <summary>
        /// Minimum gap in seconds between two refreshes in Update, so about ten per second.
        /// </summary>
        private const float updateTime = 0.1f;

        public Text text;
        public Text CountText;
        public Button button;
        public Button hotspringPeepButton;
        /// <summary>
        /// Closest qualifying NPC from the last Update pass, or null; _OnNpcDestroy also clears it.
        /// </summary>
        private NPCActor hintedNPC;
        /// <summary>
        /// Stored only by a triggered, non-null selection in OnSelectPlayer, and read by
        /// OnClickPeep.
        /// </summary>
        private SceneActor selectedActor;
        private float lastUpdateTime;
        /// <summary>
        /// These statics are shared by every instance, so values set while the UI is not loaded
        /// still apply on the first Update after it loads.
        /// </summary>
        static private Sprite _sprite;
        static private Material _material;
        static private string _text = string.Empty;
        static private bool disableNpcHint = false;
        /// <summary>
        /// _cnt1 and _cnt2 are shown as "_cnt1/_cnt2"; when both are zero the counter is hidden.
        /// </summary>
        static private int _cnt1;
        static private int _cnt2;

        /// <summary>
        /// Looks the component up on the UI that the UI system has loaded; returns null when the UI
        /// system or the UI is missing, so callers must check.
        /// </summary>
        static public NPCHintUI Instance
        {
            get
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    GameObject go = uiSys.GetUI(UIID.UIID_NPCHintUI);

                    if (go != null)
                    {
                        return go.GetComponent<NPCHintUI>();
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// 0 when no NPC is hinted.
        /// </summary>
        public uint npcNo
        {
            get
            {
                if (hintedNPC != null)
                    return hintedNPC.npcNO;
                return 0;
            }
        }

        /// <summary>
        /// While set, Update keeps tracking the nearest NPC and raising events but keeps the button
        /// hidden.
        /// </summary>
        static public void DisableHPCHint(bool value)
        {
            disableNpcHint = value;
        }

        static public void ResetImage()
        {
            _sprite = PublicResource.data.DefaultNPCHintSpt;
            _material = PublicResource.data.MainUIMaterial;
        }

        static public void SetImage(Sprite sprite, Material material)
        {
            _sprite = sprite;
            _material = material;
        }

        /// <summary>
        /// A non-empty string takes precedence over the NPC's role name in Update; null or empty
        /// restores the role name.
        /// </summary>
        static public void SetText(string str)
        {
            _text = str;
        }

        static public void SetCount(int cnt1, int cnt2)
        {
            _cnt1 = cnt1;
            _cnt2 = cnt2;
        }

        public bool IsInteractNpc(uint npcNo)
        {
            return ((hintedNPC != null) && (hintedNPC.npcNO == npcNo));
        }

        public NPCActor GetInteractNpc()
        {
            return hintedNPC;
        }

        /// <summary>
        /// HeroPick is subscribed only while enabled, whereas the StorySys and ChickenFeatherLetter
        /// handlers live from Start to OnDestroy and so also fire while the UI is disabled.
        /// </summary>
        void OnEnable()
        {
            HeroPick heroPick = HeroPick.GetInstance();
            heroPick.NpcPickHandlerDone += OnSelectNPC;
        }

        void OnDisable()
        {
            HeroPick heroPick = HeroPick.GetInstance();
            heroPick.NpcPickHandlerDone -= OnSelectNPC;
        }

        void Start()
        {
            if (Singleton<StorySys>.Instance != null)
            {
                Singleton<StorySys>.Instance.eventOnSelectPlayer.RegisterHandler(OnSelectPlayer);
            }

            if (ChickenFeatherLetter.Instance != null)
            {
                ChickenFeatherLetter.Instance.eventOnJiMaoTimesChange += _OnJiMaoTimesChange;
            }
        }

        void OnDestroy()
        {
            if (Singleton<StorySys>.Instance != null)
            {
                Singleton<StorySys>.Instance.eventOnSelectPlayer.UnregisterHandler(OnSelectPlayer);
            }

            if (ChickenFeatherLetter.Instance != null)
            {
                ChickenFeatherLetter.Instance.eventOnJiMaoTimesChange -= _OnJiMaoTimesChange;
            }
        }

        /// <summary>
        /// Acts only while the counter is visible and the hinted NPC number is 50106, and shows
        /// what remains: curTimes 2 with maxTimes 5 becomes "3/5" on the next Update.
        /// </summary>
        void _OnJiMaoTimesChange(int curTimes, int maxTimes)
        {
            if (CountText != null && CountText.gameObject.activeSelf && npcNo == 50106)
            {
                SetCount(maxTimes - curTimes, maxTimes);
            }
        }

        /// <summary>
        /// The peep button is shown only for a triggered selection of an actor whose byte attribute
        /// is non-zero; any other call hides it and forgets the stored actor.
        /// </summary>
        void OnSelectPlayer(SceneActor actor, bool bTrigger)
        {
            if (actor != null && bTrigger == true)
            {
                selectedActor = actor;
                byte huser_usage = actor.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_CUOZAO_FLAG);

                if (huser_usage != 0)
                {
                    hotspringPeepButton.gameObject.SetActive(true);
                }
                else
                {
                    hotspringPeepButton.gameObject.SetActive(false);
                }
            }
            else
            {
                hotspringPeepButton.gameObject.SetActive(false);
                selectedActor = null;
            }
        }

        void OnSelectNPC(SceneActor actor, bool bTrigger)
        {
            if (actor != null)
            {
                // The cast assumes that the picked actor is an NPCActor.
                NPCActor npc = ((NPCActor)actor);
                if (npc.m_PropertyInfo.RotateWhenInteract != 0)
                {
                    var heroActor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
                    // Turns the NPC so that its forward axis points at the hero's position.
                    npc.gameObject.transform.forward = (heroActor.gameObject.transform.position - npc.gameObject.transform.position).normalized;
                }
            }
        }

        void Update()
        {
            // realtimeSinceStartup is unaffected by Time.timeScale, so the throttle keeps working
            // while the game is paused or slowed.
            if (Time.realtimeSinceStartup - lastUpdateTime < updateTime)
                return;

            lastUpdateTime = Time.realtimeSinceStartup;

            // hintedNPC is cleared first so that it holds only this pass's winner, and oldNPC is
            // kept to detect a change.
            NPCActor oldNPC = hintedNPC;
            hintedNPC = null;

            // check actor
            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorManager == null)
                return;

            SceneActor hero = actorManager.GetHero();
            if (hero != null && hero.gameObject != null)
            {
                Transform trsHero = hero.gameObject.transform;

                List<SceneActor> lstNPCActor = actorManager.GetSceneActorByType(eActorType.eNPC);
                // Smallest squared distance found so far; only NPCs closer than this replace the
                // current candidate.
                float dist = float.MaxValue;
                for (int i = 0; i < lstNPCActor.Count; ++i)
                {
                    var npc = lstNPCActor[i] as NPCActor;

                    if (false == NPCDialog.IsShowNPCHint(npc))
                        continue;

                    {
                        // ConversationRadius is divided by 100 and raised to the interaction
                        // distance if it is smaller: ConversationRadius 300 gives 3.0, and with an
                        // interaction distance of 4 the radius becomes 4, so its square is 16.
                        float resultRadius = npc.m_PropertyInfo.ConversationRadius / 100f;
                        float interactDist = npc.GetInteractDist();
                        if (resultRadius < interactDist)
                        {
                            resultRadius = interactDist;
                        }
                        float fSpSquare = resultRadius * resultRadius;

                        // Height is ignored and squared distances are compared, so no square root
                        // is needed: a hero at x 0, z 0 and an NPC at x 3, z 2 give 9 + 4 = 13,
                        // which is below 16, so the NPC is in range.
                        float diffX = trsHero.position.x - npc.position.x;
                        float diffZ = trsHero.position.z - npc.position.z;
                        float tmpDist = diffX * diffX + diffZ * diffZ;

                        // The comparison is strict, so on a tie the NPC that comes first in the
                        // list wins.
                        if (tmpDist < fSpSquare && tmpDist < dist)
                        {
                            dist = tmpDist;
                            hintedNPC = npc;
                        }
                    }
                }
            }

            if (oldNPC != hintedNPC)
            {
                // The image statics go back to their defaults only when the previous NPC was null
                // or recycled; when switching from one live NPC to another they are kept.
                if (oldNPC == null || oldNPC.m_bRecycled == true)
                {
                    ResetImage();
                }

                // A recycled old NPC gets neither the unregistration nor the false event.
                if (oldNPC != null && oldNPC.m_bRecycled == false)
                {
                    oldNPC.ActorDestoryEvent.UnregisterHandler(_OnNpcDestroy);
                    if (OnNPCActorHintedEvent != null)
                    {
                        OnNPCActorHintedEvent(oldNPC, false);
                    }
                }

                if (hintedNPC != null && hintedNPC.m_bRecycled == false)
                {
                    // The destroy handler lets a hinted NPC that is destroyed between refreshes be
                    // dropped at once through _OnNpcDestroy.
                    hintedNPC.ActorDestoryEvent.RegisterHandler(_OnNpcDestroy);
                    if (OnNPCActorHintedEvent != null)
                    {
                        OnNPCActorHintedEvent(hintedNPC, true);
                    }
                }
            }

            // If neither custom text nor an NPC is available, the label keeps whatever it showed
            // before.
            if (string.IsNullOrEmpty(_text) == false)
            {
                text.text = _text;
            }
            else if (hintedNPC != null)
            {
                text.text = hintedNPC.GetRoleName();
            }
            if (_cnt1 == 0 && _cnt2 == 0)
            {
                CountText.gameObject.SetActive(false);
            }
            else
            {
                CountText.gameObject.SetActive(true);
                CountText.text = _cnt1 + "/" + _cnt2;
            }

            // Falls back to the default sprite and material whenever either of the two statics is
            // null.
            if (null == _sprite || null == _material)
            {
                button.image.sprite = PublicResource.data.DefaultNPCHintSpt;
                button.image.material = PublicResource.data.MainUIMaterial;
            }
            else
            {
                button.image.sprite = _sprite;
                button.image.material = _material;
            }

            if (disableNpcHint)
            {
                button.gameObject.SetActive(false);
            }
            else
            {
                button.gameObject.SetActive(hintedNPC != null);
            }
        }

        /// <summary>
        /// Ignores which actor was destroyed: it raises false for the currently hinted NPC and
        /// clears it, so the next Update sees a null oldNPC.
        /// </summary>
        void _OnNpcDestroy(SceneActor actor)
        {
            // fail-safe
            if (hintedNPC != null)
            {
                if (null != OnNPCActorHintedEvent)
                {
                    OnNPCActorHintedEvent(hintedNPC, false);
                }

                hintedNPC = null;
            }
        }

        /// <summary>
        /// Follow is cancelled even when no NPC is hinted.
        /// </summary>
        public void OnClicked()
        {
            if (hintedNPC != null)
            {
                HeroPick.GetInstance().SelectTarget(hintedNPC.gameObject, true, false);
            }

            IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
            if (followSys != null)
            {
                followSys.CancelFollow();
            }
        }

        /// <summary>
        /// Static event: subscribers need no instance, are told true when an NPC becomes hinted and
        /// false when it stops being hinted, and must unsubscribe themselves.
        /// </summary>
        public delegate void OnNPCActorHinted(NPCActor npc, bool value);
        public static event OnNPCActorHinted OnNPCActorHintedEvent;

        /// <summary>
        /// Sends the selected actor's role ID attribute to StorySys; does nothing without a stored
        /// selection.
        /// </summary>
        public void OnClickPeep()
        {
            if (selectedActor != null && Singleton<StorySys>.Instance != null)
            {
                Singleton<StorySys>.Instance.ReqPeedTpgetherSpa(selectedActor.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID));
            }
        }
    }
}
