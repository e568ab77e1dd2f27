/// <summary>
/// 请求回来的数据的基类
/// </summary>
public class BackInfo
{
}
