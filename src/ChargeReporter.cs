using Activities;
using Sdk;

namespace A
{
    /// <summary>
    /// The game's side of the platform SDK: the account sign-in goes to LoginSdk, and a new order
    /// goes to the payment service. A paid order is credited by the server's recharge notice, so
    /// an unpaid answer leaves the player's diamonds as they were.
    /// </summary>
    public static class ChargeReporter
    {
        public static void ShowPlatformAccountLogin()
        {
            PlatformSdk.Login(LoginSdk.Instance.ApplyLoginResult);
        }

        public static void ReportOrder(string orderId, string itemId, string serverShopId, string name, string price)
        {
            PlatformSdk.Pay(orderId, serverShopId, name, price, paid =>
            {
                if (!paid)
                {
                    UnityMiddleWare.Log("order " + orderId + " for item " + itemId + " not paid");
                }
            });
        }

        public static void ReportRecharge(string price)
        {
            PlatformSdk.ReportRecharge(price);
        }
    }
}
