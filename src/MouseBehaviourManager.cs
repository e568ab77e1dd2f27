using UnityEngine;

/// <summary>
/// 场景点击: taps on the scene's objects. In a friend's house or backyard a tap on one of the
/// visited player's dogs opens the friend-dog interaction of the house screen. Screens switch the
/// whole handling (PutOnOffMouseBehaviour) or the scene objects alone (PutOnOffSceneObjCheck) off
/// while the dog is busy.
/// </summary>
public class MouseBehaviourManager : MonoBehaviour
{
    public static MouseBehaviourManager instance;

    bool IsMouseBehaviour = true;
    bool IsSceneObjCheck = true;

    void Awake()
    {
        instance = this;
    }

    public void PutOnOffMouseBehaviour(bool isopen)
    {
        IsMouseBehaviour = isopen;
    }

    public void PutOnOffSceneObjCheck(bool isopen)
    {
        IsSceneObjCheck = isopen;
    }

    void Update()
    {
        if (!IsMouseBehaviour || !IsSceneObjCheck || !GameInput.GetMouseButtonDown(0) || UIHouse.instance == null)
            return;
        if (newGameMain.instance.curScene != newGameMain.GameScene._FRIENDSHOUSE
            && newGameMain.instance.curScene != newGameMain.GameScene._FRIENDSBACKYARD)
            return;

        RaycastHit hit;
        if (!HelperTool.GetHitObjectByRaycast(out hit))
            return;
        foreach (newGameMain.SceneDogs dog in newGameMain.instance.dogList)
        {
            if (dog.petModel == null || dog.user_ID != GameData.instance.VisitUserRoleInfo.UserID)
                continue;
            // 点中狗模型或它的子物体
            for (Transform t = hit.transform; t != null; t = t.parent)
            {
                if (t.gameObject == dog.petModel)
                {
                    UIHouse.instance.ShowFriendDogInterUI(dog.petModel);
                    return;
                }
            }
        }
    }
}
