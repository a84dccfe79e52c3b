/*
 * Shows another player's hero at one fight slot: a quality glow, name, level, equipment,
 * attributes and bonds, or, in the other tab, summed inscription attributes and extra-mark goals.
 * Init(fightIndex, playerId) loads that player's summary from PlayerDetailInfoCache into
 * otherplayer, which every later fill reads, while DragInit keeps the stored player and only
 * changes the slot. Both go through the private Init, which resolves the hero and its quality,
 * then FillHeroDetail picks the equipment fills or ShowPosyInfo by which content object is active.
 * EquipEquipment and UninstallEquipment change the slot's FightEquipment and refill, passing the
 * new item through m_installEquip so FillHeroEquip highlights it once.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using GameProtocol;
using GameConfig;
using UnityEngine;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using IntroBehaviours;
using Strings;
using Traps;
using PlayerData = Traps.PlayerData;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public partial class OtherHeroMessageScreen : MonoBehaviour
{
	private Transform mTran;
	/// <summary>
	/// Refilled on each Init from the viewed player's fight soldier list.
	/// </summary>
	private List<int> mFightList = new List<int>();
	private FIGHT_EQUIP_INDEX mFightIndex;
	private Hero mSoldier;
	/// <summary>
	/// Equipment set of the viewed player for mFightIndex. FillHeroEquip, the posy fills and the
	/// equip and uninstall calls all read or change this one object.
	/// </summary>
	private FightEquipment mFightEquipInfo;
	private QMHeroUnlockConfig mSoldierUnlockConfig;
	private GameObject mBlueEffect;
	private GameObject mPurpleEffect;
	private GameObject mGreenEffect;
	private GameObject mOrangeEffect;
	private GameObject mRedEffect;
	private Transform mHeroModelTrans;
	private HeroModelAnimation mModelAnimation;
	/// <summary>
	/// Set by EquipEquipment just before a refill. FillHeroEquip plays the highlight on the slot
	/// whose SlotId matches, then clears it so later refills do not replay it.
	/// </summary>
	private EquipmentBase m_installEquip;
	private OtherFightHeroModel mModelManager;
    private bool mIsAllEquip = false;

    /// <summary>
    /// Summary of the viewed player. Init sets it only when the cache returns an entry, so a miss
    /// keeps the previous player's summary.
    /// </summary>
    private PlayerData otherplayer = null;
    /// <summary>
    /// Starts at the enum's default value and is kept across Init calls, so reopening the screen
    /// shows the tab chosen last.
    /// </summary>
    INSCRIPTION_OR_EQUIP mCurrentType;
    GameObject mContentObj_equip;
    GameObject mContentObj_posy;

	void Awake()
	{

        if (mSelfInited == false)
        {
            InitSelf();
        }

	}
    /// <summary>
    /// Guards InitSelf so child lookups and handler wiring happen once, whether Awake or the public
    /// Init runs first.
    /// </summary>
    bool mSelfInited = false;
    /// <summary>
    /// Caches child transforms and effects, sets the fixed tab and button labels, and wires the
    /// click handlers. Every later fill uses these references, so it must run before them.
    /// </summary>
    void InitSelf()
    {
        if (mSelfInited == false)
        {
            mSelfInited = true;
            mTran = transform;
            mBlueEffect = mTran.FindChild(EncodedStringCache.GetString1170()).gameObject;
            mPurpleEffect = mTran.FindChild(EncodedStringCache.GetString1171()).gameObject;
            mGreenEffect = mTran.FindChild(EncodedStringCache.GetString1172()).gameObject;
            mOrangeEffect = mTran.FindChild(EncodedStringCache.GetString1173()).gameObject;
            mRedEffect = mTran.FindChild(EncodedStringCache.GetString1174()).gameObject;
            mHeroModelTrans = mTran.FindChild(EncodedStringCache.GetString1175());
            mModelManager = mTran.FindChild(EncodedStringCache.GetString1176()).GetComponent<OtherFightHeroModel>();
            mContentObj_equip = mTran.FindChild(EncodedStringCache.GetString1177()).gameObject;
            mContentObj_posy = mTran.FindChild(EncodedStringCache.GetString1178()).gameObject;

            GameObject equipBtnObject = mContentObj_equip.transform.FindChild(EncodedStringCache.GetString1179()).gameObject;
            GameObject posyBtnObject = mContentObj_posy.transform.FindChild(EncodedStringCache.GetString1179()).gameObject;
            equipBtnObject.transform.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(18280);
            posyBtnObject.transform.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(15087);

            Transform tabShowDesTrans = mTran.FindChild(EncodedStringCache.GetString1180());
            tabShowDesTrans.FindChild(EncodedStringCache.GetString1181()).GetComponent<QMUILabelExtend>().SetText(18286);
            tabShowDesTrans.FindChild(EncodedStringCache.GetString1182()).GetComponent<QMUILabelExtend>().SetText(18287);
            tabShowDesTrans.FindChild(EncodedStringCache.GetString1183()).GetComponent<QMUILabelExtend>().SetText(18289);

            // The button inside the equipment content switches to the inscription view, and the
            // button inside the inscription content switches back.
            UIEventListener.Get(equipBtnObject).onClick = OnSwitchToPosyBtnClick;
            UIEventListener.Get(posyBtnObject).onClick = OnSwitchToEquipBtnClick;

            UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1184()).gameObject).onClick = OnHeroClick;
        }
    }
    public void Init(FIGHT_EQUIP_INDEX fightIndex,int PlayerId)
    {

        if (mSelfInited == false)
        {
            InitSelf();
        }
        // Resolves the viewed player before any fill, because Init and every Fill method read
        // otherplayer.
        var otherPlayer = PlayerDetailInfoCache.Instance().Get(PlayerId);
        if (otherPlayer != null)
        {
            otherplayer = otherPlayer.Summary();
        }
        
        mFightIndex = fightIndex;
        // Tab visibility is set from mCurrentType before Init, because FillHeroDetail chooses its
        // branch from mContentObj_equip.activeInHierarchy.
        mContentObj_equip.SetActive(mCurrentType==INSCRIPTION_OR_EQUIP.EQUIP);
        mContentObj_posy.SetActive(mCurrentType == INSCRIPTION_OR_EQUIP.INSCRIPTION);
        Init();
        mModelManager.ViewHeroModel(mFightIndex);
    }

	/// <summary>
	/// Changes the slot for an already opened screen. It skips InitSelf and the player lookup, so
	/// an earlier public Init call must have set otherplayer.
	/// </summary>
	public void DragInit(FIGHT_EQUIP_INDEX fightIndex)
	{
		mFightIndex = fightIndex;
		Init();
		mModelManager.MoveVierHeroModel(mFightIndex);
	}

	/// <summary>
	/// The game object is activated first because FillHeroDetail tests activeInHierarchy, which
	/// stays false while this object is inactive.
	/// </summary>
	void Init()
	{
		gameObject.SetActive(true);
        mIsAllEquip = false;
		mFightEquipInfo = otherplayer.GetFightEquipment(mFightIndex);
		List<int> fightIndexList = otherplayer.GetFightSoldiers();
		mFightList.Clear();
		mFightList.AddRange(fightIndexList);


		mSoldier = otherplayer.GetFightHero(mFightIndex);
		// With no hero in this slot, the method returns after loading the equipment and list,
		// leaving the glow, labels and model from the previous fill.
		if (mSoldier == null)
		{
			return;
		}

		mSoldierUnlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());

		mSoldier.NotifyAttributeChanged();

		// Green is the fallback when the hero has no unlock config.
		HERO_QUALITY_TYPE heroQuality = HERO_QUALITY_TYPE.HERO_QUALITY_GREEN;
		if (mSoldierUnlockConfig != null)
		{
			heroQuality = ConfigTypeConverter.ConvertHeroQuality(mSoldierUnlockConfig.iHero_quality);
		}


		// Each known quality turns exactly one of the five glow objects on and the rest off; any
		// other quality value leaves them as they were.
		if (heroQuality == HERO_QUALITY_TYPE.HERO_QUALITY_BLUE)
		{
			mBlueEffect.SetActive(true);
			mPurpleEffect.SetActive(false);
			mGreenEffect.SetActive(false);
			mOrangeEffect.SetActive(false);
			mRedEffect.SetActive(false);
		}
		else if (heroQuality == HERO_QUALITY_TYPE.HERO_QUALITY_PURPLE)
		{
			mBlueEffect.SetActive(false);
			mPurpleEffect.SetActive(true);
			mGreenEffect.SetActive(false);
			mOrangeEffect.SetActive(false);
			mRedEffect.SetActive(false);
		}
		else if (heroQuality == HERO_QUALITY_TYPE.HERO_QUALITY_GREEN)
		{
			mBlueEffect.SetActive(false);
			mPurpleEffect.SetActive(false);
			mGreenEffect.SetActive(true);
			mOrangeEffect.SetActive(false);
			mRedEffect.SetActive(false);
		}
		else if (heroQuality == HERO_QUALITY_TYPE.HERO_QUALITY_ORANGE)
		{
			mOrangeEffect.SetActive(true);
			mBlueEffect.SetActive(false);
			mPurpleEffect.SetActive(false);
			mGreenEffect.SetActive(false);
			mRedEffect.SetActive(false);
		}
        else if (heroQuality == HERO_QUALITY_TYPE.HERO_QUALITY_RED)
        {
            mOrangeEffect.SetActive(false);
            mBlueEffect.SetActive(false);
            mPurpleEffect.SetActive(false);
            mGreenEffect.SetActive(false);
            mRedEffect.SetActive(true);
        }

        FillHeroDetail(true);

		// The unlock config is looked up again here only to get the hero's voice id for playback.
		QMHeroUnlockConfig temp = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
		if (temp != null)
		{
			int voiceId = temp.iVoice_id;
			AudioPlayer.Instance.PlayHeroVoice(voiceId);
		}
	}

	/// <summary>
	/// Always fills the name block, then only the panels of the visible tab: equipment, attributes
	/// and bonds, or the two inscription panels.
	/// </summary>
	void FillHeroDetail(bool isStart)
	{
		FillHeroBaseMessage();
        if (mContentObj_equip.activeInHierarchy)
        {
            FillHeroEquip(isStart);
            FillHeroAttribute();
            FillBond();
        }
        else
        {
            ShowPosyInfo();
        }
	}

	private void FillHeroBaseMessage()
	{
		if (mTran != null)
		{
			Transform basicMessageTrans = mTran.FindChild(EncodedStringCache.GetString1185());

			// Green is used when the hero has no unlock config, as in Init.
			HERO_QUALITY_TYPE heroQuality = HERO_QUALITY_TYPE.HERO_QUALITY_GREEN;
			if (mSoldierUnlockConfig != null)
			{
				heroQuality = ConfigTypeConverter.ConvertHeroQuality(mSoldierUnlockConfig.iHero_quality);
			}
			ColorTag nameQMColor = QMNGUITools.GetFontColorByHeroQuality(heroQuality);
			LocalizedText2 nameAndPromotionCount = new LocalizedText2(mSoldier.Config().SoldierNameID, nameQMColor);
			// The degree suffix is added only above zero; for stage 2 the label becomes the
			// coloured name followed by the cached prefix string and "2".
			if (mSoldier.DegreeStage() > 0)
			{
				nameAndPromotionCount += new LocalizedText2(EncodedStringCache.GetString849() + mSoldier.DegreeStage().ToString(), nameQMColor);
			}

			basicMessageTrans.FindChild(EncodedStringCache.GetString1186()).GetComponent<QMUILabelExtend>().SetText(nameAndPromotionCount);
			basicMessageTrans.FindChild(EncodedStringCache.GetString1186()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(heroQuality);
			basicMessageTrans.FindChild(EncodedStringCache.GetString1187()).GetComponent<UISprite>().spriteName = FightRoleConfig.GetRaceIconName(mSoldier.Config().Race);
			// The level label is the cached prefix string followed by TrainLevel.
			basicMessageTrans.FindChild(EncodedStringCache.GetString942()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString763() + mSoldier.TrainLevel().ToString(), ColorTag.Tone9));
		}
	}

	/// <summary>
	/// Fills the six equipment cells, named by a cached prefix plus index 0 to 5, with each index
	/// cast to enHeroEquipType to fetch the saved item.
	/// </summary>
	private void FillHeroEquip(bool isStart)
	{
		Transform lineupTrans = mTran.FindChild(EncodedStringCache.GetString1188());
		GameObject starEffect = mTran.FindChild(EncodedStringCache.GetString1189()).gameObject;

		for (int i = 0; i < 6; ++i)
		{
			Transform item = lineupTrans.FindChild(EncodedStringCache.GetString1190() + i);

			// Assigning onClick on every fill replaces the earlier delegate, so handlers do not
			// pile up.
			UIEventListener.Get(item.gameObject).onClick = OnHeroEquipClick;

			GameProtocol.enHeroEquipType type = (GameProtocol.enHeroEquipType)i;
			EquipmentBase equipOrPosyInfo = mFightEquipInfo.GetSavedEquip(type);
			Transform equipHolderUI = item.FindChild(EncodedStringCache.GetString674());
			Transform equipEmptyUI = item.FindChild(EncodedStringCache.GetString1191());
			Transform nameAndNum = item.FindChild(EncodedStringCache.GetString731());

            // The name and count block starts hidden and is shown again only for normal equipment
            // with a nonzero SlotId.
            if (nameAndNum != null)
            {
                nameAndNum.gameObject.SetActive(false);
            }
            if (equipOrPosyInfo != null)
            {
                equipEmptyUI.gameObject.SetActive(false);
                equipHolderUI.gameObject.SetActive(true);

                equipHolderUI.FindChild(EncodedStringCache.GetString783()).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureAlpha, equipOrPosyInfo.ItemName());
                UISprite qualitySprite = equipHolderUI.FindChild(EncodedStringCache.GetString1192()).GetComponent<UISprite>();
                QMNGUITools.SetItemQuality(qualitySprite, equipOrPosyInfo.GetQuality());

                equipHolderUI.FindChild(EncodedStringCache.GetString942()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString763() + equipOrPosyInfo.GetLevel().ToString(), ColorTag.Tone7));

                // Matches the cell holding the item just installed by EquipEquipment; restarting
                // the animation and particles replays them even if they were already running.
                if (m_installEquip != null && ((ItemBase)equipOrPosyInfo).SlotId() == ((ItemBase)m_installEquip).SlotId())
                {
                    item.GetComponent<Animation>().Stop();
                    item.GetComponent<Animation>().Play();

                    Vector3 pos = item.localPosition;
                    // The star effect takes the cell's local x and y, with z fixed at -2.
                    starEffect.transform.localPosition = new Vector3(pos.x, pos.y, -2f);
                    starEffect.GetComponent<ParticleSystem>().Stop();
                    starEffect.GetComponent<ParticleSystem>().Play();
                    m_installEquip = null;
                }
                if (nameAndNum != null && equipOrPosyInfo is NormalEquipment)
                {
                    NormalEquipment equipment = (NormalEquipment)equipOrPosyInfo;
                    if (equipment.SlotId() != 0)
                    {
                        nameAndNum.gameObject.SetActive(true);
                    }

                    // For ObtainedTime 3 the suffix is the cached prefix string followed by "3";
                    // zero or less leaves the label empty.
                    string strateStr = string.Empty;
                    if (equipment.ObtainedTime > 0)
                    {
                        strateStr = EncodedStringCache.GetString849() + equipment.ObtainedTime.ToString();
                    }

                    equipHolderUI.FindChild(EncodedStringCache.GetString1193()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(strateStr, QMNGUITools.GetFontColorByQuality(equipment.GetQuality())));
                    equipHolderUI.FindChild(EncodedStringCache.GetString1193()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(equipment.GetQuality());

                }
                else if (equipOrPosyInfo is JewelryItem2)
                {
                    JewelryItem2 jewelry = (JewelryItem2)equipOrPosyInfo;
                    string strateStr = string.Empty;
                    // Jewelry shows its ItemCount the same way, with an empty label when the count
                    // is not above zero.
                    if (jewelry.ItemCount() > 0)
                    {
                        strateStr = EncodedStringCache.GetString849() + jewelry.ItemCount().ToString();
                    }

                    equipHolderUI.FindChild(EncodedStringCache.GetString1193()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(strateStr, QMNGUITools.GetFontColorByQuality(jewelry.GetQuality())));
                    equipHolderUI.FindChild(EncodedStringCache.GetString1193()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(jewelry.GetQuality());
                }
            }
            else
            {
                // An empty slot shows the placeholder and hides the item and its name block.
                equipHolderUI.gameObject.SetActive(false);
                equipEmptyUI.gameObject.SetActive(true);
                if (nameAndNum != null)
                {
                    nameAndNum.gameObject.SetActive(false);
                }
            }
        }
	}

	/// <summary>
	/// Fills the attribute panel with the hero's current HP, clamped attack, both defences, power
	/// and the aptitude from the unlock config.
	/// </summary>
	void FillHeroAttribute()
	{
		Transform attributeTrans = mTran.FindChild(EncodedStringCache.GetString1194());

		attributeTrans.FindChild(EncodedStringCache.GetString1195()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13738, ColorTag.Tone9));
        
		Transform attributeContentTrans = attributeTrans.FindChild(EncodedStringCache.GetString1196());
        attributeContentTrans.FindChild(EncodedStringCache.GetString1197()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11001, ColorTag.Tone1));
        attributeContentTrans.FindChild(EncodedStringCache.GetString1198()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().MaxHp().GetCurrentValue().ToString(), ColorTag.Tone7));
        attributeContentTrans.FindChild(EncodedStringCache.GetString1199()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().ClampedAttack().ToString(), ColorTag.Tone7));

        // The attack row's caption depends on output type: physics uses text 11003, treat uses
        // 11016, and anything else uses 11002.
        if (mSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_PHYSICS)
		{
            attributeContentTrans.FindChild(EncodedStringCache.GetString1200()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11003, ColorTag.Tone1));
		}
        else if (mSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TREAT)
        {
            attributeContentTrans.FindChild(EncodedStringCache.GetString1200()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11016, ColorTag.Tone1));
        }
		else
		{
			attributeContentTrans.FindChild(EncodedStringCache.GetString1200()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11002, ColorTag.Tone1));
		}

		attributeContentTrans.FindChild(EncodedStringCache.GetString1201()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11005, ColorTag.Tone1));
		attributeContentTrans.FindChild(EncodedStringCache.GetString1202()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().FightMagicDefense().GetCurrentValue().ToString(), ColorTag.Tone7));
        attributeContentTrans.FindChild(EncodedStringCache.GetString1203()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11004, ColorTag.Tone1));
		attributeContentTrans.FindChild(EncodedStringCache.GetString1204()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().FightPhysicalDefense().GetCurrentValue().ToString(), ColorTag.Tone7));
		attributeContentTrans.FindChild(EncodedStringCache.GetString1205()).GetComponent<UISpriteNumberGroup>().Text = mSoldier.Power().ToString();
		attributeContentTrans.FindChild(EncodedStringCache.GetString1206()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13485, ColorTag.Tone27));
		// Aptitude shows as empty text when the hero has no unlock config.
		attributeContentTrans.FindChild(EncodedStringCache.GetString1207()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldierUnlockConfig != null ? mSoldierUnlockConfig.iAptitude.ToString() : string.Empty, ColorTag.Tone1));

		Transform startTrans = attributeContentTrans.FindChild(EncodedStringCache.GetString1136());
		// Shifts the star row by x = 15*(6-stars)-20: 6 stars give -20, 3 give 25, none give 70,
		// so fewer stars sit further right.
		startTrans.localPosition = new Vector3(15 * (6 - mSoldier.Star()) - 20, startTrans.localPosition.y, startTrans.localPosition.z);

		// 星星
		for (int i = 1; i <= 6; i++)
		{
			GameObject starObj = startTrans.FindChild(EncodedStringCache.GetString1137() + i).gameObject;
			// Stars 1 to Star() are shown and the rest hidden, so a value above 6 shows all six.
			if (i <= mSoldier.Star())
			{
				starObj.gameObject.SetActive(true);
			}
			else
			{
				starObj.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Shows at most the first two bond configs of the hero, writing each into the child named by a
	/// cached prefix plus 1 or 2.
	/// </summary>
	void FillBond()
	{
		Transform bondTrans = mTran.FindChild(EncodedStringCache.GetString1208());

		bondTrans.FindChild(EncodedStringCache.GetString1195()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13420, ColorTag.Tone9));
		Transform bondContentTrans = bondTrans.FindChild(EncodedStringCache.GetString1196());
		List<BondConfig> bondConfigList = QMConfigCenter.Instance.BondConfigManager.GetBondConfigListByHeroId(mSoldier.ConfigId());

		for (int i = 0; i < 2; ++i)
		{
			Transform bondItem = bondContentTrans.FindChild(EncodedStringCache.GetString727() + (i + 1));
			// The count check comes before indexing, so a hero with fewer bonds hides the unused
			// rows; POSY bonds are hidden too.
			if (i < bondConfigList.Count && bondConfigList[i].Type != BondConfig.BondType.POSY)//不显示印记羁绊
			{
				bondItem.gameObject.SetActive(true);
				LocalizedText2 bondDetailText = new LocalizedText2();

				BondConfig bondConfig = bondConfigList[i];
				switch (bondConfig.Type)
				{
					case BondConfig.BondType.POSY:
						break;
					// EQUIP and MASTER bonds are both built by BuildEquipBondText; any other type
					// leaves the label text empty.
					case BondConfig.BondType.EQUIP:

						bondDetailText += BondCalculator.BuildEquipBondText(bondConfig, mSoldier);
						break;
					case BondConfig.BondType.MASTER:
						bondDetailText += BondCalculator.BuildEquipBondText(bondConfig, mSoldier);
						break;
				}
				bondItem.GetComponent<QMUILabelExtend>().SetText(bondDetailText);
			}
			else
			{
				bondItem.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Recovers the cell index by removing the prefix used in FillHeroEquip, so a cell named prefix
	/// plus "3" gives 3; a name without that exact form makes int.Parse throw.
	/// </summary>
	void OnHeroEquipClick(GameObject go)
	{
		string goName = go.transform.name;
		goName = goName.Substring(EncodedStringCache.GetString1190().Length);
		int index = -1;
		index = int.Parse(goName);

        mIsAllEquip = false;

		GameProtocol.enHeroEquipType type = (GameProtocol.enHeroEquipType)index;
		EquipmentBase equipOrPosyInfo = mFightEquipInfo.GetSavedEquip(type);
        // Normal equipment opens the equipment detail screen with the viewed player, jewelry opens
        // the jewelry detail screen, and an empty cell does nothing.
        if (equipOrPosyInfo != null && ((ItemBase)equipOrPosyInfo).SlotId() >= 0 && equipOrPosyInfo is NormalEquipment)
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_HERO_EQUIP);

			GameObject screenObject = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_HERO_EQUIP);
			if (screenObject != null)
			{
				screenObject.GetComponent<EquipDetail>().InitDetail((NormalEquipment)equipOrPosyInfo, DetailMode.c, mFightIndex, otherplayer);
			}
		}
        else if (equipOrPosyInfo != null && ((ItemBase)equipOrPosyInfo).SlotId() >= 0 && equipOrPosyInfo is JewelryItem2)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_JEWELRY_DETAIL);

            GameObject screenObject = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_JEWELRY_DETAIL);
            if (screenObject != null)
            {
                screenObject.GetComponent<JewelryDetail>().InitDetail((JewelryItem2)equipOrPosyInfo, DetailMode.c, mFightIndex);
            }
        }
	}

	/// <summary>
	/// Puts the viewed player's item with this SlotId into the slot given by its ItemCount value;
	/// negative slots are ignored. m_installEquip is set before the refill so the new item's cell
	/// plays the highlight.
	/// </summary>
	public void EquipEquipment(int slot)
	{
		if (slot >= 0)
		{
			EquipmentBase equipmentToInstall = otherplayer.GetItemBySlotId(slot) as EquipmentBase;

			GameProtocol.enHeroEquipType typeToInstall = equipmentToInstall.ItemCount;
			m_installEquip = equipmentToInstall;
			mFightEquipInfo.SetEquipment(typeToInstall, equipmentToInstall, false, true);
			mSoldier.NotifyAttributeChanged();

			FillHeroDetail(false);
		}
	}

	/// <summary>
	/// Looks up the item the same way only to get its slot type, then clears that slot and refills
	/// the panels.
	/// </summary>
	public void UninstallEquipment(int slot)
	{
		if (slot >= 0)
		{
			EquipmentBase equipmentToInstall = otherplayer.GetItemBySlotId(slot) as EquipmentBase;

			GameProtocol.enHeroEquipType typeToInstall = equipmentToInstall.ItemCount;

			mFightEquipInfo.SetEquipment(typeToInstall, null, false, true);
			mSoldier.NotifyAttributeChanged();

			FillHeroDetail(false);
		}
	}

	/// <summary>
	/// Opens the hero detail screen for the shown hero; nothing happens while the slot has no hero.
	/// </summary>
	void OnHeroClick(GameObject go)
	{
		if (mSoldier == null)
		{
			return;
		}

		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_HERO_DETAIL);
		GameObject heroDetailScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_HERO_DETAIL);
		if (heroDetailScreen != null)
		{
			heroDetailScreen.GetComponent<HeroDetailUI>().Init(mSoldier, false);
		}
	}
	#region[印记系统]
	/// <summary>
	/// Switches to the inscription view only if the module unlock check passes. After equip is
	/// hidden its activeInHierarchy is false, so the inscription content is shown.
	/// </summary>
	void OnSwitchToPosyBtnClick(GameObject go)
	{

        if (RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.kModuleInscription,true))
		{
			mContentObj_equip.gameObject.SetActive(false);
			mContentObj_posy.gameObject.SetActive(!mContentObj_equip.activeInHierarchy);
			mCurrentType = INSCRIPTION_OR_EQUIP.INSCRIPTION;

            ShowPosyInfo();
        }
	}
	/// <summary>
	/// Switches back to the equipment view without any unlock check.
	/// </summary>
	void OnSwitchToEquipBtnClick(GameObject go)
	{
		mContentObj_equip.gameObject.SetActive(true);

		mContentObj_posy.gameObject.SetActive(!mContentObj_equip.activeInHierarchy);
		mCurrentType = INSCRIPTION_OR_EQUIP.EQUIP;

        // Switching back refreshes equipment, attributes and bonds.
        FillHeroEquip(true);
        FillHeroAttribute();
        FillBond();
	}

	// The inscription view: the added-attribute panel and the extra-mark panel.
	void ShowPosyInfo()
	{
		// Each call rebuilds both panels from mFightEquipInfo's current inscriptions.
		ShowAddedPosyAttributes();
		ShowExtraPosyAttributes();
	}

	/// <summary>
	/// Merges the sorted inscriptions into one row per attribute name id, scales every total by the
	/// extra percent earned by the set, and fills the rows of the inscription panel.
	/// </summary>
	void ShowAddedPosyAttributes()
	{
		if (mFightEquipInfo != null)//属性叠加
		{
			Transform extraPosyAttributesContainer = mContentObj_posy.transform.FindChild(EncodedStringCache.GetString1212());
            Hero v_soldier_info = otherplayer.GetFightHero(mFightIndex);
            List<TupleClass<int, int, int>> addPosyAttributes = new List<TupleClass<int, int, int>>();
			
            List<InscriptionItem> cCurInscriptions = mFightEquipInfo.SortedPosies();
			for (int i = 0; i < cCurInscriptions.Count; ++i)
			{
                // With no hero of the viewed player at this fight index, the loop stops before adding
                // anything and the panel shows no attribute rows.
                if (v_soldier_info == null) { break; }
                GameConfig.QMInscriptionsConfig posyInfo = cCurInscriptions[i].ItemType();
				bool isAttributeRepeat = false;

				//属性叠加
                GameConfig.QMPosyTypeConfig posyType = cCurInscriptions[i].ItemCount();
				// Linear search for an existing row with the same attribute name id; a match adds
				// to its total instead of creating a new row.
				for (int j = 0; j < addPosyAttributes.Count; ++j)
				{
					if (addPosyAttributes[j].Value1 == posyType.iAttributeNameID)
					{
						isAttributeRepeat = true;
						// Only the first entry of each inscription's initial list is counted.
						addPosyAttributes[j].Value2 += posyInfo.astInital_list[0].iInscription_num;
						break;
					}
				}
				if (!isAttributeRepeat)
				{
					int nameId = posyType.iAttributeNameID;
					int value = posyInfo.astInital_list[0].iInscription_num;
					int valueType = posyInfo.astInital_list[0].iInscription_type;
					// Each row holds the name id, the running total and the value type; the type
					// comes from the first inscription with that name.
					addPosyAttributes.Add(new TupleClass<int, int, int>(nameId, value, valueType));
				}
			}

			List<int> cPosySkillIds = new List<int>();
			for (int i = 0; i < cCurInscriptions.Count; ++i)
			{
				// The values from HasSlot, one per inscription, form the id list passed to
				// GetAllExtra.
				cPosySkillIds.Add(cCurInscriptions[i].HasSlot());
			}
			int extraAttributePercent = QMConfigCenter.Instance.PosyExtraConfigManager.GetAllExtra(cPosySkillIds);
			for (int j = 0; j < addPosyAttributes.Count; j++)
			{
				// The float cast avoids integer division: with extra 20 a total of 55 becomes
				// 55*1.2 = 66, and with extra 15 a total of 33 gives 37.95, truncated to 37.
				addPosyAttributes[j].Value2 = (int)(addPosyAttributes[j].Value2 * ((float)extraAttributePercent / 100 + 1));
			}

			for (int posyIndex = 0; posyIndex < extraPosyAttributesContainer.childCount; posyIndex++)
			{
				Transform posyDetailsTransform = extraPosyAttributesContainer.FindChild(EncodedStringCache.GetString727() + posyIndex);
				if (posyDetailsTransform == null)
				{
					UnityMiddleWare.LogError(EncodedStringCache.GetString1211() + posyIndex);
					continue;
				}
				// Row n is active only when n is below the row count; surplus rows are hidden.
				posyDetailsTransform.gameObject.SetActive(posyIndex <= addPosyAttributes.Count - 1);
				if (posyDetailsTransform.gameObject.activeInHierarchy)
				{
					TupleClass<int, int, int> posyValue = addPosyAttributes[posyIndex];

					posyDetailsTransform.transform.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(posyValue.Value1);
					QMUILabelExtend labelExtendWithContent = posyDetailsTransform.transform.FindChild(EncodedStringCache.GetString743()).GetComponent<QMUILabelExtend>();
                    // An even value type shows the bare number, while an odd one puts the cached
                    // prefix string before it.
                    if (posyValue.Value3 % 2 == 0)
                    {
                        labelExtendWithContent.SetText(posyValue.Value2.ToString());
                    }
                    else
                    {
                        labelExtendWithContent.SetText(EncodedStringCache.GetString229() + posyValue.Value2.ToString());
                    }
				}
			}

            // The empty-state object is shown only when no attribute rows were built.
            mTran.FindChild(EncodedStringCache.GetString1213()).gameObject.SetActive(addPosyAttributes.Count <= 0);
		}
	}

	/// <summary>
	/// Lists every extra-mark goal from config, one row per entry. Rows whose index is in the
	/// satisfied list for the current inscription item ids use Tone23, the rest Tone21.
	/// </summary>
	void ShowExtraPosyAttributes()
	{
		Transform tabTargetDesContainer = mContentObj_posy.transform.FindChild(EncodedStringCache.GetString1214());
		List<int> cPosySkillIds = new List<int>();
		List<InscriptionItem> cCurInscriptions = mFightEquipInfo.SortedPosies();
		for (int i = 0; i < cCurInscriptions.Count; ++i)
		{
			cPosySkillIds.Add(((ItemBase)cCurInscriptions[i]).ItemId());
		}

		List<int> cSatisfiedTarget = QMConfigCenter.Instance.PosyExtraConfigManager.GetAllSatisfiedExtraIndex(cPosySkillIds);
		List<GameConfig.QMPosyExtraAttribute> cExtraInfo = QMConfigCenter.Instance.PosyExtraConfigManager.AllExtraInfo;
		for (int targetDesIndex = 0; targetDesIndex < tabTargetDesContainer.childCount; targetDesIndex++)
        {
            Transform targetDesItemTransform = tabTargetDesContainer.FindChild(EncodedStringCache.GetString727() + targetDesIndex);
            if (targetDesItemTransform == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.GetString1211() + targetDesIndex);
            }
            else
            {
                // Rows beyond the number of config entries are hidden.
                targetDesItemTransform.gameObject.SetActive(targetDesIndex <= cExtraInfo.Count - 1);
                if (targetDesItemTransform.gameObject.activeInHierarchy)
                {
                    GameConfig.QMPosyExtraAttribute posyExtraInfo = cExtraInfo[targetDesIndex];
                    ColorTag targetDesColor = cSatisfiedTarget.Contains(targetDesIndex) ? ColorTag.Tone23 : ColorTag.Tone21;
                    // Text 18311 is formatted with the goal's count, level and bonus fields, in
                    // that order.
                    string targetDesStr = LocalizedText2.GetTextByIdColoredFormat(18311, targetDesColor, new object[] { posyExtraInfo.iPosycount, posyExtraInfo.iPosylv, posyExtraInfo.iAttributepro });
                    targetDesItemTransform.GetComponent<QMUILabelExtend>().SetText(targetDesStr);
                }
            }
        }
	}
    #endregion
}
