/*
 * Drives the return-player event window. On start it shows one tab for each activity that
 * BackFlowSys does not report as inactive, titles it, and switches on the first tab that has a
 * Toggle, so that tab starts selected. Selecting a tab hides every BackFlowActCtrl panel and shows
 * the one at the same index; tabs and panels are both indexed by the EnmBackflowActNo value cast
 * to int. BackFlowSys events refresh the open panel and the red dots on tabs. Update counts down
 * the fLeftTime value held on BackFlowSys and redraws the remaining-time label once per whole
 * second.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using pelnelix;
using net;

namespace CyteTia
{
    public class BackFlowMainNewUI : MonoBehaviour
    {
        public Text m_texLeftTime;
        /// <summary>
        /// Indexed by (int)EnmBackflowActNo; a slot may be null, and activities whose number is at
        /// or past the array length get no tab.
        /// </summary>
        public GameObject[] m_objActTypeTabs;
        /// <summary>
        /// Indexed the same way as m_objActTypeTabs, so the tab at index n opens the panel at index
        /// n.
        /// </summary>
        public BackFlowActCtrl[] m_ActTypeCtrls;

        /// <summary>
        /// Stays INVALID until a tab is first checked, so UpdateBackFlowActUI refreshes no panel
        /// before then.
        /// </summary>
        EnmBackflowActNo m_CurrActType = EnmBackflowActNo.ENM_BACKFLOW_ACT_INVALID;

        /// <summary>
        /// Whole seconds last written to the label; the label is rebuilt only when the truncated
        /// countdown differs from this value.
        /// </summary>
        private int lefttimeInSeconds;

        private BackFlowSys sysBackFlow = null;

        /// <summary>
        /// Start, Update and the event handlers use sysBackFlow without a null check, so they
        /// depend on this lookup finding the service.
        /// </summary>
        private void Awake()
        {
            sysBackFlow = GameKernel.Get<BackFlowSys>(EServiceType.BackFlowSys);
            if (sysBackFlow != null)
            {
                sysBackFlow.fUpdateBackFlowActInfo.RegisterHandler(new UpdateBackFlowActInfo(this.UpdateBackFlowActUI));
                sysBackFlow.fBackFlowAwardablActsChanged.RegisterHandler(new BackFlowAwardablActsChanged(this.ShowBackFlowRedPoint));
            }
        }

        /// <summary>
        /// Detaches the same two handler methods that Awake attached, so BackFlowSys events stop
        /// reaching this destroyed component.
        /// </summary>
        private void OnDestroy()
        {
            if(m_objActTypeTabs != null)
            {
                for (int i = 0; i < m_objActTypeTabs.Length; i++ )
                {
                    m_objActTypeTabs[i] = null;
                }

                m_objActTypeTabs = null;
            }

            if(sysBackFlow != null)
            {
                sysBackFlow.fUpdateBackFlowActInfo.UnregisterHandler(new UpdateBackFlowActInfo(this.UpdateBackFlowActUI));
                sysBackFlow.fBackFlowAwardablActsChanged.UnregisterHandler(new BackFlowAwardablActsChanged(this.ShowBackFlowRedPoint));
            }

            m_texLeftTime = null;
            sysBackFlow = null;
        }

        // Use this for initialization
        void Start()
        {
            // Hides every tab first, so only activities reached by the loop below end up visible.
            for(int i = 0; i < m_objActTypeTabs.Length; i++)
            {
                if(m_objActTypeTabs[i] != null)
                {
                    m_objActTypeTabs[i].SetActive(false);
                }
            }

            // Stays true until the first tab that has a Toggle is handled; only that tab gets isOn
            // set, making it the starting selection.
            bool bIniit = true;
            //show flow menu action tab
            foreach (KeyValuePair<EnmBackflowActNo, EnmBackflowActStatus> kv in sysBackFlow.dicActState)
            {
                EnmBackflowActNo actType = kv.Key;
                EnmBackflowActStatus status = kv.Value;
                if (status == EnmBackflowActStatus.ENM_BACKFLOW_ACT_INACTIVE)
                    continue;

                // Example: activity number 2 uses m_objActTypeTabs[2]; numbers at or past the
                // array length, or a null slot, are skipped.
                int index = (int)actType;
                if( index >= m_objActTypeTabs.Length || m_objActTypeTabs[index] == null)
                {
                    continue;
                }

                m_objActTypeTabs[index].SetActive(true);

                //Get the text in the GameObject and set actname
                GameObject textSelObj = m_objActTypeTabs[index].transform.FindChild("Text_Sel").gameObject;
                Text textControlSel = textSelObj.GetComponent<Text>();
                if (textControlSel != null)
                    textControlSel.text = sysBackFlow.GetTabNameByActType(actType);

                GameObject textObj = m_objActTypeTabs[index].transform.FindChild("Text_Nor").gameObject;
                Text textControlNor = textObj.GetComponent<Text>();
                if (textControlNor != null)
                    textControlNor.text = sysBackFlow.GetTabNameByActType(actType);

                Toggle toggle = m_objActTypeTabs[index].GetComponent<Toggle>();
                if (toggle != null)
                {
                    UI_Utl.SetToggleFunc(toggle, (int)actType, OnActTypeTabChange);

                    if(bIniit == true)
                    {
                        toggle.isOn = true;
                    }

                    bIniit = false;
                }
            }

            // Sets the red dots once for the starting state; later changes arrive through the
            // awardable-acts event registered in Awake.
            ShowBackFlowRedPoint();
        }

        /// <summary>
        /// The int argument is the activity number passed to SetToggleFunc. Unchecked calls are
        /// ignored, so only the newly checked tab acts.
        /// </summary>
        void OnActTypeTabChange(bool check, int actType, Toggle tog)
        {
            if(check == false)
            {
                return;
            }

            if( actType >= m_ActTypeCtrls.Length || m_ActTypeCtrls[actType] == null)
            {
                Debug.Error("Wrong ActTypeCtrls");
                return;
            }

            // Hides every panel before showing the chosen one, so only one panel is visible at a
            // time.
            for(int i = 0; i < m_ActTypeCtrls.Length; i++)
            {
                if(m_ActTypeCtrls[i] != null )
                {
                    m_ActTypeCtrls[i].gameObject.SetActive(false);
                }
            }

            BackFlowActCtrl cetCtrl = m_ActTypeCtrls[actType];

            cetCtrl.gameObject.SetActive(true);
            cetCtrl.UpdateBackFlowUI();

            m_CurrActType = (EnmBackflowActNo)actType;
        }

        /// <summary>
        /// Refreshes only the panel of the open tab; other panels are refreshed when their tab is
        /// next checked, because OnActTypeTabChange calls UpdateBackFlowUI.
        /// </summary>
        void UpdateBackFlowActUI(EnmBackflowActNo actType)
        {
            if(actType == m_CurrActType && m_CurrActType != EnmBackflowActNo.ENM_BACKFLOW_ACT_INVALID)
            {
                BackFlowActCtrl ctrl = m_ActTypeCtrls[(int)m_CurrActType];

                ctrl.UpdateBackFlowUI();
            }
        }

        /// <summary>
        /// Applies the same filter as Start: inactive activities and numbers without a tab slot get
        /// no red-dot update.
        /// </summary>
        void ShowBackFlowRedPoint()
        {
            foreach (KeyValuePair<EnmBackflowActNo, EnmBackflowActStatus> kv in sysBackFlow.dicActState)
            {
                EnmBackflowActNo actType = kv.Key;
                EnmBackflowActStatus status = kv.Value;
                if (status == EnmBackflowActStatus.ENM_BACKFLOW_ACT_INACTIVE)
                    continue;

                int index = (int)actType;
                if (index >= m_objActTypeTabs.Length || m_objActTypeTabs[index] == null)
                {
                    continue;
                }

                bool isAwardable = sysBackFlow.HasAwardablActs(actType);
                UI_Utl.ShowRedPoint(m_objActTypeTabs[index].gameObject, isAwardable, 10, 13);
            }
        }

        /// <summary>
        /// Clears the open flag on BackFlowSys before asking the UI system to destroy this window.
        /// </summary>
        public void OnClickClose()
        {
            sysBackFlow.bIsOpenBackFlowUI = false;

            //Get the UI Sys to operate this UI
            IUISys uiCtrl = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiCtrl != null)
            {
                uiCtrl.DestroyUI(UIID.UIID_BackFlowMainUI, false);
            }
        }

        /// <summary>
        /// Counts down the value held on BackFlowSys, so other readers of fLeftTime see the change;
        /// the countdown stops once it reaches zero or below.
        /// </summary>
        void Update()
        {
            if (sysBackFlow.fLeftTime > 0f)
            {
                sysBackFlow.fLeftTime -= Time.deltaTime;
                // Truncation turns 125.7 into 125, so the label is rebuilt at most once per whole
                // second rather than every frame.
                int iLeftTime = (int)sysBackFlow.fLeftTime;
                if (iLeftTime != lefttimeInSeconds)
                {
                    lefttimeInSeconds = iLeftTime;

                    if (m_texLeftTime != null)
                    {
                        // StringUtility formats the day, hour and minute parts from the same
                        // truncated second count, and they are joined with their unit labels.
                        m_texLeftTime.text = StringUtility.GetFormatDayNum((UInt64)sysBackFlow.fLeftTime) + "天"
                            + StringUtility.GetFormatHourNum((UInt64)sysBackFlow.fLeftTime) + "小時"
                            + StringUtility.GetFormatMinuteNum((UInt64)sysBackFlow.fLeftTime) + "分鐘";
                    }
                }
            }
        }
    }
}
