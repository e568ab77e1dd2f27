/*
 * Plain data types passed through the pay flow: a product, a purchase of some count of it by one
 * user in one game zone, and the order the server returns for that purchase. The copy methods
 * build new objects field by field, and PurchaseInfo's copy also copies its product, so an order
 * holds its own snapshot. OrderInfo can also flatten itself and its purchase into a single JSON
 * object of strings.
 */
using System;
namespace CalneTia
{
    public class ProductInfo
    {
        public string ProductID;

        public string ProductName;

        public string ProductDesc;

        /// <summary>
        /// 价格单位为元，三方支付时需要转换为分。
        /// </summary>
        public float ProductPrice;

        public ProductInfo() { }

        public ProductInfo(string productId, float price, string name, string desc)
        {
            ProductID = productId;
            ProductPrice = price;
            ProductName = name;
            ProductDesc = desc;
        }

        /// <summary>
        /// Every field is a string or a float, so this copy shares nothing mutable with the
        /// original.
        /// </summary>
        public ProductInfo CopyData()
        {
            return new ProductInfo()
            {
                ProductID = ProductID,
                ProductName = ProductName,
                ProductDesc = ProductDesc,
                ProductPrice = ProductPrice
            };
        }
    }

    public class PurchaseInfo
    {
        /// <summary>
        /// 商品信息
        /// </summary>
        public ProductInfo Product;

        /// <summary>
        /// 购买数量
        /// </summary>
        public int Count;

        /// <summary>
        /// 用户Id
        /// </summary>
        public string UserID;

        /// <summary>
        /// 游戏账号
        /// </summary>
        public string UserAccountName;

        public string GameID;

        public string ZoneID;

        /// <summary>
        /// The address the order request posts its form to.
        /// </summary>
        public string PayURL;

        public PurchaseInfo() { }

        public PurchaseInfo(ProductInfo info, int count, string userId, string name, string gameId, string zoneId, string payURL)
        {
            Product = info;
            Count = count;
            UserID = userId;
            UserAccountName = name;
            GameID = gameId;
            ZoneID = zoneId;
            PayURL = payURL;
        }

        public PurchaseInfo CopyData()
        {
            return new PurchaseInfo()
            {
                Product = Product.CopyData(),
                Count = Count,
                UserID = UserID,
                UserAccountName = UserAccountName,
                GameID = GameID,
                ZoneID = ZoneID,
                PayURL = PayURL
            };
        }
    }

    public class OrderInfo
    {
        public PurchaseInfo Purchase;

        /// <summary>
        /// IO服务器返回的商家订单号。
        /// </summary>
        public string OrderID;

        /// <summary>
        /// 通知支付服务器的地址
        /// </summary>
        public string NotifyURL;

        public OrderInfo() { }

        public OrderInfo(PurchaseInfo info, string orderId, string notifyUrl)
        {
            Purchase = info;
            OrderID = orderId;
            NotifyURL = notifyUrl;
        }

        public string ToJsonString()
        {
            System.Collections.Generic.Dictionary<string, string> dict = new System.Collections.Generic.Dictionary<string, string>();

            // Purchase and its Product must be set, or these lookups throw a
            // NullReferenceException.
            dict["ProductID"] = Purchase.Product.ProductID;
            // Unlike the server request, this price uses the current culture, so 1.5 may be
            // written "1,5" on some devices.
            dict["ProductPrice"] = Purchase.Product.ProductPrice.ToString();
            dict["ProductName"] = Purchase.Product.ProductName;
            dict["ProductDesc"] = Purchase.Product.ProductDesc;
            dict["ProductCount"] = Purchase.Count.ToString();
            dict["UserId"] = Purchase.UserID;
            dict["GameAccount"] = Purchase.UserAccountName;
            dict["GameID"] = Purchase.GameID;
            dict["ZondID"] = Purchase.ZoneID;
            dict["PayURL"] = Purchase.PayURL;
            dict["OrderID"] = OrderID;
            // A null notify URL becomes an empty string, so the key is always present.
            dict["NotifyUrl"] = NotifyURL == null ? String.Empty : NotifyURL;

            return CalneTia.MiniJSON.Json.Serialize(dict);
        }
    }


}
