using Activities;
using UnityEngine;

/// <summary>
/// Receiver of a platform SDK's messages. SDK_INIT_OVER is set once the platform SDK has started;
/// login waits for it.
/// </summary>
public class ThirdTool_Base : MonoBehaviour
{
    public static bool SDK_INIT_OVER = false;

    protected void ToLogin()
    {
        LoginSdk.Instance.ReturnToLogin();
    }
}
