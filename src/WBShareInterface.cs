using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// iOS share bridge: the native function is linked into the iPhone build ("__Internal").
/// </summary>
public class WBShareInterface
{
    [DllImport("__Internal")]
    private static extern void _SendSMS(string msg);

    /// <summary>
    /// Opens the phone's message composer with msg. Only an iPhone build has the native side.
    /// </summary>
    public static void SendSMS(string msg)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _SendSMS(msg);
        }
    }
}
