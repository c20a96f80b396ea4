/*
 * Drives a settings window with five tabbed panels (general, draw, sound, AI, suggestion). Each
 * panel is loaded from a prefab the first time its toggle is selected, cloned under m_RootPanel,
 * and then only shown or hidden by that toggle. The panel components kept in fields also mark
 * which tabs were opened. On submit, draw-tab graphics options go straight to PerformanceDetector.
 * The controls of every opened panel then become ClientSettingNode ID/value pairs, and only the
 * pairs that differ from MiscSettingSys's stored values are sent before the window is destroyed.
 * Suggestions are also sent through MiscSettingSys, and their result returns via FeedBackEvent,
 * which is registered in Start and unregistered in OnDestroy.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;
using CyteTia.Framework;
using net;
using System.Collections.Generic;

namespace CyteTia
{
    public class SystemSettingUI : MonoBehaviour
    {
        /// <summary>
        /// Prefab paths, one per tab, handed unchanged to the resource manager by the matching Load
        /// method.
        /// </summary>
        private string m_GeneralGoPath = "Resources/UI/Prefabs/SystemSetting/General.prefab";
        private string m_DrawGoPath = "Resources/UI/Prefabs/SystemSetting/Draw.prefab";
        private string m_SoundGoPath = "Resources/UI/Prefabs/SystemSetting/Sound.prefab";
        private string m_AIGoPath = "Resources/UI/Prefabs/SystemSetting/AI.prefab";
        private string m_SuggestGoPath = "Resources/UI/Prefabs/SystemSetting/Suggest.prefab";

        public GameObject m_RootPanel;
        /// <summary>
        /// Components of the instantiated panels. Each stays null until its panel's load callback
        /// has run, and C2SRefreshSettingDate skips any section whose field is still null, so tabs
        /// that were never opened contribute no nodes.
        /// </summary>
        private SysGeneral m_GeneralScript;
        private SysDraw m_DrawScript;
        private SysSound m_SoundScript;
        private SysAI m_AIScript;
        private SysSuggest m_SuggestScript;

        /// <summary>
        /// Loaded prefab assets, kept after instantiation; only the clones made from them are
        /// parented and shown.
        /// </summary>
        private GameObject m_General;
        private GameObject m_Draw;
        private GameObject m_Sound;
        private GameObject m_AI;
        private GameObject m_Suggest;

        public Toggle m_GeneralToggle;
        public Toggle m_DrawToggle;
        public Toggle m_AIToggle;
        public GameObject m_uiSubmitBtn;
        public GameObject m_uiSuggestBtn;
        public GameObject m_uiFeedBackPannel;

        private MiscSettingSys miscSettingSys;

        /// <summary>
        /// Picks the tab that starts selected. If MiscSettingSys's m_OpenGuaji flag is set, the AI
        /// tab is selected and the flag is cleared, so the next opening defaults to the draw tab
        /// again.
        /// </summary>
        void Start()
        {
            if (Singleton<MiscSettingSys>.Instance.m_OpenGuaji)
            {
                m_AIToggle.isOn = true;
                Singleton<MiscSettingSys>.Instance.m_OpenGuaji = false;
            }
            else
            {
                m_DrawToggle.isOn = true;
            }


            // Paired with the UnregisterHandler call in OnDestroy, so the singleton's event stops
            // calling FeedBackPlayer once this window is gone.
            Singleton<MiscSettingSys>.Instance.FeedBackEvent.RegisterHandler(FeedBackPlayer);
        }

        /// <summary>
        /// All five toggle handlers follow the same pattern. The first selection loads the panel,
        /// and later selections reactivate the existing clone. Deselecting hides the clone without
        /// destroying it, so its control values survive tab switches and are still read on submit.
        /// </summary>
        public void OnToggleGeneralChange(bool value)
        {
            if (value)
            {
                if (m_GeneralScript == null)
                    LoadGeneralPanel();

                // Checked again because LoadGeneralPanel fills m_GeneralScript only inside its
                // callback. If that callback has not run by the time the call returns, nothing is
                // activated here.
                if (m_GeneralScript != null)
                    m_GeneralScript.gameObject.SetActive(true);
            }
            else
            {
                if (m_GeneralScript != null)
                    m_GeneralScript.gameObject.SetActive(false);
            }
        }

        void LoadGeneralPanel()
        {
	        // If the resource manager service cannot be obtained, nothing loads and the tab stays
	        // empty, with its field still null.
	        IResourceManager resMan = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
	        if( resMan != null )
	        {
                resMan.LoadResource(m_GeneralGoPath, typeof(GameObject), (UnityEngine.Object resource, string error, string resourcePath, object customParam) => 
                {

                    // A failed load leaves m_GeneralScript null, so selecting the tab again tries
                    // the load again.
                    if (resource == null)
                    {
                        return;
                    }

                    m_General = resource as GameObject;

                    GameObject go = Instantiate(m_General) as GameObject;
                    // Passing false keeps the prefab's own local position, rotation and scale
                    // under the root panel instead of preserving its world placement.
                    go.transform.SetParent(m_RootPanel.transform, false);
                    // GetComponent yields null if the clone's root lacks SysGeneral, which leaves
                    // the field as if no load had happened.
                    m_GeneralScript = go.GetComponent<SysGeneral>();
                }, null ,true);
	        }
        }

        /// <summary>
        /// Same load-once, show/hide flow as the general tab. The draw panel is the only one
        /// LocalRefreshSettingData reads.
        /// </summary>
        public void OnToggleDrawChange(bool value)
        {
            if (value)
            {
                if (m_DrawScript == null)
                    LoadDrawPanel();

                if (m_DrawScript != null)
                    m_DrawScript.gameObject.SetActive(true);
            }
            else
            {
                if (m_DrawScript != null)
                    m_DrawScript.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Same steps as LoadGeneralPanel, storing the clone's SysDraw component.
        /// </summary>
        void LoadDrawPanel()
        {
	        IResourceManager resMan = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
	        if( resMan != null ) 
	        {
                resMan.LoadResource(m_DrawGoPath, typeof(GameObject), (UnityEngine.Object resource, string error, string resourcePath, object customParam) => 
                {

                    if (resource == null)
                    {
                        return;
                    }

                    m_Draw = resource as GameObject;

                    GameObject go = Instantiate(m_Draw) as GameObject;
                    go.transform.SetParent(m_RootPanel.transform, false);
                    m_DrawScript = go.GetComponent<SysDraw>();
                }, null, true);
	        }
        }

        /// <summary>
        /// Same flow for the sound panel, whose toggles and sliders become six setting nodes on
        /// submit.
        /// </summary>
        public void OnToggleSoundChange(bool value)
        {
            if (value)
            {
                if (m_SoundScript == null)
                    LoadSoundPanel();

                if (m_SoundScript != null)
                    m_SoundScript.gameObject.SetActive(true);
            }
            else
            {
                if (m_SoundScript != null)
                    m_SoundScript.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Same steps as LoadGeneralPanel, storing the clone's SysSound component.
        /// </summary>
        void LoadSoundPanel()
        {
	        IResourceManager resMan = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
	        if( resMan != null ) 
	        {
                resMan.LoadResource(m_SoundGoPath, typeof(GameObject), (UnityEngine.Object resource, string error, string resourcePath, object customParam) => 
                {

                    if (resource == null)
                    {
                        return;
                    }

                    m_Sound = resource as GameObject;

                    GameObject go = Instantiate(m_Sound) as GameObject;
                    go.transform.SetParent(m_RootPanel.transform, false);
                    m_SoundScript = go.GetComponent<SysSound>();
                }, null, true);
	        }
        }

        /// <summary>
        /// The AI tab, which Start selects when m_OpenGuaji was set.
        /// </summary>
        public void OnToggleAIChange(bool value)
        {
            if (value)
            {
                if (m_AIScript == null)
                    LoadAIPanel();

                if (m_AIScript != null)
                    m_AIScript.gameObject.SetActive(true);
            }
            else
            {
                if (m_AIScript != null)
                    m_AIScript.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Same steps as LoadGeneralPanel, storing the clone's SysAI component.
        /// </summary>
        void LoadAIPanel()
        {
	        IResourceManager resMan = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
	        if( resMan != null )
	        {
                resMan.LoadResource(m_AIGoPath, typeof(GameObject), (UnityEngine.Object resource, string error, string resourcePath, object customParam) => 
                {

                    if (resource == null)
                    {
                        return;
                    }

                    m_AI = resource as GameObject;

                    GameObject go = Instantiate(m_AI) as GameObject;
                    go.transform.SetParent(m_RootPanel.transform, false);
                    m_AIScript = go.GetComponent<SysAI>();
                }, null, true);
	        }
        }

        /// <summary>
        /// The suggestion panel adds no setting nodes; SubmitSuggestion reads its inputs instead.
        /// </summary>
        public void OnToggleSuggestChange(bool value)
        {
            if (value)
            {
                if (m_SuggestScript == null)
                    LoadSuggestPanel();

                if (m_SuggestScript != null)
                    m_SuggestScript.gameObject.SetActive(true);
            }
            else
            {
                if (m_SuggestScript != null)
                    m_SuggestScript.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Same steps as LoadGeneralPanel, storing the clone's SysSuggest component.
        /// </summary>
        void LoadSuggestPanel()
        {
	        IResourceManager resMan = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
	        if( resMan != null ) 
	        {
                resMan.LoadResource(m_SuggestGoPath, typeof(GameObject), (UnityEngine.Object resource, string error, string resourcePath, object customParam) => 
                {

                    if (resource == null)
                    {
                        return;
                    }

                    m_Suggest = resource as GameObject;

                    GameObject go = Instantiate(m_Suggest) as GameObject;
                    go.transform.SetParent(m_RootPanel.transform, false);
                    m_SuggestScript = go.GetComponent<SysSuggest>();
                }, null, true);
	        }
        }


        /// <summary>
        /// Builds one ClientSettingNode for each control of each opened panel, pairing an
        /// EnumSettingType ID with an integer value. Toggles mostly become 1 or 0, and slider
        /// values are truncated by the int cast. It returns null only when the MiscSettingSys
        /// service is missing, which makes SubmitSetting abort. With no panels opened it returns an
        /// empty list.
        /// </summary>
        List<ClientSettingNode> C2SRefreshSettingDate()
        {
            List<ClientSettingNode> kClientSettingNodeList = new List<ClientSettingNode>();

            // This local hides the miscSettingSys field of the same name and serves here only as
            // an availability check.
            IMiscSettingSys miscSettingSys = (IMiscSettingSys)GameKernel.Get(EServiceType.MiscSettingSys);
            if (miscSettingSys == null)
                return null;



            /// general part
            if (m_GeneralScript != null)
            {
                // The pairings of toggle field and setting ID below decide which setting each
                // general control changes, so a field and its ID must be changed together.
                ClientSettingNode node1 = new ClientSettingNode();
                node1.iFuncID = (int)EnumSettingType.DRESS;
                node1.iFuncValue = m_GeneralScript.m_uiDress.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node1);

                ClientSettingNode node2 = new ClientSettingNode();
                node2.iFuncID = (int)EnumSettingType.SKILL_EFFECT;
                node2.iFuncValue = m_GeneralScript.m_uiTeam.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node2);


                ClientSettingNode node3 = new ClientSettingNode();
                node3.iFuncID = (int)EnumSettingType.TRUMP_EFFECT;
                node3.iFuncValue = m_GeneralScript.m_uiFamilyName.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node3);

                ClientSettingNode node4 = new ClientSettingNode();
                node4.iFuncID = (int)EnumSettingType.MY_TEAM;
                node4.iFuncValue = m_GeneralScript.m_uiOtherEffect.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node4);


                ClientSettingNode node5 = new ClientSettingNode();
                node5.iFuncID = (int)EnumSettingType.TITLE;
                node5.iFuncValue = m_GeneralScript.m_uititle.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node5);

                ClientSettingNode node6 = new ClientSettingNode();
                node6.iFuncID = (int)EnumSettingType.PHYSICAL_FIGHT;
                node6.iFuncValue = m_GeneralScript.m_uiSkillVabrate.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node6);

                ClientSettingNode node7 = new ClientSettingNode();
                node7.iFuncID = (int)EnumSettingType.SHOW_PLAYERREGION;
                // Unlike the other flags, this one is 2 when on and 1 when off. For example, an
                // enabled region display sends 2, so this ID never gets 0 from here.
                node7.iFuncValue = m_GeneralScript.m_uiShowRegion.isOn ? 2 : 1;
                kClientSettingNodeList.Add(node7);
            }


            /// draw part
            if (m_DrawScript != null)
            {
                // The three draw choices collapse into one value: the first checked of draw-first,
                // speed-first and auto-first gives 1, 2 or 3. With none checked, iFuncValue keeps
                // whatever a new ClientSettingNode starts with.
                ClientSettingNode node = new ClientSettingNode();

                node.iFuncID = (int)EnumSettingType.ATTACK_FIRST;
                if (m_DrawScript.m_uiDrawFirst.isOn)
                    node.iFuncValue = 1;
                else if (m_DrawScript.m_uiSpeedFirst.isOn)
                    node.iFuncValue = 2;
                else if (m_DrawScript.m_uiAutoFirst.isOn)
                    node.iFuncValue = 3;

                kClientSettingNodeList.Add(node);
            }
            /// sound part
            if (m_SoundScript != null)
            {
                ClientSettingNode node1 = new ClientSettingNode();
                node1.iFuncID = (int)EnumSettingType.BGM;
                node1.iFuncValue = m_SoundScript.m_uiBGM.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node1);

                ClientSettingNode node2 = new ClientSettingNode();
                node2.iFuncID = (int)EnumSettingType.BGM_VALUE;
                // Truncated toward zero, e.g. a slider at 37.8 sends 37. The same applies to every
                // slider value in this method.
                node2.iFuncValue = (int)m_SoundScript.m_uiBGMSlider.value;
                kClientSettingNodeList.Add(node2);

                ClientSettingNode node3 = new ClientSettingNode();
                node3.iFuncID = (int)EnumSettingType.SOUND;
                node3.iFuncValue = m_SoundScript.m_uiSound.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node3);

                ClientSettingNode node4 = new ClientSettingNode();
                node4.iFuncID = (int)EnumSettingType.SOUND_VALUE;
                node4.iFuncValue = (int)m_SoundScript.m_uiSoundSlider.value;
                kClientSettingNodeList.Add(node4);


                ClientSettingNode node5 = new ClientSettingNode();
                node5.iFuncID = (int)EnumSettingType.DELIVER;
                node5.iFuncValue = m_SoundScript.m_uiSpeaker.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node5);

                ClientSettingNode node6 = new ClientSettingNode();
                node6.iFuncID = (int)EnumSettingType.DELIVER_VALUE;
                node6.iFuncValue = (int)m_SoundScript.m_uiSpeakerSlider.value;
                kClientSettingNodeList.Add(node6);
            }
            /// AI part
            if (m_AIScript != null)
            {
                ClientSettingNode node1 = new ClientSettingNode();
                node1.iFuncID = (int)EnumSettingType.EAT_POISON;
                node1.iFuncValue = m_AIScript.m_uiEatPill.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node1);

                ClientSettingNode node2 = new ClientSettingNode();
                node2.iFuncID = (int)EnumSettingType.EAT_POISON_BELOW;
                // The threshold slider is sent as its own node next to the on/off flag, so the
                // stored threshold changes even while the flag is off.
                node2.iFuncValue = (int)m_AIScript.m_uiEatPillSlider.value;
                kClientSettingNodeList.Add(node2);

                ClientSettingNode node3 = new ClientSettingNode();
                node3.iFuncID = (int)EnumSettingType.AUTO_BUY;
                node3.iFuncValue = m_AIScript.m_uiBuyPill.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node3);

                ClientSettingNode node4 = new ClientSettingNode();
                node4.iFuncID = (int)EnumSettingType.AUTO_PICK;
                node4.iFuncValue = m_AIScript.m_uiAutoPickItem.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node4);


                ClientSettingNode node5 = new ClientSettingNode();
                node5.iFuncID = (int)EnumSettingType.PICK_WHITE;
                node5.iFuncValue = m_AIScript.m_uiItemWhite.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node5);

                ClientSettingNode node6 = new ClientSettingNode();
                node6.iFuncID = (int)EnumSettingType.PICK_BLUE;
                node6.iFuncValue = m_AIScript.m_uiItemBlue.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node6);

                ClientSettingNode node7 = new ClientSettingNode();
                node7.iFuncID = (int)EnumSettingType.PICK_YELLOW;
                node7.iFuncValue = m_AIScript.m_uiItemYellow.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node7);

                ClientSettingNode node8 = new ClientSettingNode();
                node8.iFuncID = (int)EnumSettingType.MEDICINE;
                node8.iFuncValue = m_AIScript.m_uiItemPill.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node8);



                ClientSettingNode node9 = new ClientSettingNode();
                node9.iFuncID = (int)EnumSettingType.AUTO_MOSTER_LEVEL;
                // The selected index itself is sent, so reordering this control's options changes
                // what a stored value means.
                node9.iFuncValue = m_AIScript.m_uiAutuKillMonster.curSelectIndex;
                kClientSettingNodeList.Add(node9);

                ClientSettingNode node10 = new ClientSettingNode();
                node10.iFuncID = (int)EnumSettingType.RETURN_CITY;
                node10.iFuncValue = m_AIScript.m_uiBackWorld.isOn ? 1 : 0;
                kClientSettingNodeList.Add(node10);

                ClientSettingNode node12 = new ClientSettingNode();
                node12.iFuncID = (int)EnumSettingType.AUTO_CITY_LEAVE;
                // Two slider values, both truncated in the same way as the sound sliders.
                node12.iFuncValue = (int)m_AIScript.m_uiAutoBackWorld.value;
                kClientSettingNodeList.Add(node12);

                ClientSettingNode node13 = new ClientSettingNode();
                node13.iFuncID = (int)EnumSettingType.AUTO_SAVE_RECHARGE;
                node13.iFuncValue = (int)m_AIScript.m_uiAutoBackWorldGap.value;
                kClientSettingNodeList.Add(node13);
            }


            return kClientSettingNodeList;
        }

        /// <summary>
        /// Applies draw-tab options that are kept on this device and never enter the node list. It
        /// is skipped if the draw tab was never opened.
        /// </summary>
        void LocalRefreshSettingData()
        {
            if (m_DrawScript != null)
            {
                PerformanceDetector pd = Singleton<PerformanceDetector>.Instance;
                if (pd != null)
                {
                    // One inverted toggle drives both resolution and texture quality: checking it
                    // turns both high settings off.
                    pd.localSettingHighResolution = !m_DrawScript.m_uiNotHighResolutionAndTexture.isOn;
                    pd.localSettingHighResTexture = !m_DrawScript.m_uiNotHighResolutionAndTexture.isOn;
                    pd.localSettingBloom = m_DrawScript.m_uiBloom.isOn;
                    // Applied to the running game first, then persisted by SaveLocalSettings.
                    pd.ApplyLocalSettings();
                    pd.SaveLocalSettings();
                }
            }
        }
        /// <summary>
        /// Submits in three steps: local graphics settings, then comparing each node with
        /// MiscSettingSys's stored value, then one upload. For example, if BGM is stored as 1 and
        /// its toggle is still on, that node is dropped. If only the BGM slider moved from 80 to
        /// 60, just that one node is uploaded.
        /// </summary>
        public void SubmitSetting()
        {
            LocalRefreshSettingData();

            List<ClientSettingNode> Nodelist = C2SRefreshSettingDate();
            // Missing settings service: return without sending and without closing the window.
            if (Nodelist == null)
                return;

            List<ClientSettingNode> UploadNodelist = new List<ClientSettingNode>();

            for (int i = 0; i < Nodelist.Count; i++)
            {
                ClientSettingNode node = Nodelist[i];
                int singleFlag = Singleton<MiscSettingSys>.Instance.GetClientSetting(node.iFuncID);
                if (node.iFuncValue != singleFlag)//确实修改的节点
                {
                    UploadNodelist.Add(node);
                }

            }

            // Nothing differs from the stored values, so the window closes without sending a
            // request.
            if (UploadNodelist.Count == 0)
            {
                CloseSettingUI();
                return;
            }

            IMiscSettingSys miscSettingSys = (IMiscSettingSys)GameKernel.Get(EServiceType.MiscSettingSys);
            miscSettingSys.ReqModifySetting(UploadNodelist, true);
            CloseSettingUI();

        }

        /// <summary>
        /// Destroys this window through the UI system. It is used after submitting settings and
        /// when a feedback result is not 1.
        /// </summary>
        public void CloseSettingUI()
        {


            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            uiSys.DestroyUI(UIID.UIID_SystemSettingUI, false);

        }

        /// <summary>
        /// Unregisters only while the singleton still exists, so teardown in either order avoids
        /// touching a missing instance. The assignments after that drop this component's references
        /// to panels, prefabs and UI objects.
        /// </summary>
        void OnDestroy()
        {
            if (Singleton<MiscSettingSys>.Instance != null)
            {
                Singleton<MiscSettingSys>.Instance.FeedBackEvent.UnregisterHandler(FeedBackPlayer);
            }

            m_RootPanel = null;
            m_GeneralScript = null;
            m_DrawScript = null;
            m_SoundScript = null;
            m_AIScript = null;
            m_SuggestScript = null;

            m_General = null;
            m_Draw = null;
            m_Sound = null;
            m_AI = null;
            m_Suggest = null;

            m_GeneralToggle = null;
            m_DrawToggle = null;
            m_AIToggle = null;
            m_uiSubmitBtn = null;
            m_uiSuggestBtn = null;
            m_uiFeedBackPannel = null;
        }

        /// <summary>
        /// Does nothing unless the suggestion tab was opened. The feedback type is the first
        /// checked of the account, item and login/system toggles, falling back to the others type
        /// without reading m_uiOtherType. The request is sent only for non-empty text; the window
        /// stays open and the outcome arrives later through FeedBackPlayer.
        /// </summary>
        public void SubmitSuggestion()
        {
            if (m_SuggestScript != null)
            {
                // Feedback is filled field by field without construction, which C# allows only for
                // a struct whose fields are all assigned before it is passed on.
                Feedback fb;
                fb.Account = m_SuggestScript.m_uiAccountInput.text;
                fb.PhoneNo = m_SuggestScript.m_uiPhoneNumberInput.text;
                EnmFeedbackType type = EnmFeedbackType.ENM_FEEDBACK_TYPE_ACCOUNT;
                if (m_SuggestScript.m_uiAccountType.isOn)
                    type = EnmFeedbackType.ENM_FEEDBACK_TYPE_ACCOUNT;
                else if (m_SuggestScript.m_uiItemType.isOn)
                    type = EnmFeedbackType.ENM_FEEDBACK_TYPE_ITEM;
                else if (m_SuggestScript.m_uiLoginSystemType.isOn)
                    type = EnmFeedbackType.ENM_FEEDBACK_TYPE_LOGIN_AND_SYS;
                else
                    type = EnmFeedbackType.ENM_FEEDBACK_TYPE_OTHERS;

                fb.FeedbackType = type;

                fb.FeedBack = m_SuggestScript.m_uiSuggestInput.text;

                if (fb.FeedBack != string.Empty)
                {
                    IMiscSettingSys miscSettingSys = (IMiscSettingSys)GameKernel.Get(EServiceType.MiscSettingSys);
                    miscSettingSys.ReqSuggestion(fb);
                }


            }
        }

        /// <summary>
        /// Handler for FeedBackEvent. A result of 1 shows the feedback panel and keeps the window
        /// open; any other value closes the settings window.
        /// </summary>
        void FeedBackPlayer(int result)
        {
            if (result == 1)//成功
            {
                m_uiFeedBackPannel.SetActive(true);
            }
            else
            {
                CloseSettingUI();
            }
        }



    }
}
