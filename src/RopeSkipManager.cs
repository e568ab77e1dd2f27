/// <summary>
/// 跳绳: the rope-skipping game (ToyGameManager).
/// </summary>
public class RopeSkipManager : ToyGameManager
{
    public static RopeSkipManager instance;

    void Awake()
    {
        instance = this;
    }
}
