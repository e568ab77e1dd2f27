/*
 * Callbacks that a share or invite reports to: success, failure with a reason text, or
 * cancellation.
 */
namespace CalneTia
{
    /// <summary>
    /// 分享与邀请的结果回调
    /// </summary>
    public interface IShareResult
    {
        void OnShareSuccess();

        void OnShareFail(string reason);

        void OnShareCancel();

        void OnInviteSuccess();

        void OnInviteFail(string reason);

        void OnInviteCancel();
    }
}
