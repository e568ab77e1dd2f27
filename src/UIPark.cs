/*
 * Park scene screen whose only wired control, GoHomeBtn in ChangeSceneWindow, resets both cameras
 * and starts loading the house scene.
 */
using UnityEngine;

public class UIPark : UIBase
{
    private static UIPark sInstance = null;
    /// <summary>
    /// Found lazily with FindObjectOfType and cached; stays null until a UIPark exists in the
    /// scene.
    /// </summary>
    public static UIPark instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(UIPark)) as UIPark;
            }

            return sInstance;
        }
    }
    public override void Init()
    {
        base.Init();
        LoadingChangeSceneWindow();
    }
    void LoadingChangeSceneWindow()
    {
        SetButtonMedthod("ChangeSceneWindow", "GoHomeBtn", "GoHomeFunction");
    }
    /// <summary>
    /// Gives the main and EZGUI cameras identical depth, culling mask, orthographic projection and
    /// white background before the house scene starts loading.
    /// </summary>
    void ContextSwitch()
    {
        Camera cameraMain = GameObject.Find("Main Camera").camera;
        cameraMain.depth = 1;
        cameraMain.cullingMask = 1048576;
        cameraMain.orthographic = true;
        cameraMain.backgroundColor = Color.white;
        Camera cameraZESGUI = GameObject.Find("EZGUI_Camera").camera;
        cameraZESGUI.depth = 1;
        cameraZESGUI.cullingMask = 1048576;
        cameraZESGUI.orthographic = true;
        cameraZESGUI.backgroundColor = Color.white;
    }

    public void GoHomeFunction(UIButton btn)
    {
        ContextSwitch();
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
    }
}
