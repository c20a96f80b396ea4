/*
 * States count up from GS_INITSTATE = 1, so GS_LOGIN is 2 and ENMWLS_MAX is 5.
 */
using System;

namespace CyteTia
{
    #region Enum
    public enum ENMGameState
    {
        GS_NONE = 0,
        GS_INITSTATE = 1,
        GS_LOGIN,
        GS_LOADADVENTURE,	// 进游戏中间浮屏：免费礼包-->prepare界面
        GS_ADVENTURE,
        ENMWLS_MAX,
    }
    #endregion
}
