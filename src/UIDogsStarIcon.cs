/*
 * Shows a star count with three tiers of three icons: level stars for counts 1 to 3, crowns for 4
 * to 6 and diamonds for 7 to 9. Hidden icons are pushed back to z -1000 instead of being
 * deactivated.
 */
using UnityEngine;

public class UIDogsStarIcon : MonoBehaviour
{
    public UIStateToggleBtn[] LevelStar = new UIStateToggleBtn[3];
    public UIButton[] CrownStar = new UIButton[3];
    public UIButton[] DiamondStar = new UIButton[3];

    Vector3 posi = new Vector3();

    public int StarNum
    {
        set
        {
            HelperTool.ActiveAllFloorTransfomrm(LevelStar[0].transform.parent);
            for (int i = 0; i < LevelStar.Length; i++)
            {
                LevelStar[i].gameObject.SetActive(true);
                Hide(LevelStar[i].gameObject, value > 3);
                if (i < value)
                {
                    LevelStar[i].SetState(1);
                }
                else
                {
                    LevelStar[i].SetState(0);
                }
            }
            for (int i = 0; i < CrownStar.Length; i++)
            {
                // Crown i shows when value exceeds i + 3 and value is at most 6. Value 5 shows
                // crowns 0 and 1, and the level stars are hidden because 5 > 3.
                Hide(CrownStar[i].gameObject, (i + 3 >= value) || value > 6);
            }
            for (int i = 0; i < DiamondStar.Length; i++)
            {
                // Diamond i shows when value exceeds i + 6, so value 8 shows diamonds 0 and 1
                // while every crown is hidden.
                Hide(DiamondStar[i].gameObject, i + 6 >= value);
            }
        }
    }

    void Hide(GameObject obj, bool ishide)
    {
        posi = obj.transform.localPosition;
        if (ishide)
        {
            posi.z = -1000f;
        }
        else
        {
            posi.z = -2f;
        }
        obj.transform.localPosition = posi;
    }
}
