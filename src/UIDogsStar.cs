/*
 * Wraps a star bar prefab, creating it on first use and clamping the star count to
 * CatsGameDefines.StarDogLevelLimited before passing it on.
 */
using UnityEngine;

public class UIDogsStar : MonoBehaviour
{
    bool IsStart;
    UIDogsStarIcon stars;

    void Start()
    {
        if (IsStart)
        {
            return;
        }
        IsStart = true;
        stars = HelperTool.AddPrefabToParent(gameObject, "New Prefab/UIPlayerDogsDetail/DogsStarBar").GetComponent<UIDogsStarIcon>();
    }
    public int StarNum
    {
        set
        {
            // Setting StarNum before Unity calls Start builds the bar now, and IsStart stops a
            // second build.
            if (!IsStart)
            {
                Start();
            }
            if (stars != null)
            {
                if (value > CatsGameDefines.StarDogLevelLimited)
                {
                    value = CatsGameDefines.StarDogLevelLimited;
                }
                stars.StarNum = value;
            }
        }
    }
}
