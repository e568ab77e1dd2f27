/*
 * Captures the current screen into a texture, shows it on the nursery's photo window as it flies
 * in, and frees that texture when the photo is discarded.
 */
using UnityEngine;

/// <summary>
/// 育婴室拍照：和 UINursery 挂在同一物体上，由 SendMessage("takePhoto") / ("DestoryPhoto") 调用。
/// 拍照把当前屏幕截成图放到照片窗口的底图 PhotoBG 上，再飞入照片窗口（飞出由 UINursery 做）。
/// </summary>
public class ScreenPhoto : MonoBehaviour
{
    Texture2D photo;

    void takePhoto()
    {
        UINursery nursery = GetComponent<UINursery>();
        photo = new Texture2D(Screen.width, Screen.height);
        // ReadPixels copies from the active render target, so the capture holds whatever is drawn
        // at call time.
        photo.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        photo.Apply();
        nursery.PhotoBG.SetTexture(photo);
        nursery.PhotoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.FLY_IN_LEFT_TO_RIGHT);
    }

    void DestoryPhoto()
    {
        // A texture created at runtime is not freed by garbage collection, so it is destroyed
        // here.
        Destroy(photo);
        photo = null;
    }
}
