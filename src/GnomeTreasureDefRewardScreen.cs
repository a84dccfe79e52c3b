/*
 * Reward popup for gnome treasure defence. Awake caches child transforms and wires the confirm
 * button, and the caller passes drops to InitInitalContent. That method sets fixed texts, starts a
 * delayed particle effect with a sound, and shows the first drop's icon and name with the summed
 * amount. Disabling the screen destroys the effect and resets its flag, and confirm switches to
 * the gnome treasure screen.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using Strings;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureDefRewardScreen : BaseUI
{
    private Transform mTitle;
    private Transform mTip;
    private Transform mQuaAndIcon;
    private Transform mName;
    private Transform mConfirmBtn;
    private Transform mView;
    private Transform mCount;
    private Transform m_effect;
    bool m_ifNeedEffect = true;
    List<SingleDropInfo> mSingleList = new List<SingleDropInfo>();

    public GnomeTreasureDefRewardScreen() { }

    void Awake()
    {
        // Every other child is looked up under mView, so mView must be found first.
        mView = base.transform.FindChild(EncodedStringCache.aIV());
        mTitle = mView.FindChild(EncodedStringCache.aKS());
        mTip = mView.FindChild(EncodedStringCache.fm());
        mQuaAndIcon = mView.FindChild(EncodedStringCache.oL());
        mName = mView.FindChild(EncodedStringCache.oN());
        mConfirmBtn = mView.FindChild(EncodedStringCache.jE());
        mCount = mView.FindChild(EncodedStringCache.aKs());

        UIEventListener.Get(mConfirmBtn.gameObject).onClick = OnConfirmBtnClick;
    }

    protected override void LogicOnEnable()
    {
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        if (m_effect != null)
        {
            // The effect is destroyed on disable so the next StartEffect creates a new one.
            GameObject.DestroyImmediate(m_effect.gameObject);
        }
        m_effect = null;
        m_ifNeedEffect = true;
    }

    protected override void EndLogic()
    {
        base.EndLogic();
    }

    void OnConfirmBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GNOME_TREASURE, (SCREEN_TYPE)(-1));
    }

    void InitContent()
    {
        mTitle.GetComponent<QMUILabelExtend>().SetText(17731);
        mTip.GetComponent<QMUILabelExtend>().SetText(17732);
        mConfirmBtn.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(15001);

        StartCoroutine(StartEffect());
    }
    private System.Collections.IEnumerator StartEffect()
    {
        // The effect starts 0.3 seconds after the content is set.
        yield return new WaitForSeconds(0.3f);
        if (m_ifNeedEffect)
        {
            if (m_effect != null)
            {
                GameObject.DestroyImmediate(m_effect.gameObject);
            }
            m_effect = UnityMiddleWare.InstantiateGameObject(Resources.Load(EncodedStringCache.gJ())).transform;
            m_effect.gameObject.name = EncodedStringCache.gj();
            m_effect.parent = mView.transform;
            m_effect.localScale = Vector3.one;
            m_effect.localPosition = new Vector3(0f, 0f, -10);

            // Stop then Play restarts the particle system from its beginning.
            m_effect.GetComponent<ParticleSystem>().Stop();
            m_effect.GetComponent<ParticleSystem>().Play();
        }
        if (m_ifNeedEffect)
        {
            AudioPlayer.Instance.PlayAudio(99);
        }
    }

    public void InitInitalContent(List<SingleDropInfo> single_list)
    {
        mSingleList.Clear();
        // The screen keeps the caller's list itself; the following calls read it.
        mSingleList = single_list;

        InitContent();

        InitRewardContent();
    }

    private void InitRewardContent()
    {
        // Needs at least one drop. The icon and name come from the first entry only, while the
        // count sums every entry's iDropAmt.
        ECONOMY_RESOURCE_TYPE resrouce_type = ConfigTypeConverter.ConvertResourceType(mSingleList[0].iDropType);
        mQuaAndIcon.GetComponent<QuaAndIconAttach>().Init(resrouce_type, mSingleList[0].iDropID, QuaAndIconAttach.CheckType.PREVIEW);
        string name = QMNGUITools.GetColoredName(resrouce_type, mSingleList[0].iDropID);
        mName.GetComponent<QMUILabelExtend>().SetText(name);
        int count = 0;
        for (int i = 0; i < mSingleList.Count; ++i)
        {
            count += mSingleList[i].iDropAmt;
        }

        // A total of 1 hides the count; drops of 3 and 2 show 5.
        if (count == 1)
        {
            mCount.gameObject.SetActive(false);
        }
        else
        {
            mCount.gameObject.SetActive(true);
            mCount.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(count.ToString());
            // Resizes the count background to fit the new label text.
            mCount.GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
        }
    }
}
