namespace DiamondInfoConfig
{
    /// <summary>
    /// One pack of the diamond shop: its icon prefab name, what it gives, its price in the local
    /// currency and the store's product id on each pay channel.
    /// </summary>
    public class DiamondInfo
    {
        public string ItemName;
        public DiamondType Type;
        public int Num;
        public float Price;
        public string GoodsName;
        public string GoodsDesc;
        public string ProductId_IOS;
        public string ProductId_Ali;
        public string ProductId_Aibei;
        public string ProductId_GooglePlay;
    }
}
