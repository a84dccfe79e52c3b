using System;

namespace Sdk
{
    // Stands in for the channel's platform SDK: account sign-in and the recharge/payment service.
    // Sign-in answers with the account set here. Payment answers unpaid.
    public static class PlatformSdk
    {
        public static string UserId = "sdk-user";
        public static string Token = "sdk-token";
        public static string Phone = string.Empty;
        public static string Status = "sdk-session";

        /// <summary>Last order handed to the payment service.</summary>
        public static string LastOrderId;

        public static void Login(Action<bool, string, string, string, string> done)
        {
            done(true, UserId, Token, Phone, Status);
        }

        public static void Pay(string orderId, string productId, string name, string price, Action<bool> done)
        {
            LastOrderId = orderId;
            done(false);
        }

        public static void ReportRecharge(string price) { }
    }
}
