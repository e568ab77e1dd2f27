/// <summary>
/// 掉金币队列中的一只宠物：开始计时的时间和宠物ID
/// </summary>
public class DogDropInfo
{
    public float starttime;
    public int dogid;
}
