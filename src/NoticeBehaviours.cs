/*
 * Plays one notice on a prefab instance and then destroys that instance. A caller hands in a
 * NoticeData, and its style picks one of four coroutines: a popup that scales open and shut, a
 * label that rises and fades, or one of two list styles that spawn a FlyLabelItem copy per entry,
 * each drifting upward on a 0.6 s stagger. NoticeManager.Instance.EndNotice is called once per
 * notice so the next can show: the list styles call it themselves near their end, and for the
 * other styles OnDisable calls it when EndNotice destroys the object. TempEnter is a separate
 * click handler that switches screens.
 */
using Strings;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using App.Smithy;
using Display;

[System.Reflection.Obfuscation(Exclude = true)]
public class TempEnter : MonoBehaviour {

    /// <summary>
    /// Runs on click and switches from the menu screen to the target screen.
    /// </summary>
    void OnClick()
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MENU, SCREEN_TYPE.SCREEN_ZHULU);
    }
}

[System.Reflection.Obfuscation(Exclude = true)]
public class FlyLabelItem : MonoBehaviour
{

    /// <summary>
    /// Start position after the index offset; both tween targets are measured from it.
    /// </summary>
    Vector3 startPositionVec;

    /// <summary>
    /// Moves 50 up and 10 toward negative z, then to 70 up and 20 toward negative z from the start,
    /// each step over 0.4 s, then deactivates the object rather than destroying it; the whole
    /// flight takes 0.8 s.
    /// </summary>
    IEnumerator LebelActive()
    {
        TweenPosition.Begin(gameObject, 0.4f, new Vector3(startPositionVec.x, startPositionVec.y + 50f, startPositionVec.z - 10f));
        yield return new WaitForSeconds(0.4f);
        TweenPosition.Begin(gameObject, 0.4f, new Vector3(startPositionVec.x, startPositionVec.y + 70f, startPositionVec.z - 20f));
        yield return new WaitForSeconds(0.4f);
        gameObject.SetActive(false);
    }

    public void StartFly(int index)
    {
        startPositionVec = this.transform.localPosition;
        // Shifts each later item further along negative z so overlapping items separate in depth;
        // index 2 moves the item 20 units before it flies.
        startPositionVec.z -= (10 * index);
        this.transform.localPosition = startPositionVec;
        StartCoroutine(LebelActive());
    }
}

[System.Reflection.Obfuscation(Exclude = true)]
public class NoticeBehaviours : MonoBehaviour {

    public NoticeData m_notice;
    /// <summary>
    /// Set only by the equip-strengthen coroutine after it notifies the manager, so OnDisable does
    /// not notify a second time.
    /// </summary>
    private bool m_managerEnded;
    /// <summary>
    /// Places the normal popup at the origin; a null notice starts nothing and leaves the object
    /// alive.
    /// </summary>
    public void StartNoticeEvent(NoticeData notice)
    {
        m_notice = notice;
        startNotice();
    }

    /// <summary>
    /// Same dispatch as startNotice, except that the normal popup is placed at the given x and y;
    /// every other style ignores the position.
    /// </summary>
    public void StartNoticeEvent(NoticeData notice,Vector3 noticeLocalPosition)
    {
        m_notice = notice;
        if (m_notice != null)
        {
            switch (m_notice.GetNoticeType())
            {
                case NoticeStyle.DefaultParam:
                    StartCoroutine(NormalActivate(noticeLocalPosition));
                    break;
                case NoticeStyle.FLY:
                    StartCoroutine(FlyLabelActivate2());
                    break;
                case NoticeStyle.NEW_LABEL_FLY:
                    { 
                        StartCoroutine(EquipStrengthenActivate());
                        break;
                    }
                case NoticeStyle.FLY_LABEL_NEW:
                case NoticeStyle.NEW_ATTESTATION_LABEL_FLY:
                    { 
                        StartCoroutine(RewardFlyLabelActivate());
                        break;
                    }
            }
        }
    }

    private void startNotice()
    {
        if (m_notice != null)
        {
            switch (m_notice.GetNoticeType())
            {
                case NoticeStyle.DefaultParam:
                    StartCoroutine(NormalActivate());
                    break;
                case NoticeStyle.FLY:
                    StartCoroutine(FlyLabelActivate2());
                        break;
                case NoticeStyle.NEW_LABEL_FLY:
                    {
                        StartCoroutine(EquipStrengthenActivate());
                    break;
                    }
                case NoticeStyle.FLY_LABEL_NEW:
                case NoticeStyle.NEW_ATTESTATION_LABEL_FLY:
                { 
                    StartCoroutine(RewardFlyLabelActivate());
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Waits one frame, then runs the popup in its own coroutine.
    /// </summary>
    IEnumerator NormalActivate()
    {
        yield return 0;
        StartCoroutine(DoNormalActivate(Vector3.zero));
    }

    IEnumerator NormalActivate(Vector3 noticeLocalPosition)
    {
        yield return 0;
        StartCoroutine(DoNormalActivate(noticeLocalPosition));
    }

    IEnumerator DoNormalActivate(Vector3 noticeLocalPosition)
	{
        // Only x and y come from the caller; z is fixed at -30.
        transform.FindChild(CommonBaseDefine.TipNormal).localPosition = new Vector3 (noticeLocalPosition.x, noticeLocalPosition.y, -30f);
        transform.FindChild(CommonBaseDefine.TipNormal).gameObject.SetActive(true);
		transform.FindChild (CommonBaseDefine.TipFly).gameObject.SetActive (false);
        transform.FindChild(CommonBaseDefine.TipNormalLabel).
                GetComponent<QMUILabelExtend>().SetText(m_notice.GetContent());
        // The background is refit after the label text is set, because it is sized from that
        // label.
        transform.FindChild(CommonBaseDefine.BackFit).
                GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();

		// Collapses the height to zero and waits a frame so the opening tween starts from the
		// collapsed state. The popup opens over 0.2 s, stays until 1.2 s after the tween began,
		// closes over 0.2 s and is destroyed 0.3 s later, about 1.7 s in all.
		transform.localScale = new Vector3(1,0,1);
		yield return 0;
		TweenScale.Begin(gameObject,0.2f,Vector3.one);
        yield return new WaitForSeconds(1.2f);
		TweenScale.Begin(gameObject,0.2f,new Vector3(1,0,1));
		yield return new WaitForSeconds(0.3f);
		EndNotice ();
	}

    IEnumerator FlyLabelActivate2()
    {
        transform.FindChild(CommonBaseDefine.TipNormal).gameObject.SetActive(false);
        transform.FindChild(CommonBaseDefine.TipFly).gameObject.SetActive(true);
        transform.FindChild(CommonBaseDefine.TipFlyLabel).
                GetComponent<QMUILabelExtend>().SetText(m_notice.GetContent());
        // The text shows in place for 1 s, then the container rises to y 100 while the gold icon
        // fades out over 0.8 s; the object is destroyed when both end, about 1.8 s after the
        // start.
        yield return new WaitForSeconds(1f);
		Transform table = transform.FindChild(CommonBaseDefine.TipFlyScreen);
		TweenPosition.Begin(table.gameObject,0.8f,new Vector3(0,100,-30));
		TweenAlpha.Begin(table.FindChild(CommonBaseDefine.GoldIcon).gameObject,0.8f,0);
		yield return new WaitForSeconds(0.8f);			
		EndNotice ();
    }

    IEnumerator EquipStrengthenActivate()
    {

        List<List<PicTextItem>> picTextList = m_notice.GetPicTexts();
        transform.FindChild(CommonBaseDefine.TipFlyPicScreen).localPosition = m_notice.GetPicPosition();
        // The hidden template is cloned once per row, and each copy takes the template's parent,
        // scale and position, so every row starts at the same point and is told apart only by
        // StartFly's z offset and the 0.6 s stagger. With three rows, 1.8 s pass before the
        // manager is notified.
        GameObject item = transform.FindChild(CommonBaseDefine.TipItemPic).gameObject;
        for (int i = 0; i < picTextList.Count; i++)
        {
            GameObject go = UnityMiddleWare.InstantiateGameObject(item);
            go.SetActive(true);
            go.transform.parent = item.transform.parent;
            go.transform.localScale = item.transform.localScale;
            go.transform.localPosition = item.transform.localPosition;
            go.GetComponent<QMUIPicLabel>().SetTex(picTextList[i]);
            go.GetComponent<FlyLabelItem>().StartFly(i);
            yield return new WaitForSeconds(0.6f);
        }
        // The manager is told the notice is done before the last 0.3 s, so the next notice can
        // start while this one finishes. OnDisable ends this style only if the manager has not
        // been told yet.
        NoticeManager.Instance.EndNotice();
        m_managerEnded = true;
		yield return new WaitForSeconds(0.3f);
		EndNotice ();
    }

    IEnumerator RewardFlyLabelActivate()
    {
        // Shows the confirm panel and its title, then restarts the border's scale tween from its
        // beginning and waits 0.3 s before the lines start.
        AudioPlayer.Instance.PlayAudio(99);
        List<LocalizedText2> textList = m_notice.GetStrTexts();
        transform.FindChild(CommonBaseDefine.TipFlyPicScreen).localPosition = m_notice.GetPicPosition();
        transform.FindChild(CommonBaseDefine.FlyNoticeConfirm).gameObject.SetActive(true);
        transform.FindChild(CommonBaseDefine.ConfirmBorderTop).gameObject.SetActive(true);
        transform.FindChild(CommonBaseDefine.FlyNoticeConfirmTitle).GetComponent<QMUILabelExtend>().SetText(m_notice.GetContent());
        TweenScale ts = transform.FindChild(CommonBaseDefine.ConfirmBorderTop).GetComponent<TweenScale>();
        ts.Reset();
        ts.Play(true);
        yield return new WaitForSeconds(0.3f);
        GameObject item = transform.FindChild(CommonBaseDefine.TipItemPic).gameObject;
        for (int i = 0; i < textList.Count; i++)
        {
            GameObject go = UnityMiddleWare.InstantiateGameObject(item);
            go.SetActive(true);
            go.transform.parent = item.transform.parent;
            go.transform.localScale = item.transform.localScale;
            go.transform.localPosition = item.transform.localPosition;
            // Each line is written into a child label of the clone, not into a picture label on
            // the clone itself.
            go.transform.FindChild(CommonBaseDefine.FlyNoticeItem).GetComponent<QMUILabelExtend>().SetText(textList[i]);
            go.GetComponent<FlyLabelItem>().StartFly(i);
            yield return new WaitForSeconds(0.6f);            
        }
        // Does not set m_managerEnded; OnDisable never notifies for these two styles, so the
        // manager hears of this notice only here.
        NoticeManager.Instance.EndNotice();
        yield return new WaitForSeconds(0.3f);
        transform.FindChild(CommonBaseDefine.FlyNoticeConfirm).gameObject.SetActive(false);
        EndNotice();
    }

    /// <summary>
    /// Stops this component's coroutines and destroys the object at once, which runs OnDisable
    /// before this method returns; the spawned clones sit under this object and are destroyed with
    /// it.
    /// </summary>
    public void EndNotice()
	{
		StopAllCoroutines ();
		GameObject.DestroyImmediate (this.gameObject);
	}

	/// <summary>
	/// Notifies the manager for the normal, fly and equip-strengthen styles whenever the object is
	/// disabled or destroyed; for equip strengthen it does so only if the coroutine has not already
	/// notified.
	/// </summary>
	void OnDisable()
	{
		if (m_managerEnded)
			return;
		if (m_notice != null) 
		{			
			if (m_notice.GetNoticeType() == NoticeStyle.DefaultParam || m_notice.GetNoticeType() == NoticeStyle.NEW_LABEL_FLY || m_notice.GetNoticeType() == NoticeStyle.FLY) 
			{		
				NoticeManager.Instance.EndNotice ();			
			}		
		}
	}
}
