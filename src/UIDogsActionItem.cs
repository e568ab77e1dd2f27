using UnityEngine;

/// <summary>
/// 宠物技能页的一项; UIDogsDetail 只让它读写新手指导的打开标记 (Get_beOpen/Set_beOpen)
/// </summary>
public class UIDogsActionItem : MonoBehaviour
{
}
