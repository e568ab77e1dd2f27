using UnityEngine;

public class PreventEnthralment : MonoBehaviour
{
    private static PreventEnthralment _instance;

    public static PreventEnthralment Instance
    {
        get
        {
            if ((object)_instance == null)
            {
                // Created with new on a MonoBehaviour, so it is not attached to a GameObject and the
                // engine's == calls it null; hence the plain reference test above. It only works
                // because ShowGameAdmonish uses no engine state.
                _instance = new PreventEnthralment();
            }
            return _instance;
        }
    }

    public void ShowGameAdmonish(SpriteText st)
    {
        if (st == null)
        {
            Debug.LogError("the Sprite is not Exit");
            return;
        }

        // Text is shown only for Simplified Chinese; every other language gets the label cleared.
        if (LocalizationManager.IsSimplifiedChineseSign())
        {
            st.Text = CatsGameDefines.GameAdmonish;
        }
        else
        {
            st.Text = string.Empty;
        }
    }
}
