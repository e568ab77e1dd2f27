/// <summary>
/// Whether the player may call the selected dog over (Start) or not (UnStart).
/// </summary>
public enum CallDogState
{
    UnStart,
    Start,
}
