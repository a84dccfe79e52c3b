using UnityEngine;

// Sits on the login scene's UI root; the dynamic font texture it builds is the engine's, so the
// engine stand-in only records the request.
public class CreateFontTexture : MonoBehaviour
{
    public void CreateFont()
    {
        UnityMiddleWare.Log("CreateFont " + name);
    }
}
