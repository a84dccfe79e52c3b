/*
 * Builds a device authentication URL from the device's unique identifier, its model, a 0 and the
 * platform ID. It logs the URL and starts FetchUrl on the shared coroutine driver with a null
 * callback.
 */
namespace Game.Requests
{
    using Battle2;
    using Display;
    using Strings;
    using System;

    public class DeviceAuthRequest : WebRequestHelper
    {
        private static string url_format = EncodedStringCache.avj();

        public static void Send()
        {
            // url_format is static and never reset, so a non-empty PatchUrl replaces the format
            // for this call and every later one.
            if (!string.IsNullOrEmpty(ApplicationConfigLoader.PatchUrl))
            {
                url_format = ApplicationConfigLoader.PatchUrl;
            }
            string deviceId = UnityEngine.SystemInfo.deviceUniqueIdentifier;
            string deviceModel = UnityEngine.SystemInfo.deviceModel;
            int platformId = QMGeneralConfigManager.PlatformID;
            string url = TextFormatter.FormatParams(url_format, new object[] { deviceId, deviceModel, 0, platformId });
            UnityMiddleWare.Log("get  team band state : " + url);
            CoroutineDriver.Instance.BeginCoroutine(WebRequestHelper.FetchUrl(url, null));
        }
    }
}
