/// <summary>
/// 显示一份数据的界面件: ShowInfo 把数据画到界面上, 由子类重写
/// </summary>
public class UIBaseShowObj<T> : BaseShowObj
{
    public virtual void ShowInfo(T data)
    {
    }
}
