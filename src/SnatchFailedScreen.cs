/*
 * Shows a failure result popup. Awake sets its texts, wires the confirm button and hides both the
 * button and the popup. Show stores the response and, after one second, ActualShow displays the
 * popup, starts its tween and applies the first drop entry's team exp and level to the local
 * player. Confirm marks the snatch screen to reopen with the main UI, ends the fight view and
 * hides the popup.
 */
using GameProtocol;
using UnityEngine;
using System.Reflection;
using Battle2;
using Display;

[Obfuscation(Exclude=true)]
public class SnatchFailedScreen : MonoBehaviour {

    private GameObject mConfirmBtn;
    private TweenPosition mTweenPos;
    private Zone_WrestResult_Response mResponse;
    void Awake()
    {
         mConfirmBtn = transform.FindChild("btn_none").gameObject;
        mTweenPos = transform.FindChild("layout").GetComponent<TweenPosition>();
        transform.FindChild("label_region").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202243, ColorTag.Tone1));
        transform.FindChild("layout/GROUP_TEXTS/label_name").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13621, ColorTag.Tone9));
        UIEventListener.Get(mConfirmBtn).onClick = ConfirmBtnClick;
        mConfirmBtn.SetActive(false);
        gameObject.SetActive(false);
    }

    private void ConfirmBtnClick(GameObject go)
    {
        // Set before EndGameMove so the main UI knows which screen to open when it loads.
        RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.SCREEN_SNATCH_PLAYER;
        FightHUD.Instance.EndGameMove();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 展示界面
    /// </summary>
    public void Show(Zone_WrestResult_Response res)
    {
        mResponse = res;
        // Invoke finds the method by its name string, so renaming ActualShow would stop it from
        // running without any compile error.
        Invoke("ActualShow", 1f);
    }

    private void ActualShow()
    {
        gameObject.SetActive(true);
        mConfirmBtn.SetActive(true);
        mTweenPos.enabled = true;
        int itemNumber = 0;
        // Each level is checked for null, and an empty drop list skips the update; when there are
        // several entries only the first one is used.
        if (mResponse.stDropList2 != null && mResponse.stDropList2.stSingleDropInfo != null && mResponse.stDropList2.stSingleDropInfo.Count > 0)
        {
            itemNumber = mResponse.stDropList2.stSingleDropInfo[0].iDropAmt;
            TeamRewardInfo info = mResponse.stDropList2.stSingleDropInfo[0].TeamInfo;
            GameContext.GetInstance().GetSelfPlayerData().SetExpAndLevel(info.iNewExp, info.iNewLevel);
        }

    }
}
