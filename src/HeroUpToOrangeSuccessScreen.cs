/*
 * Shows the before-and-after attributes once a hero has been promoted. Init(Hero) takes the
 * pre-promotion snapshot, writes its four attribute values, reads the promoted hero from user data
 * by the same uid, then fills in the new values, the rise arrows, both icons and the skill-limit
 * tip. Awake caches the child objects and wires both buttons to close the screen. Closing also
 * closes the promotion screen, and while the screen exists FixedUpdate keeps turning the halo.
 */
using UnityEngine;

using GameConfig;

using Traps;
using Display;
using Battle2;

[System.Reflection.Obfuscation(Exclude = true)]
public class HeroUpToOrangeSuccessScreen : BaseUI
{
    #region 成员变量
    /// <summary>
    /// 界面上使用的
    /// </summary>
    private Transform mTran;

    /// <summary>
    /// 升阶到橙色前的干员
    /// </summary>
    private Hero mSoldier_old;

    /// <summary>
    /// m_halo is turned by FixedUpdate. mItem1 to mItem4 are attribute slots: mItem1 shows defense,
    /// mItem2 attack, mItem3 HP and mItem4 magic, so the item number and the attribute order do not
    /// match.
    /// </summary>
    private GameObject m_halo;
    private GameObject mItem1;
    private GameObject mItem2;
    private GameObject mItem3;
    private GameObject mItem4;
    /// <summary>
    /// Rotation in degrees, built up by FixedUpdate and kept between 0 and just over 360.
    /// </summary>
    private float angle;
    private QMUILabelExtend mTip_label;
    #endregion

    #region UI相关
    private void Awake()
    {
        mTran = transform;
        
        // The headline and the titles of slots 1, 3 and 4 do not depend on the hero, so they are
        // set once here. Slot 2's title is set on every Init.
        mTran.FindChild(Pram.UpSuccessLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001, ColorTag.DefaultNoticeText));
        UIEventListener.Get(mTran.FindChild(Pram.OutBtn).gameObject).onClick = OnBtnClick;

        m_halo = mTran.FindChild(Pram.haloName).gameObject;
        mItem1 = mTran.FindChild(Pram.item1Name).gameObject;
        mItem2 = mTran.FindChild(Pram.item2Name).gameObject;
        mItem3 = mTran.FindChild(Pram.item3Name).gameObject;
        mItem4 = mTran.FindChild(Pram.item4Name).gameObject;
        mTip_label = mTran.FindChild(Pram.tipLabelName).GetComponent<QMUILabelExtend>();
        mItem1.transform.FindChild(Pram.TitleLabelName).GetComponent<QMUILabelExtend>().SetText(11001, ColorTag.DefaultNoticeText);
        mItem4.transform.FindChild(Pram.TitleLabelName).GetComponent<QMUILabelExtend>().SetText(15345, ColorTag.DefaultNoticeText);
        mItem3.transform.FindChild(Pram.TitleLabelName).GetComponent<QMUILabelExtend>().SetText(15344, ColorTag.DefaultNoticeText);
        // The out button and the close button share one handler, so both leave the screen the same
        // way.
        UIEventListener.Get(mTran.FindChild(Pram.CloseBtnName).gameObject).onClick = OnBtnClick;
    }

    protected override void LogicOnEnable()
    {
        // Left empty until Init is called by the promotion screen after its effect.
        EndLogic(false);
    }

    protected override void LogicOnDisable()
    {
        //关闭时同时关闭橙色升阶页面
        GameObject upToOrangeScreen_go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_UP_TO_ORANGE);
        // Closing this screen also closes the promotion screen behind it, when that screen is
        // active.
        if (upToOrangeScreen_go != null && upToOrangeScreen_go.activeInHierarchy)
        {
            // OnCloseBtnClick never reads its argument, so null is enough. It also refreshes the
            // hero list red points when that list is visible.
            upToOrangeScreen_go.GetComponent<HeroUpToOrangeScreen>().OnCloseBtnClick(null);
        }
    }
    #endregion

    #region 填数据
    public void Init(Hero soldier)
    {
        // Holds the pre-promotion hero. The post-promotion values are read again from user data by
        // uid.
        mSoldier_old = soldier;
        // The private Init reads mSoldier_old from its first line, so the field has to be set
        // before it runs.
        Init();
    }

    /// <summary>
    /// 初始化界面数据
    /// </summary>
    private void Init()
    {
        //各个属性加成
        if (mSoldier_old.SoldierAttribute().OutputType().Equals(SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_ATTACK))
        {
            // The slot 2 title depends on the old hero's output type: attack text, magic text, or
            // a third text for any other type. The number shown is still Attack() in every case.
            mItem2.transform.FindChild(Pram.TitleLabelName).GetComponent<QMUILabelExtend>().SetText(11016, ColorTag.DefaultNoticeText);
        }
        else if (mSoldier_old.SoldierAttribute().OutputType().Equals(SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_MAGIC))
        {
            mItem2.transform.FindChild(Pram.TitleLabelName).GetComponent<QMUILabelExtend>().SetText(15343, ColorTag.DefaultNoticeText);
        }
        else
        {
            mItem2.transform.FindChild(Pram.TitleLabelName).GetComponent<QMUILabelExtend>().SetText(15342, ColorTag.DefaultNoticeText);
        }

        //加成前数值
        mItem1.transform.FindChild(Pram.numberLabelName).GetComponent<QMUILabelExtend>().SetText(
            new LocalizedText2(mSoldier_old.SoldierAttribute().Defense().Value().ToString(), ColorTag.Tone6));
        // Old values come from the snapshot taken before the request was sent, so they show the
        // attributes from before the promotion.
        mItem2.transform.FindChild(Pram.numberLabelName).GetComponent<QMUILabelExtend>().SetText(
            new LocalizedText2(mSoldier_old.SoldierAttribute().Attack().Value().ToString(), ColorTag.Tone6));
        mItem4.transform.FindChild(Pram.numberLabelName).GetComponent<QMUILabelExtend>().SetText(
            new LocalizedText2(mSoldier_old.SoldierAttribute().Magic().Value().ToString(), ColorTag.Tone6));
        mItem3.transform.FindChild(Pram.numberLabelName).GetComponent<QMUILabelExtend>().SetText(
            new LocalizedText2(mSoldier_old.SoldierAttribute().Hp().Value().ToString(), ColorTag.Tone6));
        //通过已升级的数据求得升级后的数值
        Hero soldier = GameContext.GetInstance().GetUserData().GetHero(mSoldier_old.Uid());
        // New values come from the hero now stored in user data under the same uid. If that lookup
        // returned null, these lines would throw before anything else was filled in.
        mItem1.transform.FindChild(Pram.addLabelName).GetComponent<QMUILabelExtend>().SetText(
            new LocalizedText2(soldier.SoldierAttribute().Defense().Value().ToString(), ColorTag.Tone23));
        mItem2.transform.FindChild(Pram.addLabelName).GetComponent<QMUILabelExtend>().SetText(
            new LocalizedText2(soldier.SoldierAttribute().Attack().Value().ToString(), ColorTag.Tone23));
        mItem4.transform.FindChild(Pram.addLabelName).GetComponent<QMUILabelExtend>().SetText(
            new LocalizedText2(soldier.SoldierAttribute().Magic().Value().ToString(), ColorTag.Tone23));
        mItem3.transform.FindChild(Pram.addLabelName).GetComponent<QMUILabelExtend>().SetText(
            new LocalizedText2(soldier.SoldierAttribute().Hp().Value().ToString(), ColorTag.Tone23));

        //升阶后的数值大于升阶前的数值时显示箭头
        mItem1.transform.FindChild(Pram.addArrow).gameObject.SetActive(soldier.SoldierAttribute().Defense().Value() > mSoldier_old.SoldierAttribute().Defense().Value());
        // An arrow shows only for a strict rise. An equal or lower value hides it.
        mItem2.transform.FindChild(Pram.addArrow).gameObject.SetActive(soldier.SoldierAttribute().Attack().Value() > mSoldier_old.SoldierAttribute().Attack().Value());
        mItem4.transform.FindChild(Pram.addArrow).gameObject.SetActive(soldier.SoldierAttribute().Magic().Value() > mSoldier_old.SoldierAttribute().Magic().Value());
        mItem3.transform.FindChild(Pram.addArrow).gameObject.SetActive(soldier.SoldierAttribute().Hp().Value() > mSoldier_old.SoldierAttribute().Hp().Value());
        
        //图标
        //升阶后的英雄与升阶前的图标
        FillSoldierIcon(mTran.FindChild(Pram.oldIcon), mSoldier_old);
        // The new icon is built from the promoted hero's own config, so its quality, name and
        // stars can differ from the old icon.
        FillSoldierIcon(mTran.FindChild(Pram.newIcon), soldier);

        //提示文字 根据选中的干员的当前品级数值进行解锁技能进行获取干员进行提示，先进行对比 是否解锁
        QMHeroUnlockConfig herounlockData = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier_old.ConfigId());
        // Each limit is read from the unlock config of its own hero's config id, one before
        // promotion and one after.
        int oldHero_degreeLimit = herounlockData.iHero_degree_limit;
        herounlockData = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(soldier.ConfigId());
        int newHero_degreeLimit = herounlockData.iHero_degree_limit;
        // The before/after skill limit is shown only when the degree limit changed; otherwise a
        // fixed text is used.
        if (oldHero_degreeLimit != newHero_degreeLimit)
        {
            // The tip reads as a text, the old limit, a second text, the new limit and a suffix
            // string.
            mTip_label.SetText(LocalizedText2.GetTextById(202131) + oldHero_degreeLimit 
                    + LocalizedText2.GetTextById(202132) + newHero_degreeLimit + Pram.UPString);
        }
        else
        {
            mTip_label.SetText(152002);
        }
    }

    private void FillSoldierIcon(Transform soldierIconTran, Hero soldier)
    {
        // Quality here comes from the hero config's Quality field. The promotion screen reads it
        // from the unlock config instead.
        HERO_QUALITY_TYPE quality = soldier.Config().Quality;

        //底板
        UISprite backSp = soldierIconTran.FindChild(Pram.SoldierIconBackName).GetComponent<UISprite>();
        QMNGUITools.SetHeroBackByQuality(backSp, quality);
        
        //图标
        QMUITextureLoader icon = soldierIconTran.FindChild(Pram.SoldierIconName).GetComponent<QMUITextureLoader>();
        string iconName = soldier.Config().IconName;
        icon.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, Pram.backIconPath);
       

        //名称
        ColorTag colorType = QMNGUITools.GetFontColorByHeroQuality(quality);
        LocalizedText2 fullName = new LocalizedText2(soldier.Config().SoldierNameID, colorType);
        // Unlike the promotion screen, the name gets no degree-stage suffix.
        soldierIconTran.FindChild(Pram.NameLabelName).GetComponent<QMUILabelExtend>().SetText(fullName);
        soldierIconTran.FindChild(Pram.NameLabelName).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(quality);

        //星级(6星以下的星级，星会打开，位置会稍微上移)
        Transform starTran = soldierIconTran.FindChild(Pram.StarTableName);
        for (int i = 1; i <= 6; ++i)
        {
            GameObject starObj = starTran.FindChild(Pram.StarNameString + i.ToString()).gameObject;
            // Unlike the promotion screen, only stars up to the current star are shown. Slots
            // above it are hidden, not greyed.
            if (i <= soldier.Star())
            {
                starObj.gameObject.SetActive(true);
            }
            else
            {
                starObj.gameObject.SetActive(false);
            }
        }
        Vector3 starPos = starTran.localPosition;
        // Shifts the row by star count. For example, 6 stars gives x -10 and 3 stars gives x 20.
        starPos.x = (6 - soldier.Star() - 1) * 10;
        starTran.localPosition = starPos;
    }

    /// <summary>
    /// Inside FixedUpdate, Unity's Time.deltaTime returns the fixed timestep, so the speed follows
    /// physics steps and not rendered frames.
    /// </summary>
    void FixedUpdate()
    {
        if (m_halo != null)
        {
            // Rotates the halo at 40 degrees per second of deltaTime. Past 360 the angle resets to
            // 0 rather than wrapping the remainder.
            angle += Time.deltaTime * 40;

            if (angle > 360)
            {
                angle = 0;
            }
            // The full Euler angle is set on every step, so the halo's rotation depends only on
            // angle and any earlier changes to it are overwritten.
            m_halo.transform.eulerAngles = new Vector3(0, 0, angle);
        }
    }


    #endregion

    #region 回调
    private void OnBtnClick(GameObject go)
    {
        // Both buttons close this screen, and that triggers LogicOnDisable.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HERO_UP_TO_ORANGE_SUCCESS, SCREEN_TYPE.INVALID);
    }
    #endregion
}
