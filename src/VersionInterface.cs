/*
 * Hands a mailto link or a rating page URL to the platform through Application.OpenURL.
 */
using UnityEngine;

/// <summary>
/// 设置里用到的外部功能: 写反馈邮件, 打开评分页
/// </summary>
public static class VersionInterface
{
    public static void SendEmail(string address)
    {
        // The address is appended exactly as given, without any escaping.
        Application.OpenURL("mailto:" + address);
    }

    public static void Mark(string url)
    {
        Application.OpenURL(url);
    }
}
