using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 图集管理: icon materials loaded by name for the windows that show many icons (tasks, the login
/// reward), kept until the window lets them go.
/// </summary>
public class TextureManager : MonoBehaviour
{
    public static TextureManager instance;

    Dictionary<string, Object> loaded = new Dictionary<string, Object>();

    void Awake()
    {
        instance = this;
    }

    public void LoadTexture(string name)
    {
        if (!loaded.ContainsKey(name))
        {
            loaded[name] = Resources.Load(name);
        }
    }

    public void UnLoadTexture()
    {
        loaded.Clear();
    }

    public void UnLoadTexture(string name)
    {
        loaded.Remove(name);
    }

    // Lets go of the loaded material or texture that is tex or shows tex.
    public void UnLoadTextureRef(Texture tex)
    {
        foreach (KeyValuePair<string, Object> pair in new List<KeyValuePair<string, Object>>(loaded))
        {
            Material mat = pair.Value as Material;
            if (pair.Value == tex || (mat != null && mat.mainTexture == tex))
            {
                loaded.Remove(pair.Key);
            }
        }
    }
}
