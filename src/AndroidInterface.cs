using CalneTia;

/// <summary>
/// Android 原生功能，经当前的 Activity 调用；不是 Android 时什么也不做。
/// </summary>
public static class AndroidInterface
{
    /// <summary>
    /// 本地通知: seconds 秒后显示 text。
    /// </summary>
    public static void MakeNotification(string text, int seconds)
    {
        PluginUtils.SafeCall(PluginUtils.UnityActivity, "makeNotification", new object[] { text, seconds });
    }
}
