using UnityEngine;

/// <summary>
/// The kennel screen (adopting dogs). NetControl hands it the failure of a dog purchase.
/// </summary>
public class UIKennel : UIBase
{
    private static UIKennel sInstance = null;
    public static UIKennel instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(UIKennel)) as UIKennel;
            }
            return sInstance;
        }
    }

    public override void Init()
    {
        sInstance = this;
    }

    // 买狗失败: 关掉等待, 显示原因
    public void BuyDogFail(string ErrorMsg)
    {
        OPCloseConectingWaiting(false, false);
        MyExceptionManager.instance.ShowOneMessageToScreen(ErrorMsg);
    }
}
