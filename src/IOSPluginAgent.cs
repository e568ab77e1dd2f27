using System;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// iOS 原生插件的入口。原生端以消息调用本物体的 OnDownLoadCommunityApp。
/// </summary>
public class IOSPluginAgent : MonoBehaviour
{
    /// <summary>
    /// 原生端请下载社区应用
    /// </summary>
    public static event Action DownLoadCommunityAppEvent;

    [DllImport("__Internal")]
    private static extern void _openAppStore();

    /// <summary>
    /// 打开 App Store 的社区应用页 (只在 iPhone 上)。
    /// </summary>
    public static void OpenAppStore()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            _openAppStore();
    }

    public void OnDownLoadCommunityApp(string msg)
    {
        if (DownLoadCommunityAppEvent != null) DownLoadCommunityAppEvent();
    }
}
