/*
 * Confirmation popup for deleting a friend. While enabled it listens for the delete-friend
 * protocol reply. Init stores the target id, sets the texts and wires the buttons. Confirm sends
 * the delete request, and a reply of 0 closes this prompt and the friends screen and shows a
 * notice.
 */
using UnityEngine;

using Battle2;
using Display;
using GameProtocol;
using ProgressRequests;
using App.Smithy;

[System.Reflection.Obfuscation(Exclude = true)]
public class PromptDeleteScreen : MonoBehaviour
{
    private Transform mAffirmBtn;
    private Transform mCancleBtn;
    private int mdeleteid;

    private void OnEnable()
    {
        //建立监听删除好友协议
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.PRO_PLAYER_DELETE_FRIEND, new ProtocolHandlerBase.ProtocolDelegate(DealWithDeletePlayer));
    }
    private void OnDisable()
    {
        // Delegates built from the same method on the same instance are equal in C#, so this names
        // the handler added in OnEnable.
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.PRO_PLAYER_DELETE_FRIEND, new ProtocolHandlerBase.ProtocolDelegate(DealWithDeletePlayer));
    }
    public void Init(int DeletePlayerId)
    {
        mdeleteid = DeletePlayerId;
        mAffirmBtn = transform.FindChild(SharedString.AFFIRM_BTN);      //确定按钮
        mCancleBtn = transform.FindChild(SharedString.CANCLE_BTN);      //取消按钮
        //设置文本
        transform.FindChild(SharedString.TITLE_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202134, ColorTag.Tone1));
        transform.FindChild(SharedString.PLAYER_NAME).GetComponent<QMUILabelExtend>().SetText(15001, ColorTag.Tone1);
        transform.FindChild(SharedString.UNDER_LINE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15135, ColorTag.Tone1));

        // The buttons are wired here rather than in OnEnable, so the prompt responds only once
        // Init has given it an id.
        UIEventListener.Get(mAffirmBtn.gameObject).onClick = OnPromptAffirmBtnClick;
        UIEventListener.Get(mCancleBtn.gameObject).onClick = OnPromptCancleBtnClick;

    }
    //提示栏取消按钮
    private void OnPromptCancleBtnClick(GameObject go)
    {

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PROMPT_DELETE_FRIENDS, SCREEN_TYPE.NONE);

    }

    //提示栏确定按钮
    private void OnPromptAffirmBtnClick(GameObject go)
    {
        DeleteFriendRequest.Send(mdeleteid);
    }
    private void DealWithDeletePlayer(int result, object obj)
    {
        // A nonzero result leaves the prompt open and shows nothing.
        if (result == 0)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PROMPT_DELETE_FRIENDS, SCREEN_TYPE.NONE);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.FRIENDS, SCREEN_TYPE.NONE);
            NoticeManager.Instance.PopNotice(SharedString.GENERAL_NOTICE, LocalizedText2.GetTextById(202135), ColorTag.Tone6, NoticeStyle.DefaultParam);

        }
    }
}
