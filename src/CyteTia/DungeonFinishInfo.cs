namespace CyteTia
{
    /// <summary>
    /// 副本战报
    /// </summary>
    public class DungeonFinishInfo
    {
        /// <summary>
        /// True when the dungeon was won.
        /// </summary>
        public bool bWin;            //是否胜利
        /// <summary>
        /// Settlement report; its concrete type depends on the dungeon.
        /// </summary>
        public object oInfo;	    //副本结算战报结构体
    }
}
