/// <summary>
/// 猜杯: the guess-the-cup game (ToyGameManager).
/// </summary>
public class GuessCupManager : ToyGameManager
{
    public static GuessCupManager instance;

    void Awake()
    {
        instance = this;
    }
}
