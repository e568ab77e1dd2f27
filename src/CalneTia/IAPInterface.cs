namespace CalneTia
{
    /// <summary>
    /// 支付渠道: 进行一次支付，结果由渠道的事件通知。
    /// </summary>
    public interface IAPInterface
    {
        void Pay(PurchaseInfo purchase);
    }
}
