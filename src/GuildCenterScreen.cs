/*
 * On each enable, switches the guild main slot to the guild home screen if the player is in a
 * guild, otherwise to the guild center.
 */
using Activities;
using UnityEngine;

[global::System.Reflection.Obfuscation(Exclude=true)]
public class GuildCenterScreen : MonoBehaviour
{
	private void OnEnable ()
	{
		if (GuildManager.GetInstance().IsInGuild())
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.eScreenGuildMain, SCREEN_TYPE.eScreenGuildHome);
		}
		else
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.eScreenGuildMain, SCREEN_TYPE.eScreenGuildCenter);
		}
	}
}
