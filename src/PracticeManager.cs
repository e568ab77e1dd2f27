using UnityEngine;

/// <summary>
/// 召唤宠物: holds whether the player may call the selected dog over. Screens switch it off while
/// the dog is busy (eating, a toy game, a friend-dog interaction) and on again afterwards.
/// </summary>
public class PracticeManager : MonoBehaviour
{
    public static PracticeManager instance;

    public CallDogState Call_Dog_State = CallDogState.Start;

    void Awake()
    {
        instance = this;
    }
}
