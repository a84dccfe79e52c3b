/*
 * Shows one trial level as a list entry with its name, difficulty and scene icon. The level is
 * greyed out until its cross id appears in the player's trial cross ids. Init stores the config
 * and draws the entry, and OnEnable recolours it only when the unlock state has changed since the
 * last check. A click on an unlocked entry reports the cross id through onClick. A click on a
 * locked one shows a notice that depends on whether its required normal level has been passed.
 */
using System.Collections.Generic;
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using Strings;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class TrialMissionItem : MonoBehaviour
{
	public delegate void VoidDelegate(int missionID);

	public TrialMissionItem.VoidDelegate onClick;

	public GameObject mLockedGroup_go;

	public GameObject mUnlockedGroup_go;

	public UIAtlas mAtlas_color;

	public UIAtlas mAtlas_gray;

	private GameConfig.QMSmallLevelConfig mConfig;

	/// <summary>
	/// The unlock flag is only ever set to true by SetUnlockState, so once an entry shows as
	/// unlocked it stays unlocked for the life of the component.
	/// </summary>
	private bool mIfUnlock;

	/// <summary>
	/// Skipped until Init has set a config.
	/// </summary>
	private void OnEnable()
	{
		if (this.mConfig != null)
		{
			this.RefreshUnlockInfos();
		}
	}

	/// <summary>
	/// The colours are applied again only when the unlock state flips, because Show has already
	/// applied them once.
	/// </summary>
	private void RefreshUnlockInfos()
	{
		bool wasUnlocked = this.mIfUnlock;
		this.SetUnlockState();
		if (this.mIfUnlock != wasUnlocked)
		{
			this.SetUnlockColor();
		}
	}

	private void SetUnlockState()
	{
		if (this.mConfig != null)
		{
			List<int> ids = GameContext.GetInstance().GetPlayerData().GetCrossModel().GetTrialCrossIds();
			for (int i = 0; i < ids.Count; i++)
			{
				if (ids[i] == this.mConfig.iICrossID)
				{
					this.mIfUnlock = true;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Unlocked entries use the colour atlas, the normal shader, an outline and Tone5 name text.
	/// Locked entries use the grey atlas, a grey gradient shader, no outline and a fixed grey name
	/// colour.
	/// </summary>
	private void SetUnlockColor()
	{
		UISprite background = base.transform.FindChild("iconBg/Background").GetComponent<UISprite>();
		UITexture icon = base.transform.FindChild("iconBg/icon").GetComponent<UITexture>();
		QMUILabelExtend nameLabel = base.transform.FindChild("info/nameTxt").GetComponent<QMUILabelExtend>();
		if (this.mIfUnlock)
		{
			background.atlas = this.mAtlas_color;
			icon.shader = Shader.Find("Unlit/Transparent Colored");
			nameLabel.effectStyle = UILabel.Effect.Outline;
			nameLabel.SetText(new LocalizedText2(nameLabel.GetText(), ColorTag.Tone5));
		}
		else
		{
			background.atlas = this.mAtlas_gray;
			icon.shader = Shader.Find("Unlit/Transparent Colored Gray R-Gradient");
			nameLabel.effectStyle = UILabel.Effect.None;
			nameLabel.color = new Color(0.63f, 0.63f, 0.63f);
		}
	}

	public void Init(GameConfig.QMSmallLevelConfig config)
	{
		this.mConfig = config;
		this.Show();
	}

	private void Show()
	{
		// The unlocked group is always the one shown. A lock is shown only through the colours
		// from SetUnlockColor.
		this.mLockedGroup_go.SetActive(false);
		this.mUnlockedGroup_go.SetActive(true);
		string stringByTextID = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(this.mConfig.iINameID);
		this.mUnlockedGroup_go.transform.FindChild("nameTxt").gameObject.GetComponent<QMUILabelExtend>().SetText(stringByTextID);
		LocalizedText2 levelText = new LocalizedText2(202169, ColorTag.DefaultNoticeText);
		// Adds 8 to the config difficulty before display. For example, a difficulty level of 2
		// shows as 10, after the prefix string.
		int difficultyLevel = this.mConfig.iLevelDifficultyLevel + 8;
		levelText += new LocalizedText2(EncodedStringCache.GetDifficultyPrefix() + difficultyLevel, ColorTag.Tone9);
		this.mUnlockedGroup_go.transform.FindChild("levelTxt").GetComponent<QMUILabelExtend>().SetText(levelText);
		GameConfig.QMBigLevelConfig bigLevelConfByID = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(this.mConfig.iIPinstanceID);
		string stringFromByteArr = CommonTools.GetStringFromByteArr(bigLevelConfByID.szStrSceneIcon);
		QMUITextureLoader component = this.mUnlockedGroup_go.transform.FindChild("iconBg/icon").GetComponent<QMUITextureLoader>();
		if (component != null)
		{
			component.StartLoad(ResourceType.TextureDetail, stringFromByteArr);
		}
		this.SetUnlockState();
		this.SetUnlockColor();
	}

	/// <summary>
	/// A click on an unlocked entry sends the cross id, not a small level id, to onClick. A locked
	/// entry chooses its notice from the prerequisite normal level: one notice when there is none,
	/// another when it has been passed, and the config's lock tip when it has not.
	/// </summary>
	private void OnClick()
	{
		if (this.mConfig != null && this.mIfUnlock)
		{
			this.onClick(this.mConfig.iICrossID);
		}
		else
		{
			GameConfig.QMSmallLevelConfig trialNeedNormalSmallLevel = QMConfigCenter.Instance.SmallLevelConfigManager.GetTrialNeedNormalSmallLevel(this.mConfig.iICrossID);
			if (trialNeedNormalSmallLevel == null)
			{
				NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202168), ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
			}
			else
			{
				bool flag = GameContext.GetInstance().GetPlayerData().GetCrossModel().IsSmallLevelPassed2(trialNeedNormalSmallLevel.iIPinstanceID, trialNeedNormalSmallLevel.iICrossID);
				if (flag)
				{
					NoticeManager.Instance.PopNotice(string.Empty, 15441, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
				}
				else
				{
					NoticeManager.Instance.PopNotice(string.Empty, this.mConfig.iILockTipTextID, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
				}
			}
		}
	}
}
