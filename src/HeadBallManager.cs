/// <summary>
/// 投球: the head-ball game (ToyGameManager).
/// </summary>
public class HeadBallManager : ToyGameManager
{
    public static HeadBallManager instance;

    void Awake()
    {
        instance = this;
    }
}
