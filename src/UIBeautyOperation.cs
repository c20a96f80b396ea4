/*
 * Shows either the IBeautySys chat log or its answer records as formatted rich-text lines in one
 * scrolling list, and drives the voice microphone from a slider. Init resolves the services and
 * subscribes to both message events. The two receivers append only while their toggle flag is set,
 * and switching a toggle on rebuilds the list from the service's full stored history. Both convert
 * methods turn service records into display strings before they reach the list, and OnDestroy
 * removes the subscriptions added in Init.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using pelnelix;
using CyteTia.Framework;

public class UIBeautyOperation : MonoBehaviour
{
    /// <summary>
    /// Passed to ClearRedundantFixedItem before each append made by the two receivers.
    /// </summary>
    public const int            MAX_FIXED_MSG           = 50;                       // 最大固定消息条数

    public DynamicScrollContent m_DynamicScrollContent;
    public UnityEngine.UI.Slider           m_MicToggle;

    /// <summary>
    /// Chat display starts on and answer display off; Init resets both flags to these values.
    /// </summary>
    private bool                m_IsMsgToggleOn     = true;
    private bool                m_IsAnswerToggleOn  = false;
    private IVoiceSystem        m_VoiceSystem       = null;
    private IBeautySys          m_BeautySys         = null;
    private AnswerQuestionsSys  m_AnswerQuestionSys = null;

    //----------------------------------------------------------
    // interface
    public void Init()
    {
        m_VoiceSystem           = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
        m_BeautySys             = GameKernel.Get<IBeautySys>(EServiceType.BeautySys);
        m_AnswerQuestionSys     = (AnswerQuestionsSys)GameKernel.Get(EServiceType.AnswerQuestionsSys);

        m_IsMsgToggleOn         = true;
        m_IsAnswerToggleOn      = false;
        // Slider value 1 stands for a closed microphone and 0 for an open one, matching how
        // OnMicToggleValueChanged reads it.
        m_MicToggle.value       = !m_VoiceSystem.IsMicOpened ? 1 : 0;

        if (m_BeautySys != null)
        {
            // 注册回调
            m_BeautySys.m_OnReceiveBeautyMsg    += _OnReceiveBeautyMsg;
            m_BeautySys.m_OnReceiveBeautyAnswer += _OnReceiveBeautyAnswer;

            // 显示已经存在的聊天记录
            if ((m_BeautySys.msgOfBeauty != null) && (m_BeautySys.msgOfBeauty.Count > 0) && m_IsMsgToggleOn)
            {
                // Because m_IsMsgToggleOn was just set to true, only a null or empty history skips
                // this initial fill.
                List<string> intermediatedMsgList = ConvertBeautyMsg(m_BeautySys.msgOfBeauty);
                m_DynamicScrollContent.AppendData(intermediatedMsgList);
                m_DynamicScrollContent.SetScrollValue(Vector2.zero, 0);
            }
        }
    }

    void OnDestroy()
    {
        if (m_BeautySys != null)
        {
            m_BeautySys.m_OnReceiveBeautyMsg    -= _OnReceiveBeautyMsg;
            m_BeautySys.m_OnReceiveBeautyAnswer -= _OnReceiveBeautyAnswer;
        }
        
        m_DynamicScrollContent  = null;
        m_MicToggle             = null;
    }

    //----------------------------------------------------------
    // replayers
    List<string> ConvertBeautyMsg(List<BeautyMsg> beauMsgList)
    {
        // Returns null for null input; an empty input gives an empty list.
        if (beauMsgList == null) { return null; }

        // Placeholders are time, server name and role name, then the content on its own line; the
        // time uses the 24-hour HH:mm:ss pattern, so it reads 14:05:09 rather than 2:05:09 PM.
        string signature    = @"<color=#ff0000>{0} [{1}][{2}]:</color>" + System.Environment.NewLine + @"{3}";
        var msgList         = new List<string>(beauMsgList.Count);
        for (int i = 0; i < beauMsgList.Count; i++)
        {
            BeautyMsg msg = beauMsgList[i];
            msgList.Add(string.Format(signature, 
                                      msg.m_MsgTime.ToString("HH:mm:ss"), 
                                      msg.m_SvrName, 
                                      msg.m_RoleName,
                                      msg.m_Content));
        }

        return msgList;
    }

    List<string> ConvertBeautyAnswer(List<BeautyAnswer> answerList)
    {
        if (answerList == null) { return null; }

        string format = @"<color=#ff0000>{0} 第{1}題:</color>" + 
                        System.Environment.NewLine + @"<color=#eebe27>{2}</color>" + 
                        System.Environment.NewLine + @"<color=#00ff00>(答案{3}:{4})</color>";
        List<string> converLst = new List<string>();
        for (int i = 0; i < answerList.Count; i++)
        {
            BeautyAnswer ba = answerList[i];
            // Records whose question config cannot be found are logged and skipped, so the result
            // can be shorter than the input.
            ClientAnswerConf answerConf = m_AnswerQuestionSys.GetQusetionConfByID(ba.m_AnswerId);
            if (answerConf == null)
            {
                CyteTia.Debug.Error("UIBeautyOperation.ConvertBeautyAnswer: answerConf {0} not found.", ba.m_AnswerId);
                continue;
            }

            string question = m_AnswerQuestionSys.m_questionConfBinStringTable.GetStringByID(answerConf.QuestionName);
            int userChooseIndex = 0;
            // Finds the position in m_AiSelect that holds the right answer's number. The last
            // match wins, and 0 is kept when nothing matches. Example: m_AiSelect {3,1,4,2} with
            // RightAswer 4 gives index 2, which is shown as C.
            for (int j = 0; j < ba.m_AiSelect.Length; j++)
            {
                if (ba.m_AiSelect[j] == answerConf.RightAswer)
                {
                    userChooseIndex = j;
                }
            }
            string userChooseABCD = GetABCDBySeq(userChooseIndex);
            // RightAswer is one-based here, so a value of 4 reads Answers[3].
            string answerUser = StringUtility.UTF8BytesToString(ref answerConf.Answers[answerConf.RightAswer - 1]);
            converLst.Add(string.Format(format,
                                        ba.m_AnswerTime.ToString("HH:mm:ss"),
                                        ba.m_AnswerSeqId,
                                        question,
                                        userChooseABCD,
                                        answerUser));
        }
        return converLst;
    }

    /// <summary>
    /// Maps 0 to 3 onto A to D; any other value gives null, which string.Format prints as an empty
    /// string.
    /// </summary>
    string GetABCDBySeq(int seq)
    {
        switch(seq)
        {
            case 0: return "A";
            case 1: return "B";
            case 2: return "C";
            case 3: return "D";
        }
        return null;
    }

    //----------------------------------------------------------
    // receivers
    private void _OnReceiveBeautyMsg(List<BeautyMsg> beauMsgList)
    {
        // Incoming chat is dropped, not queued, while the chat toggle is off; switching the toggle
        // back on rebuilds the list from m_BeautySys.msgOfBeauty instead.
        if ((beauMsgList != null) && (beauMsgList.Count > 0) && m_IsMsgToggleOn)
        {
            List<string> intermediatedMsgLst = ConvertBeautyMsg(beauMsgList);
            // Runs before AppendData, so the trim sees the list as it was before this batch
            // arrived.
            m_DynamicScrollContent.ClearRedundantFixedItem(MAX_FIXED_MSG);
            m_DynamicScrollContent.AppendData(intermediatedMsgLst);
            m_DynamicScrollContent.SetScrollValue(Vector2.zero, 0.15f);
        }
    }

    private void _OnReceiveBeautyAnswer(List<BeautyAnswer> answerMsgList)
    {
        if ((answerMsgList != null) && (answerMsgList.Count > 0) && m_IsAnswerToggleOn)
        {
            List<string> intermediatedMsgLst = ConvertBeautyAnswer(answerMsgList);
            m_DynamicScrollContent.ClearRedundantFixedItem(MAX_FIXED_MSG);
            m_DynamicScrollContent.AppendData(intermediatedMsgLst);
            m_DynamicScrollContent.SetScrollValue(Vector2.zero, 0.15f);
        }
    }

    //-----------------------------------------------------------
    // callbacks
    public void OnMsgToggleValueChanged(bool isOn)
    {
        // Both toggles share one list. Turning either toggle on replaces the whole list with that
        // toggle's history, and turning one off leaves the list as it is. The flags are
        // independent, so with both on, both receivers append to the same list.
        m_IsMsgToggleOn = isOn;
        if (m_IsMsgToggleOn == true)
        {
            List<string> intermediatedMsgLst = ConvertBeautyMsg(m_BeautySys.msgOfBeauty);
            m_DynamicScrollContent.ResetData(intermediatedMsgLst);
            m_DynamicScrollContent.SetScrollValue(Vector2.zero, 0.15f);
        }
    }

    public void OnAnswerToggleValueChanged(bool isOn)
    {
        m_IsAnswerToggleOn = isOn;
        if (m_IsAnswerToggleOn == true)
        {
            List<string> intermediatedMsgLst = ConvertBeautyAnswer(m_BeautySys.answerOfBeauty);
            m_DynamicScrollContent.ResetData(intermediatedMsgLst);
            m_DynamicScrollContent.SetScrollValue(Vector2.zero, 0.15f);
        }
    }

    public void OnMicToggleValueChanged(float fValue)
    {
        if (m_VoiceSystem != null)
        {
            // Rounds the slider value, so 0.6 counts as 1 and closes the microphone; only results
            // of exactly 0 or 1 after rounding have any effect.
            int toggleInt = Mathf.RoundToInt(fValue);
            if (toggleInt == 1)
            {
                m_VoiceSystem.CloseRealtimeVoiceMicrophone(true, true);
            }
            else if (toggleInt == 0)
            {
                m_VoiceSystem.OpenRealtimeVoiceMicrophone(true);
            }
        }
    }

    public void OnCloseBtnClicked()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_BeautyOperation, false);
        }
    }
}
