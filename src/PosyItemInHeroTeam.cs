/*
 * Drives one inscription slot of a fight team on the team screen, and shows exactly one of three
 * children: locked with its unlock level, empty with an add button, or filled with the
 * inscription's level and icon. Init stores the team and slot indices and renders the slot. While
 * enabled, the slot listens for wear-inscription responses and re-renders itself or refreshes its
 * add button. A click on an empty slot opens the selection screen when the bag has candidates. A
 * click on a filled slot opens the detail screen with put-on and put-down callbacks that reuse
 * this slot's indices.
 */
using System.Reflection;
using UnityEngine;
using GameConfig;
using GameProtocol;
using Display;
using App.Smithy;
using Battle2;
using GameRequests;
using Traps;
using IntroBehaviours;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

/// <summary>
/// 战队界面的铭文. 一个铭文槽 显示一个铭文对应的图标和强化等级. 用于 TEAMSCREEN的铭文 "铭文绿色logo" 下面对应的2*8方块格子.
/// </summary>
[Obfuscation(Exclude  = true)]
public class PosyItemInHeroTeam : MonoBehaviour
{
 /// <summary>
 /// Guards InitSelf so the child lookups run once, whether Init or Awake comes first; Init can run
 /// before Awake on an object that is still inactive.
 /// </summary>
 private bool mSelfInited = false;
 private GameObject mHave_obj;
 private GameObject mNot_obj;
 private GameObject mLock_obj;

 private UIEventListener.VoidDelegate mOnClick;

 /// <summary>
 /// These stay UNKNOWN and INVALID until Init supplies the slot; responses and lookups are compared
 /// against them.
 /// </summary>
 private FIGHT_EQUIP_INDEX mCurFightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
 private QM_POSY_INDEX_IN_HERO_TEAM mCurPosyIndex = QM_POSY_INDEX_IN_HERO_TEAM.INVALID;
 void Awake()
 {
  if (!mSelfInited)
  {
   InitSelf();
  }
 }

 private void InitSelf()
 {
  if (mSelfInited) return;

  mSelfInited = true;

  mHave_obj = transform.FindChild(StringDefine.Art_1234567).gameObject;
  mNot_obj = transform.FindChild(StringDefine.KungFu_BackPackScreen_SubItem_Not).gameObject;
  mLock_obj = transform.FindChild(StringDefine.DESTROY_Skin_ItemLock).gameObject;
 }

 void OnEnable()
 {
  HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_WEARPOSY_RESPONSE, OnRecWearPosyMsg);
 }

 void OnDisable()
 {
  HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_WEARPOSY_RESPONSE, OnRecWearPosyMsg);
 }

 private void OnRecWearPosyMsg(int result, object res)
 {
  if (result == (int)XErrorCode.SUCCESS)
  {
   Zone_WearPosy_Response posy = (Zone_WearPosy_Response)res;
   // Responses for other teams are ignored. For this team the target slot re-renders, and every
   // other empty slot only refreshes its add-button sprite, because the wear may have changed the
   // bag's contents.
   if (posy.iFormIdx == (int)mCurFightIndex)
   {
    if (posy.iDestSlot == (int)mCurPosyIndex)
    {
     Show();
    }
    else
    {
     if (mNot_obj.activeInHierarchy)
     {
      SetNotAddBtnStatus();
     }
    }
   }
  }
 }

 public void Init(FIGHT_EQUIP_INDEX fightIndex, QM_POSY_INDEX_IN_HERO_TEAM posIndex, UIEventListener.VoidDelegate onClickMethod)
 {
  if (!mSelfInited) InitSelf();

  mCurFightIndex = fightIndex;
  mCurPosyIndex = posIndex;
  mOnClick = onClickMethod;

  Show();
 }

 private void Show()
 {
  QMModuleType type = GameUtility.GetHeroTeamModule(mCurPosyIndex);

  // The P2 subtype module skips the unlock check. Any other module that fails the check shows the
  // lock state.
  if ((type != QMModuleType.MODULE_INSCRIPTION_P2_SUBTYPE) && !(RootUIManager.Instance.ModuleUnlockCheck(type, false)))
  {
   mHave_obj.SetActive(false);
   mNot_obj.SetActive(false);
   mLock_obj.SetActive(true);

   QMModuleOpenConfig config = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(type);
   if (config != null)
   {
    QMUILabelExtend mLevel = mLock_obj.transform.FindChild("Level").GetComponent<QMUILabelExtend>();
    // Text 18310 is formatted with the module's open level from the unlock config.
    string mLevelDesc = LocalizedText2.GetTextByIdColoredFormat(18310, ColorTag.Tone0, new object[] { config.iIModuleOpenLevel });
    mLevel.SetText(mLevelDesc);
   }
  }
  else
  {
   InscriptionItem inscription = null;
   FightEquipment team = GameContext.GetInstance().GetCurrentThane().GetFightTeam(mCurFightIndex);
   if (team != null)
   {
    inscription = team.GetPosy(mCurPosyIndex);
   }

   // Exactly one child is active afterwards, so the later activeInHierarchy checks see the state
   // just set, as long as this object itself is active.
   mHave_obj.SetActive(inscription != null);
   mNot_obj.SetActive(inscription == null);
   mLock_obj.SetActive(false);

   if (mNot_obj.activeInHierarchy)
   {
    SetNotAddBtnStatus();
   }

   if (mHave_obj.activeInHierarchy)
   {
    // The cast makes this call resolve to the ItemBase member rather than the InscriptionItem
    // member that hides it.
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
   // An empty bag for this team and slot selects the second sprite; any other count selects the
   // first.
   if (GameContext.GetInstance().GetCurrentThane().GetPosyBag(mCurFightIndex,mCurPosyIndex).Count == 0)
   {
    mSprite.spriteName = StringDefine.KungFu_PopAllImg2;
   }
   else
   {
    mSprite.spriteName = StringDefine.KungFu_PopAllImg1;
   }
   mSprite.MakePixelPerfect();
  }
 }

 private void OnClick()
 {
  // Locked slots ignore clicks completely, without calling the external callback.
  if (mLock_obj.activeInHierarchy)
  {
   return;
  }

  // The external callback runs before the slot's own handling, for both empty and filled slots.
  if (mOnClick != null)
  {
   mOnClick(this.gameObject);
  }

  if (mNot_obj.activeInHierarchy)
  {
   if (GameContext.GetInstance().GetCurrentThane().GetPosyBag(mCurFightIndex, mCurPosyIndex).Count == 0)
   {
    NoticeManager.Instance.PopNotice(string.Empty,18305, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
   }
   else
   {
    OpenSelectScreen();
   }
  }
  else if (mHave_obj.activeInHierarchy)
  {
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

   FightEquipment team = GameContext.GetInstance().GetCurrentThane().GetFightTeam(mCurFightIndex);
   if (team == null)
   {
    return;
   }

   InscriptionItem inscription = team.GetPosy(mCurPosyIndex);
   if (inscription == null)
   {
    return;
   }

   // Passing the put-on and put-down handlers lets the detail screen act on this slot's team and
   // index.
   itemDetailScreen.InitPosy(inscription, OnPutOnBtnClick, OnPutDownBtnClick, true);
  }
 }

 private void OnPutOnBtnClick(GameObject go)
 {
  if (GameContext.GetInstance().GetCurrentThane().GetPosyBag(mCurFightIndex, mCurPosyIndex).Count == 0)
  {
   NoticeManager.Instance.PopNotice(string.Empty, 18305, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
  }
  else
  {
   // The detail screen is closed before the selection screen opens. With an empty bag, the notice
   // shows and the detail screen stays open.
   RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.COMMONITEMTTIPSDETAILSCREEN, SCREEN_TYPE.NONE);
   OpenSelectScreen();
  }
 }

 private void OnPutDownBtnClick(GameObject go)
 {
  InscriptionItem inscription = null;
  FightEquipment team = GameContext.GetInstance().GetCurrentThane().GetFightTeam(mCurFightIndex);
  if (team != null)
  {
   inscription = team.GetPosy(mCurPosyIndex);
  }
  // Sends the ItemBase SlotId of the current inscription for this team and slot, with false as the
  // last flag. The slot re-renders when the response reaches OnRecWearPosyMsg.
  WearPosyRequest.Send(mCurFightIndex, mCurPosyIndex, ((ItemBase)inscription).SlotId(), false);
 }

 private void OpenSelectScreen()
 {
  RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.POSYSCREEN);
  GameObject selectScreenGameObject = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.POSYSCREEN);
  if (selectScreenGameObject == null)
  {
   return;
  }

  SelectToEquipPosyScreen selectScreen = selectScreenGameObject.GetComponent<SelectToEquipPosyScreen>();
  if (selectScreen == null)
  {
   return;
  }
  // Tells the selection screen which team and slot to fill.
  selectScreen.Init(mCurFightIndex, mCurPosyIndex);
 }
}
