/*
 * Wires a second Android payment plugin into the base pay flow with the same steps. Start builds
 * four settings as JSON, OnInit creates and initializes the Java object on Android only,
 * RequestOrder asks the app's server for an order, and ConfirmPay forwards the order to the
 * plugin. Its order request carries the version flag "2", and its pay JSON holds only strings.
 */
using System.Collections.Generic;
using System.Globalization;
using CalneTia.MiniJSON;
using UnityEngine;

namespace CalneTia
{
    public class AliPayIAP : AndroidPayIAP
    {
        private static AliPayIAP sInstance = null;

        public static AliPayIAP Instance
        {
            get { return sInstance; }
        }

        // Use this for initialization
        void Awake()
        {
            sInstance = this;
        }

        void Start()
        {
            Dictionary<string, string> aliDic = new Dictionary<string, string>();
            aliDic["AlipayPartner"] = "YOUR_ALIPAY_PARTNER_ID";
            aliDic["AlipaySeller"] = "YOUR_ALIPAY_PARTNER_ID";
            aliDic["AlipayRsaPrivate"] = "YOUR_ALIPAY_RSA_PRIVATE_KEY";
            aliDic["AlipayPublic"] = "YOUR_ALIPAY_PUBLIC_KEY";
            string aliPayInfo = Json.Serialize(aliDic);
            Init(this.name, aliPayInfo);
        }

        protected override void OnInit(string name, string json)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                pay = new AndroidJavaObject("com.solrotor.plugin.IAPAliPay", PluginUtils.UnityActivity);
                PluginUtils.SafeCall(pay, "init", new object[] { name, json });
            }
        }

        protected override void RequestOrder(PurchaseInfo purchase)
        {
            // The fourth argument becomes the VerFlag form field of the server request. The other
            // pay paths shown pass none, so no such field is sent for them.
            IAPOrderRequest request = new IAPOrderRequest(purchase, this, this, "2");
            request.Request();
        }

        /// <summary>
        /// Unlike the other payment paths, the price is sent in yuan as the float's string form
        /// (with a dot). The notify URL may be null here.
        /// </summary>
        protected override void ConfirmPay(OrderInfo order)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();

            // Invariant culture keeps the decimal point a dot, so 1.5 goes out as "1.5" even on a
            // device whose language writes "1,5".
            param["productPrice"] = order.Purchase.Product.ProductPrice.ToString(CultureInfo.InvariantCulture);
            param["productID"] = order.Purchase.Product.ProductID;
            param["orderID"] = order.OrderID;
            param["notifyUrl"] = order.NotifyURL ;

            string json = Json.Serialize(param);
            PluginUtils.SafeCall(pay, "pay", new object[] { json });
        }
    }

}
