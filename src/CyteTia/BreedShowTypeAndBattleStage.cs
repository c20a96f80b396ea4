/*
 * Both enums start at 1, so a zero value matches no named member.
 */
using System;


namespace CyteTia
{
    #region Util

    public enum BreedShowType
    {
        Single = 1,
        A = 2,
        B = 3,
    }


    public enum BattleStage
    {
        enroll = 1,
        group = 2,
        postGroup = 3,
        knockout = 4,
        postKnockout = 5,
    }

    #endregion
}
