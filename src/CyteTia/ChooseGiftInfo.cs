using System;

namespace CyteTia
{
    /// <summary>
    /// 选择礼包信息类
    /// </summary>
    public class ChooseGiftInfo
    {
        /// <summary>
        /// 包裹类型
        /// </summary>
        public int iBagType;

        /// <summary>
        /// 插槽位置
        /// </summary>
        public int iSlot;

        /// <summary>
        /// 礼包唯一Id
        /// </summary>
        public UInt64 ulGiftId;

        /// <summary>
        /// Holds the bag, slot and unique ID that identify one gift pack the player chooses from.
        /// </summary>
        public ChooseGiftInfo()
        {
        }
    }
}
