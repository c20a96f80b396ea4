using System.Collections.Generic;

namespace CyteTia
{
    /// <summary>
    /// 新手引导组信息。
    /// </summary>
    public class NewGuideGroupInfo
    {
        /// <summary>
        /// 新手引导组Id 。
        /// </summary>
        public uint GroupId;
        /// <summary>
        /// 新手引导组信息列表。
        /// </summary>
        public List<NewGuideInfo> GuideList;
        /// <summary>
        /// 新手引导组状态。
        /// </summary>
        public GuideState State;
    }
}
