/// <summary>
/// 食盆捐献加成的属性
/// </summary>
public enum DatonionDogState
{
    Donation_Agile,
    Donation_Charm,
    Donation_Stamina,
}
