/*
 * Shows the notice that the world boss has been killed. Each time it is enabled, one label gets a
 * localized message with the killer's name in its own color, and another gets fixed text 16511.
 * The OK button switches away from the WORLDBOSS_DEAD screen, and in one specific loaded scene it
 * also deactivates this object.
 */
using UnityEngine;
using System;
using GameProtocol;
using GameConfig;
using App.Smithy;
using Display;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public class WorldBossDeadNotice : BaseUI
{ 
        private GameObject mBtn;

	public WorldBossDeadNotice()
	{ 
	}

	void Awake()
	{ 
		mBtn = transform.FindChild(EncodedStringCache.GetString4572()).gameObject;

		UIEventListener.Get(mBtn).onClick = OnOkClick;
	}

	protected override void LogicOnEnable()
	{
		InitScreen();
	}

	private void InitScreen()
	{
		transform.FindChild(EncodedStringCache.GetString1935()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColoredFormat(16517, ColorTag.Tone1, LocalizedText2.ApplyColor(WorldBossManager.Instance().GetMurderName(), ColorTag.Tone14)));
		transform.FindChild(EncodedStringCache.GetString4573()).GetComponent<QMUILabelExtend>().SetText(16511);
	}

	protected override void LogicOnDisable()
	{ 
	} 

        private void OnOkClick(GameObject go)
        {
	        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.WORLDBOSS_DEAD, SCREEN_TYPE.INVALID);

	        if (Application.loadedLevelName.Equals(EncodedStringCache.GetString562()))
	        {
		        gameObject.SetActive(false);
	        }
        }
}
