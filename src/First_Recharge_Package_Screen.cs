/*
 * Popup that lists the rewards of the first-recharge chest. Awake caches child transforms and
 * wires the close button, the backdrop and the recharge button. Each enable reads the
 * first-recharge config for the chest id, loads that reward-box config and fills the labels and
 * item slots. It then calls EndLogic. Both close paths switch away from SALE_POPUP_SCREEN; the
 * recharge button also logs an analytics event and opens the recharge screen.
 */
using System.Reflection;
using UnityEngine;
using GameConfig;
using Activities;
using Display;
[Obfuscation(Exclude = true)]
public class First_Recharge_Package_Screen : BaseUI {
    Transform m_text;
    Transform m_close_btn;
    Transform m_recharge_btn;
    Transform m_table;
    Transform m_text_tip;
    QMRewardBoxConfig Reward_config;
    void Awake() {
        m_text = transform.FindChild("first_recharge_label");
        m_text_tip = transform.FindChild("text_tip");
        m_close_btn = transform.FindChild("btn_close");
        m_recharge_btn = transform.FindChild("first_recharge_btn");
        m_table = transform.FindChild("package_table");

        UIEventListener.Get(m_close_btn.gameObject).onClick = CloseThisScreen;
        // Tapping the dark backdrop closes the popup just as the close button does.
        UIEventListener.Get(transform.FindChild("black_of_rechare_back").gameObject).onClick = CloseThisScreen;
        UIEventListener.Get(m_recharge_btn.gameObject).onClick = ComeToRechargeScreen;
    }
    protected override void LogicOnEnable() {
        QMFirstRechargeConfig fir_reCharge_config = QMConfigCenter.Instance.FirstRechargeConfigManager.GetFirstRechargeConfig();
        Reward_config = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(fir_reCharge_config.iIchestId);
        StartScreenShow();
        EndLogic();
    }
    protected override void LogicOnDisable() {
      
    }
    void StartScreenShow() {
        m_text.GetComponent<QMUILabelExtend>().SetText(28002);
        m_text_tip.GetComponent<QMUILabelExtend>().SetText(28003);
        m_recharge_btn.FindChild("label").GetComponent<QMUILabelExtend>().SetText(28001);
        //先关闭

        int count = Reward_config.iRewardBoxItemCount;
        int count_num = m_table.childCount;
        // The table holds pre-built slots. With 6 children and 4 rewards, children 4 and 5 are
        // hidden and children 0 to 3 are filled.
        if (Reward_config.iRewardBoxItemCount < m_table.childCount) {
            for (int i = count; i < count_num; i++) {
                m_table.GetChild(i).gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < Reward_config.iRewardBoxItemCount; i++) {
            // The i-th table child shows the i-th entry of astRewardBoxItemList, so slot order
            // follows config order.
            m_table.GetChild(i).GetComponent<First_Recharge_Item>().InitSelfRewardThing(Reward_config.astRewardBoxItemList[i]);
        }
    }
    void CloseThisScreen(GameObject go) {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SALE_POPUP_SCREEN, SCREEN_TYPE.INVALID);
    }
    void ComeToRechargeScreen(GameObject go) {
        // The analytics entry is the localized string for a fixed text id, reported before any
        // screen change.
        AnalyticsManager.Instance().ReportLog(LocalizedText2.GetTextById(200394));
        // The popup is closed before the recharge screen is opened.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SALE_POPUP_SCREEN, SCREEN_TYPE.INVALID);
        RootUIManager.Instance.OpenRechargeScreen();
    }
}
