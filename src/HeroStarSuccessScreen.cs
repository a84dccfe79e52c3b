/// <summary>
/// Shows a hero's stats and icon before and after one star-up. HeroStarScreen switches to this
/// screen once its success effect ends, then calls the public Init with the hero, which already has
/// its new star. Awake caches the four stat rows and the halo, sets the fixed row labels and wires
/// both buttons to close the screen, so it must run before Init. Init picks the second row's label,
/// fills old and new values from a clone one star lower, and draws both icons. FixedUpdate spins
/// the halo for as long as the screen is active.
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroStarSuccessScreen : BaseUI
{
    private UnityEngine.Transform mTran;
    /// <summary>
    /// The hero after star-up; set by the public Init and read by the private one.
    /// </summary>
    private Traps.Hero m_soldier;

    private UnityEngine.GameObject m_halo;
    // 属性表		
    private UnityEngine.GameObject mItem1;
    /// <summary>
    /// The rows are laid out crosswise: mItem1 holds max HP, mItem2 attack, mItem3 physical defense
    /// and mItem4 magic defense, both for their labels in Awake and for their values in Init.
    /// </summary>
    private UnityEngine.GameObject mItem2;
    private UnityEngine.GameObject mItem3;
    private UnityEngine.GameObject mItem4;

    /// <summary>
    /// Halo rotation in degrees; it is kept between frames so the spin continues smoothly.
    /// </summary>
    private float angle = 0f;

    private void Awake()
    {
        mTran = this.transform;

        mTran.FindChild("EffectLayer/HaloBackground/HaloDescribe").GetComponent<QMUILabelExtend>().SetText(15001, Display.ColorTag.Tone1);

        // Both this button and the close button below use OnBtnClick, so either one only closes
        // the screen.
        UIEventListener.Get(mTran.FindChild("EffectLayer/HaloBackground/HaloButtonBattle").gameObject).onClick = OnBtnClick;
        m_halo = mTran.FindChild("EffectLayer/Halo").gameObject;
        mItem1 = mTran.FindChild("EffectLayer/HaloBackground/HaloGreen1").gameObject;
        mItem2 = mTran.FindChild("EffectLayer/HaloBackground/HaloGreen2").gameObject;
        mItem3 = mTran.FindChild("EffectLayer/HaloBackground/HaloGreen3").gameObject;
        mItem4 = mTran.FindChild("EffectLayer/HaloBackground/HaloGreen4").gameObject;
        // Only rows 1, 3 and 4 get fixed labels here. Row 2's label depends on the hero's output
        // type, so Init sets it for each hero.
        mItem1.transform.FindChild("Label01").GetComponent<QMUILabelExtend>().SetText(11001, Display.ColorTag.Tone1);
        mItem4.transform.FindChild("Label01").GetComponent<QMUILabelExtend>().SetText(15345, Display.ColorTag.Tone1);
        mItem3.transform.FindChild("Label01").GetComponent<QMUILabelExtend>().SetText(15344, Display.ColorTag.Tone1);
        UIEventListener.Get(mTran.FindChild("HaloSoldieInfo/HaloBtnClose").gameObject).onClick = OnBtnClick;
    }

    protected override void LogicOnEnable()
    {
        EndLogic(false);
    }

    protected override void LogicOnDisable()
    {
    }

    /// <summary>
    /// Stores the hero before the private Init reads it. This call must come after Awake, because
    /// Init uses the cached row objects.
    /// </summary>
    public void Init(Traps.Hero soldier)
    {
        m_soldier = soldier;
        Init();
    }

    /// <summary>
    /// The second row label depends on the hero's output type; the other rows keep labels set in
    /// Awake.
    /// </summary>
    private void Init()
    {
        if (m_soldier.SoldierAttribute().OutputType() ==  SOLDIER_OUTPUT_TYPE.SOT_DPA)
        {
            mItem2.transform.FindChild("Label01").GetComponent<QMUILabelExtend>().SetText(11016, Display.ColorTag.Tone1);
        }
        else if (m_soldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOT_HELPER)
        {
            mItem2.transform.FindChild("Label01").GetComponent<QMUILabelExtend>().SetText(15343, Display.ColorTag.Tone1);
        }
        else
        {
            mItem2.transform.FindChild("Label01").GetComponent<QMUILabelExtend>().SetText(15342, Display.ColorTag.Tone1);
        }

        // The hero has already been starred up, so the "before" values come from a clone one star
        // lower.
        Traps.Hero old = m_soldier.Clone();
        // For example, a hero now at 4 stars gives a clone at 3, whose stats fill the "before"
        // column.
        old.UpdateStar(m_soldier.Star() - 1);
        // Blue labels in Tone6 show the clone's old values; the orange labels in Tone23 below show
        // the current hero's values.
        mItem1.transform.FindChild("LabelBlue").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(old.SoldierAttribute().MaxHp().GetCurrentValue().ToString(), Display.ColorTag.Tone6));
        mItem2.transform.FindChild("LabelBlue").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(old.SoldierAttribute().FightAttack().GetCurrentValue().ToString(), Display.ColorTag.Tone6));
        mItem4.transform.FindChild("LabelBlue").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(old.SoldierAttribute().FightMagicDefense().GetCurrentValue().ToString(), Display.ColorTag.Tone6));
        mItem3.transform.FindChild("LabelBlue").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(old.SoldierAttribute().FightPhysicalDefense().GetCurrentValue().ToString(), Display.ColorTag.Tone6));
        mItem1.transform.FindChild("LabelOrange").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(m_soldier.SoldierAttribute().MaxHp().GetCurrentValue().ToString(), Display.ColorTag.Tone23));
        mItem2.transform.FindChild("LabelOrange").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(m_soldier.SoldierAttribute().FightAttack().GetCurrentValue().ToString(), Display.ColorTag.Tone23));
        mItem4.transform.FindChild("LabelOrange").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(m_soldier.SoldierAttribute().FightMagicDefense().GetCurrentValue().ToString(), Display.ColorTag.Tone23));
        mItem3.transform.FindChild("LabelOrange").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(m_soldier.SoldierAttribute().FightPhysicalDefense().GetCurrentValue().ToString(), Display.ColorTag.Tone23));

        // The "previous" icon gets the clone, so its star row shows one star fewer than the
        // current icon.
        FillSoldierIcon(mTran.FindChild("EffectLayer/HaloBackground/HaloIconPrevious"), old);
        FillSoldierIcon(mTran.FindChild("EffectLayer/HaloBackground/HaloIconCurrent"), m_soldier);
    }

    private void FillSoldierIcon(UnityEngine.Transform soldierIconTran, Traps.Hero soldier)
    {
        // Quality is read from Config().Quality here, whereas HeroStarScreen converts it from the
        // unlock config's iHero_quality.
        HERO_QUALITY_TYPE quality = soldier.Config().Quality;

        // 头像框
        UISprite headmask = soldierIconTran.FindChild("UISprite").GetComponent<UISprite>();
        QMNGUITools.SetHeroBackByQuality(headmask, quality);
        // 头像图标
        QMUITextureLoader loader = soldierIconTran.FindChild("QMUITextureLoader").GetComponent<QMUITextureLoader>();
        string urlStr = soldier.Config().IconName;
        loader.StartLoad(Traps.ResourceType.TextureDetail, urlStr, Traps.ResourceType.TextureDetail, "prefabs/heroicons/largeicons");

        // 名字
        Display.ColorTag nameColor = QMNGUITools.GetFontColorByHeroQuality(quality);
        Display.LocalizedText2 soldierName = new Display.LocalizedText2(soldier.Config().SoldierNameID, nameColor);
        soldierIconTran.FindChild("LabelName").GetComponent<QMUILabelExtend>().SetText(soldierName);
        soldierIconTran.FindChild("LabelName").GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(quality);

        // 星级		
        UnityEngine.Transform starsTran = soldierIconTran.FindChild("Stars");
        // Here the shown stars follow the current star count, not MaxStar, and the row shifts with
        // the count: 3 stars give x = (6-3-1)*10 = 20.
        for (int i = 1; i <= 6; i++)
        {
            UnityEngine.GameObject star = starsTran.FindChild("Star" + i.ToString()).gameObject;
            if (i <= soldier.Star())
            {
                star.gameObject.SetActive(true);
            }
            else
            {
                star.gameObject.SetActive(false);
            }
        }

        UnityEngine.Vector3 starPosition = starsTran.localPosition;
        // At 6 stars this gives (6-6-1)*10 = -10, so each star more moves the row 10 units left.
        starPosition.x = (6 - soldier.Star() - 1) * 10;
        starsTran.localPosition = starPosition;
    }

    private void FixedUpdate()
    {
        if (m_halo != null)
        {
            // Rotates 40 degrees per second; the angle goes back to 0 after passing 360.
            angle += UnityEngine.Time.deltaTime * 40;
            if (angle > 360)
            {
                // Resetting to 0 rather than subtracting 360 drops any overshoot past 360, which
                // can cause a small visible jump in the spin.
                angle = 0;
            }
            m_halo.transform.eulerAngles = new UnityEngine.Vector3(0, 0, angle);
        }
    }

    private void OnBtnClick(UnityEngine.GameObject go)
    {
        // This closes only the success screen, so the star screen behind it stays as Init last
        // redrew it.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_HERO_STAR_SUCCESS, SCREEN_TYPE.ST_NULL);
    }
}
