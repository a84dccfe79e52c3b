/*
 * Coroutine that opens a URL through UnityMiddleWare and waits for the download. It then passes a
 * successful response to HandleResponse, or logs the error together with the URL. The response is
 * disposed on both branches.
 */
namespace Display
{
    using System.Collections;
    using UnityEngine;

    public abstract class WebRequestHelper
    {
        protected WebRequestHelper()
        {
        }

        protected static IEnumerator FetchUrl(string url, ProtocolHandlerBase.ProtocolDelegate callback)
        {
            WWW response = UnityMiddleWare.OpenURL(url);
            // Yielding the WWW object suspends the coroutine until the download has finished.
            yield return response;
            if (string.IsNullOrEmpty(response.error))
            {
                WebRequestHelper.HandleResponse(callback, response);
            }
            else
            {
                UnityMiddleWare.LogError("error happened : " + response.error + " url : " + url);
            }
            response.Dispose();
        }

        protected static void HandleResponse(ProtocolHandlerBase.ProtocolDelegate callback, WWW response)
        {
        }
    }
}
