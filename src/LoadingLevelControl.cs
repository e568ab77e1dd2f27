using UnityEngine;

/// <summary>
/// 场景切换的载入画面: StartToLoading shows it before a scene change; the next scene starts with its
/// own loading object hidden.
/// </summary>
public class LoadingLevelControl : MonoBehaviour
{
    public static LoadingLevelControl instance;

    public GameObject LoadingWindow;

    void Awake()
    {
        instance = this;
    }

    public void StartToLoading()
    {
        LoadingWindow.SetActive(true);
    }
}
