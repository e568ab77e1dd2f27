namespace DiamondInfoConfig
{
    /// <summary>
    /// A diamond pack (Diamond) or a goods pack sold for money (Goods, shown by its description).
    /// </summary>
    public enum DiamondType
    {
        Diamond,
        Goods,
    }
}
