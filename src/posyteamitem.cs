/*
 * Shows one inscription slot of another player's hero team as one of three child views: locked,
 * empty or filled. Init stores the team index, the slot index and that player's data, then Show
 * compares the slot module's open level with that player's level and switches the children. A
 * filled slot shows its inscription level and icon from the inscription config, and clicking it
 * opens the item detail screen for that inscription. Child lookup and click hookup run once, from
 * Awake or the first Init, whichever comes first.
 */
using GameConfig;
using UnityEngine;
using Display;
using App.Smithy;
using Battle2;
using Traps;
using IntroBehaviours;
using System.Reflection;
using PlayerData = Traps.PlayerData;

/// <summary>
/// 铭文战队中，铭文选择界面的铭文. 一个铭文节点 显示一个铭文及其强化等级. 用于 SELECTTCREEN的铭文 "铭文绿色logo" 下面对应的2*8方块格子.
/// </summary>
[Obfuscation(Exclude  = true)]
public class PosyTeamItem : MonoBehaviour
{
 private GameObject mHave_obj;
 private GameObject mNot_obj;
 private GameObject mLock_obj;

 private bool mSelfInited = false;

 private FIGHT_EQUIP_INDEX mCurFightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
 private QM_POSY_INDEX_IN_HERO_TEAM mCurPosyIndex = QM_POSY_INDEX_IN_HERO_TEAM.INVALID;

 /// <summary>
 /// Slots show another player's teams, so lock state uses that player's level, not the current
 /// player's.
 /// </summary>
 private PlayerData mOtherPlayers;

 void Awake()
 {
  if (!mSelfInited)
  {
   InitSelf();
  }
 }

 private void InitSelf()
 {
  // The guard lets both Awake and Init call this, so the children are looked up and the click
  // handler is attached only once.
  if (mSelfInited) return;

  mSelfInited = true;

  mHave_obj = transform.FindChild(StringDefine.Art_1234567).gameObject;
  mNot_obj = transform.FindChild(StringDefine.KungFu_BackPackScreen_SubItem_Not).gameObject;
  mLock_obj = transform.FindChild(StringDefine.DESTROY_Skin_ItemLock).gameObject;
  // Only the filled view gets a click handler, so the empty and locked views do nothing when
  // tapped.
  UIEventListener.Get(mHave_obj).onClick = mHaveClick;
 }

 public void Init(FIGHT_EQUIP_INDEX fightIndex, QM_POSY_INDEX_IN_HERO_TEAM posIndex, PlayerData OtherPlayers)
 {
  // Init can run before Awake, so the children are found here if needed.
  if (!mSelfInited) InitSelf();

  // OtherPlayers must not be null, because Show and the click handler use it without a check.
  mOtherPlayers = OtherPlayers;
  mCurFightIndex = fightIndex;
  mCurPosyIndex = posIndex;
  Show();
 }

 private void Show()
 {
  QMModuleType type = GameUtility.GetHeroTeamModule(mCurPosyIndex);

  // ModulUnLockCheck returns true when the slot is locked, not when it is unlocked.
  if (ModulUnLockCheck(type))
  {
   QMModuleOpenConfig config = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(type);
   if (config != null)
   {
    mHave_obj.SetActive(false);
    mNot_obj.SetActive(false);
    mLock_obj.SetActive(true);

    mLock_obj.transform.FindChild(StringDefine.LEFTBorder).gameObject.SetActive(false);
   }
  }
  else
  {
   InscriptionItem inscription = null;
   // A missing team for this index gives no inscription, so the slot shows as empty.
   FightEquipment team = mOtherPlayers.GetFightTeam(mCurFightIndex);
   if (team != null)
   {
    inscription = team.GetPosy(mCurPosyIndex);
   }

   mHave_obj.SetActive(inscription != null);
   mNot_obj.SetActive(inscription == null);
   mLock_obj.SetActive(false);

   // activeInHierarchy is false while any ancestor is inactive, so the sprite, label and icon are
   // not updated when Show runs on a hidden item.
   if (mNot_obj.activeInHierarchy)
   {
    SetNotAddBtnStatus();
   }

   if (mHave_obj.activeInHierarchy)
   {
    // The inscription's item id selects the config that supplies both the displayed level and the
    // icon id.
    QMInscriptionsConfig mConfig = QMConfigCenter.Instance.PosyConfigManager.GetConfig(((ItemBase)inscription).ItemId());
    mHave_obj.transform.FindChild(StringDefine.Level).GetComponent<QMUILabelExtend>().SetText(StringDefine.Lv + mConfig.iInscriptionsLevel);
    mHave_obj.transform.FindChild(StringDefine.Icon).GetComponent<QuaAndIconAttach>().Init(ECONOMY_RESOURCE_TYPE.POSY, mConfig.iInscriptionsId, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
   }
  }
 }

 private void SetNotAddBtnStatus()
 {
  if (mNot_obj.activeInHierarchy)
  {
   UISprite mSprite = mNot_obj.transform.Find(StringDefine.SPRITE).GetComponent<UISprite>();
    // Always uses the empty-bag sprite, since another player's bag is not checked.
    mSprite.spriteName = StringDefine.KungFu_PopAllImg2;
  }
 }

 private bool ModulUnLockCheck(QMModuleType type)
 {
  QMModuleOpenConfig config = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(type);
  // Each check writes the player level and the required open level to the error log, using 0 when
  // there is no config.
  Debug.LogError(StringDefine.TEAM_LEVEL + mOtherPlayers.GetLevel() + " " + (config != null ? config.iIModuleOpenLevel : 0));
  // A missing unlock config counts as unlocked.
  if ((config != null) && mOtherPlayers.GetLevel() < config.iIModuleOpenLevel)
  {
   return true;
  }
  return false;
 }

 private void mHaveClick(GameObject go)
 {
  InscriptionItem inscription = null;
  // The inscription is read again at click time rather than taken from Show, so it matches the
  // team data at that moment.
  FightEquipment team = mOtherPlayers.GetFightTeam(mCurFightIndex);
  if (team != null)
  {
   inscription = team.GetPosy(mCurPosyIndex);

   // The screen is switched before its object is looked up; if the object or its component is
   // missing, the method returns with the screen switched but not filled in.
   RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.COMMONITEMTTIPSDETAILSCREEN);
   GameObject itemDetailGameObject = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.COMMONITEMTTIPSDETAILSCREEN);
   if (itemDetailGameObject == null)
   {
    return;
   }

   ItemDetailScreen itemDetailScreen = itemDetailGameObject.GetComponent<ItemDetailScreen>();
   if (itemDetailScreen == null)
   {
    return;
   }

   // Null handlers and false open the detail view with no put-on or put-down actions.
   itemDetailScreen.InitPosy(inscription, null, null,false);
  }
 }
}
