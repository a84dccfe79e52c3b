/*
 * Drives the equipment strengthening screen for one NormalEquipment. Init binds the item,
 * subscribes StrengthenRefreshEquipLevel to its attribute changes and fills every panel. The
 * buttons route to AutoStrengthen, which checks money and the level cap, records the hero's fight
 * power and sends the request, then sets mIsStrengthen to block further clicks. When the
 * equipment's attributes change, the screen refreshes and StrengthenEffect plays the level-up
 * animation and a notice listing the gains, and clears the guard partway through. On disable the
 * listener and source type are reset and the one-shot close callback fires.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Activities;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using Game.Requests;
using IntroBehaviours;
using Strings;
using Traps;

//============================================================
// <T>装备强化界面。</T>
//============================================================

[System.Reflection.ObfuscationAttribute(Exclude=true)]
public class EquipStrengthenScreen : BaseUI
{
    //成员
    private Transform mTran;
    /// <summary>
    /// The bound item; Init must receive a non-null equipment because its level is read at once.
    /// </summary>
    private NormalEquipment mEquip;//装备实体
    /// <summary>
    /// Level at the last animation; StrengthenEffect compares against it to find how many levels a
    /// request added.
    /// </summary>
    private int mOldLevel;//用于播放强化动画和屏幕提示
    private GameObject mStrengthenEffect;//强化特效
    /// <summary>
    /// Hero fight power captured just before a request; 0 means none was captured, and the
    /// power-change line is then skipped.
    /// </summary>
    private int mOldFightPower;
    /// <summary>
    /// True while a request is in flight; AutoStrengthen ignores clicks while it is set, and
    /// StrengthenEffect, Init and ReloginRefresh clear it.
    /// </summary>
    private bool mIsStrengthen;

	/// <summary>
	/// Fired once when the screen is disabled and then set back to null, so a caller must assign it
	/// again for each opening.
	/// </summary>
	public UIEventListener.VoidDelegate OnCloseScreen = null;

    #region ==================================界面基础方法
    ///<summary>
    /// 初始化
    ///</summary>
    private void Awake()
    {		
        // Caches the transform; every later child lookup goes through mTran.
        mTran=transform;

        UIEventListener.Get(mTran.FindChild(EncodedStringCache.BasePrompt()).gameObject).onPress = OnPromptPress;

        Transform strBtn=mTran.FindChild(EncodedStringCache.BtnStrengthen());
        strBtn.FindChild(EncodedStringCache.Label()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13488, ColorTag.Tone1));
        UIEventListener.Get(strBtn.gameObject).onClick=OnStrengthenBtnClick;

        Transform autoBtn=mTran.FindChild(EncodedStringCache.BtnAuto());
        autoBtn.FindChild(EncodedStringCache.Label()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15255, ColorTag.Tone1));
        UIEventListener.Get(autoBtn.gameObject).onClick=OnAutoBtnClick;

        UIEventListener.Get(mTran.FindChild(EncodedStringCache.BtnClose()).gameObject).onClick=OnCloseClick;

        mStrengthenEffect=mTran.FindChild(EncodedStringCache.EffectStrengthen()).gameObject;
        // The strengthen effect starts hidden and is shown only by StrengthenEffect.
        mStrengthenEffect.SetActive(false);
    }

    protected override void LogicOnEnable()
    {

    }

    protected override void LogicOnDisable()
    {
        // Ends any notice still showing, such as the one StrengthenEffect pops, when the screen
        // closes.
        NoticeManager.Instance.EndNoticeByScreenDisable();//强化界面关闭，提醒消失

        if(mEquip!=null)
        {
            // Unsubscribes so a closed screen no longer refreshes when this equipment changes.
            mEquip.RemoveAttributeListener(StrengthenRefreshEquipLevel);
        }

        // Resets the return target; SetSourceType must be called again on each opening or
        // OnCloseClick switches to INVALID.
        mSourceType = SCREEN_TYPE.INVALID;

        if (mStrengthenEffect != null)
        {
            mStrengthenEffect.SetActive(false);
        }
		// Invokes the callback, then clears it so it cannot fire twice.
		if (OnCloseScreen != null) { OnCloseScreen(null); OnCloseScreen = null; }

    }

    /// <summary>
    /// 掉线重登
    /// </summary>
    protected override void ReloginRefresh()
    {
        // After a relogin a pending response may never arrive, so the guard is dropped to unlock
        // the buttons.
        mIsStrengthen = false;
    }

    public void Init(NormalEquipment equip)
    {
        //先去掉之前装备的监听回调
        if(mEquip!=null)
        {
            // Drops the listener on the previous equipment so one screen does not refresh for two
            // items.
            mEquip.RemoveAttributeListener(StrengthenRefreshEquipLevel);
        }

        mIsStrengthen = false;
        //重新赋值
        mEquip = equip;
        // Baseline for the animation; only levels gained after this point count in
        // StrengthenEffect.
        mOldLevel = ((EquipmentBase)mEquip).GetLevel();
        mOldFightPower = 0;
        //添加新添加的装备监听
        mEquip.AddAttributeListener(StrengthenRefreshEquipLevel);
        FillVipMessage();
        // Hides a prompt panel that may have been left open by an earlier animation.
        mTran.FindChild(EncodedStringCache.BasePromptPanel()).gameObject.SetActive(false);
        Init();
    }

    public void SetSourceType(SCREEN_TYPE type)
    {
        mSourceType = type;
    }

    private void StrengthenRefreshEquipLevel()
    {
        // Stops any running animation so two StrengthenEffect coroutines never overlap; the new
        // one restarts from the hidden state.
        StopAllCoroutines();
        NoticeManager.Instance.EndNoticeByScreenDisable();
        mStrengthenEffect.SetActive(false);
        StartCoroutine(StrengthenEffect());

        FillStrengthen();//刷新强化界面
    }

    private IEnumerator StrengthenEffect()
    {
        // Runs only on a level gain; other attribute changes refresh the panels but play no
        // animation.
        if (((EquipmentBase)mEquip).GetLevel() > mOldLevel)
        {
            mStrengthenEffect.transform.FindChild(EncodedStringCache.PicLabelLevel()).gameObject.SetActive(false);

            int addLevel = ((EquipmentBase)mEquip).GetLevel() - mOldLevel;
            // Updates the baseline at once so a later attribute change without a new level does
            // not replay the gain.
            mOldLevel = ((EquipmentBase)mEquip).GetLevel();
            mStrengthenEffect.SetActive(false);
            // Turning the effect off and then on restarts it even if it was already visible.
            mStrengthenEffect.SetActive(true);
            AudioPlayer.Instance.PlayAudio(98);
            yield return new WaitForSeconds(0.8f);

            //播放提示3s
            Transform prompt = mTran.FindChild(EncodedStringCache.BasePromptPanel());
            // A single-level gain shows the tweened prompt panel; a multi-level gain instead shows
            // a picture label built from the gained count.
            if (addLevel <= 1)
            {
                mStrengthenEffect.transform.FindChild(EncodedStringCache.PicLabelLevel()).gameObject.SetActive(false);
                prompt.gameObject.SetActive(true);
                TweenScale ts = prompt.GetComponent<TweenScale>();
                // Resets the tween so it plays from its start on every gain.
                ts.Reset();
                ts.Play(true);
                yield return new WaitForSeconds(0.3f);
            }
            else
            {
                mStrengthenEffect.transform.FindChild(EncodedStringCache.PicLabelLevel()).gameObject.SetActive(true);
                mStrengthenEffect.transform.FindChild(EncodedStringCache.PicLabelLevelUp()).GetComponent<QMUIPicLabel>().SetTex(EncodedStringCache.PicUp());
                List<PicTextItem> levelPicList = new List<PicTextItem>();
                levelPicList.Add(new PicTextItem(EncodedStringCache.PicLevel()));
                levelPicList.Add(new PicTextItem(addLevel.ToString(), Tier.Locked));
                levelPicList.Add(new PicTextItem(EncodedStringCache.PicJi()));
                mStrengthenEffect.transform.FindChild(EncodedStringCache.PicLabelLevel1()).GetComponent<QMUIPicLabel>().SetTex(levelPicList);

            }

            //最终属性提示
            List<List<PicTextItem>> picTextList = new List<List<PicTextItem>>();

            // Each growth stat that is non-zero adds one notice line of growth × levels gained,
            // e.g. GrowAttack 12 over 3 levels shows 36.
            if (mEquip.FightIndex().GrowAttack != 0)
            {
                List<PicTextItem> attPaList = new List<PicTextItem>();
                attPaList.Add(new PicTextItem(EncodedStringCache.PicAttack()));
                attPaList.Add(new PicTextItem((mEquip.FightIndex().GrowAttack * addLevel).ToString(), Tier.Partial));
                picTextList.Add(attPaList);
            }

            if (mEquip.FightIndex().GrowHp != 0)
            {
                List<PicTextItem> hpPaList = new List<PicTextItem>();
                hpPaList.Add(new PicTextItem(EncodedStringCache.PicHp()));
                hpPaList.Add(new PicTextItem((mEquip.FightIndex().GrowHp * addLevel).ToString(), Tier.Partial));
                picTextList.Add(hpPaList);
            }

            if (mEquip.FightIndex().GrowMagicDefense != 0)
            {
                List<PicTextItem> magicDeffPaList = new List<PicTextItem>();
                magicDeffPaList.Add(new PicTextItem(EncodedStringCache.PicMagicDef()));
                magicDeffPaList.Add(new PicTextItem((mEquip.FightIndex().GrowMagicDefense * addLevel).ToString(), Tier.Partial));
                picTextList.Add(magicDeffPaList);
            }

            if (mEquip.FightIndex().GrowPhyDefense != 0)
            {
                List<PicTextItem> phyDeffPaList = new List<PicTextItem>();
                phyDeffPaList.Add(new PicTextItem(EncodedStringCache.PicPhyDef()));
                phyDeffPaList.Add(new PicTextItem((mEquip.FightIndex().GrowPhyDefense * addLevel).ToString(), Tier.Partial));
                picTextList.Add(phyDeffPaList);
            }

            // Compares against the power captured before the request, e.g. 1000 before and 1080
            // now shows the up picture with 80; a drop of 20 shows the down picture with 20.
            if (mOldFightPower != 0)
            {
                Hero soldier = GameContext.GetInstance().GetMainAccount().GetSoldierByIndex((FIGHT_EQUIP_INDEX)((EquipmentBase)mEquip).FightIndex);
                int fightPowerAdd = soldier.Power() - mOldFightPower;
                if (fightPowerAdd != 0)
                {
                    List<PicTextItem> fightPowerAddPicList = new List<PicTextItem>();
                    fightPowerAddPicList.Add(new PicTextItem(fightPowerAdd > 0 ? EncodedStringCache.PicFightPowerUp() : EncodedStringCache.PicFightPowerDown()));
                    // The magnitude is shown unsigned; the picture and the tier carry the
                    // direction.
                    fightPowerAddPicList.Add(new PicTextItem(Mathf.Abs(fightPowerAdd).ToString(), (fightPowerAdd <= 0) ? Tier.Overflow : Tier.Partial));
                    picTextList.Add(fightPowerAddPicList);
                }
            }

            NoticeManager.Instance.PopNotice(EncodedStringCache.BasePromptNotice(), picTextList, new Vector3(0,10.0f,0));
            yield return new WaitForSeconds(0.3f);
            // Buttons unlock 1.1 seconds after the effect starts, or 1.4 seconds for a
            // single-level gain, while the prompt and effect stay up 0.7 seconds longer.
            mIsStrengthen = false;
              
            yield return new WaitForSeconds(0.7f);

            //强化提示隐藏
            prompt.gameObject.SetActive(false);
            mStrengthenEffect.SetActive(false);
        }

        yield return 0;
    }
        
    /// <summary>
    /// 初始化2
    /// </summary>
    private void Init()
    {
        // The icon panel is filled once per Init, while FillStrengthen also reruns after each
        // strengthen.
        FillEquipIcon();

        //强化界面
        FillStrengthen();
        // Closes the waiting overlay once the panels are filled.
        EndLogic();//关闭等待界面
    }
    #endregion


    #region==================================填充界面UI
    /// <summary>
    /// 
    /// 填充装备图标
    /// </summary>
    private void FillEquipIcon()
    {
		// Every field of the item box below is looked up under this child.
		Transform Equip = mTran.FindChild(EncodedStringCache.BoxCommonGoods());
		//装备图标
		Equip.FindChild(EncodedStringCache.Icon()).GetComponent<QMUITextureLoader>().StartLoad (ResourceType.TextureAlpha,mEquip.ItemName());

		//装备的紫色星星数量
		Transform Starpurple = Equip.FindChild(EncodedStringCache.DetailSuperPurple());
		if (Starpurple!=null)
		{
			// Hides the purple star first so a reused screen does not keep it from the previous
			// item.
			Starpurple.gameObject.SetActive (false);
		}
		// Shown only when the item's SlotId is non-zero.
		if (Starpurple!=null && mEquip.SlotId()!=0)
		{
			Starpurple.gameObject.SetActive (true);
		}
		//装备品质
		UISprite qua=Equip.FindChild(EncodedStringCache.Quality()).GetComponent<UISprite>();
		QMNGUITools.SetItemQuality (qua,mEquip.GetQuality());

        // Name and rank share this quality colour, so both follow the item's quality.
        ColorTag color=QMNGUITools.GetFontColorByQuality(mEquip.GetQuality());
		//装备名称
		QMUILabelExtend EquipName = Equip.FindChild(EncodedStringCache.Name()).GetComponent<QMUILabelExtend>();
		EquipName.SetText(new LocalizedText2(mEquip.GetMaxStack(), color));
		EquipName.effectColor = QMNGUITools.GetEquipQualityEffectColor(mEquip.GetQuality());
		//装备强化等级
		Equip.FindChild(EncodedStringCache.StrengthenLevel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13486, ColorTag.Tone1)+new LocalizedText2(EncodedStringCache.LevelNum(), ColorTag.Tone1));

		//装备等级
		Equip.FindChild(EncodedStringCache.RequireLevel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mEquip.ItemId().ToString(), ColorTag.Tone9));
		//品阶
		string boo=string.Empty;
		// Rank text stays empty unless the value is positive.
		if (mEquip.ObtainedTime>0)
		{
			boo=EncodedStringCache.Rank() + mEquip.ObtainedTime().ToString();
		}

		Equip.FindChild(EncodedStringCache.RankNum()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(boo,color));
		Equip.FindChild(EncodedStringCache.RankNum()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(mEquip.GetQuality());

		//装备星星数量
		Transform star=Equip.FindChild(EncodedStringCache.StarLevel());
		// Five star slots, numbered from 1: with Stars = 3, slots 1 to 3 show and 4 and 5 hide;
		// zero or less hides all.
		for(int i=1; i<=5; i++)
		{
			GameObject so= star.FindChild(EncodedStringCache.Stars()+i).gameObject;
			if (i <= mEquip.FightIndex().Stars)
			{
				so.gameObject.SetActive(true);
			}
			else
			{
				so.gameObject.SetActive(false);
			}
		}
    }

    /// <summary>
    /// 玩家VIP信息
    /// </summary>
    private void FillVipMessage()
    {
        Transform vip = mTran.FindChild(EncodedStringCache.BoxVip());
        vip.FindChild(EncodedStringCache.Message()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15260, ColorTag.Tone7));
        //玩家VIP等级
        vip.FindChild(EncodedStringCache.Vip()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.VipPrefix() + GameContext.GetInstance().GetMainAccount().GetVipLevel().ToString(), ColorTag.Tone11));
        //暴击次数
        GameConfig.QMVipConfig config = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.GetInstance().GetMainAccount().GetVipLevel());
        int skillNum = config.iCrit_level;
        LocalizedText2 crit = new LocalizedText2(202105, ColorTag.Tone1, new object[]{skillNum});
        vip.FindChild(EncodedStringCache.Critical()).GetComponent<QMUILabelExtend>().SetText(crit);
    }

    /// <summary>
    /// 填充强化界面
    /// </summary>
    private void FillStrengthen()
    {
        Transform strenthen = mTran.FindChild(EncodedStringCache.BoxStrengthen());

        strenthen.FindChild(EncodedStringCache.BoxStrengthenCurrent()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15263, ColorTag.Tone7));//当前强化情况
        LocalizedText2 level = new LocalizedText2(((EquipmentBase)mEquip).GetLevel().ToString(), ColorTag.Tone9);//强化等级
        // The cap shown is twice the account level, e.g. account level 30 gives 60, the same limit
        // AutoStrengthen enforces.
        level = level+new LocalizedText2(EncodedStringCache.GetString46()+(GameContext.GetInstance().GetMainAccount().GetLevel()*2).ToString(), ColorTag.Tone1);//强化等级上限
        strenthen.FindChild(EncodedStringCache.StrengthenLevelCurrent()).GetComponent<QMUILabelExtend>().SetText(level);

        //装备属性
        FillAttribute();

        //装备属性加强
        FillAttributeAddValue();

        //消费
        FillConsume();
    }

    /// <summary>
    /// 装备属性
    /// </summary>
    private void FillAttribute()
    {
        int currentLevel=((EquipmentBase)mEquip).GetLevel();

        // Above this level no next value exists, and the next-level column shows text 153451
        // instead.
        int maxLevel=QMConfigCenter.Instance.EquipStrengthenConfigManager.GetStrengthenMaxLevel();
       
        Transform BoxAttribute=mTran.FindChild(EncodedStringCache.BoxAttributForStrength());

        BoxAttribute.FindChild(EncodedStringCache.Attribut1()).GetComponent<QMUILabelExtend>().SetText(15175, ColorTag.Tone12);//当前数值
        BoxAttribute.FindChild(EncodedStringCache.Attribut2()).GetComponent<QMUILabelExtend>().SetText(15176, ColorTag.Tone12);//下级数值

        BoxAttribute.FindChild(EncodedStringCache.ValueTitle()).GetComponent<QMUILabelExtend>().SetText(15194, ColorTag.Tone1);//数值
        BoxAttribute.FindChild(EncodedStringCache.Level1()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.LevelPrefix()+((EquipmentBase)mEquip).GetLevel().ToString(), ColorTag.Tone9));

        if (currentLevel >= maxLevel)
        {
            BoxAttribute.FindChild(EncodedStringCache.Level2()).GetComponent<QMUILabelExtend>().SetText(153451, ColorTag.Tone23);
            BoxAttribute.FindChild(EncodedStringCache.ValueTitle2()).gameObject.SetActive(false);
        }
        else
        {
            BoxAttribute.FindChild(EncodedStringCache.Level2()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.LevelPrefix()+(((EquipmentBase)mEquip).GetLevel()+1).ToString(), ColorTag.Tone23));
        }

        // Attribute rows start at 2; each non-zero growth stat takes the next free row, in the
        // order attack, HP, magic defence, physical defence.
        int index=2;

		if (mEquip.FightIndex().GrowAttack!=0)
		{

            // Activates the row because an earlier fill for another item may have hidden it.
            BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()).gameObject.SetActive(true);
			BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.AttributeLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15002, ColorTag.Tone1));
			// Reads the first int from the attack tuple that GetAttribute returns.
			int attack=((TupleClass<int>)mEquip.GetAttribute(SOLDIER_ATTRIBUTE_TYPE.ATTACK)).Value1;
			BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.Value()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.Rank()+attack.ToString(), ColorTag.Tone7));
			string att=null;
			if (currentLevel>=maxLevel)
			{
				att=LocalizedText2.GetTextByIdColored(153451,ColorTag.Tone23);
				BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.Value2()).gameObject.SetActive(false);
			}
			else
			{
				// Next-level value is current plus one level of growth, e.g. attack 120 with
				// growth 12 shows 132.
				att=LocalizedText2.ApplyColor(EncodedStringCache.Rank()+(attack+ mEquip.FightIndex().GrowAttack).ToString(),ColorTag.Tone23);
			}
			BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.Value1()).GetComponent<QMUILabelExtend>().SetText(att);

            index++;
		}

		if (mEquip.FightIndex().GrowHp !=0)
		{

            BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()).gameObject.SetActive(true);
            BoxAttribute.FindChild(EncodedStringCache.Attribut() + index.ToString() + EncodedStringCache.AttributeLabel()).GetComponent<QMUILabelExtend>().SetText(11001, ColorTag.Tone1);
			int hp=((TupleClass<int>)mEquip.GetAttribute(SOLDIER_ATTRIBUTE_TYPE.HP)).Value1;
			BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.Value()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.Rank()+hp.ToString(), ColorTag.Tone7));
			string hpstr=null;
			if (currentLevel>=maxLevel)
			{
				hpstr=LocalizedText2.GetTextByIdColored(153451,ColorTag.Tone23);
				BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.Value2()).gameObject.SetActive(false);
			}
			else
			{
				hpstr=LocalizedText2.ApplyColor(EncodedStringCache.Rank()+(hp+mEquip.FightIndex().GrowHp).ToString(),ColorTag.Tone23);
			}
			BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.Value1()).GetComponent<QMUILabelExtend>().SetText(hpstr);

            index++;
		}

		if (mEquip.FightIndex().GrowMagicDefense !=0)
		{

            BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()).gameObject.SetActive(true);
			BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.AttributeLabel()).GetComponent<QMUILabelExtend>().SetText(15345, ColorTag.Tone1);
			int magicDeff=((TupleClass<int>)mEquip.GetAttribute(SOLDIER_ATTRIBUTE_TYPE.MAGIC_DEFENSE)).Value1;
			BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.Value()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.Rank()+magicDeff.ToString(), ColorTag.Tone7));
			string magicStr=null;
			if (currentLevel>=maxLevel)
			{
				magicStr=LocalizedText2.GetTextByIdColored(153451,ColorTag.Tone23);
				BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.Value2()).gameObject.SetActive(false);
			}
			else
			{
				magicStr=LocalizedText2.ApplyColor(EncodedStringCache.Rank()+(magicDeff+mEquip.FightIndex().GrowMagicDefense).ToString(),ColorTag.Tone23);
			}
			BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.Value1()).GetComponent<QMUILabelExtend>().SetText(magicStr);

            index++;
		}

		if (mEquip.FightIndex().GrowPhyDefense !=0)
		{
            BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()).gameObject.SetActive(true);
			BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.AttributeLabel()).GetComponent<QMUILabelExtend>().SetText(15344, ColorTag.Tone1);
			int phyDeff=((TupleClass<int>)mEquip.GetAttribute(SOLDIER_ATTRIBUTE_TYPE.PHY_DEFENSE)).Value1;
			BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.Value()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.Rank()+phyDeff.ToString(), ColorTag.Tone7));
			string phyStr=null;
			if (currentLevel>=maxLevel)
			{
				phyStr=LocalizedText2.GetTextByIdColored(153451,ColorTag.Tone23);
				BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.Value2()).gameObject.SetActive(false);
			}
			else
			{
				phyStr=LocalizedText2.ApplyColor(EncodedStringCache.Rank()+(phyDeff+mEquip.FightIndex().GrowPhyDefense).ToString(),ColorTag.Tone23);
			}
			BoxAttribute.FindChild(EncodedStringCache.Attribut()+index.ToString()+EncodedStringCache.Value1()).GetComponent<QMUILabelExtend>().SetText(phyStr);

            index++;
		}

        // Hides the remaining rows up to 4, e.g. with only attack and HP present row 4 is hidden.
        for (; index <= 4;index++ )
        {
            BoxAttribute.FindChild(EncodedStringCache.Attribut() + index.ToString()).gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// 装备属性加强
    /// </summary>
    private void FillAttributeAddValue()
    {
        Transform BoxAttribute = mTran.FindChild(EncodedStringCache.BoxAttributForStrenAdd());//装备属性加强

        BoxAttribute.FindChild(EncodedStringCache.Message()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15261, ColorTag.Tone7));

        // Gain rows start at 1, in the same stat order as FillAttribute, showing one level's
        // growth per stat.
        int index=1;
		if (mEquip.FightIndex().GrowAttack!=0)
		{
            BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp() + index.ToString()).gameObject.SetActive(true);
			BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp()+index.ToString()+EncodedStringCache.AttributeLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15002, ColorTag.Tone1));
			BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp()+index.ToString()+EncodedStringCache.AddValue()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.Rank()+mEquip.FightIndex().GrowAttack.ToString(), ColorTag.Tone1));
            index++;
		}

		if (mEquip.FightIndex().GrowHp!=0)
		{
            BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp() + index.ToString()).gameObject.SetActive(true);
			BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp()+index.ToString()+EncodedStringCache.AttributeLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11001, ColorTag.Tone1));
            BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp() + index.ToString() + EncodedStringCache.AddValue()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.Rank() + mEquip.FightIndex().GrowHp.ToString(), ColorTag.Tone1));
            index++;
		}

		if (mEquip.FightIndex().GrowMagicDefense!=0)
		{
            BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp() + index.ToString()).gameObject.SetActive(true);
			BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp()+index.ToString()+EncodedStringCache.AttributeLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15345, ColorTag.Tone1));
            BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp() + index.ToString() + EncodedStringCache.AddValue()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.Rank() + mEquip.FightIndex().GrowMagicDefense.ToString(), ColorTag.Tone1));
            index++;
		}

		if (mEquip.FightIndex().GrowPhyDefense!=0)
		{
            BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp() + index.ToString()).gameObject.SetActive(true);
			BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp()+index.ToString()+EncodedStringCache.AttributeLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15344, ColorTag.Tone1));
            BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp() + index.ToString() + EncodedStringCache.AddValue()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.Rank() + mEquip.FightIndex().GrowPhyDefense.ToString(), ColorTag.Tone1));
            index++;
		}

        // Hides unused gain rows up to 2.
        for (; index <= 2; index++)
        {
            BoxAttribute.FindChild(EncodedStringCache.EffectLevelUp() + index.ToString()).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 消费
    /// </summary>
    private void FillConsume()
    {
        Transform Consume=mTran.FindChild(EncodedStringCache.BoxConsum());

        Consume.FindChild(EncodedStringCache.StrConsume()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15264,ColorTag.Tone24));

        Consume.FindChild(EncodedStringCache.StreThLevelUp()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15265, ColorTag.Tone1)+new LocalizedText2(EncodedStringCache.LevelNum()));

        int currentLevel=((EquipmentBase)mEquip).GetLevel();
        int maxLevel=QMConfigCenter.Instance.EquipStrengthenConfigManager.GetStrengthenMaxLevel();
        // Clamps to the configured maximum so the cost lookup never asks for a level above the
        // table.
        if (currentLevel>maxLevel)
        {
            currentLevel=maxLevel;
        }
        EquipStrengthenConfig config=QMConfigCenter.Instance.EquipStrengthenConfigManager.GetStrengthenConfig(currentLevel);

        // Cost depends on the item's quality and exp as well as its level; it is the price of one
        // strengthen step.
        Consume.FindChild(EncodedStringCache.StrengthenMoney()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(config.GetConsumeValue(mEquip.GetQuality(), mEquip.GetExp()).ToString(), ColorTag.Tone9));

    }
    #endregion

    #region==================================按钮响应方法
    /// <summary>
    /// 一键强化
    /// </summary>
    private void OnAutoBtnClick(GameObject go)
    {
        AutoStrengthen(true);
    }

    /// <summary>
    /// 强化
    /// </summary>
    private void OnStrengthenBtnClick(GameObject go)
    {
        AutoStrengthen(false);
    }

    /// <summary>
    /// 自动强化
    /// </summary>
    /// <param name="isAuto"></param>
    private void AutoStrengthen(bool isAuto)
    {
        //强化中不能进行操作
        if(mIsStrengthen == true)
        {
            return;
        }

        int currentLevel = ((EquipmentBase)mEquip).GetLevel();
        int maxLevel = QMConfigCenter.Instance.EquipStrengthenConfigManager.GetStrengthenMaxLevel();

        //特殊处理当前等级超出最大等级
        if (currentLevel > maxLevel)
        {
            currentLevel = maxLevel;
        }
        EquipStrengthenConfig config = QMConfigCenter.Instance.EquipStrengthenConfigManager.GetStrengthenConfig(currentLevel);
        int slivermoney = config.GetConsumeValue(mEquip.GetQuality(), mEquip.GetExp());//当前强化消耗银币（未知当前强化几次 显示一次强化消耗）
        //银币不足
        if (GameContext.GetInstance().GetMainAccount().GetCurrentMoney() < slivermoney)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.DIAMOND_MALL);
        }
        //当前强化等级达到角色等级的两倍，不再满足被人强化
        else if (((EquipmentBase)mEquip).GetLevel() >= GameContext.GetInstance().GetMainAccount().GetLevel() * 2 )
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.BasePromptNotice(), 15301, ColorTag.Tone8, NoticeStyle.DefaultParam);
        }
        else
        {
            // Hides any effect still showing so the response animation starts clean.
            mStrengthenEffect.SetActive(false);
            //发送网络数据

            if (((EquipmentBase)mEquip).FightIndex != -1)
            {
                Hero soldier = GameContext.GetInstance().GetMainAccount().GetSoldierByIndex((FIGHT_EQUIP_INDEX)((EquipmentBase)mEquip).FightIndex);
                if(soldier != null)
                {
                    mOldFightPower = soldier.Power();
                }
            }

            AnalyticsManager.Instance().SetGoldConsume(AnalyticsCategory.EquipStrengthen, string.Empty);
            // isAuto selects one-click strengthening on the request; the guard is set only after
            // sending.
            EquipStrengthenRequest.SendEquipStrengthen(((ItemBase)mEquip).SlotId(), isAuto);
            mIsStrengthen = true;
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    /// <param name="go"></param>
    private void OnCloseClick(GameObject go)
    {
        // Returns to the screen recorded by SetSourceType, leaving the equipment info screen.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.EQUIP_INFO, mSourceType);
    }
    #endregion

    private void OnPromptPress(GameObject go, bool isPress)
    {
        LocalizedText2 str = new LocalizedText2(13491, ColorTag.Tone1);

        // Shows the tip while pressed and hides it on release, following isPress.
        TipsManager.GetInstance().Show(go, isPress, str, 22, 300);
    }

}
