/// <summary>
/// 场景里用的固定数值
/// </summary>
public static class GameDefines
{
    //音效资源的目录
    public static string audioPath = "01_Sound";

    //街道路人跟随的速度和距离
    public static float STREET_HUMAN_SPEED = 2f;
    public static float STREE_HUMAN_DISTANCE = 3f;
}
