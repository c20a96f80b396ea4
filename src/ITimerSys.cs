/*
 * Timer service contract in the global namespace, close to CyteTia.ITimerManager but without
 * events, Lua variants or shield mode. Here GetCurrTime takes a bTotalTime flag, defaulting to
 * true, instead of an EnmTimerType.
 */
using System.Collections.Generic;
using bralevan;
using CyteTia;

interface ITimerSys
{
    void RegistCountDownTimer(EnmTimerID eID, TimerDelegate deletegateParam, object para, float fTime = 0f, bool bShow = false, string szName = null);
    void RegistOrUpdateCountDownTimer(EnmTimerID eID, TimerDelegate deletegateParam, object para, float fTime = 0f, bool bShow = false, string szName = null);
    void RegistIntervalTimer(EnmTimerID eID, TimerDelegate deletegateParam, object para, float fTime);
    void UnRegisterTimer(EnmTimerID eID, string szName = null);
    List<CyteTia.CountDownTimer> GetShowedTimerList();
    float GetCurrTime(EnmTimerID eID, bool bTotalTime = true);
    float GetCurrLeftTime(EnmTimerID eID);
    bool SetCurrLeftTime(EnmTimerID eID, float fRemainTime, string name = null);
    bool isHaveTimer(EnmTimerID eID, string name = null);

    /// <summary>
    /// RegistGetTime and UnRegistGetTime take the same GetTimeDelegate type, so removal needs a
    /// delegate equal to the one registered.
    /// </summary>
    void RegistGetTime(GetTimeDelegate getTime);

    void UnRegistGetTime(GetTimeDelegate getTime);

    bralevan.CountDownTimeConfig GetCountDownTimeConfig(int id);
}
