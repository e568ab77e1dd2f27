/// <summary>
/// 选择条的内容提供者: 用给的行 prefab 把可选的东西填进列表 (SelectectionBar.OpSelectMixUpFuction)
/// </summary>
public interface ICreatSlectlist
{
    void CrealSelectBarList(UnityEngine.Object prefab, UIScrollList list);
}
