/*
 * Gives one shared world message bar, found in the scene on first use, and lets callers show or
 * hide it through IsUse.
 */
using UnityEngine;

/// <summary>
/// 世界消息条; 家长控制关掉聊天时不用 (IsUse 为 false 时隐藏)
/// </summary>
public class UIWMessageBar : MonoBehaviour
{
    static UIWMessageBar sInstance = null;
    public static UIWMessageBar instance
    {
        get
        {
            if (sInstance == null)
            {
                // Searched again whenever the cached reference is null, for example after the bar
                // was destroyed.
                sInstance = FindObjectOfType(typeof(UIWMessageBar)) as UIWMessageBar;
            }
            return sInstance;
        }
    }

    public bool IsUse
    {
        // Write-only; it just activates or deactivates the bar's object.
        set { gameObject.SetActive(value); }
    }
}
