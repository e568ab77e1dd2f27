using UnityEngine;

/// <summary>
/// 主相机控制, on the main camera. It keeps the start view of the scene; in a toy game's move state,
/// or while one dog is in focus, it follows the selected dog from that view point. CameraPutOff leaves the camera to the
/// caller (the mini-games place it themselves) and CameraPutOn gives it back; CameraInfoReset
/// returns to the start view.
/// </summary>
public class DogsCameraContorl : MonoBehaviour
{
    public enum CAMERA_MOVE_STATE
    {
        Normal_State,
        PushBall_State,
        GameRopeSkip_State,
        OneDogFocus_State,
    }

    public enum CAMERA_STATE
    {
        Normal_State,
        GameRopeSkip_State,
    }

    public static DogsCameraContorl instance;

    // true: the camera jumps to its target at once instead of gliding there
    public bool IsCameraMoveDirectly;

    // the camera's place relative to the dog in each game
    public Vector3 PushBallOffset = new Vector3(0, 6, -12);
    public Vector3 RopeSkipOffset = new Vector3(-10, 3, 0);
    public Vector3 FocusOffset = new Vector3(0, 3, -6);
    public float MoveSpeed = 2f;

    CAMERA_MOVE_STATE move_state;
    CAMERA_STATE camera_state;
    Vector3 start_position;
    Vector3 start_angles;

    void Awake()
    {
        instance = this;
        start_position = transform.position;
        start_angles = transform.eulerAngles;
    }

    public void ChangeCameraMoveState(CAMERA_MOVE_STATE state)
    {
        move_state = state;
    }

    public void SetCameraState(CAMERA_STATE state)
    {
        camera_state = state;
    }

    public void CameraPutOff()
    {
        enabled = false;
    }

    public void CameraPutOn()
    {
        enabled = true;
    }

    public void CameraInfoReset()
    {
        move_state = CAMERA_MOVE_STATE.Normal_State;
        camera_state = CAMERA_STATE.Normal_State;
        IsCameraMoveDirectly = false;
        transform.position = start_position;
        transform.eulerAngles = start_angles;
    }

    void LateUpdate()
    {
        if (move_state == CAMERA_MOVE_STATE.Normal_State || newGameMain.instance.selectPetControl == null)
            return;
        Transform dog = newGameMain.instance.selectPetControl.transform;
        Vector3 offset = PushBallOffset;
        if (camera_state == CAMERA_STATE.GameRopeSkip_State)
            offset = RopeSkipOffset;
        else if (move_state == CAMERA_MOVE_STATE.OneDogFocus_State)
            offset = FocusOffset;
        Vector3 target = dog.position + offset;
        transform.position = IsCameraMoveDirectly ? target : Vector3.Lerp(transform.position, target, Time.deltaTime * MoveSpeed);
        transform.LookAt(dog);
    }
}
