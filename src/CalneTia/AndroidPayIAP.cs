/*
 * Base class for the Android pay paths, holding their shared state and event flow. Pay sets
 * isPaying, raises StartPayEvent and calls the subclass's RequestOrder. The order request answers
 * through RequestOK, which forwards to ConfirmPay, or through RequestFail. RequestFail and the
 * cancel, fail and success handlers clear isPaying, so a new Pay is accepted only after one of
 * them has run.
 */
using System;
using UnityEngine;

namespace CalneTia
{
    public abstract class AndroidPayIAP : MonoBehaviour, IAPInterface, IOrderRequestEvent
    {
        #region 静态事件

        /// <summary>
        /// The events are static, so a subscriber hears the outcome from every Android pay path,
        /// not from one instance.
        /// </summary>
        public static event Action PaySuccessEvent;

        public static event Action PayCancelEvent;

        public static event Action<string> PayFailEvent;

        public static event Action StartPayEvent;

        public static event Action RequestOrderOKEvent;

        public static event Action<string> RequestOrderFailEvent;

        #endregion 静态事件

        /// <summary>
        /// 是否正在支付中
        /// </summary>
        protected bool isPaying = false;

        protected AndroidJavaObject pay;

        public void Init(string name, string info)
        {
            OnInit(name, info);
        }

        public void Pay(PurchaseInfo purchase)
        {
            // A second Pay while one is in flight, or a null purchase, is dropped without any
            // event.
            if (isPaying || purchase == null)
                return;

            isPaying = true;
            if (StartPayEvent != null) StartPayEvent();
            RequestOrder(purchase);
        }

        public void RequestOK(OrderInfo order)
        {
            if (RequestOrderOKEvent != null) RequestOrderOKEvent();
            // isPaying stays true here; only the plugin's later cancel, fail or success result
            // ends the payment.
            ConfirmPay(order);
        }

        public void RequestFail(string msg)
        {
            isPaying = false;
            if (RequestOrderFailEvent != null) RequestOrderFailEvent(msg);
        }

        public void OnPayCancel(string msg)
        {
            isPaying = false;
            if (PayCancelEvent != null) PayCancelEvent();
        }

        public void OnPayFail(string reason)
        {
            isPaying = false;
            if (PayFailEvent != null) PayFailEvent(reason);
        }

        public void OnPaySuccess(string msg)
        {
            isPaying = false;
            if (PaySuccessEvent != null) PaySuccessEvent();
        }

        /// <summary>
        /// 支付方式初始化
        /// </summary>
        protected abstract void OnInit(string name, string info);

        /// <summary>
        /// 此函数主要用来向应用自己的服务器请求订单。
        /// </summary>
        protected abstract void RequestOrder(PurchaseInfo purchase);

        /// <summary>
        /// 如果第三方的支付必须先向第三方服务器请求一次订单 才可以支付的话，需要将这个请求订单OK的信息转发正这个函数。                         
        /// </summary>
        protected abstract void ConfirmPay(OrderInfo order);
    }

}
