/// <summary>
/// 游戏的发行版本（CatsGameDefines.GameVersion）
/// </summary>
public enum EGameVersion
{
    Normal,
    Kakao,
    Korea,
}
