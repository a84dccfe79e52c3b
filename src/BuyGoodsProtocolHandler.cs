/*
 * Handles the mall buy response. On result zero it pops a notice naming the bought prop and its
 * amount, overwrites the item's purchase counts in player data, refreshes an active store screen
 * and notifies listeners with no payload. On failure it logs the code and pops a notice for it.
 * ShowNoticeByNormalPop builds its text from the store config and the first drop entry.
 * ShowNoticeByFlyLabel, through GetPara2List and GetPropPara2, builds one notice line for each
 * reward drop entry.
 */
#region

using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class BuyGoodsProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public BuyGoodsProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(
                ProtocolMsgID.MSGID_ZONE_MALLBUYITEM_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var res = msg.m_stMsgBody.m_stZone_MallBuyItem_Response;
            var result = res.iResult;

            if (result == 0) // 请求发送成功
            {
                // The notice is shown before the counts are updated. It reads only the config and
                // the response, not player data.
                ShowNoticeByNormalPop(res);
                // Both the daily and the total purchase counts from the server overwrite the local
                // values for this shop item.
                GameContext.GetInstance().GetPlayerData().UpdateStoreInfo(res.iShopItemId, res.iDailyBuyTimes, res.iBuyTimes);

                // Only an active store screen is refreshed; a hidden one is not.
                var storeScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_STORE);

                if (storeScreen != null && storeScreen.activeInHierarchy)
                {
                    storeScreen.GetComponent<StoreScreen>().BuyGoodsSuccess(res.iShopItemId);
                }

                // Listeners are notified only on success. Failures show a notice only.
                Notify(result, null);
            }
            else
            {
                UnityEngine.Debug.Log("商品购买结果码错误：" + result);
                NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
        }
    }

    private void ShowNoticeByNormalPop(GameProtocol.Zone_MallBuyItem_Response response)
    {
        // If GetStoreConfig returns null, reading iActualItemID on the next line throws.
        var storeConfig = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(response.iShopItemId);
        var propName = QMNGUITools.GetColoredName(ECONOMY_RESOURCE_TYPE.RT_PROP, storeConfig.iActualItemID);
        var resTip = LocalizedText2.GetTextById(202251) + propName;
        // Only the first drop entry is read. An empty drop list would throw here.
        var number = storeConfig.iActualItemAmount * response.stDropList.stSingleDropInfo[0].iDropAmt;
        // The shown count is the configured amount per purchase times the first drop's amount; for
        // example, 5 and 2 give x10.
        resTip += "x" + number.ToString() + LocalizedText2.GetTextById(13208);

        NoticeManager.Instance.PopNotice(string.Empty, resTip, ColorTag.Tone1, NoticeStyle.DefaultParam);
    }

    /// <summary>
    /// Builds a notice from the reward drops only and passes the list of type and text pairs to
    /// PopNotice.
    /// </summary>
    private void ShowNoticeByFlyLabel(GameProtocol.Zone_MallBuyItem_Response response)
    {
        var dropList = response.stDropList.stSingleDropInfo;
        var para2 = GetPara2List(dropList);


        NoticeManager.Instance.PopNotice(string.Empty, para2);
    }

    private List<TupleClass<GameConfig.enResourceType, string>>
        GetPara2List(List<GameProtocol.SingleDropInfo> dropList)
    {
        var para2List = new List<TupleClass<GameConfig.enResourceType, string>>();

        foreach (var sdi in dropList)
        {
            // Entries of any other drop type are skipped, so a list with no reward drops yields an
            // empty list.
            if (sdi.iDropType == (int) GameConfig.enResourceType.enRewardDrop)
                para2List.Add(GetPropPara2(sdi));
        }

        return para2List;
    }

    private TupleClass<GameConfig.enResourceType, string> GetPropPara2(
        GameProtocol.SingleDropInfo sdi)
    {
        var propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(sdi.iDropID);
        // The text is the prop name, colored by its quality, followed by the obtained-count text,
        // joined into one localized string.
        if (propConfig != null)
        {
            var quality = propConfig.Quality;
            var colorByQuality = QMNGUITools.GetFontColorByQuality(quality);
            var propName = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(propConfig.NameId);
            var propInfoLocal = new LocalizedText2(propName, colorByQuality);
            var obtainTip = new LocalizedText2("获得X" + sdi.iDropAmt.ToString() + LocalizedText2.GetTextById(13208), ColorTag.Tone1);

            var para2 = new TupleClass<GameConfig.enResourceType, string>(GameConfig.enResourceType.enRewardDrop, (propInfoLocal + obtainTip).GetText());

            return para2;
        }

        // A missing prop config is treated as fatal, and the app is forced to exit.
        UnityMiddleWare.LogError("未查找到道具配置：" + sdi.iDropID);
        UnityMiddleWare.ForceExit();
        return null;
    }

    #endregion
}
