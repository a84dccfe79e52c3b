/*
 * Stores account data from a login channel in GameContext and tracks in loginSuccess whether login
 * has finished. StartGameLogic sets that flag. PlatformLogout clears it, resets game state and
 * returns to login through ToLogin from the base class.
 */
using UnityEngine;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class ThirdTool_XY : ThirdTool_Base {

	private bool loginSuccess = false;

	// 设置token
	private void SetXYToken(string xyToken) {
		GameContext.Instance().ChannelName(xyToken);
	}
	// 设置code
	private void SetXYOpenID(string xyOpenID) {
		GameContext.Instance().ServerAddress(xyOpenID);
	}
	// 设置账号
	private void SetXYAccount(string xyAccount) {
		GameContext.Instance().PlayerNickname(xyAccount);
        GameContext.Instance().UserName(xyAccount);
    }

    // 设置新账号
    private void SetXYNewAccount(string newAccount)
    {
        GameContext.Instance().PlayerNickname(newAccount);
        GameContext.Instance().UserName(newAccount);
    }

    // 开始游戏
    private void StartGameLogic () 
	{
		loginSuccess = true;
	}

    private void PlatformLogout()
    {
        loginSuccess = false;
        GameContext.Instance().ResetGameState();
        ToLogin();
    }
}
