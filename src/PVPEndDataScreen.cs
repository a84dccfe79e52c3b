/*
 * Shows a per-hero damage summary for both sides when the current fight is a JourneyFight.
 * Otherwise OnEnable turns the object straight off again. On enable, it takes the value lists for
 * party A and party B and finds the largest absolute value across both. It then fills up to five
 * rows per side, each with hero details and a fill bar scaled against that shared maximum. The
 * bars grow over about half a second. Closing through the mask or the close button destroys the
 * object, and OnDisable drops the lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Battle2;
using Display;
using IntroBehaviours;
using Traps;
using UnityEngine;

[global::System.Reflection.ObfuscationAttribute(Exclude = true)]
public class PVPEndDataScreen : MonoBehaviour
{
    private Transform mTran;
    /// <summary>
    /// Largest absolute value across both parties; every bar is a fraction of it.
    /// </summary>
    private int mMaxHurt;

    /// <summary>
    /// Value1 is the hero and Value2 its amount, whose sign is ignored wherever it is shown or
    /// compared.
    /// </summary>
    private List<TupleStruct<Hero, int>> mSelfHurtDatas;
    private List<TupleStruct<Hero, int>> mEnemyHurtDatas;

    private void Awake()
    {
        mTran = this.transform;

        UIEventListener.Get(mTran.FindChild("Mask").gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTran.FindChild("closeBtn").gameObject).onClick = OnCloseClick;
    }

    private void OnEnable()
    {
        if (FightController.GetInstance() is JourneyFight)
        {
            mSelfHurtDatas = JourneyFight.GetTopMargin().GetOpponentActiveSoldiers(PARTY_TYPE.PARTY_TYPE_A);
            mEnemyHurtDatas = JourneyFight.GetTopMargin().GetOpponentActiveSoldiers(PARTY_TYPE.PARTY_TYPE_B);

            // Init mMaxHurt
            mMaxHurt = 0;
            // Both sides share one maximum, so bars can be compared across them: with a top of 800
            // on one side and 1200 on the other, the 800 bar fills to two thirds.
            for (int i = 0; i < mSelfHurtDatas.Count; i++)
            {
                if (mMaxHurt < Mathf.Abs(mSelfHurtDatas[i].Value2))
                {
                    mMaxHurt = Mathf.Abs(mSelfHurtDatas[i].Value2);
                }
            }

            for (int i = 0; i < mEnemyHurtDatas.Count; i++)
            {
                if (mMaxHurt < Mathf.Abs(mEnemyHurtDatas[i].Value2))
                {
                    mMaxHurt = Mathf.Abs(mEnemyHurtDatas[i].Value2);
                }
            }

            FillHurtData();
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }

    private void OnDisable()
    {
        mSelfHurtDatas = null;
        mEnemyHurtDatas = null;
    }
    #region Fill Data
    private void FillHurtData()
    {
        FillSelfHurtData();
        FillEnemyHurtData();
    }

    private void FillSelfHurtData()
    {        
        Transform selfRect = mTran.FindChild("selfRect");
        selfRect.FindChild("Title").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(136211));
        Transform list = selfRect.FindChild("List");
        // Rows Item1 to Item5 are fixed; heroes past the fifth are not shown, and unused rows are
        // hidden.
        for (int i = 1; i <= 5; i++)
        {
            Transform item = list.FindChild("Item" + i.ToString());
            if (i - 1 < mSelfHurtDatas.Count)
            {
                item.gameObject.SetActive(true);
                FillHurtDataItem(item, mSelfHurtDatas[i - 1].Value1, Mathf.Abs(mSelfHurtDatas[i - 1].Value2));
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }
    }

    private void FillEnemyHurtData()
    {
        Transform enenmyRect = mTran.FindChild("enenmyRect");
        enenmyRect.FindChild("Title").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(136212));
        Transform list = enenmyRect.FindChild("List");
        for (int i = 1; i <= 5; i++)
        {
            Transform item = list.FindChild("Item" + i.ToString());
            if (i - 1 < mEnemyHurtDatas.Count)
            {
                item.gameObject.SetActive(true);
                FillHurtDataItem(item, mEnemyHurtDatas[i - 1].Value1, Mathf.Abs(mEnemyHurtDatas[i - 1].Value2));
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }
    }

    private void FillHurtDataItem(Transform item, Hero soldier, int hurtValue)
    {
        Transform heroBkg = item.FindChild("HeroBkg");
        //加背景
        UISprite pvpHeadBackground = heroBkg.FindChild("pvpHeadBackground").GetComponent<UISprite>();
        HERO_QUALITY_TYPE heroQuality = soldier.Config().Quality;
        QMNGUITools.SetHeroBackByQuality(pvpHeadBackground, heroQuality);
        //加头像
        string headID = soldier.Config().IconName;

        heroBkg.FindChild("HeroIcon").GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, headID, ResourceType.TextureDetail, "UITexture/UITextureHero/qianxun");

        heroBkg.FindChild("CriticalPercentNumberSprite").GetComponent<UISpriteNumberGroup>().Text = soldier.TrainLevel().ToString();

        Transform degreeItem = heroBkg.FindChild("Degree");
        // A degree stage of 0 hides the Degree object; any other stage shows it with its number in
        // the label.
        if (soldier.DegreeStage() == 0)
        {
            degreeItem.gameObject.SetActive(false);
        }
        else
        {
            degreeItem.gameObject.SetActive(true);
            degreeItem.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor("MSS13#" + soldier.DegreeStage().ToString(), ColorTag.Tone23));
        }

        //星级显示
        heroBkg.FindChild("RankNumberSprite").GetComponent<QMShowStarLevel>().ShowStarsByAmount(soldier.Star());

        //职业图标
        heroBkg.FindChild("Degree").GetComponent<HeroDegreeSign>().Init(soldier.DegreeStage());

        //填充显示进度条
        UISprite slider = item.FindChild("Slider").GetComponent<UISprite>();
        // Physics output gets one description, a green-outlined number and the jindutiao_02 bar;
        // every other output type gets another description, a dark red outline and jindutiao_03.
        if (soldier.Config().OutputType == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_PHYSICS)
        {
            item.FindChild("Descrip").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(15161));
            item.FindChild("Num").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(hurtValue.ToString(), ColorTag.Tone26));
            ((QMUILabelExtend)(item.FindChild("Num").GetComponent<QMUILabelExtend>())).effectColor = new Color32(48, 101, 0, 255);
            slider.spriteName = "jindutiao_02";
        }
        else
        {
            item.FindChild("Descrip").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(15270));
            item.FindChild("Num").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(hurtValue.ToString(), ColorTag.Tone36));
            ((QMUILabelExtend)(item.FindChild("Num").GetComponent<QMUILabelExtend>())).effectColor = new Color32(84, 0, 0, 255);
            slider.spriteName = "jindutiao_03";
        }

        // Each row animates on its own coroutine, so all ten bars grow at the same time.
        StartCoroutine(SetSliderValue(slider, hurtValue));
    }

    /// <summary>
    /// With a start of 0 and a target of 0.6, each frame adds 1.2 × deltaTime, which is about 0.02
    /// at 60 fps, so the bar arrives in roughly 0.5 s. It stops within 0.01 of the target and then
    /// snaps to it. A target below the current fill skips the loop and snaps at once.
    /// </summary>
    private IEnumerator SetSliderValue(UISprite sliderSprite, int hurtValue)
    {
        float currentValue = sliderSprite.fillAmount;
        float targetValue = hurtValue * 1.0f / mMaxHurt;
        float disValue = targetValue - currentValue;
        float mTimer = 0.5f;
        while (targetValue - currentValue > 0.01)
        {
            ///0.5秒完成表现
            currentValue += disValue / (mTimer) * Time.deltaTime;
            sliderSprite.fillAmount = currentValue;
            yield return new WaitForEndOfFrame();
        }
        sliderSprite.fillAmount = targetValue;
    }
    #endregion

    private void OnCloseClick(GameObject go)
    {
        // The object is destroyed rather than hidden, so reopening it needs a new instance.
        DestroyImmediate(this.gameObject);
    }
}
