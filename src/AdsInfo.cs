/// <summary>
/// Pairs an ad's type and size, both kept as plain text.
/// </summary>
public struct AdsInfo
{
    public string AdsType;
    public string AdsSize;
}
