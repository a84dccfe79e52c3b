/*
 * Takes session, user ID and user name strings and stores them in the shared GameContext. It then
 * sends a login either to an object in the current scene or to ToLogin, and clears the session on
 * logout.
 */
using System;
using System.Reflection;
using Battle2;
using Strings;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class ThirdTool_XIAOMI : ThirdTool_Base
{
	private void SetUserID(string userID)
	{
	}

	private void SetXiaoMiSession(string XMSession)
	{
		// This writes the same context field as SetUserSession, so whichever of the two runs last
		// decides the session key.
		GameContext.GetInstance().PlayerSessionKey(XMSession);
	}

	private void SetXiaoMiUID(string XMUID)
	{
		GameContext.GetInstance().UserToken(XMUID);
	}

	private void SetUserName(string userName)
	{
		GameContext.GetInstance().SetLocalAccount(userName);
		GameContext.GetInstance().UserName(userName);
	}

	private void SetUserSession(string userSession)
	{
		GameContext.GetInstance().PlayerSessionKey(userSession);
	}

	private void LoginGame(string p)
	{
		// Only in the two scenes matched here is the named object messaged directly. In any other
		// scene, ToLogin takes over.
		if (Application.loadedLevelName.Equals(EncodedStringCache.GetString39()) || Application.loadedLevelName.Equals(EncodedStringCache.GetString40()))
		{
			GameObject gameObject = GameObject.Find(EncodedStringCache.GetString41());
			if (gameObject != null)
			{
				gameObject.SendMessage(EncodedStringCache.GetString323());
			}
			else
			{
				// When that object is not in the scene, A.GameRuntime.bko is set instead of
				// sending the message.
				A.GameRuntime.bko = true;
			}
		}
		else
		{
			this.ToLogin();
		}
	}

	private new void PlatformLogout()
	{
		// The session key is cleared before ToLogin is called, not after.
		GameContext.GetInstance().ClearPlayerSessionKey();
		this.ToLogin();
	}
}
