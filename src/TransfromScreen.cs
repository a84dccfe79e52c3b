/*
 * Runs the inscription transform page. The player puts one inscription into the transform slot,
 * picks a target from a candidate list built from its level and ID, and pays to convert it.
 * DealWithChangeBtnLogic fills the slot and builds the list. A candidate click stores its type in
 * mControlType and shows the result, and the relive button checks both before sending the change
 * request. A successful response clears the page and refreshes the parent inscription screens.
 */
using System.Reflection;
using UnityEngine;
using System.Collections.Generic;
using GameConfig;
using GameProtocol;
using Display;
using App.Smithy;
using Battle2;
using GameRequests;
using IntroBehaviours;
[Obfuscation(Exclude  = true)]
public class TransfromScreen : MonoBehaviour

{
 /// <summary>
 /// Set in Awake so other screens can call DealWithChangeBtnLogic; it holds whichever instance woke
 /// last.
 /// </summary>
 public static TransfromScreen Instance;
 public AddButtonGraverBtn mTransformItem;
 private Transform mReliveBtn;

 private Transform mChangeBtn;
 private Transform mFinallyGetBtn;
 private Transform mTable;
 private Transform mPanel;
 private Transform mItem;
 private Transform mTransformCenter;
 private Transform mTextTitle;

 /// <summary>
 /// Level config of the slotted inscription. Null means nothing was added, and ShowOtherPosyInPanel
 /// then hides every candidate row.
 /// </summary>
 private QMPosyLevelConfig PosyLevelConfig;
 /// <summary>
 /// Captured in Awake so OnDisable can undo any scrolling of the candidate list.
 /// </summary>
 private Vector3 mPanelPosition = Vector3.zero;
 private Vector4 mPanelRange = Vector4.zero;

 private List<QMInscriptionsConfig> PosyList = new List<QMInscriptionsConfig>();
 /// <summary>
 /// Inscription type of the chosen candidate, or -1 while none is chosen; it is sent as the target
 /// type in the change request.
 /// </summary>
 private int mControlType = -1;

 void Awake()
 {
  TransfromScreen.Instance = this;
  mReliveBtn = transform.FindChild(StringDefine.TransfromSceen_ReliveBtn);
  mChangeBtn = transform.FindChild(StringDefine.TransfromSceen_ChangeBtn);
  mFinallyGetBtn = transform.FindChild(StringDefine.TransfromSceen_FinallyGetBtn);
  mTable = transform.FindChild(StringDefine.TransfromSceen_Table);
  mPanel = transform.FindChild(StringDefine.TransfromSceen_Panel);
  mItem = mPanel.FindChild(StringDefine.OtherCharacterItem_Name);
  mTransformCenter = transform.FindChild(StringDefine.TransfromSceen_TransformCenter);
  mTextTitle = mTransformCenter.FindChild(StringDefine.TransfromSceen_Title);

  mPanelPosition = mPanel.localPosition;
  mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

  UIEventListener.Get(mReliveBtn.gameObject).onClick = mReliveBtnClick;
 }

 void OnEnable()
 {
  // Each opening starts with no target type and no level config, so a choice from an earlier visit
  // cannot reach mReliveBtnClick.
  mControlType = -1;
  PosyLevelConfig = null;
  mTransformCenter.FindChild(StringDefine.TransfromSceen_Title).GetComponent<QMUILabelExtend>().SetText(18279);
  HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_POSYCOMPOSE_RESPONSE
   , OnTransformMsg);
  PopInscriptionScreens.Instance.ShowRightPosyBagPanel();


  ClearAllItem();
  InitContents();
  InitReliveBtn();
 }

 void OnDisable()
 {
  NoticeManager.Instance.EndNoticeByScreenDisable();
  HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_POSYCOMPOSE_RESPONSE
   , OnTransformMsg);
  mPanel.localPosition = mPanelPosition;
  mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
 }

 private void OnTransformMsg(int result, object res)
 {
  if (result == (int)XErrorCode.SUCCESS)
  {
   // After success the target choice is dropped and the candidate list and result display are
   // cleared, so the next conversion starts fresh.
   mControlType = -1;
   Zone_PosyChange_Response reponse = new Zone_PosyChange_Response();
   reponse = (Zone_PosyChange_Response)res;
   ClearByAddButton();
   InitContents();

   // The new inscription's ID is shown as flying text. Then the red point and the parent screen's
   // data and right panel are refreshed.
   List<int> ItemId = new List<int>();
   ItemId.Add(reponse.iPosyid);
   PopInscriptionScreens.Instance.ShowFlyWords(ItemId);

   RedPointManager.RefreshNotice(RedPointManager.NoticeType.POSY_COMPOSE);
   PopInscriptionScreens.Instance.SetCurrentData();
   PopInscriptionScreens.Instance.GraverShowRightPanelContents();
  }
 }

 private void InitContents()
 {
  mChangeBtn.GetComponent<AddButtonGraverBtn>().InitAddButton(PopInscriptionScreens.CurrentOperationType);
  mChangeBtn.FindChild(StringDefine.TransfromSceen_Name).GetComponent<QMUILabelExtend>().SetText(18277);

  mFinallyGetBtn.FindChild(StringDefine.StarChoseScreen_ArrowSprite).gameObject.SetActive(true);
  mFinallyGetBtn.FindChild(StringDefine.TransfromSceen_Sprite).gameObject.SetActive(false);

  mFinallyGetBtn.FindChild(StringDefine.TransfromSceen_Name).GetComponent<QMUILabelExtend>().SetText(18278);
 }

 private void InitReliveBtn()
 {
  UISprite mSprite = mReliveBtn.FindChild(StringDefine.Icon).GetComponent<UISprite>();
  mReliveBtn.FindChild(StringDefine.TransfromSceen_Name).GetComponent<QMUILabelExtend>().SetText(18273);
  // The cost icon comes from the level config of the slotted inscription, or from the first level
  // config when the slot reports a negative level.
  int graverLevel = mTransformItem.GetGraverLevel();
  if (graverLevel >= 0)
  {
   QMPosyLevelConfig mConfig = QMConfigCenter.Instance.PosyLevelConfigManager.GetConfig(graverLevel);
   ECONOMY_RESOURCE_TYPE mType = ConfigTypeConverter.ConvertResourceType(mConfig.iTransformcosttype);
   SetCostIcon(mSprite, mType);
  }
  else
  {
   QMPosyLevelConfig mConfig = QMConfigCenter.Instance.PosyLevelConfigManager.GetFirstConfig();
   ECONOMY_RESOURCE_TYPE mType = ConfigTypeConverter.ConvertResourceType(mConfig.iTransformcosttype);
   SetCostIcon(mSprite, mType);
  }
  InitMoney();
 }

 private int GetCurrentTransformLevel()
 {
  return mTransformItem.GetGraverLevel();
 }

 private void SetCostIcon(UISprite sprites, ECONOMY_RESOURCE_TYPE types)
 {
  // Only copper and gold have icons; any other cost type leaves the sprite unchanged.
  if (types == ECONOMY_RESOURCE_TYPE.COPPER)
  {
   sprites.spriteName = StringDefine.PosyScreen_Money1;
  }
  else if (types == ECONOMY_RESOURCE_TYPE.GOLD)
  {
   sprites.spriteName = StringDefine.PosyScreen_Money2;
  }
 }

 public void DealWithChangeBtnLogic(InscriptionItem info,int index)
 {
  // Once the slot is full, further picks are ignored.
  if (mTransformItem.GetIsFull())
  {
   return;
  }
  mTransformItem.InitAddButton(info, OperationType.ACTION_EQUIPMENT_UPGRADE, ClearByAddButton);
  InitReliveBtn();
  mFinallyGetBtn.FindChild(StringDefine.TransfromSceen_Sprite).gameObject.SetActive(false);

  PosyList.Clear();
  // info is typed as InscriptionItem, so SlotId and HasSlot here are its hiding members, which
  // return the inscription level and ID. The level also keys PosyLevelConfig.
  PosyList = QMConfigCenter.Instance.PosyConfigManager.GetOtherConfigList(info.SlotId(),info.HasSlot());
  PosyLevelConfig = QMConfigCenter.Instance.PosyLevelConfigManager.GetConfig(info.SlotId());
  // If the inscription selection screen is open, it is closed and notice 18317 is shown.
  ShowOtherPosyInPanel(); if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.POSYSCREEN))
  {
   RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.POSYSCREEN, SCREEN_TYPE.NONE);
   NoticeManager.Instance.PopNotice(StringDefine.TransformScree_Name, 18317, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
  }
 }

 private void ShowOtherPosyInPanel()
 {
  if (PosyLevelConfig != null)
  {
   int ChildCount = mTable.GetChildCount();
   // Existing rows are reused and surplus rows hidden. With 3 rows and 5 candidates, rows 0 to 2
   // are refilled and 2 clones are added; with 5 rows and 3 candidates, rows 3 and 4 are hidden.
   for (int i = PosyList.Count; i < ChildCount; i++)
   {
    mTable.GetChild(i).gameObject.SetActive(false);
   }

   for (int i = 0; i < PosyList.Count; i++)
   {
    if (i < ChildCount)
    {
     Transform mItem = mTable.GetChild(i);
     mItem.gameObject.SetActive(true);
     mItem.GetComponent<TransformItem>().InitTransformContents(PosyList[i], DealWithTransformScreen);
    }
    else
    {
     // This branch clones the template field mItem under the panel; the local mItem above exists
     // only in the other branch.
     GameObject mObj = UnityMiddleWare.InstantiateGameObject(mItem.gameObject);
     mObj.transform.parent = mTable.transform;
     // Clones are scaled to 0.75 on x and y after being parented to the table.
     mObj.transform.localScale = new Vector3(0.75f, 0.75f, 0f);
     mObj.SetActive(true);
     mObj.GetComponent<TransformItem>().InitTransformContents(PosyList[i], DealWithTransformScreen);
    }
   }
  }
  else
  {
   for (int i = 0; i < mTable.GetChildCount(); i++)
   {
    mTable.GetChild(i).gameObject.SetActive(false);
   }
  }
  // The prompt title is hidden whenever the list is rebuilt. Reposition lays out the rows after
  // their active states have changed.
  mTransformCenter.FindChild(StringDefine.TransfromSceen_Title).gameObject.SetActive(false);
  mTable.GetComponent<UITable>().Reposition();
 }

 private void DealWithTransformScreen(QMInscriptionsConfig info)
 {
  mFinallyGetBtn.FindChild(StringDefine.TransfromSceen_Sprite).gameObject.SetActive(true);
  ITEM_QUALITY mQuality = ConfigTypeConverter.ConvertItemQuality(info.iQuality);
  ColorTag mLabelType = QMNGUITools.GetFontColorByQuality(mQuality);

  string posyName = LocalizedText2.GetTextByIdColored(info.iNameId, mLabelType);
  mFinallyGetBtn.FindChild(StringDefine.TransfromSceen_AddButtonName).GetComponent<QMUILabelExtend>().SetText(posyName);

  Transform mIcon = mFinallyGetBtn.FindChild(StringDefine.TransfromSceen_Icon);
  mIcon.GetComponent<QuaAndIconAttach>().Init(ECONOMY_RESOURCE_TYPE.POSY, info.iInscriptionsId, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

  // Storing the candidate's type here is what lets mReliveBtnClick send a request.
  mControlType = info.iInscriptionsType;
  QMPosyTypeConfig mType = QMConfigCenter.Instance.PosyTypeConfigManager.GetConfig(info.iInscriptionsType);
  string mTypeName = LocalizedText2.GetTextById(mType.iAttributeNameID);
  QMInscriptionsConfig mPosyConfig = QMConfigCenter.Instance.PosyConfigManager.GetConfig(info.iInscriptionsId);
  // The attribute label shows only the first initial attribute of the candidate's config, for
  // example the type name, the plus sign and 50 when that first entry is 50.
  int mTypeNum = mPosyConfig.astInital_list[0].iInscription_num;
  string mTypeText = mTypeName + StringDefine.SPECIAL_UI_PLUS + mTypeNum.ToString();
 
  mFinallyGetBtn.FindChild(StringDefine.TransfromSceen_ChangeInfoName).GetComponent<QMUILabelExtend>().SetText(mTypeText);


  string posyName2 = LocalizedText2.GetTextByIdColored(info.iNameId, mLabelType);
  mFinallyGetBtn.FindChild(StringDefine.TransfromSceen_AddButtonName).GetComponent<QMUILabelExtend>().SetText(posyName2);

  // Selection frames on every row are hidden and the price text is refreshed.
  RestAllItem();
  InitMoney();
 }

 private void ClearAllItem()
 {
  for (int i = 0; i < mTable.GetChildCount(); i++)
  {
   mTable.GetChild(i).gameObject.SetActive(false);
  }
 }

 private void RestAllItem()
 {
  for (int i = 0; i < mTable.GetChildCount(); i++)
  {
   mTable.GetChild(i).FindChild(StringDefine.SELECTED_FRAME).gameObject.SetActive(false);
  }
 }

 private  void ClearByAddButton()
 {
  ClearAllItem();
  mFinallyGetBtn.FindChild(StringDefine.TransfromSceen_Sprite).gameObject.SetActive(false);
  mTransformCenter.FindChild(StringDefine.TransfromSceen_Title).gameObject.SetActive(true);
  // The price text falls back to the default money string while nothing is being transformed.
  mReliveBtn.FindChild(StringDefine.TransfromSceen_MoneyNumber).GetComponent<QMUILabelExtend>().SetText(StringDefine.TransformScreen_DefaultMoney);
 }

 private void InitMoney()
 {
  // The price appears only when the slot is full and a level config exists for its level;
  // otherwise the default money string is shown.
  if (mTransformItem.GetIsFull())
  {
   int level = mTransformItem.GetGraverLevel();
   QMPosyLevelConfig mConfig = QMConfigCenter.Instance.PosyLevelConfigManager.GetConfig(level);
   if (mConfig != null)
   {
    mReliveBtn.FindChild(StringDefine.TransfromSceen_MoneyNumber).GetComponent<QMUILabelExtend>().SetText(mConfig.iTransformprice.ToString());
   }
   else
   {
    mReliveBtn.FindChild(StringDefine.TransfromSceen_MoneyNumber).GetComponent<QMUILabelExtend>()
     .SetText(StringDefine.TransformScreen_DefaultMoney);
   }
  }
  else
  {
   mReliveBtn.FindChild(StringDefine.TransfromSceen_MoneyNumber).GetComponent<QMUILabelExtend>()
    .SetText(StringDefine.TransformScreen_DefaultMoney);
  }
 }



 private void mReliveBtnClick(GameObject go)
 {
  // A request needs a chosen target type, a full slot and a level config for the slotted level.
  if ((mControlType != -1 ) && mTransformItem.GetIsFull())
  {
   int level = mTransformItem.GetGraverLevel();
   QMPosyLevelConfig mConfig = QMConfigCenter.Instance.PosyLevelConfigManager.GetConfig(level);
   if (mConfig == null)
   {
    return;
   }
   ECONOMY_RESOURCE_TYPE types = ConfigTypeConverter.ConvertResourceType(mConfig.iTransformcosttype);
   if (types == ECONOMY_RESOURCE_TYPE.COPPER)
   {
    if (mConfig != null )
    {
     // Both cost types compare GetGold against the transform price. A shortfall opens the shop for
     // copper and the guild shop for gold, and any other cost type does nothing.
     if (GameContext.GetInstance().GetCurrentThane().GetGold() >= mConfig.iTransformprice)
     {
      int mSoltId = mTransformItem.GetSoltId();
      PosyChangeRequest.Send(mSoltId, mControlType,1);
     }
     else
     {
      RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.SHOP);
     }
    }
   }
   else if (types == ECONOMY_RESOURCE_TYPE.GOLD)
   {
    if (mConfig != null )
    {
     if (GameContext.GetInstance().GetCurrentThane().GetGold() >= mConfig.iTransformprice)
     {
      int mSoltId = mTransformItem.GetSoltId();
      PosyChangeRequest.Send(mSoltId, mControlType, 1);
     }
     else
     {
      RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.MYGUILDSHOP);
     }
    }
   }
  }
  else
  {
   // An empty slot shows notice 18279 whether or not a target is chosen; a full slot without a
   // target shows 18293.
   if (!mTransformItem.GetIsFull())
   {
    NoticeManager.Instance.PopNotice(StringDefine.TransformScree_Name, 18279, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);   
   }
   else if (mControlType == -1)
   {
    NoticeManager.Instance.PopNotice(StringDefine.TransformScree_Name, 18293, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
   }
  }
 }

}
