/*
 * Runs the alchemy screen, where the player spends free or diamond-paid attempts to gain gold. On
 * enable it reads the free attempt limit from the player's VIP config, registers AlchemySuccess
 * for the refine-gold response and fills the counters. The button checks the price and the paid
 * limit before sending one request. Each successful response spawns an AlchemyEffect clone and
 * refreshes the counters from the player's attempt count.
 */
using GameProtocol;
using GameConfig;
using UnityEngine;
using System.Reflection;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using Strings;


[ObfuscationAttribute(Exclude = true)]
public class AlchemyScreen : BaseUI {

   GameObject center;
   GameObject freeObj;
   GameObject expendObj;

   /// <summary>
   /// Free attempts allowed at the current VIP level; attempts beyond this number are paid.
   /// </summary>
   private int currentMaxFreeCount;
   private int currentMaxPayConnt;   
   

   GameObject mFlyWord;
   GameObject m_effect;
   GameObject m_close_btn;
   GameObject m_sprite;
   
	/// <summary>
	/// Caches the panels that FillFreeMessage toggles, sets the fixed label texts, and binds both
	/// close buttons to the same handler.
	/// </summary>
	void Awake () {
      center = transform.FindChild(EncodedStringCache.CenterTransform()).gameObject;
      freeObj = center.transform.FindChild(EncodedStringCache.FreeObj()).gameObject;
      expendObj = center.transform.FindChild(EncodedStringCache.ExpendObj()).gameObject;
      m_effect = transform.FindChild(EncodedStringCache.m_effect()).gameObject;
      mFlyWord = m_effect.transform.Find(EncodedStringCache._mFlyWord()).gameObject;
      m_close_btn = center.transform.Find(EncodedStringCache._mCloseBtn()).gameObject;
      center.transform.FindChild(EncodedStringCache.GlodName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15100, ColorTag.Tone1));

      center.transform.FindChild(EncodedStringCache.Tips()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15129, ColorTag.Tone24));

      center.transform.FindChild(EncodedStringCache.FreeMessage()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15318, ColorTag.Tone1));

      center.transform.FindChild(EncodedStringCache.Expend()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15131, ColorTag.Tone1));


      UIEventListener.Get(center.transform.Find(EncodedStringCache.AlchemyBtn()).gameObject).onClick = OnAlchemyBtnClick;
      UIEventListener.Get(m_close_btn).onClick = OnCloseBtnClick;
			UIEventListener.Get (transform.FindChild (EncodedStringCache._m_xClose ()).gameObject).onClick = OnCloseBtnClick;
      
	}


   protected override void LogicOnEnable() {
      int vipLevel = GameContext.Instance().GetMainPlayer().GetVip();
      // Without a VIP config the screen keeps its previous limits and registers no response
      // handler.
      if(null == QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipLevel)) {
         return;
      }
      GameConfig.QMVipConfig vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipLevel);

      currentMaxFreeCount = vipConfig.iFree_alchemy_count;
      currentMaxPayConnt = vipConfig.iPay_alchemy_count;
      
      HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ProtocolRefineGoldRsp, AlchemySuccess);
      FillFreeMessage();
      EndLogic();
   }

   protected override void LogicOnDisable() {
      if(null != m_effect)
         m_effect.transform.FindChild(EncodedStringCache._mFlyWord()).gameObject.SetActive(false);
      HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.ProtocolRefineGoldRsp);
   }

   
   /// <summary>
   /// Only result 0 is handled; any other result leaves the screen unchanged.
   /// </summary>
   private void AlchemySuccess(int result, object obj) {
      if(result == 0) {
         Zone_RefineGold_Response goldRsp = obj as Zone_RefineGold_Response;
         // The mFlyWord template is cloned under the same parent with the same scale and position,
         // so each result animates on its own and the clone destroys itself afterwards.
         GameObject newItem = UnityMiddleWare.InstantiateGameObject(mFlyWord);
         newItem.transform.parent = mFlyWord.transform.parent;
         newItem.transform.localScale = mFlyWord.transform.localScale;
         newItem.transform.localPosition = mFlyWord.transform.localPosition;
         // On a crit the gold shown is iAddGolds times iCritTimes; for example, 100 and 2 give 200
         // with a crit count of 2.
         if(goldRsp.iCritTimes != 0)
            newItem.GetComponent<AlchemyEffect>().StartEffect(goldRsp.iAddGolds * goldRsp.iCritTimes, goldRsp.iCritTimes);
         else
            newItem.GetComponent<AlchemyEffect>().StartEffect(goldRsp.iAddGolds, 0);
         FillFreeMessage();
         AudioPlayer.Instance.PlayAudio(101);
      }
   }

   /// <summary>
   /// Refreshes the earnings line for the player's level, then shows either the free panel or the
   /// paid panel depending on attempts used.
   /// </summary>
   public void FillFreeMessage() {
      freeObj.SetActive(false);
      expendObj.SetActive(false);
      int refineGoldTimes = GameContext.Instance().GetMainPlayer().GetRefineGoldTimes();
      int aearnings = QMConfigCenter.Instance.AlchemyEarningsConfigManager.GetAlchemyEarningsConfig(GameContext.Instance().GetMainPlayer().GetLevel()).iEanring_gold;
      center.transform.FindChild(EncodedStringCache.GainedGold()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(aearnings.ToString(), ColorTag.Tone9));

      // The free branch shows attempts left: with 3 free and 1 used it shows 2.
      if(currentMaxFreeCount > refineGoldTimes) {
         freeObj.SetActive(true);
         QMUILabelExtend keyLabel = freeObj.transform.FindChild(EncodedStringCache.Key()).GetComponent<QMUILabelExtend>();
         keyLabel.SetText(new LocalizedText2((currentMaxFreeCount - refineGoldTimes).ToString(), ColorTag.Tone23));

         center.transform.FindChild(EncodedStringCache.ExpendCount()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.FreeCostText(), ColorTag.Tone9));
      } else {
         expendObj.SetActive(true);
         // The price tier is the 1-based number of the next paid attempt: with 3 free and 4 used,
         // tier 2 is looked up.
         GameConfig.QMAlchemyExpendConfig gemPrice =  QMConfigCenter.Instance.AlchemyExpendConfigManager.GetQmAlchemyExpendConfig(refineGoldTimes - currentMaxFreeCount+1);
         center.transform.FindChild(EncodedStringCache.ExpendCount()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(gemPrice.iAlchemy_price.ToString(), ColorTag.Tone9));

         expendObj.transform.FindChild(EncodedStringCache.Bound()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.BoundPrefix(), ColorTag.Tone1) 
               + new LocalizedText2(15317, ColorTag.Tone1));
         // Paid attempts already used, here 4 - 3 = 1.
         LocalizedText2 countString  = new LocalizedText2((refineGoldTimes - currentMaxFreeCount).ToString(), ColorTag.Tone23);
         expendObj.transform.FindChild(EncodedStringCache.bound_count()).GetComponent<QMUILabelExtend>().SetText(countString);
         
         expendObj.transform.FindChild(EncodedStringCache.TIMES()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15221, ColorTag.Tone1) 
               + new LocalizedText2(EncodedStringCache.TimesSuffix(), ColorTag.Tone1));

         // The table is laid out again after its labels change.
         expendObj.GetComponent<UITable>().Reposition();
      }
   }

   /// <summary>
   /// Paid attempts check diamonds against the next price first, then every attempt checks the VIP
   /// paid limit before the request is sent.
   /// </summary>
   private void OnAlchemyBtnClick(GameObject go) {
      int refineGoldTimes = GameContext.Instance().GetMainPlayer().GetRefineGoldTimes();
      // Once the free limit is reached the attempt is paid; too few diamonds opens the diamond
      // prompt and sends nothing.
      if(currentMaxFreeCount <= refineGoldTimes) {
         int curGem = GameContext.Instance().GetMainPlayer().GetDiamond();
         GameConfig.QMAlchemyExpendConfig gemPrice = QMConfigCenter.Instance.AlchemyExpendConfigManager.GetQmAlchemyExpendConfig(refineGoldTimes - currentMaxFreeCount+1);
         if(curGem < gemPrice.iAlchemy_price) {
            RootUIManager.Instance.OpenDemondPrompt(SCREEN_TYPE.NONE);
            return;
         }
         AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.Alchemy, string.Empty);
      }
      int vipLevel = GameContext.Instance().GetMainPlayer().GetVip();
      int payAlchemyTimes = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipLevel).iPay_alchemy_count;
      // This uses the same attempt number as the price tier: with 3 free, a limit of 2 and 5 used,
      // 3 > 2 pops a notice. During free attempts the value is zero or below (3 free, 1 used gives
      // -1), so the check passes.
      if(refineGoldTimes - currentMaxFreeCount + 1 > payAlchemyTimes) {
         NoticeManager.Instance.PopNotice(EncodedStringCache.TIPS(), LocalizedText2.GetTextById(202021), ColorTag.Tone23, NoticeStyle.DefaultParam);
         return;
      }
      AnalyticsManager.Instance().SetGoldSource(ChatEventKey.Alchemy, string.Empty);
      // Sends one attempt; the counters refresh only when the response arrives.
      RefineGoldRequest.SendRefineGold(1);
   }
   
   private void OnCloseBtnClick(GameObject go) {
      RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ALCHEMY, RootUIManager.NullScreenType);
   }
}
