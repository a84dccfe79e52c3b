/*
 * Opens the store screen on click, switching from no screen to it.
 */
using UnityEngine;
using System.Reflection;

[Obfuscation(Exclude = true)] 
public class StoreEnter_Temp : MonoBehaviour 
{
    void OnClick()
    {
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.SCREEN_32_STORE_SCREEN);
    }
}
