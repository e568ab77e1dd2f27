using System;

/// <summary>
/// Callbacks that the network replies call back into the open screens: the invite window's
/// inviter text after an invite code is set, and the dog-soul count of the dog detail window.
/// A screen sets the callback; the reply calls it when it is set.
/// </summary>
public class NetBehavior
{
    public delegate void RefreshDogSoulNumHandler(int dogsoulnum);

    public static Action RefreshInviteWindowEvent;

    public RefreshDogSoulNumHandler FunctionRefreshDogSoulNum;

    static NetBehavior sInstance;
    public static NetBehavior instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetBehavior();
            }
            return sInstance;
        }
    }
}
