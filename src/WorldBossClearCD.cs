/*
 * Confirmation dialog for clearing the world boss fight cooldown. On enable, it loads the world
 * boss parameter config, wires the OK and Cancel buttons and fills its labels, including the next
 * clear cost from WorldBossManager. OK sends the clear request only while the cooldown end is
 * after the current server timestamp and the player has enough of the configured resource. Hiding
 * the dialog always asks the world boss fight screen to refresh.
 */
using System.Reflection;
using UnityEngine;
using GameConfig;
using App.Smithy;
using Activities;
using Battle2;
using Display;
using ProgressRequests;

/// <summary>
/// 世界Boss清除CD菜单
/// </summary>
[Obfuscation(Exclude = true)]
public class WorldBossClearCD : MonoBehaviour 
{
    private int                     mCurTime;               // 服务器的当前时间
    private QMWorldBossParamConfig  mConfig;                // 世界Boss配置信息
    private UITable                 mTable;

    private void Awake()
    {
        // Looked up once here; InitLabel reuses it on every enable.
        mTable = this.transform.FindChild("ContentTable").GetComponent<UITable>();
    }

    /// <summary>
    /// 注册按钮事件和查询TableLabel.
    /// </summary>
    private void OnEnable()
    {
        // Reloaded on each enable for OnOKClick. The click listeners are assigned, not added, so
        // repeated enables do not stack handlers.
        mConfig = QMConfigCenter.Instance.WorldBossParamManager.GetConf();
        UIEventListener.Get(this.transform.FindChild("Ok").gameObject).onClick = OnOKClick;
        UIEventListener.Get(this.transform.FindChild("Cancel").gameObject).onClick = OnBackClick;
        InitLabel();
    }

    /// <summary>
    /// 初始化皮板上的文字Label
    /// </summary>
    private void InitLabel()
    {
        this.transform.FindChild("HeadLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(16522));
        this.mTable.transform.FindChild("Title").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13795));
        // The cost shown comes from the clear-count table via GetClearCDCost, while OnOKClick
        // checks the resource amount in mConfig.
        this.mTable.transform.FindChild("Value").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(WorldBossManager.Instance().GetClearCDCost().ToString(), ColorTag.Tone14));
        this.mTable.transform.FindChild("Tip").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(16512));
        this.mTable.Reposition();
    }

    private void OnDisable()
    {
        // Runs on every hide, including after OK and Cancel. SendMessage finds the method by name,
        // so the fight screen must keep a RefrashPage method.
        GameObject worldBossFightScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_WORLD_BOSS_FIGHT);
        if (worldBossFightScreen != null)
        {
            worldBossFightScreen.SendMessage("RefrashPage");
        }
    }


    private void OnOKClick(GameObject go)
    {
        this.mCurTime = GameUtility.GetServerTimestamp();

        // A cooldown end at or before now leaves nothing to clear: a notice is shown and the
        // dialog closes without a request.
        if (WorldBossManager.Instance().GetFightCDTime() > this.mCurTime)
        {
            if (GameContext.GetInstance().Player().HasEnoughResource(ConfigTypeConverter.ConvertResourceType(this.mConfig.iClearCDCostType), this.mConfig.iClearCDCostValue))
            {
                // Analytics is recorded before the request is sent; hiding the dialog afterwards
                // triggers the refresh in OnDisable.
                AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.WorldBossClearCD, string.Empty);       // 记录钻石消耗

                BareRequestSeven.Send();
                this.gameObject.SetActive(false);
            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(QMNGUITools.GetColoredName(ConfigTypeConverter.ConvertResourceType(this.mConfig.iClearCDCostType), 0)) + new LocalizedText2(15139), NoticeStyle.DefaultParam);
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(16513), NoticeStyle.DefaultParam);
            this.gameObject.SetActive(false);
        }
    }

    private void OnBackClick(GameObject go)
    {
        this.gameObject.SetActive(false);
    }
}
