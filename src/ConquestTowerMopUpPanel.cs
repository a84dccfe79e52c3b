/*
 * Confirmation panel for a paid mop-up whose price is the layer gap between HighestLayer and the
 * estimated layer, multiplied by the configured iMopUpConsumeMoneyValue. OnEnable shows that
 * price; confirming hides the panel, checks the player's Money, and either switches to the diamond
 * shop screen or records the spend and sends a FAST_FIGHT reset request.
 */
using System.Reflection;
using UnityEngine;
using Activities;
using Battle2;
using Display;
using Strings;
using Traps;
using ZoneRequests;


[ObfuscationAttribute(Exclude = true)]
public class ConquestTowerMopUpPanel : MonoBehaviour
{
    private Transform mTran;
    private int mMopUpOverConsume = 0;
    private void Awake()
    {
        mTran = transform;
        mTran.FindChild(EncodedStringCache.TitleNode()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13794, ColorTag.Tone9));
        mTran.FindChild(EncodedStringCache.ContentNode()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001, ColorTag.Tone1));
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.AffirmButtonNode()).gameObject).onClick = OnAffirmClick;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.CloseButtonNode()).gameObject).onClick = OnCloseClick;
    }

    private void OnEnable()
    {
        mTran = transform;
        GameConfig.QMConquestTowerConfig config = QMConfigCenter.Instance.ConquestTowerManager.GetConquestTowerConfig();
        int resetOverCount = ConquestTower.Instance.HighestLayer - ConquestTower.Instance.GetEstimatedLayer();
        mMopUpOverConsume = 0;
        // Example: HighestLayer 12, estimated layer 9, value 5 gives 3 * 5 = 15; at or above
        // HighestLayer the shown price stays 0.
        if (resetOverCount > 0)
        {
            mMopUpOverConsume = resetOverCount * config.iMopUpConsumeMoneyValue;
        }
        Transform consumeTran = mTran.FindChild(EncodedStringCache.ConsumeNode());
        consumeTran.FindChild(EncodedStringCache.NumNode()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13796, ColorTag.Tone1, new object[] { mMopUpOverConsume }));
        consumeTran.GetComponent<UITable>().Reposition();

    }

    private void OnAffirmClick(GameObject go)
    {
        gameObject.SetActive(false);

        GameConfig.QMConquestTowerConfig config = QMConfigCenter.Instance.ConquestTowerManager.GetConquestTowerConfig();
        // Recomputed from the tower state at click time rather than reused from OnEnable.
        int resetOverCount = ConquestTower.Instance.HighestLayer - ConquestTower.Instance.GetEstimatedLayer();

        mMopUpOverConsume = resetOverCount * config.iMopUpConsumeMoneyValue;
        // When Money is short, nothing is sent; the analytics record and the request happen only
        // after the check passes.
        if (GameContext.Instance().PlayerData().Money < mMopUpOverConsume)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MATERIAL_MESSAGE, SCREEN_TYPE.PLAYER_DIAMOND_SHOP);
            return;
        }

        AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.ConquestTowerMopUp, string.Empty);
        ConqTowerResetRequest.Send(GameProtocol.eReset.FAST_FIGHT);
    }

    private void OnCloseClick(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
