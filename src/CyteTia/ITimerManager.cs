/*
 * Registers countdown and interval timers keyed by EnmTimerID. Lua callers use an int id instead
 * and pass a table, a function and an argument table. Timers are found by id plus an optional
 * name; their current or remaining time can be read or reset, and the ones marked to show can be
 * listed.
 */
using System;
using System.Collections.Generic;
using bralevan;

namespace CyteTia
{
    public interface ITimerManager
    {
        event Action<EnmTimerID> OnSrvNotifyCountDownTimeFinshedEvent;
        FastEvent<mNtyCountdontTimerHander> OnNotifyCountDownTimeEvent { get; }

        /// <summary>
        /// fTime defaults to 0 for countdowns, but interval timers must be given a time. szName
        /// defaults to null, the same default that UnRegisterTimer and isHaveTimer use.
        /// </summary>
        void RegistCountDownTimer(EnmTimerID eID, TimerDelegate deletegateParam, object para, float fTime = 0f, 
            bool bShow = false, string szName = null);
        void RegistOrUpdateCountDownTimer(EnmTimerID eID, TimerDelegate deletegateParam, object para, float fTime = 0f, 
            bool bShow = false, string szName = null);
        void RegistIntervalTimer(EnmTimerID eID, TimerDelegate deletegateParam, object para, float fTime);
        void UnRegisterTimer(EnmTimerID eID, string szName = null);

        void RegistCountDownTimerForLua(int eID, LuaInterface.LuaTable selfTable, LuaInterface.LuaFunction luaFunc, LuaInterface.LuaTable paraTable, float fTime, bool bShow = false, string szName = null);
        void RegistIntervalTimerForLua(int id, LuaInterface.LuaTable selfTable, LuaInterface.LuaFunction luaFunc, LuaInterface.LuaTable paraTable, float fTime);
        /// <summary>
        /// Unlike UnRegisterTimer, the Lua variant requires a name argument.
        /// </summary>
        void UnRegisterTimerForLua(int id, string szName);

        List<CountDownTimer> GetShowedTimerList();
        float GetCurrTime(EnmTimerID eID, EnmTimerType eType);
        float GetCurrLeftTime(EnmTimerID eID);
        bool SetCurrLeftTime(EnmTimerID eID, float fRemainTime, string name = null);
        bool isHaveTimer(EnmTimerID eID, string name = null);

        void RegistGetTime(GetTimeDelegate getTime);
        void UnRegistGetTime(GetTimeDelegate getTime);

        CountDownTimeConfig GetCountDownTimeConfig(int id);

        bool bInTimerSheildMode { get; }
    }
}
