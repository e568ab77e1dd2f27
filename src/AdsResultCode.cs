/// <summary>
/// ve的邓控制
/// 目前已定义了
/// kAdsReceived     = 0, ///< Ad successfully received. 接收到广告信B
/// kAdsShown        = 1, ///< Ad successfully shown. 告是成功@示
/// kAdsDismissed    = 2, ///< Ad dismissed. 告消麄z查到已经被九厦
/// kPointsSpendSucceed = 3,
/// kPointsSpendFailed = 4,
/// kNetworkError           = 5, ///< W路邓阽e`
/// kUnknownError           = 6  ///< 未知e`
/// </summary>
public enum AdsResultCode
{
    kAdsReceived     = 0, ///< Ad successfully received. 接到告信B
    kAdsShown        = 1, ///< Ad successfully shown. 广告是成功@示
    kAdsDismissed    = 2, ///< Ad dismissed. 告消
    kPointsSpendSucceed = 3,
    kPointsSpendFailed = 4,
    kNetworkError          = 5, ///< W路邓阽e`
    kUnknownError          = 6  ///< 未知邓阽e`
}
