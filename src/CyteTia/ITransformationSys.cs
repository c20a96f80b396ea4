namespace CyteTia
{
    /// <summary>
    /// 变身系统接口
    /// </summary>
    public interface ITransformationSys
    {
        /// <summary>
        /// Per-tick or event processing, separate from the explicit start and cancel calls.
        /// </summary>
        void ProcessTransformation();

        /// <summary>
        /// 开始变身
        /// </summary>
        void StartTransformation();

        /// <summary>
        /// 取消变身
        /// </summary>
        void CancelTransformation();
    }
}
