/*
 * Lets the player buy an extra tower attempt with diamonds. Each enable looks up the buy config
 * for the next purchase and shows its diamond cost. The buy button hides the panel and checks the
 * player's diamonds against the same config. If there are enough, it records the spend and sends a
 * BUY_DARE reset request.
 */
using UnityEngine;
using Display;
using ZoneRequests;
using Activities;
using Battle2;
using Traps;
using App.Smithy;
using GameConfig;

[System.Reflection.Obfuscation(Exclude = true)]
/// <summary>
/// 征途 购买挑战次数界面
/// </summary>
public class ConquestTowerBuyDareCountPanel : MonoBehaviour
{
    private Transform mTran;

    private void Awake()
    {
        mTran = this.transform;
        mTran.FindChild(ConstString.TITLE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13789, ColorTag.Tone9));
        mTran.FindChild(ConstString.CONTENT).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15114, ColorTag.Tone1));

        UIEventListener.Get(mTran.FindChild(UIConstString.BUY_BUTTON).gameObject).onClick = OnBuyClick;
        UIEventListener.Get(mTran.FindChild(UIConstString.CLOSE_MENU).gameObject).onClick = OnCloseClick;
    }
    /// <summary>
    /// 这个界面可以先走Awake在走OnEnable
    /// </summary>
    private void OnEnable()
    {
        mTran = this.transform;

        // The config is keyed by one past LastMopUpTime; for example, a value of 2 shows the price
        // in config entry 3.
        int count = ConquestTower.Instance.LastMopUpTime;

        GameConfig.QMConquestTowerBuyDareConfig ctbdc = QMConfigCenter.Instance.ConquestTowerBuyDareManager.GetConquestTowerBuyDareConfig(count + 1);
        mTran.FindChild(UIConstString.TIP).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13790, ColorTag.Tone1, new object[] { ctbdc.iConsumeMoneyValue }));
    }

    void OnBuyClick(GameObject go)
    {
        // The panel is hidden before the check, so it closes whether or not the purchase goes
        // ahead.
        this.gameObject.SetActive(false);
        int count = ConquestTower.Instance.LastMopUpTime;

        // Looked up again here instead of reused from OnEnable, so the check uses the current
        // LastMopUpTime.
        GameConfig.QMConquestTowerBuyDareConfig ctbdc = QMConfigCenter.Instance.ConquestTowerBuyDareManager.GetConquestTowerBuyDareConfig(count+1);
        if (GameContext.GetInstance().GetPlayerData().GetDiamond() < ctbdc.iConsumeMoneyValue)
        {
            NoticeManager.Instance.PopNotice(ConstString.KNOW,
                LocalizedText2.GetTextById(15069),
                ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.ConquestTowerBuyDare, string.Empty);
        ConqTowerResetRequest.Send(GameProtocol.eReset.BUY_DARE);
    }

    void OnCloseClick(GameObject go)
    {
        this.gameObject.SetActive(false);
    }
}
