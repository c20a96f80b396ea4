/*
 * Carries the settings for one message box as public fields with no behaviour of its own. These
 * are the message text and box type, a C# and a Lua callback for each of the OK, Cancel, middle OK
 * and no-remind toggle actions, per-button parameters and labels, and options for full screen, a
 * quit button, a countdown and a load-complete callback.
 */
using System;
using net;
using CyteTia.LuaInterface;

namespace CyteTia
{
    public class MessageBoxUI
    {
        public string notification;
        public ENMMessageBoxType msgboxType;
        public MessageboxCallBack OKcallBack;
        public MessageboxCallBack CancelCallBack;
        public MessageboxCallBack MidOKCallBack;
        public MessageboxCallBack NoRemindToggleCallBack;
        public Action OkAction;

        /// <summary>
        /// Lua counterparts of the C# callbacks above, one for each button plus the no-remind
        /// toggle.
        /// </summary>
        public LuaFunction OKLuaCallback;
        public LuaFunction CancelLuaCallback;
        public LuaFunction MidOKLuaCallback;
        public LuaFunction NoRemindToggleLuaCallback;

        /// <summary>
        /// Lua tables for the OK, Cancel and middle OK buttons, alongside the object parameters
        /// below used by C# callers.
        /// </summary>
        public LuaTable LuaOKPara;
        public LuaTable LuaCancelPara;
        public LuaTable LuaMidOKPara;
        public LuaTable LuaCallTable;

        public object OKpara;       //在需要返回数据给调用者的时候用，非中间按钮需要数据返回的可以用OKpara或CancelPara来处理
        public object Cancelpara;       //在需要返回数据给调用者的时候用，非中间按钮需要数据返回的可以用OKpara或CancelPara来处理
        public object MidOKpara;    //在需要返回数据给调用者的时候用，非中间按钮需要数据返回的可以用OKpara或CancelPara来处理
        public bool bFullScreen;
        public bool bQuit;      //退出按钮，退出后，不对该backid进行消耗
        public bool bNoRemind;     //显示不再提示
        public bool NoRemindToggleIsOn;
        public bool bCountDown;
        public int countDownTime;
        public UILoadOKDelegate loadok;
        public object loadokPara;
        public uint uiGameTextID;

        public string OKText;
        public string CancelText;
        public string MidOKText;
    }
}
