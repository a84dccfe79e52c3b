using UnityEngine;

// Sits on the login scene's UI root; the dynamic font texture is the engine's to build, so CreateFont
// only logs the request.
public class CreateFontTexture : MonoBehaviour
{
    public void CreateFont()
    {
        UnityMiddleWare.Log("CreateFont " + name);
    }
}
