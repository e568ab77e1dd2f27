/*
 * Posts a purchase to the app's pay server to obtain an order, then reports the outcome to a
 * callback. Request runs the RequestOrder coroutine on the given behaviour, which sends the
 * purchase as form fields, waits for the reply, URL-unescapes it and hands it to ResolveResult.
 * When a callback was given, ResolveResult calls RequestOK with a new OrderInfo if Result is "1",
 * and RequestFail in every other case it meets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using CalneTia.MiniJSON;
using UnityEngine;

namespace CalneTia
{

    public class IAPOrderRequest
    {

        IOrderRequestEvent mCallback;

        MonoBehaviour mBehaviour;

        PurchaseInfo mPurchase;

        string mVersionFlag;
        public IAPOrderRequest(PurchaseInfo purchase, MonoBehaviour behaviour, IOrderRequestEvent callback,string versionFlag = null)
        {
            mPurchase = purchase;
            mBehaviour = behaviour;
            mCallback = callback;
            mVersionFlag = versionFlag;
        }

        public void Request()
        {
            // The coroutine belongs to this behaviour, so if it is disabled or destroyed before
            // the reply arrives, neither callback runs.
            mBehaviour.StartCoroutine(RequestOrder());
        }

        private IEnumerator RequestOrder()
        {
            // A null purchase ends the coroutine without calling either callback.
            if (mPurchase == null)
                yield break;
            WWWForm param = new WWWForm();
            param.AddField("GameID", mPurchase.GameID);
            param.AddField("ZoneID", mPurchase.ZoneID);
            param.AddField("GameAccount", mPurchase.UserAccountName);
            param.AddField("GoodsID", mPurchase.Product.ProductID);
            param.AddField("BuyerIdForFinance", string.Empty);
            param.AddField("BuyNum", mPurchase.Count.ToString());
            param.AddField("Price", mPurchase.Product.ProductPrice.ToString(CultureInfo.InvariantCulture));
            // The total is computed in yuan from the float price. For example, 0.99 × 3 is sent as
            // the float's string form, with a dot whatever the device's language.
            param.AddField("TotalFee", (mPurchase.Product.ProductPrice * mPurchase.Count).ToString(CultureInfo.InvariantCulture));
            // VerFlag is added only for a non-empty flag, such as the "2" the AliPay path passes.
            if (!String.IsNullOrEmpty(mVersionFlag)) {
                param.AddField("VerFlag", mVersionFlag);
            }

            WWW requestOrder = new WWW(mPurchase.PayURL, param);

            yield return requestOrder;

            // A transport or HTTP error goes straight to RequestFail with the error text, and the
            // body is not parsed.
            if (requestOrder.error != null)
            {
                if (mCallback != null)
                {
                    mCallback.RequestFail(requestOrder.error);
                }
                yield break;
            }

            // The reply is percent-decoded before parsing, so "%7B" in the body becomes "{".
            String response = WWW.UnEscapeURL(requestOrder.text);
            Debuger.Log("response : " + response);
            ResolveResult(response);
        }

        /// <summary>
        /// An empty response is a failed request, so the payer leaves the paying state.
        /// </summary>
        private void ResolveResult(string response)
        {
            if (string.IsNullOrEmpty(response))
            {
                if (mCallback != null)
                {
                    mCallback.RequestFail("order response is empty");
                }
                return;
            }
            try
            {
                Dictionary<string, object> dic = Json.Deserialize(response) as Dictionary<string, object>;
                // Result must be the string "1". A numeric value fails the cast and a missing key
                // throws, and both end in the catch block.
                string result = (string)dic["Result"];
                if (result.Equals("1"))
                {
                    OrderInfo order = new OrderInfo();
                    // A copy is stored so the order keeps the values sent even if the caller later
                    // edits its PurchaseInfo.
                    order.Purchase = mPurchase.CopyData();
                    order.OrderID = (string)dic["OrderID"];

                    if (dic.ContainsKey("NotifyUrl"))
                    {
                        order.NotifyURL = (string)dic["NotifyUrl"];
                    }

                    if (mCallback != null)
                    {
                        // RequestOK runs inside this try block, so an exception thrown by a pay
                        // path's ConfirmPay is also reported through RequestFail.
                        mCallback.RequestOK(order);
                    }
                }
                else
                {
                    Debuger.Log("request order failed : " + dic["ErrMsg"]);
                    if (mCallback != null)
                    {
                        mCallback.RequestFail((string)dic["ErrMsg"]);
                    }
                }
            }
            catch (Exception e)
            {
                Debuger.Log("ResolveResult Exception : " + e.Message);
                if (mCallback != null)
                {
                    mCallback.RequestFail("resolve order response info occur error : " + e.Message);
                }
            }
        }

    }
}
