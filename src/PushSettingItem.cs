/*
 * One toggle row in the push settings list, set up in the inspector with a push type. Locally
 * stored types flip their state in PushSettingsStore and redraw at once. Other types send a server
 * request and redraw from the store only when a successful response arrives while the row is
 * enabled. Rows left at PushType.NONE get no handler and no title.
 */
using UnityEngine;
using GameConfig;
using System.Reflection;
using GameProtocol;
using App.Smithy;
using Display;
using ZoneRequests;

[Obfuscation(Exclude = true)]
public class PushSettingItem : MonoBehaviour
{
    public PushType mPushType;

    public GameObject mBtn;
    public UISprite mBtnBg;
    public QMUILabelExtend mBtnTip_label;
    public QMUILabelExtend mTitle_label;

    void Awake()
    {
        if (mPushType != PushType.NONE)
        {
            UIEventListener.Get(mBtn).onClick = BtnClick;
            mTitle_label.SetText(PushSettingsStore.GetPushTitleId(mPushType));
            SetBtnState();
        }
    }

    /// <summary>
    /// 设置按钮的状态
    /// 开 还是未开
    /// </summary>
    void SetBtnState()
    {
        bool pushState = PushSettingsStore.IsPushOn(mPushType);

        // On uses the open sprite, text 29103 and an outline; off uses the close sprite, text
        // 29104 and no effect.
        if (pushState)
        {
            mBtnBg.spriteName = StringKeysWapper.kSTR_PushItemOpen;
            mBtnTip_label.SetText(LocalizedText2.GetTextById(29103));
            mBtnTip_label.effectStyle = UILabel.Effect.Outline;
        }
        else
        {
            mBtnBg.spriteName = StringKeysWapper.kSTR_PushItemClose;
            mBtnTip_label.SetText(LocalizedText2.GetTextById(29104));
            mBtnTip_label.effectStyle = UILabel.Effect.None;
        }
    }

    void OnEnable()
    {
        // Every enabled row registers for the same response, so each non-local row redraws on any
        // successful reply.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_CLOSEXINGE_RESPONSE, OnRecSetPushStateMsg);
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_CLOSEXINGE_RESPONSE, OnRecSetPushStateMsg);
    }

    /// <summary>
    /// 点击按钮后， 就切换开关的状态
    /// </summary>
    /// <param name="go"></param>
    void BtnClick(GameObject go)
    {
        if (!PushSettingsStore.IsLocallyStoredPush(mPushType))
        {
            CloseXingeRequest.Send(mPushType);
        }
        else
        {
            // Flips the stored state, which also writes the inverted preference, then repaints
            // from it.
            PushSettingsStore.SetPushState(mPushType, !PushSettingsStore.IsPushOn(mPushType));
            SetBtnState();
        }
    }

    void OnRecSetPushStateMsg(int result, object res)
    {
        if (result == 0 && !PushSettingsStore.IsLocallyStoredPush(mPushType))
        {
            SetBtnState();
        }
    }
}
