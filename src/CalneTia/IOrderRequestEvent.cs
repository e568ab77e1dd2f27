namespace CalneTia
{
    /// <summary>
    /// 向游戏服务器请求订单的结果
    /// </summary>
    public interface IOrderRequestEvent
    {
        /// <summary>
        /// 服务器给出了订单号
        /// </summary>
        void RequestOK(OrderInfo order);

        /// <summary>
        /// 请求失败或服务器拒绝
        /// </summary>
        void RequestFail(string msg);
    }
}
