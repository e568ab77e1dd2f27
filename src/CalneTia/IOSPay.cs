/*
 * Drives in-app purchases on iOS through four native functions linked into the app. Awake
 * publishes the instance, and Start initializes the native side with the object's name, only on an
 * iPhone player. Pay sets isPaying and sends just the product ID to the native code. The cancel,
 * fail and success handlers clear isPaying and raise their static events. Unlike the Android
 * paths, no order is requested from the app's server first.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
namespace CalneTia
{

    public class IOSPay : MonoBehaviour, IAPInterface
    {
        #region 静态事件

        public static event Action StartPayEvent;

        public static event Action<string> PaySuccessEvent;

        public static event Action PayCancelEvent;

        public static event Action<string> PayFailEvent;

        public static event Action ValidateOrderOKEvent;

        #endregion 静态事件

        /// <summary>
        /// 是否正在支付中
        /// </summary>
        protected bool isPaying = false;

        #region 外部方法

        /// <summary>
        /// "__Internal" binds these to functions linked statically into the iOS build rather than
        /// to a separate library.
        /// </summary>
        [DllImport("__Internal")]
        private static extern void _iosPayInit(string gameObjectName, string info);

        [DllImport("__Internal")]
        private static extern void _payForProduct(string productId);

        [DllImport("__Internal")]
        private static extern void _processMissedOrder();

        [DllImport("__Internal")]
        private static extern void _validateOrderOK(string productId);

        #endregion 外部方法

        #region 单例对象

        private static IOSPay mInstance;

        public static IOSPay Instance
        {
            get
            {
                // Access before any Awake logs an error and still returns null.
                if (mInstance == null)
                    Debuger.LogError("The script IosPay is not init!");
                return mInstance;
            }
        }

        #endregion 单例对象

        private void Awake()
        {
            mInstance = this;
        }

        // Use this for initialization
        private void Start()
        {
            Init(this.name, string.Empty);
        }

        /// <summary>
        /// 此方法进行支付中心初始化工作
        /// </summary>
        public void Init(string name, string info)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
                _iosPayInit(name, info);
        }

        /// <summary>
        /// 进行支付，此方法支持订阅和消耗两种方式，具体状态值在PurchaseInfo中有说明。
        /// </summary>
        public void Pay(PurchaseInfo info)
        {
            // A second Pay while one is in flight, or a null info, is ignored with no event. Only
            // ProductID is used, so Count and the other purchase fields do not reach the native
            // call.
            if (isPaying || info == null) return;

            isPaying = true;

            if (StartPayEvent != null) StartPayEvent();

            _payForProduct(info.Product.ProductID);
        }

        /// <summary>
        /// 如果发生返回失败时，并没有确定失败原因，此时适当操作之后可以重新让App再去检测购买凭证。
        /// </summary>
        public void ProcessMissedOrder()
        {
            _processMissedOrder();
        }

        /// <summary>
        /// 支付取消时的处理。
        /// </summary>
        public void OnPayCancel(string msg)
        {
            isPaying = false;
            if (PayCancelEvent != null) PayCancelEvent();
        }

        /// <summary>
        /// 支付失败时的处理。
        /// </summary>
        /// <param name="reason">如果返回这个达不到期望效果，可以对PayFailed 事件进行订阅。</param>
        public void OnPayFail(string reason)
        {
            isPaying = false;
            if (PayFailEvent != null) PayFailEvent(reason);
        }

        /// <summary>
        /// 支付成功时的处理
        /// </summary>
        public void OnPaySuccess(string msg)
        {
            isPaying = false;
            if (PaySuccessEvent != null) PaySuccessEvent(msg);
        }

        /// <summary>
        /// 服务器验证版本成功时，如果服务器状态码为21007(调试账号的验证问题)，应转发到此方法.
        /// </summary>
        public void ValidateOrderOK(string productId, string receiptdata)
        {
            // Only the product ID reaches the native side. ValidateOrderOKEvent is raised after
            // the native call returns, and isPaying is left as it is.
            _validateOrderOK(productId);
            if (ValidateOrderOKEvent != null) ValidateOrderOKEvent();
        }
    }

}
