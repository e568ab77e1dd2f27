// Stand-in for the sprite members that the game calls on EZ GUI's SimpleSprite, SpriteText and
// every control (Hide, Color, SetColor, width, height, SetSize, SetTexture, SetUVs, Setup, Clear).
// Nothing is drawn: the sprite only holds its state.
using UnityEngine;

public class UISpriteBase : MonoBehaviour
{
    public float width;
    public float height;
    protected bool hidden;
    protected Texture2D texture;

    public Color Color { get; set; } = Color.white;

    public void SetColor(Color c)
    {
        Color = c;
    }

    public void Hide(bool tf)
    {
        hidden = tf;
    }

    // For tests: the state Hide set.
    public bool IsHidden()
    {
        return hidden;
    }

    public void SetSize(float w, float h)
    {
        width = w;
        height = h;
    }

    public void SetTexture(Texture2D tex)
    {
        texture = tex;
    }

    // The texture area only matters for drawing, which the stand-in does not do.
    public void SetUVs(Rect uvs)
    {
    }

    public void Setup(float w, float h, Vector2 lowerLeftPixel, Vector2 pixelDimensions)
    {
        SetSize(w, h);
    }

    public void Clear()
    {
        texture = null;
    }
}
