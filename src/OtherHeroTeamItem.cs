/*
 * One cell of another player's team list: it shows a lock with the required level, an empty
 * placeholder, or the hero's portrait, level, degree and stars. The public Init stores the slot,
 * parent and player, resolves the hero and lock state, then the private Init builds the visuals.
 * OnClick and IsCanDragThis share one rule: the cell must be unlocked and hold a hero.
 */
using UnityEngine;
using Display;
using Strings;
using Traps;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class OtherHeroTeamItem : MonoBehaviour {
	Transform mTran;
	FIGHT_EQUIP_INDEX mFightIndex;
	Hero mSoldier;
	OtherHeroTeamScreen mParent;
	bool mIsLock = false;
    PlayerData my_other_player;
	void Awake()
	{
		mTran = transform;
	}

    /// <summary>
    /// Must be called before the cell is shown, since the private Init and both click checks read
    /// the state set here.
    /// </summary>
    public void Init(FIGHT_EQUIP_INDEX fightIndex,OtherHeroTeamScreen parent, PlayerData other_player)
	{
		mFightIndex = fightIndex;
		mParent = parent;
        my_other_player = other_player;
        // Lock state depends on the other player's level given by GetLevel(), not the viewer's.
        Hero v_soldier_info = my_other_player.GetFightHero(fightIndex);
        mSoldier = v_soldier_info;

		GameConfig.QMModuleOpenConfig moduleInfo = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameUtility.GetFightEquipModule(mFightIndex));
		// The cell is locked when the slot's module has an open-level config and the player's
		// level is below it; with no config it stays unlocked.
		if (moduleInfo != null&&other_player.GetLevel()<moduleInfo.iIModuleOpenLevel)
		{
			mIsLock = true;
		}
        else
        {
            mIsLock = false;
        }
		
		Init();
	}

	void Init()
	{
		Transform normalUIroot = mTran.FindChild(EncodedStringCache.GetString1215());
		Transform lockUIroot = mTran.FindChild(EncodedStringCache.GetString1216());

		if (mIsLock)
		{
            lockUIroot.gameObject.SetActive(true);
            normalUIroot.gameObject.SetActive(false);

            // The config is looked up again here; it is found, since mIsLock is true only when the
            // earlier lookup returned a config.
            GameConfig.QMModuleOpenConfig moudleInfo = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameUtility.GetFightEquipModule(mFightIndex));
            QMUILabelExtend levelText = lockUIroot.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>();
            levelText.SetText(new LocalizedText2(13271, ColorTag.Tone33, new object[] { moudleInfo.iIModuleOpenLevel.ToString() }));
		}
		else
		{
            lockUIroot.gameObject.SetActive(false);
            normalUIroot.gameObject.SetActive(true);

			UISprite heroBackground = normalUIroot.FindChild(EncodedStringCache.GetString1217()).GetComponent<UISprite>();
          
            Transform holder = normalUIroot.FindChild(EncodedStringCache.GetString674());
            Transform addHolder = normalUIroot.FindChild(EncodedStringCache.GetString758());
			if (mSoldier != null)
            {
                holder.gameObject.SetActive(true);
                addHolder.gameObject.SetActive(false);
				// The portrait background follows the quality from the hero's unlock config.
				int heroQuality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_quality;
				QMNGUITools.SetHeroBackByQuality(heroBackground, ConfigTypeConverter.ConvertHeroQuality(heroQuality));

				string heroHeadIcon = mSoldier.Config().IconName;
				holder.FindChild(EncodedStringCache.GetString1218()).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, heroHeadIcon, ResourceType.TextureDetail, EncodedStringCache.GetString946());

				holder.FindChild(EncodedStringCache.GetString845()).GetComponent<UISpriteNumberGroup>().Text = mSoldier.TrainLevel().ToString();

                Transform strenthLevTf = holder.FindChild(EncodedStringCache.GetString844());
                // The degree badge is hidden at stage 0 and otherwise shows the cached prefix
                // string followed by the stage.
                if (mSoldier.DegreeStage() == 0)
                {
                    strenthLevTf.gameObject.SetActive(false);
                }
                else
                {
                    strenthLevTf.gameObject.SetActive(true);
                    strenthLevTf.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString849() + mSoldier.DegreeStage().ToString(), ColorTag.Tone23));
                }

				holder.FindChild(EncodedStringCache.GetString846()).GetComponent<QMShowStarLevel>().ShowStarsByAmount(mSoldier.Star());

				holder.FindChild(EncodedStringCache.GetString1219()).GetComponent<HeroDegreeSign>().Init(mSoldier.DegreeStage());
    
			}
			else
			{
                holder.gameObject.SetActive(false);
                addHolder.gameObject.SetActive(true);

				// An empty slot shows the add placeholder and a fixed background sprite.
				heroBackground.spriteName = EncodedStringCache.GetString1220();
			}
		}
	}

	/// <summary>
	/// Forwards the click to the parent screen only for an unlocked cell holding a hero.
	/// </summary>
	void OnClick()
	{
		if (!mIsLock && mSoldier != null)
		{
			mParent.OnFightItemClick(mFightIndex);
		}
	}

	/// <summary>
	/// Uses the same rule as OnClick: only unlocked cells holding a hero can be dragged.
	/// </summary>
	public bool IsCanDragThis()
	{
		if (!mIsLock && mSoldier != null)
		{
			return true;
		}
		return false;
	}
}
