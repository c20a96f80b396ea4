/*
 * Drives a story or cutscene from the animation clips that play it. Public methods, most taking a
 * Unity AnimationEvent, pass each event on to StorySys, the current SceenCover screen,
 * AudioManager or the effect manager. Before a scene it can clear layers from the culling masks of
 * the story camera and of the scene-animation or QTE cameras. It can also mute sound effects and
 * background music, first backing up the client settings in m_BakMusciSetting. For the hot-spring
 * scrubbing stories it records two transforms and two name strings that LateUpdate hands to the
 * screen cover every frame, and _OnChooseSpaBodyType can later swap those transforms. OnDestroy
 * undoes the audio changes, destroys tracked effects and spawned screen objects, and unregisters
 * from StorySys.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using System.Collections;
using net;
using DG.Tweening;
using bralevan;
using CyteTia.Framework;
using UnityEngine.UI;

namespace CyteTia
{
    //劇情/動畫片段中用到的組件
    public class StoryControlScript : MonoBehaviour
    {
        /// <summary>
        /// Client setting id that BackUpBackgroundMusic reads and stores. It is also the key in
        /// m_BakMusciSetting, and RestoreBackgroundMusic uses the stored value as the volume it
        /// restores.
        /// </summary>
        private const int Music_Fun_ID = 33;
        /// <summary>
        /// Client setting id backed up by BackUpEffect; RestoreAudioEffect only checks that its
        /// stored value is above zero and never uses the number itself.
        /// </summary>
        private const int Effect_Fun_ID = 32;

        private Camera m_Camera;
        /// <summary>
        /// Layer names passed to LayerMask.NameToLayer. The Block methods clear these bits from
        /// camera culling masks, and _OnChooseSpaBodyType moves an actor onto m_ActorAndNpcLayer.
        /// </summary>
        private string m_ActorAndNpcLayer = "ActorStage";
        private string m_UILayer = "UI";
        private string m_3DNameLabelLayer = "3DNameLabel";
        private string m_EffectLayer = "Effect";
        private string m_BulletLayer = "bullet";

        /// <summary>
        /// Effects created by LoadStoryEffect, keyed by prefab path. Loading the same path again
        /// replaces the entry, so the dictionary holds only the newest object for each path, and
        /// only those are reached by DestroyAllEffects.
        /// </summary>
        private Dictionary<string, EffectObject> m_DicEffects = new Dictionary<string, EffectObject>();
        /// <summary>
        /// Client setting values captured before muting, keyed by Effect_Fun_ID or Music_Fun_ID. A
        /// key exists only after the matching Block method has run, and each Restore method does
        /// nothing without it.
        /// </summary>
        private Dictionary<int, int> m_BakMusciSetting = new Dictionary<int, int>();

        /// <summary>
        /// Lazily finds the first Camera in the parent stage's hierarchy, the parent itself
        /// included, and caches it. Unity's overloaded null check makes the search run again once
        /// the cached camera is destroyed. Returns null when there is no parent or no camera.
        /// </summary>
        private Camera StoryCamera
        {
            get
            {
                if (this.m_Camera == null)
                {
                    Transform parentStageTrans = this.transform.parent;
                    if (parentStageTrans != null)
                    {
                        m_Camera = parentStageTrans.GetComponentInChildren<Camera>();
                    }
                }
                return this.m_Camera;
            }
        }

        /// <summary>
        /// True only when the MiscSettingSys service exists and client setting 26 is above zero; a
        /// missing service counts as off.
        /// </summary>
        private bool IsMusicOn
        {
            get
            {
                IMiscSettingSys miscSettingSys = GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys);
                if (miscSettingSys != null && miscSettingSys.GetClientSetting(26) > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same test as IsMusicOn, but on client setting 27.
        /// </summary>
        private bool IsAudioEffectOn
        {
            get
            {
                IMiscSettingSys miscSettingSys = GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys);
                if (miscSettingSys != null && miscSettingSys.GetClientSetting(27) > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// All cameras under the parent stage, which includes the one StoryCamera returns; null
        /// when there is no parent.
        /// </summary>
        private Camera[] SceneAniCameras
        {
            get
            {
                Transform parentStageTrans = this.transform.parent;
                if (parentStageTrans != null)
                {
                    return parentStageTrans.GetComponentsInChildren<Camera>();
                }
                return null;
            }
        }


        /// <summary>
        /// Cameras reported by the QTEMultiPlay singleton, or null when it does not exist; the
        /// Block methods read this only for QTE stories.
        /// </summary>
        private List<Camera> QteMultiCameras
        {
            get
            {
                var qteMulti = QTEMultiPlay.GetInstance();
                if (qteMulti != null)
                {
                    return qteMulti.GetQTEMultiCameras();
                }
                return null;
            }
        }

        /// <summary>
        /// The handler is registered only if StorySys already exists when this component wakes;
        /// OnDestroy unregisters it.
        /// </summary>
        private void Awake()
        {
            if (StorySys.Instance != null)
            {
                StorySys.Instance.eventOnChooseSpaBodyType.RegisterHandler( _OnChooseSpaBodyType);
            }
        }
        
        //cuozao
        private Transform m_CuoZaoInviter;
        /// <summary>
        /// Transforms the two hot-spring name labels follow, plus the text shown on them;
        /// LateUpdate acts only once both transforms are set. The names start as "[]", and
        /// OnStartStory reformats them as "[country]name".
        /// </summary>
        private Transform m_CuoZaoReciever;
        private HotSpringData m_CuoZaoInviterData;
        private HotSpringData m_CuoZaoREcieverData;
        private string m_InviterName = "[]";
        private string m_RevieverName = "[]";

        /// <summary>
        /// Runs after animation has moved the actors this frame, so the labels track their final
        /// positions. The story camera is passed so the screen cover can project both transforms.
        /// </summary>
        private void LateUpdate()
        {
            if (m_CuoZaoInviter != null && m_CuoZaoReciever != null)
            {
                if (SceenCover.GetCurScreenCover() != null)
                {
                    Camera UICamera = StoryCamera;
                    SceenCover.GetCurScreenCover().UpdateHotspringNameLabel(ref m_InviterName, ref m_RevieverName, ref m_CuoZaoInviter, ref m_CuoZaoReciever, ref UICamera);
                }
            }
        }

        /// <summary>
        /// Order matters here. DestroyAllEffects must run before m_DicEffects is set to null, and
        /// the Restore calls read m_BakMusciSetting during the same teardown.
        /// </summary>
        private void OnDestroy()
        {
            if (StorySys.Instance != null)
            {
                StorySys.Instance.UnPreformHide(null);
                StorySys.Instance.eventOnChooseSpaBodyType.UnregisterHandler(_OnChooseSpaBodyType);
            }
            RestoreAudioEffect();
            RestoreBackgroundMusic();
            DestroyAllEffects();

            m_ActorAndNpcLayer = null;
            m_UILayer = null;
            m_3DNameLabelLayer = null;
            m_EffectLayer = null;
            m_BulletLayer = null;

            m_Camera = null;

            m_DicEffects = null;

            
            m_CuoZaoInviter = null;
            m_CuoZaoReciever = null;

            // Setting m_lstSceneEffect to null also makes any LoadScreenEffect callback arriving
            // later skip creating its object. Entries already destroyed by DelayHide compare equal
            // to null and are skipped.
            if (m_lstSceneEffect != null)
            {
                for (int i = 0; i < m_lstSceneEffect.Count; i++)
                {
                    if (m_lstSceneEffect[i] != null)
                    {
                        GameObject.Destroy(m_lstSceneEffect[i]);
                    }
                    m_lstSceneEffect[i] = null;
                }
                m_lstSceneEffect.Clear();
                m_lstSceneEffect = null;
            }

        }

        /// <summary>
        /// Walks the dictionary through its non-generic IDictionaryEnumerator, so each Value is
        /// cast back to EffectObject. Entries are left in place, and nothing is destroyed when the
        /// effect manager service is missing.
        /// </summary>
        private void DestroyAllEffects()
        {
            var effectMgr = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
            System.Collections.IDictionaryEnumerator enumerator = m_DicEffects.GetEnumerator();
            while (enumerator.MoveNext())
            {
                EffectObject effectObj = enumerator.Value as EffectObject;
                if (effectObj != null && effectMgr != null)
                {
                    effectMgr.DestroyEffect(effectObj);
                }
            }
        }

        public void Test()
        {

        }



        /// <summary>
        /// Notifies StorySys first, then acts only for the two scrubbing story ids: it reads both
        /// players' hot-spring data and picks the label anchors. Both anchors come from the first
        /// two SkinnedMeshRenderers of actors[0], so that actor needs at least two of them.
        /// Example: country name "X" and player name "Y" give the label "[X]Y".
        /// </summary>
        public void OnStartStory()
        {
            if (StorySys.Instance != null)
            {
                StorySys.Instance.OnStartStory();
            
                if (StorySys.Instance.CurActiveStory != null)
                {
                    if (StorySys.Instance.CurActiveStory.iStoryID == StorySys.STORY_ID_CUOZAO
                        || StorySys.Instance.CurActiveStory.iStoryID == StorySys.STORY_ID_CUOZAO_OTHER)
                    {
                        m_CuoZaoInviterData = StorySys.Instance.GetInviteHotspringData();
                        m_CuoZaoREcieverData = StorySys.Instance.GetTargetHotspringData();

                        GameObject[] actors = StorySys.Instance.GetCurHotspringBathStoryActors();
                        SkinnedMeshRenderer[] inviterRender = actors[0].GetComponentsInChildren<SkinnedMeshRenderer>();

                        m_CuoZaoInviter = inviterRender[0].transform;
                        m_CuoZaoReciever = inviterRender[1].transform;

                        m_InviterName = string.Format("[{0}]{1}", ActorUtility.GetCountryNameWithNoBracket((ENMCountryID)m_CuoZaoInviterData.countryID), m_CuoZaoInviterData.name);
                        m_RevieverName = string.Format("[{0}]{1}", ActorUtility.GetCountryNameWithNoBracket((ENMCountryID)m_CuoZaoREcieverData.countryID), m_CuoZaoREcieverData.name);
                    }

                }


            }
        }

        /// <summary>
        /// Also called from OnApplicationPause when the application resumes.
        /// </summary>
        public void OnEndStory()
        {
            if (StorySys.Instance != null)
            {
                StorySys.Instance.OnEndStory();
            }
        }

        /// <summary>
        /// The event's string is the timer text and its float the duration passed to the screen
        /// cover.
        /// </summary>
        public void ShowTimer(AnimationEvent para)
        {
            string text = para.stringParameter;
            float lastTime = para.floatParameter;
            if (SceenCover.GetCurScreenCover() != null)
            {
                SceenCover.GetCurScreenCover().ShowTimer(lastTime, text);
            }
        }

        /// <summary>
        /// intParameter is the enumHospringAniState value. The Lua function YlmCallSysFunc is asked
        /// four times, once for each pairing of the two node names with the invite and target
        /// getters. Each of the two actors needs at least two Animators. The inviter's Animators
        /// play the names[0] results; the target's play the names[1] results.
        /// </summary>
        public void PlayHotspringBathAnimation(AnimationEvent para)
        {
            string text = para.stringParameter;
            int playType = para.intParameter;
            if (StorySys.Instance == null)
            {
                return;
            }
            string[] names = StorySys.Instance.GetCurHotspringBathNodeNames();
            GameObject[] actors = StorySys.Instance.GetCurHotspringBathStoryActors();
            //通過LUA接口定位當前玩傢和狀態所要播放的動畫
            string inZhengAni = LuaScriptMgr.Instance.InvokeFunc<string, string, string, string, int>("YlmCallSysFunc", false, "YlmHotspringBathSystem", "GetInviteCuoZuoAni", names[0], playType);
            string inBeiAni = LuaScriptMgr.Instance.InvokeFunc<string, string, string, string, int>("YlmCallSysFunc", false, "YlmHotspringBathSystem", "GetInviteCuoZuoAni", names[1], playType);
            string tZhengAni = LuaScriptMgr.Instance.InvokeFunc<string, string, string, string, int>("YlmCallSysFunc", false, "YlmHotspringBathSystem", "GetTargetCuoZuoAni", names[0], playType);
            string tBeiAni = LuaScriptMgr.Instance.InvokeFunc<string, string, string, string, int>("YlmCallSysFunc", false, "YlmHotspringBathSystem", "GetTargetCuoZuoAni", names[1], playType);

            //在這裏決定播放的動畫狀態
            Animator[] inviteAnimator = actors[0].GetComponentsInChildren<Animator>();
            Animator[] targetAnimator = actors[1].GetComponentsInChildren<Animator>();

            inviteAnimator[0].Play(inZhengAni);
            // Update(0f) applies the new state immediately, so the pose is already correct in this
            // frame rather than the next.
            inviteAnimator[0].Update(0f);
            inviteAnimator[1].Play(tZhengAni);
            inviteAnimator[1].Update(0f);

            targetAnimator[0].Play(inBeiAni);
            targetAnimator[0].Update(0f);
            targetAnimator[1].Play(tBeiAni);
            targetAnimator[1].Update(0f);

            // The soap object is shown only for the In_Bei state and hidden for every other play
            // type.
            if (playType == (int)enumHospringAniState.In_Bei)
            {
                EnableFeiZao(1);
            }
            else
            {
                EnableFeiZao(0);
            }


            if (SceenCover.GetCurScreenCover() != null)
            {
                SceenCover.GetCurScreenCover().HideAllEmojiAndHotspringButton();
            }

            Debug.Error("play ani: {0}  iZheng:{1} tZheng:{2} iBei:{3} tBeu:{4}", (enumHospringAniState)playType, inZhengAni, tZhengAni, inBeiAni, tBeiAni);
        }

        /// <summary>
        /// Any nonzero value enables the bottom tips; zero disables them.
        /// </summary>
        public void EnableButtomTips(int iHide)
        {
            if (SceenCover.GetCurScreenCover() != null)
            {
                SceenCover.GetCurScreenCover().EnableButtomTips(iHide != 0 ? true : false);

            }
        }

        /// <summary>
        /// Whatever the parameter name suggests, a nonzero value activates the "feizao" child of
        /// the current story object and zero deactivates it. The Animator gets a zero-length update
        /// before the active state changes. A missing story object or child is only logged.
        /// </summary>
        public void EnableFeiZao(int iHide)
        {
            if (StorySys.Instance != null )
            {
                GameObject hospringObj = StorySys.Instance.GetCurStoryObj();
                if (hospringObj != null)
                {
                    Transform feizaoObj = hospringObj.transform.FindChild("feizao");
                    if (feizaoObj != null)
                    {
                        Animator animator = feizaoObj.GetComponent<Animator>();
                        if (animator != null)
                        {
                            animator.Update(0f);
                        }
                        feizaoObj.gameObject.SetActive(iHide != 0 ? true : false);
                    }
                    else
                    {
                        Debug.Error("feizaoobj == null");
                    }
                }
                else
                {
                    Debug.Error("storyobj == null");
                }
            }
        }

        public void LoadStoryScreenCover()
        {
            if (StorySys.Instance != null)
            {
                // Loads the story screen cover with no delay.
                StorySys.Instance.LoadScreenCoverWithDelay(0f, "劇情");
            }
        }

        public void LoadStoryDialog(int dialogId)
        {
            if (StorySys.Instance != null)
            {
                StorySys.Instance.LoadStoryDialogByID(dialogId);
            }
        }

        /// <summary>
        /// stringParameter holds a direction letter followed by the stay time in whole seconds;
        /// intParameter and floatParameter are passed through unchanged. Example: "T5" scrolls top
        /// to bottom and stays 5 seconds. "B12" scrolls bottom to top for 12 seconds.
        /// </summary>
        public void LoadStoryScrollText(AnimationEvent para)
        {
            EnmScrollTextType type = EnmScrollTextType.eRToL;
            char sideChar = 'R';
            string numStr = "0";
            if (para.stringParameter.Length >= 1)
            {
                sideChar = para.stringParameter[0];
                numStr = para.stringParameter.Substring(1);
            }
            
            // 'R', 'S' and any unrecognised letter all give right-to-left.
            switch (sideChar)
            {
                case 'R':
                default:
                    type = EnmScrollTextType.eRToL;
                    break;
                case 'T':
                    type = EnmScrollTextType.eTToB;
                    break;
                case 'S':
                    type = EnmScrollTextType.eRToL;
                    break;
                case 'L':
                    type = EnmScrollTextType.eLToR;
                    break;
                case 'B':
                    type = EnmScrollTextType.eBToT;
                    break;
            }
            int stayTime = 2;
            // If parsing fails, TryParse sets stayTime to 0, so the starting value of 2 is always
            // overwritten.
            int.TryParse(numStr,out stayTime);
            if (StorySys.Instance != null)
            {
                StorySys.Instance.LoadScreenScrollText(para.intParameter, type, para.floatParameter, stayTime);
            }
        }

        /// <summary>
        /// Creates an auto-playing effect under the parent stage from the path in stringParameter.
        /// Nothing happens without a parent or effect manager, and an empty path is only logged.
        /// </summary>
        public void LoadStoryEffect(AnimationEvent para)
        {
            string effectPath = para.stringParameter;
            Transform parentStageTrans = this.transform.parent;
            if (!string.IsNullOrEmpty(effectPath))
            {
                var effectMgr = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
                if (effectMgr != null && parentStageTrans != null)
                {
                    EffectDesc effectDesc = new EffectDesc();
                    effectDesc.m_EffectPrefabPath = effectPath;
                    effectDesc.m_bAutoPlay = true;
                    EffectObject effectObj = effectMgr.CreateEffect(effectDesc, parentStageTrans.gameObject, true);

                    EffectObject eobj;
                    if (m_DicEffects.TryGetValue(effectPath, out eobj))
                    {
                        m_DicEffects[effectPath] = effectObj;
                    }
                    else
                    {
                        m_DicEffects.Add(effectPath, effectObj);
                    }
                }
            }
            else
            {
                Debug.Error("rowan: 劇情事件嘗試傳入無效的特效路徑！");
            }
        }

        /// <summary>
        /// GameObjects spawned by LoadScreenEffect. Entries are not removed when DelayHide destroys
        /// their objects; the list is cleared only in OnDestroy.
        /// </summary>
        private List<GameObject> m_lstSceneEffect = new List<GameObject>();
        /// <summary>
        /// stringParameter is a resource path with an optional "(x,y)" position, and floatParameter
        /// is the lifetime in seconds, where zero or negative means 1. Example: "(100,-50)fx/flash"
        /// with 3 places "fx/flash" at local (100,-50) for 3 seconds.
        /// </summary>
        public void LoadScreenEffect(AnimationEvent para)
        {
            string image = para.stringParameter;
            float flastTime = para.floatParameter;
            if (flastTime <= 0f)
            {
                flastTime = 1f;
            }

            // The pattern allows no spaces, so "(100, -50)" does not match. The position then
            // stays at (0,0), and the whole string, brackets included, is used as the path.
            string pattern = @"\((?<x>[0-9-]+?\.*[0-9-]*),(?<y>[0-9-]+?\.*[0-9-]*)\)";
            Match m = Regex.Match(image, pattern);
            float xPos = 0f;
            float yPos = 0f;
            if (m.Success)
            {
                string xStr = m.Groups["x"].Value;
                string yStr = m.Groups["y"].Value;
                xPos = Convert.ToSingle(xStr);
                yPos = Convert.ToSingle(yStr);
                image = image.Replace(m.Value, string.Empty);
            }

            if (UISys.Instance != null && StorySys.Instance != null)
            {

                // Loading is asynchronous; the lambda captures xPos, yPos and flastTime for use
                // when the resource arrives.
                Singleton<ResourceManager>.Instance.LoadResource(image, typeof(GameObject), (UnityEngine.Object resource, string error, string resourcePath, object customParam) =>
                    {
                        if (error != null || resource == null)
                        {
                            Debug.Error(error);
                        }
                        else if (m_lstSceneEffect != null)
                        {

                            GameObject newObj = UnityEngine.Object.Instantiate(resource) as GameObject;

                            // The object is kept inactive while its layer, parent and transform
                            // are set, then activated once everything is in place.
                            newObj.SetActive(false);

                            StorySys.Instance.ChangeLayer(newObj, LayerMask.NameToLayer("Story"));
                            newObj.transform.SetParent(UISys.Instance.GetDynamicUIRoot());
                            newObj.transform.localPosition = new Vector3(xPos, yPos, 0f);
                            newObj.transform.localScale = Vector3.one;
                            newObj.SetActive(true);

                            m_lstSceneEffect.Add(newObj);
                            // Runs on GameKernel's coroutine runner rather than this component, so
                            // the timed destroy still happens after this component is gone.
                            // DelayHide's null check covers an object that OnDestroy already
                            // destroyed.
                            GameKernel.StartMonoCoroutine(DelayHide(newObj, flastTime));
                        }
                    }, null);
            }
        }

        private IEnumerator DelayHide(GameObject obj, float t)
        {
            yield return new WaitForSeconds(t);
            if (obj != null)
            {
                obj.SetActive(false);

                GameObject.Destroy(obj);
            }
        }

        /// <summary>
        /// stringParameter carries the "(x,y)" screen position and intParameter the skill id.
        /// Spaces are stripped first, so "( 10 , 20 )" still matches. A missing or unmatched
        /// position is logged, and neither the sound nor the button follows.
        /// </summary>
        public void ShowQTEButton(AnimationEvent aniPara)
        {

            string arg = aniPara.stringParameter;
            int iSkillID = aniPara.intParameter;
            if (string.IsNullOrEmpty(arg))
            {
                Debug.Error("{0}有無效的動畫事件參數!!!!請填坐標 (x,y)", gameObject.name);
                return;
            }
            arg = arg.Replace(" ", string.Empty);
            string coorSoutionPattern = @"\((?<x>[0-9-]+?\.*[0-9-]*),(?<y>[0-9-]+?\.*[0-9-]*)\)";
            Match coorSoution = Regex.Match(arg, coorSoutionPattern);
            if (!coorSoution.Success)
            {
                Debug.Error("{0}有無效的動畫事件參數{1}!!!!請填坐標 (x,y)", gameObject.name, arg);
                return;
            }
            string xStr = coorSoution.Groups["x"].Value;
            string yStr = coorSoution.Groups["y"].Value;
            float xPos = Convert.ToSingle(xStr);
            float yPos = Convert.ToSingle(yStr);

            // The prompt sound plays before the screen cover check, so it is heard even when no
            // screen cover exists.
            if (AudioManager.Instance != null)
            {
                AudioManager.Instance.PlayEvent("Play_QTE_tishi");
            }

            if (SceenCover.GetCurScreenCover() != null)
            {
                SceenCover.GetCurScreenCover().ShowQTEButton(xPos, yPos, iSkillID);
            }

        }

        public void HideQTEButton()
        {
            if (SceenCover.GetCurScreenCover() != null)
            {
                SceenCover.GetCurScreenCover().HideQTEButton();
            }
        }


        /// <summary>
        /// stringParameter packs "(x,y)", an emoji tag in brackets, an optional "send" or "recv",
        /// and the text. Example: "(10,20)[e01]Hi send" gives position (10,20), emoji "[e01]" with
        /// brackets kept, text "Hi " and type eShowSend. That example is shown only when the local
        /// player is the hot-spring sender.
        /// </summary>
        public void ShowEmojiAndText(AnimationEvent aniPara)
        {
            string arg = aniPara.stringParameter;
            if (string.IsNullOrEmpty(arg))
            {
                Debug.Error("{0}有無效的動畫事件參數!!!!請填坐標 (x,y)", this.gameObject.name);
                return;
            }
            Match m = null;
            string regexPattern = @"\((?<x>[0-9-]+?\.*[0-9-]*),(?<y>[0-9-]+?\.*[0-9-]*)\)";
            m =  Regex.Match(arg, regexPattern);
            if (!m.Success)
            {
                Debug.Error("{0}有無效的動畫事件參數{1}!!!!請填坐標 (x,y)", this.gameObject.name, arg);
                return;
            }
            string xStr = m.Groups["x"].Value;
            string yStr = m.Groups["y"].Value;
            float xPos = Convert.ToSingle(xStr);
            float yPos = Convert.ToSingle(yStr);

            arg = arg.Replace(m.Value, string.Empty);
            //QTECALL [FFFFFF]
            string regexPatternEmoji = @"\[.*\]";
            m = Regex.Match(arg, regexPatternEmoji);
            if (!m.Success)
            {
                Debug.Error("{0}有無效的動畫事件參數{1}!!!!請填寫表情 [xxxx]", this.gameObject.name, arg);
                return;
            }
            string emojiStr = m.Value;
            arg = arg.Replace(m.Value, string.Empty);

            enumSpringStoryShowType type = enumSpringStoryShowType.eShowAll;
            if (arg.Contains("send"))
            {
                arg = arg.Replace("send", string.Empty);
                type = enumSpringStoryShowType.eShowSend;
                if (StorySys.Instance != null && !StorySys.Instance.IsHotspringSender())
                {
                    return;
                }
            }

            // This check comes after "send", so a string holding both words ends as eShowRecv and
            // must pass both sender checks.
            if (arg.Contains("recv"))
            {
                arg = arg.Replace("recv", string.Empty);
                type = enumSpringStoryShowType.eShowRecv;
                if (StorySys.Instance != null && StorySys.Instance.IsHotspringSender())
                {
                    return;
                }
            }

            if (SceenCover.GetCurScreenCover() != null)
            {
                SceenCover.GetCurScreenCover().ShowEmojiText(emojiStr, arg, xPos, yPos, aniPara.intParameter, type);
            }
        }

        public void HideEmojiText(int emojiTextID)
        {
            if (SceenCover.GetCurScreenCover() != null)
            {
                SceenCover.GetCurScreenCover().HideEmojiText(emojiTextID);
            }
        }

        /// <summary>
        /// floatParameter is rounded to an EnumQteButtonType value, so 1.6 becomes 2. Position
        /// parsing and "send"/"recv" filtering work as in ShowEmojiAndText, and the leftover text
        /// goes to the screen cover.
        /// </summary>
        public void ShowTogetherSpaButtonWithType(AnimationEvent aniPara)
        {
            string arg = aniPara.stringParameter;
            int iSkillID =  aniPara.intParameter;
            int enumQteBtnType = Mathf.RoundToInt(aniPara.floatParameter);
            if (string.IsNullOrEmpty(arg))
            {
                Debug.Error("{0}有無效的動畫事件參數!!!!請填坐標 (x,y)", this.gameObject.name);
                return;
            }
            Match m = null;
            string regexPattern = @"\((?<x>[0-9-]+?\.*[0-9-]*),(?<y>[0-9-]+?\.*[0-9-]*)\)";
            m = Regex.Match(arg, regexPattern);
            if (!m.Success)
            {
                Debug.Error("{0}有無效的動畫事件參數{1}!!!!請填坐標 (x,y)", this.gameObject.name, arg);
                return;
            }
            string xStr = m.Groups["x"].Value;
            string yStr = m.Groups["y"].Value;
            float xPos = Convert.ToSingle(xStr);
            float yPos = Convert.ToSingle(yStr);

            arg = arg.Replace(m.Value, string.Empty);


            if (arg.Contains("send"))
            {
                arg = arg.Replace("send", string.Empty); 
                if (StorySys.Instance != null && !StorySys.Instance.IsHotspringSender())
                {
                    return;
                }
            }

            if (arg.Contains("recv"))
            {
                arg = arg.Replace("recv", string.Empty); 
                if (StorySys.Instance != null && StorySys.Instance.IsHotspringSender())
                {
                    return;
                }
            }

            if (SceenCover.GetCurScreenCover() != null)
            {
                SceenCover.GetCurScreenCover().ShowTogetherSpaButtonWithType(xPos, yPos, iSkillID,(EnumQteButtonType)enumQteBtnType, arg);
            }

        }

        public void HideTogetherSpaButton(int iIndex)
        {
            if (SceenCover.GetCurScreenCover() != null)
            {
                SceenCover.GetCurScreenCover().HideTogetherSpaButton(iIndex);
            }
        }

        /// <summary>
        /// Clears the actor/NPC and effect layers from the story camera. It then clears them from
        /// the scene-animation cameras for CameraAni stories, or from the QTE cameras for QTE
        /// stories. This component only clears these bits; it never sets them back.
        /// </summary>
        public void BlockOtherPlayerAndNpc()
        {
            if (StoryCamera != null)
            {
                // x &= ~(1 << n) clears bit n alone. For example, layer 9 clears the 512 bit and
                // leaves every other layer visible.
                StoryCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_ActorAndNpcLayer)));
                StoryCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_EffectLayer)));
            }

            if (StorySys.Instance != null && StorySys.Instance.CurActiveStoryType() == EnmStoryType.CameraAni)
            {
                Camera[] cs = SceneAniCameras;
                if (cs != null)
                {
                    for (int i = 0; i < cs.Length; i++)
                    {
                        Camera aniCamera = cs[i];
                        if (aniCamera != null)
                        {
                            aniCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_ActorAndNpcLayer)));
                            aniCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_EffectLayer)));
                        }

                    }
                }

            }
            else if (StorySys.Instance != null && StorySys.Instance.CurActiveStoryType() == EnmStoryType.QTE)
            {
                List<Camera> lsCs = QteMultiCameras;
                if (lsCs != null)
                {
                    for (int i = 0; i < lsCs.Count; i++)
                    {
                        Camera aniCamera = lsCs[i];
                        if (aniCamera != null)
                        {
                            aniCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_ActorAndNpcLayer)));
                            aniCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_EffectLayer)));
                        }

                    }
                }


            }

        }

        /// <summary>
        /// Same pattern as BlockOtherPlayerAndNpc, but clearing the UI, 3D name label, effect and
        /// bullet layers.
        /// </summary>
        public void BlockUI()
        {
            if (StoryCamera != null)
            {
                StoryCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_UILayer)));
                StoryCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_3DNameLabelLayer)));
                StoryCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_EffectLayer)));
                StoryCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_BulletLayer)));
            }
            if (StorySys.Instance != null && StorySys.Instance.CurActiveStoryType() == EnmStoryType.CameraAni)
            {
                Camera[] cs = SceneAniCameras;
                if (cs != null)
                {
                    for (int i = 0; i < cs.Length; i++)
                    {
                        Camera aniCamera = cs[i];
                        if (aniCamera != null)
                        {
                            aniCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_UILayer)));
                            aniCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_3DNameLabelLayer)));
                            aniCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_EffectLayer)));
                            aniCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_BulletLayer)));
                        }

                    }
                }

            }
            else if (StorySys.Instance != null &&  StorySys.Instance.CurActiveStoryType() == EnmStoryType.QTE)
            {
                List<Camera> lsCs = QteMultiCameras;
                if (lsCs != null)
                {
                    for (int i = 0; i < lsCs.Count; i++)
                    {
                        Camera aniCamera = lsCs[i];
                        if (aniCamera != null)
                        {
                            aniCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_UILayer)));
                            aniCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_3DNameLabelLayer)));
                            aniCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_EffectLayer)));
                            aniCamera.cullingMask &= ~(1 << (LayerMask.NameToLayer(m_BulletLayer)));
                        }

                    }
                }


            }
        }

        /// <summary>
        /// Backs up the effect setting before muting, so RestoreAudioEffect in OnDestroy can decide
        /// whether to turn effects back on. The volume is set to zero only when effects are
        /// enabled, but the stop event plays either way.
        /// </summary>
        public void BlockAudioEffect()
        {
            BackUpEffect();

            if (AudioManager.Instance != null)
            {
                if (IsAudioEffectOn)
                {
                    AudioManager.Instance.ForStorySysSetEffectValue(0);
                }
                AudioManager.Instance.PlayEvent("Stop_All_SFX_VOX");
            }

        }

        /// <summary>
        /// Backs up the music setting, then sets background volume to zero only when music is
        /// enabled.
        /// </summary>
        public void BlockBackgroundMusic()
        {
           BackUpBackgroundMusic();
            if (AudioManager.Instance != null && IsMusicOn)
            {
                AudioManager.Instance.SetBGMusicVolume(0);
            }

        }

        public void LoadAudio(int audioId)
        {
            if (StorySys.Instance != null)
            {
                StorySys.Instance.LoadAudio(audioId);
                
            }
        }

        public void StopAllStoryAudio()
        {
            if (AudioManager.Instance != null)
            {
                AudioManager.Instance.PlayEvent("Stop_All_Juqing");
            }
        }
      
        /// <summary>
        /// A value like "Play_A|Play_B" picks the first event for a male hero and the second
        /// otherwise, trimming spaces. A value without "|" is played as is, and an empty value
        /// plays nothing.
        /// </summary>
        public void LoadAudioByEventName(string eventName)
        {
           
             string eventNameForUser = eventName;
             string[] strSplit = { "|" };

            if (!string.IsNullOrEmpty(eventName) && eventName.Contains(strSplit[0]))
            {
                string[] events = eventName.Split(strSplit, StringSplitOptions.None);
                ENMGender heroGender = ActorUtility.GetHeroGender();
                if (events != null && events.Length >= 2)
                {
                    
                    if (heroGender == ENMGender.ENM_GENDER_MALE)
                    {
                        eventName = events[0].Trim();
                    }
                    else
                    {
                        eventName = events[1].Trim();
                    }
                }

            }

            if (AudioManager.Instance != null && !string.IsNullOrEmpty(eventName))
            {
                AudioManager.Instance.PlayEvent(eventName);
            }

        }

        /// <summary>
        /// Reads the current setting on every call, so a second call overwrites the earlier backup
        /// with the value at that moment.
        /// </summary>
        private void BackUpEffect()
        {
            IMiscSettingSys miscSettingSys = GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys);
            if (miscSettingSys != null)
            {
                int effectValue = miscSettingSys.GetClientSetting(Effect_Fun_ID);
                if (m_BakMusciSetting.ContainsKey(Effect_Fun_ID) )
                {
                    m_BakMusciSetting[Effect_Fun_ID] = effectValue;
                }
                else
                {
                    m_BakMusciSetting.Add(Effect_Fun_ID, effectValue);
                }
            }
        }


        private void BackUpBackgroundMusic()
        {
            IMiscSettingSys miscSettingSys = GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys);
            if (miscSettingSys != null)
            {
                int bgValue = miscSettingSys.GetClientSetting(Music_Fun_ID);
                if (m_BakMusciSetting.ContainsKey(Music_Fun_ID))
                {
                    m_BakMusciSetting[Music_Fun_ID] = bgValue;
                }
                else
                {
                    m_BakMusciSetting.Add(Music_Fun_ID, bgValue);
                }
            }
        }

        /// <summary>
        /// Sets effects back to a fixed value of 100 rather than the backed-up number. It does so
        /// only when the backup was positive and effects are enabled at teardown.
        /// </summary>
        private void RestoreAudioEffect()
        {
            if (AudioManager.Instance != null && m_BakMusciSetting.ContainsKey(Effect_Fun_ID) &&  m_BakMusciSetting[Effect_Fun_ID] > 0 && IsAudioEffectOn)
            {
                AudioManager.Instance.ForStorySysSetEffectValue(100);
            }
        }

        /// <summary>
        /// Sets background volume back to the backed-up setting value, when that value is positive
        /// and music is enabled.
        /// </summary>
        private void RestoreBackgroundMusic()
        {
            if (AudioManager.Instance != null && m_BakMusciSetting.ContainsKey(Music_Fun_ID) && m_BakMusciSetting[Music_Fun_ID] > 0 && IsMusicOn)
            {
                AudioManager.Instance.SetBGMusicVolume(m_BakMusciSetting[Music_Fun_ID]);
            }
        }

        /// <summary>
        /// Ends the story whenever the application returns from pause; entering the pause changes
        /// nothing.
        /// </summary>
        private void OnApplicationPause(bool pauseState)
        {
            Debug.Error("rowan: Application PauseState: {0}", pauseState);
            if (!pauseState)
            {
                OnEndStory();
            }
        }

        /// <summary>
        /// Handler for StorySys.eventOnChooseSpaBodyType; only bType 1 acts. It moves actors[0]
        /// onto the actor/NPC layer and actors[1] onto Default, so cameras whose mask excludes the
        /// actor layer stop drawing the first actor. It then points the name labels at the first
        /// two SkinnedMeshRenderers of actors[1].
        /// </summary>
        private void _OnChooseSpaBodyType(GameObject obj, byte bType)
        {  
            //1 自己選擇提出別人
            if (StorySys.Instance == null)
            {
                return;
            }

            if (bType == 1)
            {
                GameObject[] actors = StorySys.Instance.GetCurHotspringBathStoryActors();
                StorySys.Instance.ChangeLayer(actors[0], LayerMask.NameToLayer(m_ActorAndNpcLayer));
                StorySys.Instance.ChangeLayer(actors[1], LayerMask.NameToLayer("Default"));

                GameObject[] actors2 = StorySys.Instance.GetCurHotspringBathStoryActors();
                SkinnedMeshRenderer[] inviterRender = actors2[1].GetComponentsInChildren<SkinnedMeshRenderer>();
                m_CuoZaoInviter = inviterRender[0].transform;
                m_CuoZaoReciever = inviterRender[1].transform;
            }
        }

    }
}
