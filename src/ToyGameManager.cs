using UnityEngine;

/// <summary>
/// The toy games (head ball, rope skip, guess the cup), on their toy object. A round is scored by the
/// server for the toy being played (GameData.GameToy_ID) and its award comes back to the house
/// screen; ReplayTheGame asks for another round of the same toy and OverTheGame removes the toy.
/// </summary>
public abstract class ToyGameManager : MonoBehaviour
{
    public void ReplayTheGame()
    {
        GoodsManager.GoodItem toy = GoodsManager.instance.Good_GetDictInfo(GameData.instance.GameToy_ID);
        NetControl.instance.netbase.GetGameScore(0, short.Parse(toy.Data02), 0);
    }

    public void OverTheGame()
    {
        Destroy(gameObject);
    }
}
