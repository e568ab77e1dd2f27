using UnityEngine;

/// <summary>
/// 育婴室的分享条（"DogsShareItem"）：ShareNote 是分享出去的文字（带宝宝的交换码），copyedCode 是赠送窗口里给玩家复制的交换码
/// </summary>
public class MyDogsShareItem : MonoBehaviour
{
    public string ShareNote;
    public string copyedCode;
}
