using UnityEngine;

/// <summary>
/// 宠物属性面板: 名字和状态; 属性名文字在 PlentyTextObject 下, 更多属性由子类画
/// </summary>
public class UIDogsAttribute : UIBaseShowObj<DogsLShowInfo>
{
    // 属性名文字的父节点
    public Transform PlentyTextObject;
    public SpriteText DogsNameText;
    // 状态文字, 面板里可以没有; 每次显示先清空, 不留上一只狗的
    public MyPackSpriteText DogsStatus;

    protected virtual void Start()
    {
    }

    public override void ShowInfo(DogsLShowInfo data)
    {
        DogsNameText.Text = data.info.NickName;
        if (DogsStatus != null)
        {
            DogsStatus.mText = " ";
        }
    }
}
