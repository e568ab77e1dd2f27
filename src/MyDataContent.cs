/// <summary>
/// 带一份数据的内容界面: Show 带来的数据是 T 时记下, OnRefresh 把记下的数据画到 DataShow 上
/// </summary>
public class MyDataContent<T> : BaseUIContent
{
    public UIBaseShowObj<T> DataShow;
    protected T Data;

    public override void Show(object mood)
    {
        base.Show(mood);
        if (mood is T)
        {
            Data = (T)mood;
        }
    }

    // 重画; 还没有数据或没有显示件时不画
    public void OnRefresh()
    {
        if (DataShow != null && Data != null)
        {
            DataShow.ShowInfo(Data);
        }
    }
}
