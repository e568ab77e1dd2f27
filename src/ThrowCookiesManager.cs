using UnityEngine;

/// <summary>
/// 扔零食: the cookie-throwing game, on its toy object. A round is scored by the server for the
/// toy being played (GameData.GameToy_ID) and its award comes back to the house screen;
/// ReplayTheGame asks for another round while cookies are left and OverTheGame removes the toy.
/// </summary>
public class ThrowCookiesManager : MonoBehaviour
{
    public static ThrowCookiesManager instance;

    void Awake()
    {
        instance = this;
    }

    // cookienum: cookies left in the bag
    public void ReplayTheGame(int cookienum)
    {
        if (cookienum <= 0)
            return;
        GoodsManager.GoodItem toy = GoodsManager.instance.Good_GetDictInfo(GameData.instance.GameToy_ID);
        NetControl.instance.netbase.GetGameScore(0, short.Parse(toy.Data02), 0);
    }

    public void OverTheGame()
    {
        Destroy(gameObject);
    }
}
