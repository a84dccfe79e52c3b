/*
 * Checks for the Escape key every frame and opens the quit dialog with a localized message and no
 * callbacks. A coroutine can also download a text file from the data root and use it to set the
 * static showExit flag.
 */
using System;
using System.Collections;
using System.Reflection;
using Activities;
using Display;
using Strings;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class AndroidQuit : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			QuitDialog.Show(LocalizedText2.GetTextById(200388), null, null);
		}
	}

	private IEnumerator getshowExit()
	{
		string url = ResourceManager.Instance().GetDataRootURL() + EncodedStringCache.afX();
		WWW txt_www = UnityMiddleWare.OpenURL(url);
		yield return txt_www;
		// A download error, or any text other than the expected value, turns showExit off. The
		// flag stays true until this coroutine runs.
		if (string.IsNullOrEmpty(txt_www.error))
		{
			if (txt_www.text.Equals(EncodedStringCache.afN()))
			{
				showExit = true;
			}
			else
			{
				showExit = false;
			}
		}
		else
		{
			showExit = false;
		}
		yield break;
	}

	public static bool showExit = true;
}
