using pelnelix;

namespace CyteTia
{
    /// <summary>
    /// 新手引导信息。
    /// </summary>
    public class NewGuideInfo
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="id">新手引导信息Id 。</param>
        /// <param name="state">新手引导状态。</param>
        /// <param name="meta">新手引导数据。</param>
        public NewGuideInfo(uint id, GuideState state, NewGuideMeta meta)
        {
            Id = id;
            State = state;
            Meta = meta;
        }

        /// <summary>
        /// 新手引导信息Id 。
        /// </summary>
        public uint Id
        {
            get;
            private set;
        }
        /// <summary>
        /// 新手引导状态。
        /// </summary>
        public GuideState State
        {
            // Writable so the runtime can advance the step's state, while Id and Meta stay fixed
            // after construction.
            get;
            set;
        }
        /// <summary>
        /// 新手引导数据。
        /// </summary>
        public NewGuideMeta Meta
        {
            get;
            private set;
        }

        /// <summary>
        /// 引导是否开启强制模式。
        /// </summary>
        public bool IsForceGuide()
        {
            // Only the value 1 counts as forced; any other value is non-forced. Throws if Meta was
            // constructed as null.
            return Meta.bForce == 1;
        }
    }
}
