/*
 * Wires one Android payment plugin into the shared pay flow of the base class. Start serializes
 * four settings to JSON and passes them through the base Init to OnInit. OnInit creates the Java
 * plugin object only on an Android device and calls its init with the object's name. When a
 * payment starts, RequestOrder asks the app's server for an order, and ConfirmPay then turns the
 * returned order into the plugin's pay JSON.
 */
using System;
using System.Collections.Generic;
using CalneTia.MiniJSON;
using UnityEngine;

namespace CalneTia
{

    public class AibeiPayIAP : AndroidPayIAP
    {
        /// <summary>
        /// Each Awake overwrites this, so it holds the last instance to wake and is null before any
        /// has.
        /// </summary>
        private static AibeiPayIAP sInstance = null;

        public static AibeiPayIAP Instance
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
            Dictionary<string, string> aibeiDic = new Dictionary<string, string>();
            aibeiDic["AibeiAppID"] = "YOUR_AIBEI_APP_ID";
            aibeiDic["AibeiAppPrivateKey"] = "YOUR_AIBEI_APP_PRIVATE_KEY";
            aibeiDic["AibeiPublicKey"] = "YOUR_AIBEI_PUBLIC_KEY";
            aibeiDic["AibeiOrientation"] = "0";
            string aibeiPayInfo = Json.Serialize(aibeiDic);
            Init(this.name, aibeiPayInfo);
        }

        protected override void OnInit(string name, string json)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                pay = new AndroidJavaObject("com.solrotor.plugin.IAPAibeiPay", PluginUtils.UnityActivity);
                PluginUtils.SafeCall(pay, "init", new object[] { name, json });
            }
        }

        protected override void RequestOrder(PurchaseInfo purchase)
        {
            IAPOrderRequest request = new IAPOrderRequest(purchase, this, this);
            request.Request();
        }

        protected override void ConfirmPay(OrderInfo order)
        {
            
            Dictionary<string, object> param = new Dictionary<string, object>();
            param["appid"] = "YOUR_AIBEI_APP_ID";

            // The product ID must be a decimal integer or int.Parse throws. Because ConfirmPay
            // runs inside the order request's try block, that error reaches RequestFail.
            param["waresid"] = int.Parse(order.Purchase.Product.ProductID);
            param["cporderid"] = order.OrderID;
            // Price is sent in fen as a rounded int: 0.99 × 100 is just under 99 as a float, and
            // rounding gives 99.
            param["price"] = Mathf.RoundToInt(order.Purchase.Product.ProductPrice * 100);
            param["appuserid"] = order.Purchase.UserID;
            param["notifyurl"] = order.NotifyURL == null ? String.Empty : order.NotifyURL;

            string json = Json.Serialize(param);
            PluginUtils.SafeCall(pay, "pay", new object[] { json });
        }
    }

}
