/*
 * Works the same way as the device request, but the player's uin fills the third format slot,
 * where the device request puts 0. It builds the URL, logs it, and starts FetchUrl through the
 * coroutine driver with a null callback.
 */
namespace Game.Requests
{
    using Battle2;
    using Display;
    using Strings;
    using System;

    public class UinAuthRequest : WebRequestHelper
    {
        private static string url_format = EncodedStringCache.avk();

        public static void Send(uint uin)
        {
            if (!string.IsNullOrEmpty(ApplicationConfigLoader.PatchUrl))
            {
                // This overwrites this class's own static format, so the override stays in place
                // for later sends.
                url_format = ApplicationConfigLoader.PatchUrl;
            }
            string deviceId = UnityEngine.SystemInfo.deviceUniqueIdentifier;
            string deviceModel = UnityEngine.SystemInfo.deviceModel;
            uint userId = uin;
            int platformId = QMGeneralConfigManager.PlatformID;
            string url = TextFormatter.FormatParams(url_format, new object[] { deviceId, deviceModel, userId, platformId });
            UnityMiddleWare.Log(EncodedStringCache.avL() + url);
            CoroutineDriver.Instance.BeginCoroutine(WebRequestHelper.FetchUrl(url, null));
        }
    }
}
