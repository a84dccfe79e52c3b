/*
 * Popup announcing the market opening. A halo spins every frame, and on enable a coroutine reveals
 * the icon, title background, title content and tip in turn with bounce scale tweens, then shows
 * the confirm button. Confirm either loads a scene with the market screen queued to open after it,
 * or, if too little time remains, shows a notice and closes the popup.
 */
using Strings;
using GameConfig;
using System.Collections;
using System.Reflection;
using UnityEngine;
using Display;
using Activities;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class BlackMarketOpenScreen:PopRegisteredInScreenType
{
    GameObject mConfirmBtn;
    GameObject mHallo_go;
    QMUILabelExtend mTip_label;

    void Awake()
	{
        mConfirmBtn = transform.FindChild(UIName.mConfirmBtn).gameObject;
        mHallo_go = transform.FindChild(UIName.mHallo).gameObject;
        mTip_label = transform.FindChild(UIName.mTip).GetComponent<QMUILabelExtend>();

        UIEventListener.Get(mConfirmBtn).onClick = ConfirmBtnClick;

        mTip_label.SetText(29201);
	}

	void Update()
	{
        if(mHallo_go!=null)
        {
            // Turns 0.2 degrees around z per frame, so the spin speed follows the frame rate.
            mHallo_go.transform.Rotate(0, 0, 0.2f);
        }
	}

	void ConfirmBtnClick(GameObject go)
	{
        // Needs forever stay or at least 5 seconds of open time, stricter than the
        // greater-than-zero check on the market screen. With 3 seconds left, the popup closes
        // instead.
        if (BlackMarketState.IsForeverStayUnlocked() || BlackMarketState.GetRemainingOpenTime()>= 5)
        {
            // Set before the scene load so the market screen is opened once loading finishes.
            RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.BLACKMARKET;
            GameUtility.LoadSceneAndUnload(Strings.EncodedStringCache.Ob());
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 29204, ColorTag.Tone1, NoticeStyle.DefaultParam);

            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.BLACKMARKETOPEN, SCREEN_TYPE.MAX_SCREEN_TYPE);
        }
    }

    protected override void LogicOnEnable()
	{
        base.LogicOnEnable();

        // EndLogic runs straight after starting the coroutine and does not wait for the reveal
        // animation.
        StartCoroutine(ShowEffect());

        EndLogic();
	}

	IEnumerator ShowEffect()
	{
        // Waits one frame before revealing anything.
        yield return 0;

        if(mHallo_go!=null)
        {
            mHallo_go.SetActive(true);
        }

        GameObject icon_go = transform.FindChild(UIName.mIcon).gameObject;
        if(icon_go!=null)
        {
            icon_go.SetActive(true);
        }

        GameObject titleBg_go = transform.FindChild(UIName.mTitleBg).gameObject;
        if(titleBg_go!=null)
        {
            titleBg_go.SetActive(true);
            // Each step starts at 3x scale and bounces to 1x over 0.5 s, then waits 0.5 s. With
            // all three steps present, the button appears about 1.5 s after the first frame.
            titleBg_go.transform.localScale = new Vector3(3, 3, 3);

            TweenScale sc = TweenScale.Begin(titleBg_go, 0.5f, Vector3.one);
            sc.method = UITweener.Method.BounceIn;

            yield return new WaitForSeconds(0.5f);
        }


        GameObject titleContent_go = transform.FindChild(UIName.mTitleContent).gameObject;
        if(titleContent_go!=null)
        {
            titleContent_go.SetActive(true);
            titleContent_go.transform.localScale = new Vector3(3, 3, 3);

            TweenScale sc = TweenScale.Begin(titleContent_go, 0.5f, Vector3.one);
            sc.method = UITweener.Method.BounceIn;

            yield return new WaitForSeconds(0.5f);
        }


        if(mTip_label!=null)
        {
            GameObject tip_go = mTip_label.transform.parent.gameObject;
            tip_go.SetActive(true);
            tip_go.transform.localScale = new Vector3(3, 3, 3);

            TweenScale sc = TweenScale.Begin(tip_go, 0.5f, Vector3.one);
            sc.method = UITweener.Method.BounceIn;

            yield return new WaitForSeconds(0.5f);
        }

        // The confirm button is activated only here, at the very end of the sequence.
        mConfirmBtn.SetActive(true);
    }

	protected override void LogicOnDisable()
	{
        base.LogicOnDisable();
	}
}
