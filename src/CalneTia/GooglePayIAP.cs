/*
 * Wires the store payment plugin into the base Android pay flow. OnInit creates the Java object on
 * Android, switches its debug mode on, then initializes it with the name and with the JSON holding
 * the public key from Start. RequestOrder fetches an order from the app's server, and ConfirmPay
 * sends the full purchase and order details to the plugin. ProcessMissedOrder lets the game ask
 * the plugin to handle purchases that did not complete earlier.
 */
using CalneTia.MiniJSON;
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace CalneTia
{
    public sealed class GooglePayIAP : AndroidPayIAP
    {
        /// <summary>
        /// Set in Awake, so the last instance to wake is the one returned.
        /// </summary>
        private static GooglePayIAP sInstance = null;

        public static GooglePayIAP Instance
        {
            get { return sInstance; }
        }

        void Awake()
        {
            sInstance = this;
        }

        // Use this for initialization
        void Start()
        {
            Dictionary<string, string> googleDic = new Dictionary<string, string>();
            googleDic["GooglePayPublicKey"] = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
            string googlePayInfo = Json.Serialize(googleDic);
            Init(this.name, googlePayInfo);
        }

        protected override void OnInit(string name, string json)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                pay = new AndroidJavaObject("com.solrotor.plugin.IAPGooglePay", PluginUtils.UnityActivity);
                PluginUtils.SafeCall(pay, "setDebugMode", new object[] { true });
                PluginUtils.SafeCall(pay, "init", new object[] { name, json });
            }
        }

        protected override void RequestOrder(PurchaseInfo purchase)
        {
            IAPOrderRequest request = new IAPOrderRequest(purchase, this, this);
            request.Request();
        }

        public void ProcessMissedOrder()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                // The verify URL is set on the plugin before processMissedOrder runs; off Android
                // the method does nothing.
                PluginUtils.SafeCall(pay, "setVerifyURL", new object[] { CatsGameDefines.GOOGLE_PAY_VERIFY_URL });
                PluginUtils.SafeCall(pay, "processMissedOrder", new object[] { });
            }
        }

        protected override void ConfirmPay(OrderInfo order)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();

            param["GameID"] = order.Purchase.GameID;
            param["ZoneID"] = order.Purchase.ZoneID;
            param["GameAccount"] = order.Purchase.UserAccountName;
            param["GameUserID"] = order.Purchase.UserID;
            param["GoodsID"] = order.Purchase.Product.ProductID;
            param["BuyerIdForFinance"] = string.Empty;
            // Count is sent as its decimal string, so 3 becomes "3".
            param["BuyNum"] = order.Purchase.Count.ToString();
            // The total is the float price times the count. For example, 1.5 × 3 gives "4.5", in
            // yuan and not converted to fen, with a dot whatever the device's language.
            param["TotalFee"] = (order.Purchase.Product.ProductPrice * order.Purchase.Count).ToString(CultureInfo.InvariantCulture);
            param["OrderID"] = order.OrderID;

            // With a null or empty notify URL, the NotifyURL key is left out of the JSON entirely
            // rather than sent empty.
            if (!string.IsNullOrEmpty(order.NotifyURL))
                param["NotifyURL"] = order.NotifyURL;

            string json = Json.Serialize(param);
            PluginUtils.SafeCall(pay, "pay", new object[] { json });
        }
    }
}
