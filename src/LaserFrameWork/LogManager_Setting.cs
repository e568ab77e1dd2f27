namespace LaserFrameWork
{
    public static partial class LogManager
    {
        /// <summary>
        /// 是否开启测试日志
        /// </summary>
        private readonly static bool LOG_TEST = true;
        /// <summary>
        /// 是否开启公共日志
        /// </summary>
        private readonly static bool LOG_COMMON = true;
        /// <summary>
        /// 是否开启警告日志
        /// </summary>
        private readonly static bool LOG_WARNING = true;
        /// <summary>
        /// 是否开启错误日志
        /// </summary>
        private readonly static bool LOG_ERROR = true;
        #region Net
        /// <summary>
        /// 是否开启网络基础日志
        /// </summary>
        private readonly static bool LOG_NET_BASE = true;
        /// <summary>
        /// 是否开启网络消息日志
        /// </summary>
        private readonly static bool LOG_NET_MESSAGE = true;



        #endregion

    }
}
