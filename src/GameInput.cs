using UnityEngine;

/// <summary>
/// 输入: the pointer as the game reads it, one place for the screens and the ray helpers.
/// </summary>
public static class GameInput
{
    public static Vector3 mousePosition
    {
        get { return Input.mousePosition; }
    }

    public static bool GetMouseButtonDown(int button)
    {
        return Input.GetMouseButtonDown(button);
    }

    public static bool GetMouseButtonUp(int button)
    {
        return Input.GetMouseButtonUp(button);
    }
}
