/*
 * Drives the hero message screen for one fight position: it loads the hero and its equipment set,
 * shows a quality effect, base info, six gear slots, attributes and bonds, or an inscription view
 * with merged and bonus-scaled totals. Init(fightIndex) or DragInit picks the position and calls
 * the private Init, which reloads mFightEquipInfo, snapshots the fighter list and calls
 * FillHeroDetail; FillHeroDetail fills whichever content panel is active. Equip, unequip and
 * equip-all snapshot the hero and fight power, set gear locally, then SaveSoldiersEquip sends the
 * changed slots; the equipment-change notice registered in OnEnable shows a stat diff and refills.
 * Each shown item carries a RefreshEquipLevel listener, removed before the equipment set is
 * replaced or the screen is disabled.
 */
using UnityEngine;
using System.Collections.Generic;

using GameProtocol;
using GameConfig;

using System;

using Traps;
using IntroBehaviours;
using Battle2;
using Display;
using Buffs;
using App.Smithy;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public partial class ScreenHeroMessage : MonoBehaviour
{
    /// <summary>
    /// Cached own transform, set once in InitSelf; every child lookup in this class starts from it,
    /// and FillHeroBaseMessage does nothing while it is still null.
    /// </summary>
    private Transform mTran;

    /// <summary>
    /// Fight position on show, set by Init(fightIndex) and DragInit; it keys every player lookup,
    /// the detail screens and the equip request, and stays UNKNOWN until the first Init.
    /// </summary>
    protected FIGHT_EQUIP_INDEX mFightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
    private INSCRIPTION_OR_EQUIP mCurrentType = INSCRIPTION_OR_EQUIP.INE_EQUIP;//是否装备标志（装备>铭文。。。>妖精）

    /// <summary>
    /// Hero at mFightIndex, or null when that position is empty; the protocol handlers and
    /// OnHeroClick check it before they refill or open anything.
    /// </summary>
    private Hero mSoldier = null;
    /// <summary>
    /// Equipment set for mFightIndex; the private Init replaces it only after its listeners are
    /// removed, because UnRegisterEquipDelegate reads saved gear from this field.
    /// </summary>
    private FightEquipment mFightEquipInfo;
    /// <summary>
    /// Copy of the player's fight-soldier list taken by the private Init; ChangeHeroSuccess
    /// compares the new list against it index by index.
    /// </summary>
    private List<int> mFightList = new List<int>();
    /// <summary>
    /// Unlock config of mSoldier, read for quality, aptitude and name colour; FillHeroBaseMessage
    /// and FillHeroAttribute need it to be non-null.
    /// </summary>
    private QMHeroUnlockConfig mSoldierUnlockConfig = null;

    /// <summary>
    /// Quality effects; after the private Init runs for a present hero, exactly one of these five
    /// is active.
    /// </summary>
    private GameObject mBlueEffect = null;
    private GameObject mPurpleEffect = null;
    private GameObject mGreenEffect = null;
    private GameObject mOrangeEffect = null;
    private GameObject mRedEffect = null;

    //显示角色动画
    private Transform mHeroModelTrans = null;
    /// <summary>
    /// Added to the HeroModel node by LoadHero and told to ChangeModel each time a model is shown
    /// there.
    /// </summary>
    private HeroModelAnimation mModelAnimation = null;
    /// <summary>
    /// Item just put on by EquipEquipment; FillHeroEquip plays the slot animation and particles for
    /// the slot whose item has the same SlotId, then clears this so the effect plays once.
    /// </summary>
    private EquipmentBase m_installEquip;

    private ScreenFightHeroModelManager mModelManager;//续上一次滑动的战斗小人位置
    /// <summary>
    /// While true, the equip-all button only pops a notice; set after a pass found nothing to
    /// change or sent a request, cleared by the private Init and by a slot click.
    /// </summary>
    private bool mIsAllEquip = false;
    /// <summary>
    /// Set by equip, unequip and equip-all; read back only through GetIsEquip and reset through
    /// SetIsEquip.
    /// </summary>
    private bool mIsEquip = false;
    /// <summary>
    /// Clone of the hero taken before a gear or inscription change; ShowEquipEquipmentEffect diffs
    /// it against the current mSoldier when the server answers.
    /// </summary>
    private Hero mOldSolder;
    /// <summary>
    /// Player fight power captured together with mOldSolder and handed to the diff builder.
    /// </summary>
    private int mOldFightPower = 0;

    /// <summary>
    /// The equipment and inscription panels; Init(fightIndex) and the switch buttons keep exactly
    /// one active, and FillHeroDetail chooses what to fill from that.
    /// </summary>
    private GameObject mContentObj_equip = null;
    private GameObject mContentObj_posy = null;

    private bool mSelfInited = false;               //保证初始化一次

    #region 生命周期

    /// <summary>
    /// Init(fightIndex) can run InitSelf before Awake when it is called on a not-yet-activated
    /// object, so Awake checks the flag.
    /// </summary>
    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }
    /// <summary>
    /// Caches effects, panels and the model manager, sets button texts from localized ids and wires
    /// click handlers, all once. Each FindChild assumes the named child exists; if one is not
    /// found, the following .gameObject or GetComponent call throws.
    /// </summary>
    void InitSelf()
    {
        if(!mSelfInited)
        {
            // Flag is raised before the lookups, so even a lookup that throws part way is never
            // repeated.
            mSelfInited = true;

            mTran = transform;

            mBlueEffect = mTran.FindChild("LvLanChengSe02").gameObject;
            mPurpleEffect = mTran.FindChild("ZiChengSe02").gameObject;
            mGreenEffect = mTran.FindChild("LvJiChengSe02").gameObject;
            mOrangeEffect = mTran.FindChild("JinChengSe02").gameObject;
            mRedEffect = mTran.FindChild("HongChengSe02").gameObject;
            mHeroModelTrans = mTran.FindChild("ModelRectangle/HeroModel");

            mModelManager = mTran.FindChild("GameFightHeroModelManager").GetComponent<ScreenFightHeroModelManager>();
            mContentObj_equip = mTran.FindChild("ContentEquipScreen").gameObject;
            mContentObj_posy = mTran.FindChild("ContentPosyScreen").gameObject;

            GameObject mChangeToPosyBtnObj = mContentObj_equip.transform.FindChild("Button").gameObject;
            GameObject mChangeToEquipBtnObj = mContentObj_posy.transform.FindChild("Button").gameObject;
            GameObject mModifyPosyBtnObj = mContentObj_posy.transform.FindChild("Button_Exchange").gameObject;
            GameObject mPosyKnowledgeBtnObj = mContentObj_posy.transform.FindChild("Button_Understanding").gameObject;
            GameObject mLookPosyBtnObj = mContentObj_posy.transform.FindChild("Button_Check").gameObject;
            Transform mChangeHeroBtnTran = mTran.FindChild("Button_ChangeHero");
            mChangeHeroBtnTran.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13736, ColorTag.DefaultNoticeText));

            Transform mEquipAllBtnTran = mTran.FindChild("Button_EquipAll");
            mEquipAllBtnTran.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13737, ColorTag.DefaultNoticeText));

            // Change-hero opens fight selection, equip-all fills every slot, and the equipment
            // bottom area opens hero detail.
            UIEventListener.Get(mChangeHeroBtnTran.gameObject).onClick = OnChangeHeroBtnClick;
            UIEventListener.Get(mEquipAllBtnTran.gameObject).onClick = OnAllEquipBtnClick;
            UIEventListener.Get(mTran.FindChild("EquipmentBottom").gameObject).onClick = OnHeroClick;

            //切换铭文按钮
            UIEventListener.Get(mChangeToPosyBtnObj).onClick = OnSwitchToPosyBtnClick;
            UIEventListener.Get(mChangeToEquipBtnObj).onClick = OnSwitchToEquipBtnClick;

            // The three inscription buttons share one handler, which tells them apart by
            // GameObject name.
            UIEventListener.Get(mModifyPosyBtnObj).onClick = OnPosyRelatedBtnClick;
            UIEventListener.Get(mPosyKnowledgeBtnObj).onClick = OnPosyRelatedBtnClick;
            UIEventListener.Get(mLookPosyBtnObj).onClick = OnPosyRelatedBtnClick;

            mChangeToPosyBtnObj.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(18280);
            mChangeToEquipBtnObj.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(15087);
            mModifyPosyBtnObj.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(18272);
            mPosyKnowledgeBtnObj.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(15334);
            mLookPosyBtnObj.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(18273);

            Transform mPosyTipTran = mTran.FindChild("PosyTip");
            mPosyTipTran.FindChild("Tip0").GetComponent<QMUILabelExtend>().SetText(18286);
            mPosyTipTran.FindChild("Tip1").GetComponent<QMUILabelExtend>().SetText(18287);
            mPosyTipTran.FindChild("Tip2").GetComponent<QMUILabelExtend>().SetText(18289);
        }
    }

    /// <summary>
    /// The three protocol callbacks are registered only while the screen is enabled: gear change
    /// notice, relogin response and inscription exchange response.
    /// </summary>
    void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.tagMsgID_PlayerEquip_Change_Ntf, SwapEquipSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.tagMsgID_Relogin_Cue_Resp, ReloginSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.tagMsgID_Posy_RelatedInfo_ExchangePosy_Resp, OnRecWearPosyMsg);
    }

    /// <summary>
    /// Removes the same three callbacks, unhooks item listeners and resets mCurrentType, so a later
    /// plain Init(fightIndex) opens on equipment; the panel objects themselves are toggled only in
    /// Init(fightIndex) and the switch buttons.
    /// </summary>
    void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.tagMsgID_PlayerEquip_Change_Ntf, SwapEquipSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.tagMsgID_Relogin_Cue_Resp, ReloginSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.tagMsgID_Posy_RelatedInfo_ExchangePosy_Resp, OnRecWearPosyMsg);
        UnRegisterEquipDelegate();
        mCurrentType = INSCRIPTION_OR_EQUIP.INE_EQUIP;
    }
    #endregion
    /// <summary>
    /// 反注册装备相关的代理
    /// </summary>
    private void UnRegisterEquipDelegate()
    {
        if (mFightEquipInfo == null)
        {
            return;
        }

        // Slots 0 to 5, cast to enHeroEquipType, are the same six FillHeroEquip displays and
        // subscribes.
        for (int i = 0; i < 6; ++i)
        {
            GameProtocol.enHeroEquipType iSlot = (GameProtocol.enHeroEquipType)i;
            EquipmentBase installEquipment = mFightEquipInfo.GetSavedEquip(iSlot);
            if (installEquipment != null)
            {
                installEquipment.RemoveAttributeListener(RefreshEquipLevel);
            }
        }
    }

    #region 响应事件
    /// <summary>
    /// Result 0 is success: shows the diff between mOldSolder and the current hero, then refills
    /// with isStart false. mOldSolder must already hold the snapshot taken by the action that sent
    /// the request.
    /// </summary>
    private void SwapEquipSuccess(int result, object obj)
    {
        if (result == 0 && mSoldier != null)
        {
            ShowEquipEquipmentEffect(mOldSolder, mSoldier);
            FillHeroDetail(false);
        }
    }

    /// <summary>
    /// After a successful relogin the current hero is redrawn from fresh player data; nothing
    /// happens while no hero is shown.
    /// </summary>
    private void ReloginSuccess(int result, object obj)
    {
        if (result == 0 && mSoldier != null)
        {
            FillHeroDetail(false);
        }
    }

    /// <summary>
    /// On success both inscription panels and the stat diff are refreshed, then two screen switches
    /// run in this order, the hero message screen last. A non-zero result changes nothing.
    /// </summary>
    private void OnRecWearPosyMsg(int result, object res)
    {
        if (result == 0)
        {
            //刷新铭文视图
            ShowAddedPosyAttributes();

            //刷新额外印记视图
            ShowExtraPosyAttributes();

            //刷新角色视图（进化状态等）
            ShowEquipEquipmentEffect(mOldSolder, mSoldier);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.IMPROVE_INSCRIPTION, SCREEN_TYPE.NONE);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HERO_MESSAGE, SCREEN_TYPE.NONE);
        }
    }
    #endregion
    #region 界面显示

    /// <summary>
    /// Finds the first position filled in the new fighter list but -1 in the snapshot. Example:
    /// snapshot [-1, 5, -1], new [8, 5, -1] gives index 0, which opens with the current panel type;
    /// with no newly filled position the current index is reloaded. mFightList needs at least as
    /// many entries as the new list.
    /// </summary>
    private void ChangeHeroSuccess(int result, object obj)
    {
        if (result == 0)
        {
            bool firstEmptyPos = false;
            FIGHT_EQUIP_INDEX iNewIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
            //新陣容跟舊陣容比較，舊陣容沒有新增index的士兵
            List<int> newSolderList = GameContext.GetInstance().GetPlayer().GetFightSoldiers();
            for (int i = 0; i < newSolderList.Count; i++)
            {
                if (newSolderList[i] != -1 && mFightList[i] == -1)
                {
                    iNewIndex = (FIGHT_EQUIP_INDEX)i;
                    firstEmptyPos = true;
                    break;
                }
            }
            if(firstEmptyPos)
            {
                Init(iNewIndex, mCurrentType);
            }
            else
            {
                Init();
            }
        }
    }

    /// <summary>
    /// 用于强引导
    /// </summary>
    /// <param name="index"></param>
    public void Init(FIGHT_EQUIP_INDEX fightIndex, INSCRIPTION_OR_EQUIP types)
    {
        // Type must be set first, because Init(fightIndex) toggles the two panels from
        // mCurrentType.
        mCurrentType = types;
        Init(fightIndex);
    }

    /// <summary>
    /// 显示装备栏，默认显示装备
    /// </summary>
    public void Init(FIGHT_EQUIP_INDEX fightIndex)
    {
        // Guarantees the cached children exist even when Awake has not run yet.
        if (!mSelfInited)
        {
            InitSelf();
        }

        mFightIndex = fightIndex;

        // Equipment panel for INE_EQUIP, inscription panel for INE_INSCRIPTION; any other type
        // leaves both hidden, and FillHeroDetail then takes the inscription branch.
        mContentObj_equip.SetActive(mCurrentType == INSCRIPTION_OR_EQUIP.INE_EQUIP ? true : false);
        mContentObj_posy.SetActive(mCurrentType == INSCRIPTION_OR_EQUIP.INE_INSCRIPTION ? true : false);

        // Data is loaded before the model manager jumps to the position; DragInit instead animates
        // with MoveVierHeroModel and skips InitSelf and the panel toggle, so it needs an earlier
        // Init(fightIndex).
        Init();

        mModelManager.ViewHeroModel(mFightIndex);

    }

    public void DragInit(FIGHT_EQUIP_INDEX fightIndex)//初始化右侧装备，滑动状态
    {
        mFightIndex = fightIndex;
        Init();

        mModelManager.MoveVierHeroModel(mFightIndex);
    }

    /// <summary>
    /// 更新英雄基本信息
    /// </summary>
    private void Init()
    {
        // In Unity, activating an inactive object runs its Awake and OnEnable, so callbacks are
        // registered before data is filled.
        gameObject.SetActive(true);
        mIsAllEquip = false;
        // Old listeners are removed while mFightEquipInfo still points to the previous set.
        if (mFightEquipInfo != null)
        {
            UnRegisterEquipDelegate();
        }

        mFightEquipInfo = GameContext.GetInstance().GetPlayer().GetFightEquipment(mFightIndex);
        // Aligns the equipped state with the saved one; SaveSoldiersEquip later sends only the
        // slots where the two differ.
        mFightEquipInfo.SyncEquipmentFromSaved();
        List<int> soldierList = GameContext.GetInstance().GetPlayer().GetFightSoldiers();
        // Clear plus AddRange keeps a separate copy of the ints, so later changes to the player's
        // list do not alter the snapshot.
        mFightList.Clear();
        mFightList.AddRange(soldierList);

        mSoldier = GameContext.GetInstance().GetPlayer().GetSoldier(mFightIndex);
        // For an empty position this returns before effects, texts and voice, so those keep the
        // previous hero's state.
        if (mSoldier == null)
        {
            return;
        }
        mSoldierUnlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());

        // Maps the config quality to an enum and turns on only the matching effect object.
        HERO_QUALITY_TYPE heroQuality = ConfigTypeConverter.ConvertHeroQuality(mSoldierUnlockConfig.iHero_quality);
        if (heroQuality == HERO_QUALITY_TYPE.HERO_QUALITY_BLUE)
        {
            mBlueEffect.SetActive(true);
            mPurpleEffect.SetActive(false);
            mGreenEffect.SetActive(false);
            mOrangeEffect.SetActive(false);
            mRedEffect.SetActive(false);
        }
        else if (heroQuality == HERO_QUALITY_TYPE.HERO_QUALITY_PURPLE)
        {
            mBlueEffect.SetActive(false);
            mPurpleEffect.SetActive(true);
            mGreenEffect.SetActive(false);
            mOrangeEffect.SetActive(false);
            mRedEffect.SetActive(false);
        }
        else if (heroQuality == HERO_QUALITY_TYPE.HERO_QUALITY_ORANGE)
        {
            mBlueEffect.SetActive(false);
            mPurpleEffect.SetActive(false);
            mGreenEffect.SetActive(false);
            mRedEffect.SetActive(false);
            mOrangeEffect.SetActive(true);
        }
        else if (heroQuality == HERO_QUALITY_TYPE.HERO_QUALITY_RED)
        {
            mBlueEffect.SetActive(false);
            mPurpleEffect.SetActive(false);
            mGreenEffect.SetActive(false);
            mOrangeEffect.SetActive(false);
            mRedEffect.SetActive(true);
        }
        else
        {
            mOrangeEffect.SetActive(false);
            mBlueEffect.SetActive(false);
            mPurpleEffect.SetActive(false);
            mGreenEffect.SetActive(true);
            mRedEffect.SetActive(false);
        }

        // isStart true marks a fresh fill; the slots are drawn from saved gear either way.
        FillHeroDetail(true);

        QMHeroUnlockConfig pConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
        
        // Voice plays only when an unlock config exists for the hero's config id.
        if (null != pConfig)
        {
            int word_id = pConfig.iVoice_id;
            AudioPlayer.Instance.PlayHeroVoice(word_id);
        }
    }

    /// <summary>
    /// 加载英雄模型
    /// </summary>
    void LoadHero()
    {
        // Hides every cached model, then reuses the child named after the hero's config id or
        // requests a new one. Example: config id 1023 looks for child "1023"; if it is not found,
        // the model named in the hero config is created and OnLoadFinish receives it.
        for (int i = 0; i < mHeroModelTrans.childCount; i++)
        {
            mHeroModelTrans.GetChild(i).gameObject.SetActive(false);
        }
        mHeroModelTrans.gameObject.SetActive(true);

        mModelAnimation = UnityMiddleWare.AddOnlyComponent<HeroModelAnimation>(mHeroModelTrans.gameObject);
        Transform target = mHeroModelTrans.Find(mSoldier.ConfigId().ToString());

        if (target == null)
        {
            string name = mSoldier.Config().ModelName;

            UISoldierFactory.CreateSoldier(name, OnLoadFinish);
        }
        else
        {
            target.gameObject.SetActive(true);
            // Loop wrap makes the clip whose name comes from EncodedStringCache repeat on the
            // ZhongJi bone animation.
            target.FindChild("ZhongJi").GetComponent<SmoothMoves.BoneAnimation>().wrapMode = WrapMode.Loop;
            target.FindChild("ZhongJi").GetComponent<SmoothMoves.BoneAnimation>().Play(EncodedStringCache.GetString248());

            if (null != mModelAnimation)
            {
                mModelAnimation.ChangeModel();
            }

            QMHeroUnlockConfig pConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
            
            if (null != pConfig)
            {
                int word_id = pConfig.iVoice_id;
                AudioPlayer.Instance.PlayHeroVoice(word_id);
            }
        }
    }

    /// <summary>
    /// Factory callback; a null model does nothing. The model is named by config id so the next
    /// LoadHero finds and reuses it instead of creating another.
    /// </summary>
    void OnLoadFinish(string model_name, GameObject model)
    {
        if (model != null)
        {
            Transform parent = mHeroModelTrans;
            model.name = mSoldier.ConfigId().ToString();
            model.transform.parent = parent;
            // Scaled by 1.35 on x and y and turned 180 degrees about Y, which mirrors it
            // horizontally.
            model.transform.localScale = new Vector3(1.35f, 1.35f, 1f);
            model.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
            model.SetActive(true);

            // Position is set after parenting so the offset is local to HeroModel; example: Center
            // at local y 0.8 gives localPosition y -0.8, bringing the center to the node's origin.
            model.transform.localPosition = new Vector3(0f, -CalculateHeroPos(model.transform), 0f);

            model.transform.FindChild("ZhongJi").GetComponent<SmoothMoves.BoneAnimation>().wrapMode = WrapMode.Loop;
            model.transform.FindChild("ZhongJi").GetComponent<SmoothMoves.BoneAnimation>().Play(EncodedStringCache.GetString248());

            if (null != mModelAnimation)
            {
                mModelAnimation.ChangeModel();
            }

            QMHeroUnlockConfig pConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
            
            if (null != pConfig)
            {
                int word_id = pConfig.iVoice_id;
                AudioPlayer.Instance.PlayHeroVoice(word_id);
            }
        }
    }

    /// <summary>
    /// 环绕中心的位置
    /// </summary>
    /// <returns></returns>
    float CalculateHeroPos(Transform trans)
    {
        // Needs a child named Center; returns its height in the model's local space as computed by
        // UnityMiddleWare.WorldToLocalPoint.
        Transform orbitTransform = trans.FindChild("Center");
        return UnityMiddleWare.WorldToLocalPoint(trans, orbitTransform.position).y;
    }

    /// <summary>
    /// 填充英雄详细信息
    /// </summary>
    /// <param name="isStart"></param>
    void FillHeroDetail(bool isStart)
    {
        // Base info is always refreshed. activeInHierarchy is false whenever this screen or a
        // parent is inactive, so then the inscription branch runs.
        FillHeroBaseMessage();

        if (mContentObj_equip.activeInHierarchy)
        {
            FillHeroEquip(isStart);
            FillHeroAttribute();
            FillBond();
        }
        else
        {
            ShowPosyInfo();
        }
    }

    /// <summary>
    /// 填充角色的基本信息:名字，星级，种族
    /// </summary>
    void FillHeroBaseMessage()
    {
        // Name colour and outline follow hero quality; race icon and train level fill the other
        // labels.
        if (mTran != null)
        {
            Transform pTextTran = mTran.FindChild("TextRectangle");
            {
                HERO_QUALITY_TYPE eHeroQuality = ConfigTypeConverter.ConvertHeroQuality(mSoldierUnlockConfig.iHero_quality);
                ColorTag eColor = QMNGUITools.GetFontColorByHeroQuality(eHeroQuality);

                LocalizedText2 strName = new LocalizedText2(mSoldier.Config().SoldierNameID, eColor);
                // A positive stage is appended in the same colour; example: stage 3 adds "<+3".
                if (mSoldier.DegreeStage() > 0)
                {
                    strName += new LocalizedText2("<+" + mSoldier.DegreeStage().ToString(), eColor);
                }

                pTextTran.FindChild("label_HeroName").GetComponent<QMUILabelExtend>().SetText(strName);

                pTextTran.FindChild("label_HeroName").GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(eHeroQuality);

                pTextTran.FindChild("label_HeroRace").GetComponent<UISprite>().spriteName = FightRoleConfig.GetRaceIconName(mSoldier.Config().Race);

                // Label name and text prefix both come from EncodedStringCache; the train level
                // number follows the prefix in Tone9.
                pTextTran.FindChild(EncodedStringCache.GetString942()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString763() + mSoldier.TrainLevel().ToString(), ColorTag.Tone9));
            }
        }
    }

    #region 填充英雄装备
    void FillHeroEquip(bool isStart)
    {
        // Items EquipItem_0 to EquipItem_5 map one to one to enHeroEquipType values 0 to 5;
        // OnHeroEquipClick parses the number back out of these names.
        Transform mContentTran = mTran.FindChild("EquipmentLists");
        GameObject mEquipEffectObj = mTran.FindChild("EquipEffect").gameObject;
        for (int i = 0; i < 6; i++)
        {
            Transform equipItemTran = mContentTran.FindChild("EquipItem_" + i.ToString());

            // Remove-then-add keeps a single click handler however many times the slots are
            // refilled.
            UIEventListener.Get(equipItemTran.gameObject).onClick -= OnHeroEquipClick;
            UIEventListener.Get(equipItemTran.gameObject).onClick += OnHeroEquipClick;

            GameProtocol.enHeroEquipType iSlot = (GameProtocol.enHeroEquipType)i;
            // Both branches read the saved gear, so isStart does not change which item is drawn.
            EquipmentBase installEquipment = isStart ? mFightEquipInfo.GetSavedEquip(iSlot) : mFightEquipInfo.GetSavedEquip(iSlot);

            Transform haveNotEquipNode = equipItemTran.FindChild("HaveEquipNode");
            Transform noHaveEquipNode = equipItemTran.FindChild("NoEquipNode");

            // The JueXing_Effect child is hidden first and shown again below only for normal
            // equipment whose SlotId is not 0.
            Transform mEffect = equipItemTran.FindChild("JueXing_Effect");

            if (mEffect != null)
            {
                mEffect.gameObject.SetActive(false);
            }

            if (installEquipment != null)
            {
                noHaveEquipNode.gameObject.SetActive(false);
                haveNotEquipNode.gameObject.SetActive(true);

                // Filled slot: icon from ItemName, background tinted by quality, level label with
                // the EncodedStringCache prefix.
                haveNotEquipNode.FindChild("TextureEquipIcon").GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureAlpha, installEquipment.ItemName());

                UISprite mQualitySprite = haveNotEquipNode.FindChild("EquipBG").GetComponent<UISprite>();
                QMNGUITools.SetItemQuality(mQualitySprite, installEquipment.GetQuality());

                haveNotEquipNode.FindChild(EncodedStringCache.GetString942()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString763() + installEquipment.GetLevel().ToString(), ColorTag.Tone7));

                // Remove-then-add leaves exactly one RefreshEquipLevel listener per item across
                // refills.
                installEquipment.RemoveAttributeListener(RefreshEquipLevel);
                installEquipment.AddAttributeListener(RefreshEquipLevel);

                // Matching SlotId marks the slot that just received the item from EquipEquipment.
                if (m_installEquip != null && ((ItemBase)installEquipment).SlotId() == ((ItemBase)m_installEquip).SlotId())
                {
                    //播放装备粒子特效

                    equipItemTran.GetComponent<Animation>().Stop();
                    equipItemTran.GetComponent<Animation>().Play();

                    Vector3 pos = equipItemTran.localPosition;
                    mEquipEffectObj.transform.localPosition = new Vector3(pos.x, pos.y, -2.0f);
                    mEquipEffectObj.GetComponent<ParticleSystem>().Stop();
                    mEquipEffectObj.GetComponent<ParticleSystem>().Play();
                    m_installEquip = null;
                }

                if (mEffect != null && installEquipment is NormalEquipment)
                {
                    NormalEquipment commonEquip = installEquipment as NormalEquipment;

                    if (commonEquip.SlotId() != 0)
                    {
                        mEffect.gameObject.SetActive(true);
                    }

                    string strAdvanceLevelCnt = string.Empty;
                    // A positive ObtainedTime shows as "<+" plus the count, e.g. 2 gives "<+2";
                    // otherwise the label is set empty so a previous value is cleared.
                    if (commonEquip.ObtainedTime > 0)
                    {
                        strAdvanceLevelCnt = "<+" + commonEquip.ObtainedTime.ToString();
                    }

                    haveNotEquipNode.FindChild("label_LevelCount").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(strAdvanceLevelCnt, QMNGUITools.GetFontColorByQuality(commonEquip.GetQuality())));
                    haveNotEquipNode.FindChild("label_LevelCount").GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(commonEquip.GetQuality());
                }
                else if (installEquipment is JewelryItem2)
                {
                    JewelryItem2 jewelryEquip = installEquipment as JewelryItem2;

                    string strInlayLevel = string.Empty;
                    // Jewelry uses ItemCount() the same way; 0 leaves the label empty.
                    if (jewelryEquip.ItemCount() > 0)
                    {
                        strInlayLevel = "<+" + jewelryEquip.ItemCount().ToString();
                    }

                    haveNotEquipNode.FindChild("label_LevelCount").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(strInlayLevel, QMNGUITools.GetFontColorByQuality(jewelryEquip.GetQuality())));
                    haveNotEquipNode.FindChild("label_LevelCount").GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(jewelryEquip.GetQuality());
                }
            }
            else
            {
                // Empty slot: the plus icon is tinted when the bag holds an item for this slot
                // that no fighter wears (FightIndex -1).
                noHaveEquipNode.gameObject.SetActive(true);

                bool bAnyEquip = false;
                
                //装备数据
                if (iSlot == GameProtocol.enHeroEquipType.GameProtocol_TYPE_TIAN_RING 
                    || iSlot == GameProtocol.enHeroEquipType.GameProtocol_TYPE_TIAN_NECLACE)
                {
                    BagContainer mJewelryBag = GameContext.GetInstance().GetPlayer().GetBagManager().GetBag(QMBagType.BAG_TYPE_JEWELRY);
                    for (int k = 0; k < mJewelryBag.Items().Count; k++)
                    {
                        BagSlot grid = mJewelryBag.Items()[k];
                        if (grid != null)
                        {
                            ItemBase item = grid.Item();
                            if (item is JewelryItem2 && !(item as JewelryItem2).ItemType())
                            { 
                                EquipmentBase jewelry = item as JewelryItem2;

                                if (jewelry.ItemCount == iSlot && jewelry.FightIndex == -1)
                                {
                                    bAnyEquip = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Every other slot searches the equipment bag for NormalEquipment with the
                    // same ItemCount and FightIndex -1.
                    BagContainer mEquipBag = GameContext.GetInstance().GetPlayer().GetBagManager().GetBag(QMBagType.BAG_TYPE_EQUIP);
                    for (int j = 0; j < mEquipBag.Items().Count; j++)
                    {
                        BagSlot grid = mEquipBag.Items()[j];

                        if (grid != null)
                        {
                            ItemBase item = grid.Item();
                            if (item is NormalEquipment)
                            {
                                EquipmentBase common = item as NormalEquipment;
                                if (common.ItemCount == iSlot && common.FightIndex == -1)
                                {
                                    bAnyEquip = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Colour 150, 253, 133 marks an available item; white means none, and resetting it
                // clears a tint from an earlier fill.
                if (bAnyEquip)
                {
                    noHaveEquipNode.FindChild("Plus").GetComponent<UISprite>().color = new Color32(150, 253, 133, 255);
                }
                else
                {
                    noHaveEquipNode.FindChild("Plus").GetComponent<UISprite>().color = Color.white;
                }

                haveNotEquipNode.gameObject.SetActive(false);
            }
        }
    }
    #endregion

    /// <summary>
    /// 填充装备，铭文具体的属性值，旁边的属性值
    /// </summary>
    void FillHeroAttribute()
    {
        // Shows attack, defence, HP, speed, power, aptitude and stars of mSoldier; all texts are
        // rewritten each call.
        Transform mContentTran = mTran.FindChild("Attributes");

        mContentTran.FindChild("Title").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13738, ColorTag.Tone9));

        //攻防血速       
        Transform mAttributeTran = mContentTran.FindChild(EncodedStringCache.GetString1196());
        mAttributeTran.FindChild("Title_Atk").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11001, ColorTag.DefaultNoticeText));
        mAttributeTran.FindChild("Atk").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().Attack().Value().ToString(), ColorTag.Tone7));
        mAttributeTran.FindChild("Def").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().FightPhysicalDefense().ToString(), ColorTag.Tone7));

        // Title text depends on output type: one id for MAX_ATTACK, one for RANGE_ATTACK and
        // another for all other types.
        if (mSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.MAX_ATTACK)
        {
            mAttributeTran.FindChild("Title_Atk_Type").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11003, ColorTag.DefaultNoticeText));
        }
        else if (mSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.RANGE_ATTACK)
        {
            mAttributeTran.FindChild("Title_Atk_Type").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11016, ColorTag.DefaultNoticeText));
        }
        else
        {
            mAttributeTran.FindChild("Title_Atk_Type").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11002, ColorTag.DefaultNoticeText));
        }

        mAttributeTran.FindChild("Title_Hp").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11005, ColorTag.DefaultNoticeText));
        mAttributeTran.FindChild("Hp").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().Hp().Value().ToString(), ColorTag.Tone7));
        mAttributeTran.FindChild("Title_Speed").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11004, ColorTag.DefaultNoticeText));
        mAttributeTran.FindChild(EncodedStringCache.GetString1204()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().FightAttackSpeed().Value().ToString(), ColorTag.Tone7));
        // Power is drawn as a sprite number group from its decimal string.
        mAttributeTran.FindChild("Atk_Sprite_Number_Group").GetComponent<UISpriteNumberGroup>().Text = mSoldier.Power().ToString();
        mAttributeTran.FindChild("Title_Talent").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13485, ColorTag.Tone27));
        mAttributeTran.FindChild("Rank").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldierUnlockConfig.iAptitude.ToString(), ColorTag.DefaultNoticeText));

        Transform mStar = mAttributeTran.FindChild("Star");
        // Shifts the star row by 15 per unused star. Example: MaxStar 6 gives x -20, MaxStar 5
        // gives -5, MaxStar 3 gives 25.
        mStar.localPosition = new Vector3(15 * (6 - mSoldier.Config().MaxStar) - 20, mStar.localPosition.y, mStar.localPosition.z);
        // Star_1 to Star_6: the first Star() of the visible ones get one sprite, the rest up to
        // MaxStar another, and stars beyond MaxStar are hidden.
        for (int i = 1; i <= 6; i++)
        {
            Transform starItem = mStar.FindChild("Star_" + i.ToString());
            if (i <= mSoldier.Config().MaxStar)
            {
                starItem.gameObject.SetActive(true);
                if (i <= mSoldier.Star())
                {
                    starItem.GetComponent<UISprite>().spriteName = EncodedStringCache.GetString1609();
                }
                else
                {
                    starItem.GetComponent<UISprite>().spriteName = EncodedStringCache.GetString1610();
                }
            }
            else
            {
                starItem.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 羁绊
    /// </summary>
    void FillBond()
    {
        // Shows at most the first two bond configs for this hero, in rows whose names are an
        // EncodedStringCache prefix plus 1 or 2.
        Transform tran = mTran.FindChild("BondRectangle");
        tran.FindChild("Title").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13420, ColorTag.Tone9));

        Transform mBondContentTran = tran.FindChild(EncodedStringCache.GetString1196());

        var bondList = QMConfigCenter.Instance.BondConfigManager.GetBondConfigListByHeroId(mSoldier.ConfigId());
        for (int i = 0; i < 2; i++)
        {
            Transform mBondItemTran = mBondContentTran.FindChild(EncodedStringCache.GetString727() + (i + 1).ToString());

            // A row is hidden when there is no config at that index or its type is
            // BOND_TYPE_NORMAL_SKILL.
            if (i < bondList.Count && bondList[i].Type != BondConfig.BondType.BOND_TYPE_NORMAL_SKILL)
            {
                mBondItemTran.gameObject.SetActive(true);

                LocalizedText2 strBond = new LocalizedText2();
                BondConfig bondConfig = bondList[i];
                // Active and passive bonds build text the same way; any other type leaves the row
                // visible with empty text.
                switch (bondConfig.Type)
                {
                    case BondConfig.BondType.BOND_TYPE_ACTIVE_SKILL:
                        {
                            strBond += BondCalculator.BuildEquipBondText(bondConfig, mSoldier);
                        }
                        break;
                    case BondConfig.BondType.BOND_TYPE_PASSIVE_SKILL:
                        {
                            strBond += BondCalculator.BuildEquipBondText(bondConfig, mSoldier);
                        }
                        break;
                }
                mBondItemTran.GetComponent<QMUILabelExtend>().SetText(strBond);
            }
            else
            {
                mBondItemTran.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Registered as the attribute listener of each shown item, so any attribute change on worn
    /// gear refills the whole view with isStart false.
    /// </summary>
    private void RefreshEquipLevel()
    {
        // When the object is gone it only unhooks the listeners and skips the refill.
        if (gameObject == null)
        {
            if (mFightEquipInfo != null)
            {
                UnRegisterEquipDelegate();
            }
            return;
        }

        FillHeroDetail(false);
    }
    #endregion 界面显示
    #region 按钮消息
    /// <summary>
    /// Slot index is the suffix after "EquipItem_"; example: "EquipItem_4" gives 4. Int32.Parse
    /// throws if a name has no numeric suffix.
    /// </summary>
    private void OnHeroEquipClick(GameObject go)
    {
        string strGOName = go.name;
        strGOName = strGOName.Substring("EquipItem_".Length);
        int iIndex = -1;

        iIndex = System.Int32.Parse(strGOName);
        // Clearing the flag lets the next equip-all press search again.
        mIsAllEquip = false;

        GameProtocol.enHeroEquipType iSlot = (GameProtocol.enHeroEquipType)iIndex;
        EquipmentBase fightEquip = mFightEquipInfo.GetSavedEquip(iSlot);

        // Worn normal equipment with SlotId 0 or more opens equipment detail for this fighter.
        if (fightEquip != null && ((ItemBase)fightEquip).SlotId() >= 0 && fightEquip is NormalEquipment)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.EQUIP_DETAIL);
            GameObject commonEquipDetailScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_DETAIL);
            if (commonEquipDetailScreen != null)
            {
                commonEquipDetailScreen.GetComponent<EquipDetail>().InitDetail(fightEquip as NormalEquipment, DetailMode.PT_HERO_BAG, mFightIndex, GameContext.GetInstance().GetPlayer());
            }
        }
        else if (fightEquip != null && ((ItemBase)fightEquip).SlotId() >= 0 && fightEquip is JewelryItem2)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.JEWELRY_DETAIL);
            GameObject jewelryEquipDetailScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.JEWELRY_DETAIL);
            if (jewelryEquipDetailScreen != null)
            {
                jewelryEquipDetailScreen.GetComponent<JewelryDetail>().InitDetail(fightEquip as JewelryItem2, DetailMode.PT_HERO_BAG, mFightIndex);
            }
        }
        else
        {
            // Empty slot, or a negative SlotId, opens the gear picker for this fighter and slot.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ENTER_HERO_EQUIP_SCREEN);

            GameObject mEmbed = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ENTER_HERO_EQUIP_SCREEN);
            if (mEmbed != null)
            {
                mEmbed.GetComponent<HeroEquipEquipmentScreen>().Init(mFightIndex, iSlot);
            }
        }
    }

    /// <summary>
    /// slot is the item's SlotId in the player's items; a negative value is ignored. The item's
    /// ItemCount names the hero slot it goes into, and the current occupant loses its listener
    /// first.
    /// </summary>
    public void EquipEquipment(int slot)
    {
        if (slot >= 0)
        {
            mIsEquip = true;

            EquipmentBase equip = GameContext.GetInstance().GetPlayer().GetItemBySlotId(slot) as EquipmentBase;

            GameProtocol.enHeroEquipType eSlot = equip.ItemCount;

            EquipmentBase installEquipment = mFightEquipInfo.GetSavedEquip(eSlot);

            if (installEquipment != null)
            {
                installEquipment.RemoveAttributeListener(RefreshEquipLevel);
            }

            // Snapshot is taken before the local change, so the diff popup on the server's answer
            // compares against the old stats.
            mOldSolder = mSoldier.Clone();

            mOldFightPower = GameContext.GetInstance().GetPlayer().GetFightPower();

            m_installEquip = equip;

            // SetEquipment changes only the equipped state; SaveSoldiersEquip then finds this slot
            // different from the saved gear and sends it.
            mFightEquipInfo.SetEquipment(eSlot, equip, false, true);
            SaveSoldiersEquip();
        }
    }

    // Sends each slot whose shown gear differs from the saved gear (slot 0 takes it off); the
    // server's answer (EquipChangeProtocolHandler) saves it.
    void SaveSoldiersEquip()
    {
        List<int> slots = new List<int>();
        List<enHeroEquipType> types = new List<enHeroEquipType>();
        // Walks every value of enHeroEquipType, not just 0 to 5; slots and types stay aligned
        // index by index.
        foreach (enHeroEquipType type in Enum.GetValues(typeof(enHeroEquipType)))
        {
            EquipmentBase equip = mFightEquipInfo.GetEquipped(type);
            if (equip != mFightEquipInfo.GetSavedEquip(type))
            {
                slots.Add(equip == null ? 0 : ((ItemBase)equip).SlotId());
                types.Add(type);
            }
        }
        Game.Requests.HeroEquipRequest.SendHeroEquip((int)mFightEquipInfo.FightIndex(), slots, types);
    }

    /// <summary>
    /// Same flow as EquipEquipment, but the slot is emptied and no install effect is marked.
    /// </summary>
    public void UninstallEquipment(int slot)
    {
        if (slot >= 0)
        {
            mIsEquip = true;
            EquipmentBase equip = GameContext.GetInstance().GetPlayer().GetItemBySlotId(slot) as EquipmentBase;
            equip.RemoveAttributeListener(RefreshEquipLevel);
            GameProtocol.enHeroEquipType eSlot = equip.ItemCount;

            mOldSolder = mSoldier.Clone();
            mOldFightPower = GameContext.GetInstance().GetPlayer().GetFightPower();


            // Null equipment makes SaveSoldiersEquip send 0 for this slot.
            mFightEquipInfo.SetEquipment(eSlot, null, false, true);
            SaveSoldiersEquip();
        }
    }
    //更换装备和保存修改时，英雄进化状态改变
    private void ShowEquipEquipmentEffect(Hero oldSoldier, Hero nowSoldier)
    {
        // Diff uses mOldSolder and mOldFightPower, so a caller must have snapshotted them before
        // the change the server now reports.
        List<List<PicTextItem>> mSoldierAdvanceInfo = Hero.BuildAttributeDiff(oldSoldier, nowSoldier, mOldFightPower);

        // Popup title comes from EncodedStringCache and is offset by -200, -50 from its default
        // position.
        NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), mSoldierAdvanceInfo, new Vector3(-200f, -50f, 0f));
    }

    /// <summary>
    /// Opens fight selection for the current position; declared virtual so subclasses can route
    /// this button elsewhere.
    /// </summary>
    protected virtual void OnChangeHeroBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FIGHT_SELECT);

        GameObject mEmbed = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FIGHT_SELECT);
        if (mEmbed != null)
        {
            mEmbed.GetComponent<HeroFightSelectScreen>().Init(mFightIndex, false);
        }
    }

    //装备界面
    private void OnAllEquipBtnClick(GameObject go)
    {
        //可能没有装备可穿
        if (mIsAllEquip == true)
        {
            // Repeated press after a pass that found nothing, or after a request was sent, only
            // shows the notice.
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), 13739, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        // Collects candidates per slot: items free of any fighter or already on this fighter,
        // keyed by their ItemCount.
        BagContainer pEquipBag = GameContext.GetInstance().GetPlayer().GetBagManager().GetBag(QMBagType.BAG_TYPE_EQUIP);
        BagContainer mJewelryBag = GameContext.GetInstance().GetPlayer().GetBagManager().GetBag(QMBagType.BAG_TYPE_JEWELRY);
        Dictionary<GameProtocol.enHeroEquipType, List<EquipmentBase>> allEquip = new Dictionary<GameProtocol.enHeroEquipType, List<EquipmentBase>>();
        //装备数据
        for (int i = 0; i < pEquipBag.Items().Count; i++)
        {
            BagSlot grid = pEquipBag.Items()[i];

            if (grid != null)
            {
                ItemBase item = grid.Item();
                if (item is NormalEquipment)
                {
                    EquipmentBase common = item as NormalEquipment;

                    if (common.FightIndex == -1 || common.FightIndex == (int)mFightIndex)
                    {
                        if (allEquip.ContainsKey(common.ItemCount) == true)
                        {
                            allEquip[common.ItemCount].Add(common);
                        }
                        else
                        {
                            List<EquipmentBase> equips = new List<EquipmentBase>();
                            equips.Add(common);
                            allEquip.Add(common.ItemCount, equips);
                        }
                    }
                }

            }
        }
        //饰品数据
        for (int i = 0; i < mJewelryBag.Items().Count; i++)
            {
            BagSlot grid = mJewelryBag.Items()[i];

            if (grid != null)
            {
                ItemBase item = grid.Item();
                // Jewelry whose ItemType() is true is never a candidate, matching the filter in
                // FillHeroEquip.
                if (item is JewelryItem2 && !(item as JewelryItem2).ItemType())
                {
                    EquipmentBase jewelry = item as JewelryItem2;

                    if (jewelry.FightIndex == -1 || jewelry.FightIndex == (int)mFightIndex)
                    {
                        if (allEquip.ContainsKey(jewelry.ItemCount) == true)
                        {
                            allEquip[jewelry.ItemCount].Add(jewelry);
                        }
                        else
                        {
                            List<EquipmentBase> equips = new List<EquipmentBase>();
                            equips.Add(jewelry);
                            allEquip.Add(jewelry.ItemCount, equips);
                        }
                    }
                }

            }
        }

        // No candidate in either bag: flag is set so the next press stops early.
        if (allEquip.Count == 0)
        {
            mIsAllEquip = true;
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), 13739, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        // Snapshot before any slot is changed, for the diff shown when the server confirms.
        mOldSolder = mSoldier.Clone();
        mOldFightPower = GameContext.GetInstance().GetPlayer().GetFightPower();

        bool bAnyEquip = false;

        // Only slots 0 to 5 are filled; candidates keyed to any other value are ignored.
        for (int j = 0; j < 6; j++)
        {
            GameProtocol.enHeroEquipType iSlot = (GameProtocol.enHeroEquipType)j;
            if (allEquip.ContainsKey(iSlot) == false)
            {
                continue;
            }

            List<EquipmentBase> equipList = allEquip[iSlot];
            // Best candidate sorts first. Example: slot 2 holds A (ItemType 3) and B (ItemType 5),
            // so B goes to index 0.
            equipList.Sort(CompareEquipment);

            // A slot changes only when its saved item is not the best candidate; the outgoing item
            // loses its listener before being replaced.
            if (mFightEquipInfo.GetSavedEquip(iSlot) != equipList[0])
            {
                bAnyEquip = true;

                EquipmentBase oldEquip = mFightEquipInfo.GetSavedEquip(iSlot);
                if (oldEquip != null)
                {
                    oldEquip.RemoveAttributeListener(RefreshEquipLevel);
                }

                mFightEquipInfo.SetEquipment(iSlot, equipList[0], false, true);
            }
        }

        // Every slot already held its best item, so nothing is sent.
        if (bAnyEquip == false)
        {
            mIsAllEquip = true;
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), 13739, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        mIsEquip = true;

        // Fight power was captured before equipment changes were set locally, which is what the
        // diff popup later measures against.
        SaveSoldiersEquip();
        // Flag is raised after sending, so a second press before Init or a slot click only shows
        // the notice.
        mIsAllEquip = true;
    }

    /// <summary>
    /// Orders best first. Normal equipment compares ItemType() descending and jewelry GetExp()
    /// descending; on ties an item with FightIndex other than -1 comes first, which keeps gear this
    /// fighter already wears. The branch is chosen from the left item's type.
    /// </summary>
    private int CompareEquipment(EquipmentBase left, EquipmentBase right)
    {
        if (left is NormalEquipment)
        {
            NormalEquipment leftCommon = left as NormalEquipment;
            NormalEquipment rightCommon = right as NormalEquipment;
            if (leftCommon.ItemType() > rightCommon.ItemType())
            {
                return -1;
            }
            else if (leftCommon.ItemType() < rightCommon.ItemType())
            {
                return 1;
            }
            else
            {
                // Example: equal ItemType, left worn (FightIndex 1) and right free (-1) gives -1,
                // so the worn one stays first.
                if (((EquipmentBase)leftCommon).FightIndex != -1 && ((EquipmentBase)rightCommon).FightIndex == -1)
                {
                    return -1;
                }

                if (((EquipmentBase)leftCommon).FightIndex == -1 && ((EquipmentBase)rightCommon).FightIndex != -1)
                {
                    return 1;
                }

                return 0;
            }
        }
        else
        {
            JewelryItem2 leftJewelry = left as JewelryItem2;
            JewelryItem2 rightJewelry = right as JewelryItem2;
            if (leftJewelry.GetExp() > rightJewelry.GetExp())
            {
                return -1;
            }
            else if (leftJewelry.GetExp() < rightJewelry.GetExp())
            {
                return 1;
            }
            else
            {
                if (((EquipmentBase)leftJewelry).FightIndex != -1 && ((EquipmentBase)rightJewelry).FightIndex == -1)
                {
                    return -1;
                }

                if (((EquipmentBase)leftJewelry).FightIndex == -1 && ((EquipmentBase)rightJewelry).FightIndex != -1)
                {
                    return 1;
                }

                return 0;
            }
        }
    }

    /// <summary>
    /// Opens the hero detail screen for the current hero; does nothing while the position is empty.
    /// </summary>
    private void OnHeroClick(GameObject go)
    {
        if (mSoldier == null)
        {
            return;
        }

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ENTER_HERO_DETAIL_SCREEN);
        GameObject mEmbed = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ENTER_HERO_DETAIL_SCREEN);
        if (mEmbed != null)
        {
            mEmbed.GetComponent<HeroDetailUI>().Init(mSoldier, false);
        }
    }

    /// <summary>
    /// Lets other screens ask whether a gear change was started here; it stays true until
    /// SetIsEquip resets it.
    /// </summary>
    public bool GetIsEquip()
    {
        return mIsEquip;
    }

    public void SetIsEquip(bool bo)
    {
        mIsEquip = bo;
    }

    /// <summary>
    /// 哪个铭文分类的切换按钮被点击
    /// </summary>
    /// <param name="go"></param>
    private void OnSwitchToPosyBtnClick(GameObject go)
    {
        // Switches only when the inscription module is unlocked; the true argument is passed to
        // the unlock check.
        if (RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.TYPE_POSY, true))
        {
            mCurrentType = INSCRIPTION_OR_EQUIP.INE_INSCRIPTION;
            mContentObj_equip.gameObject.SetActive(false);
            mContentObj_posy.gameObject.SetActive(!mContentObj_equip.activeInHierarchy);

            FillHeroDetail(true);
        }
    }

    /// <summary>
    /// Records the hero and fight power before an inscription change so the exchange response can
    /// show a diff.
    /// </summary>
    private void OnPosyItemClick(GameObject go)
    {
        // 更改装备后记录战斗力
        mOldSolder = mSoldier.Clone();
        mOldFightPower = GameContext.GetInstance().GetPlayer().GetFightPower();
    }

    // The inscription view: the added-attribute panel and the extra-mark panel.
    private void ShowPosyInfo()
    {
        // Added totals first, then the extra bonus list; both read the inscriptions of
        // mFightEquipInfo.
        ShowAddedPosyAttributes();
        ShowExtraPosyAttributes();
    }

    /// <summary>
    /// 填充基础属性加成印记
    /// </summary>
    private void ShowAddedPosyAttributes()
    {
        // Sums inscription attributes by attribute name id, scales all sums by the set bonus
        // percentage and shows one row per attribute.
        if (mFightEquipInfo != null)
        {
            Transform tran = mContentObj_posy.transform.FindChild("BasicAttributesContentsM_Type4");
            
            //英雄基础属性
            Hero soldier = GameContext.GetInstance().GetPlayer().GetSoldier(mFightIndex);

            //三次循环计算
            List<TupleClass<int /*名字*/, int /*值*/, int /*"+"or"-"号*/>> allAddedAttributes = new List<TupleClass<int, int, int>>();
            // Rows appear in order of first occurrence in SortedPosies; a null hero breaks out at
            // once, leaving no rows.
            List<InscriptionItem> posyList = mFightEquipInfo.SortedPosies();
            for (int i = 0; i < posyList.Count; i++)
            {
                if (soldier == null)
                {
                    break;
                }

                QMInscriptionsConfig posy = posyList[i].ItemType();
                bool bCombined = false;
                QMPosyTypeConfig posyType = posyList[i].ItemCount();
                // Same name id merges into the existing entry, keeping that entry's type. Example:
                // two inscriptions for one attribute with 30 and 20 give one row of 50.
                for (int j = 0; j < allAddedAttributes.Count; j++)
                {
                    if (allAddedAttributes[j].Value1 == posyType.iAttributeNameID)
                    {
                        bCombined = true;
                        allAddedAttributes[j].Value2 += posy.astInital_list[0].iInscription_num;
                        break;
                    }
                }

                if (!bCombined)
                {
                    int name_id = posyType.iAttributeNameID;
                    int value = posy.astInital_list[0].iInscription_num;
                    int pos_type = posy.astInital_list[0].iInscription_type;//偶数代表非百分数，奇数代表百分数
                    allAddedAttributes.Add(new TupleClass<int, int, int>(name_id, value, pos_type));
                }
            }
            //算上某套印记额外的加成
            List<int> posyLevelsInTeam = new List<int>();//每个战斗小人上阵的印记等级

            // Level per inscription is taken from HasSlot() and passed to the extra-bonus lookup.
            for (int k = 0; k < posyList.Count; k++)
            {
                posyLevelsInTeam.Add(posyList[k].HasSlot());
            }

            // iExtra is a percentage applied to every total alike.
            int iExtra = QMConfigCenter.Instance.PosyExtraConfigManager.GetAllExtra(posyLevelsInTeam);
            for (int i = 0; i < allAddedAttributes.Count; i++)
            {
                // Truncated toward zero. Example: iExtra 20 turns 50 into 60; iExtra 15 turns 7
                // into 8.05, shown as 8.
                allAddedAttributes[i].Value2 = (int)((float)allAddedAttributes[i].Value2 * (((float)iExtra/100) + 1));
            }

            //显示界面
            for (int j = 0; j < tran.childCount; j++)
            {
                // Rows are found by an EncodedStringCache prefix plus index; a row not found is
                // logged and skipped.
                Transform itemTran = tran.FindChild(EncodedStringCache.GetString727() + j.ToString());
                if (itemTran == null)
                {
                    UnityMiddleWare.LogError("can't find Transform BasicAttributesItem_" + j);
                    continue;
                }

                // Only the first Count rows are shown; with more attributes than child rows, the
                // extra totals are not shown.
                itemTran.gameObject.SetActive(j <= (allAddedAttributes.Count - 1));
                if (itemTran.gameObject.activeInHierarchy)
                {
                    TupleClass<int, int, int> add = allAddedAttributes[j];
                    itemTran.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(add.Value1);
                    QMUILabelExtend valueLabel = itemTran.transform.FindChild("AttributesNumber").GetComponent<QMUILabelExtend>();
                    // Even type shows the number alone; odd type adds a leading "+".
                    if (add.Value3 % 2 == 0)
                    {
                        valueLabel.SetText(add.Value2.ToString());
                    }
                    else
                    {
                        valueLabel.SetText("+" + add.Value2.ToString());
                    }
                }
            }

            // EmptyPosy shows only when no attribute total exists.
            mTran.FindChild("EmptyPosy").gameObject.SetActive(allAddedAttributes.Count <= 0);
        }
    }

    /// <summary>
    /// 显示额外印记加成
    /// </summary>
    private void ShowExtraPosyAttributes()
    {
        // Lists every extra-bonus entry from config and colours those the current inscriptions
        // satisfy.
        Transform tran = mContentObj_posy.transform.FindChild("AdditionalAttributesBg");
        List<int> posyLevels = new List<int>();

        List<InscriptionItem> posyList = mFightEquipInfo.SortedPosies();
        for (int i = 0; i < posyList.Count; i++)
        {
            // ItemId() of each inscription forms the list checked against the bonus conditions.
            posyLevels.Add(((ItemBase)posyList[i]).ItemId());
        }

        List<int> satisfiedIndex = QMConfigCenter.Instance.PosyExtraConfigManager.GetAllSatisfiedExtraIndex(posyLevels);//满足条件的额外加成序号

        List<QMPosyExtraAttribute> allExtraInfo = QMConfigCenter.Instance.PosyExtraConfigManager.AllExtraInfo;

        for (int j = 0; j < tran.childCount; j++)
        {
            Transform itemTran = tran.FindChild(EncodedStringCache.GetString727() + j.ToString());
            if (itemTran == null)
            {
                UnityMiddleWare.LogError("can't find Transform BasicAttributesItem_" + j);
                continue;
            }
            // Rows beyond the config count are hidden; config entries beyond the row count are not
            // shown.
            itemTran.gameObject.SetActive(j <= (allExtraInfo.Count - 1));
            if (itemTran.gameObject.activeInHierarchy)
            {
                QMPosyExtraAttribute extraInfo = allExtraInfo[j];
                // Satisfied entries use Tone23, all others Tone21; satisfiedIndex holds config
                // indexes, matched against the row index.
                ColorTag textColor = satisfiedIndex.Contains(j) ? ColorTag.Tone23 : ColorTag.Tone21;
                // Format text 18311 receives the entry's count, level and bonus values in that
                // order.
                string text = LocalizedText2.GetTextByIdColoredFormat(18311, textColor, new object[] { extraInfo.iPosycount, extraInfo.iPosylv, extraInfo.iAttributepro });
                itemTran.GetComponent<QMUILabelExtend>().SetText(text);
            }
        }
    }

    /// <summary>
    /// Always allowed, unlike the inscription switch; sets the type and refills the equipment panel
    /// from scratch.
    /// </summary>
    private void OnSwitchToEquipBtnClick(GameObject go)
    {
        mCurrentType = INSCRIPTION_OR_EQUIP.INE_EQUIP;
        mContentObj_equip.gameObject.SetActive(true);
        mContentObj_posy.gameObject.SetActive(!mContentObj_equip.activeInHierarchy);

        FillHeroDetail(true);
    }

    /// <summary>
    /// Opens the inscription screen, then picks its operation from the pressed button's name;
    /// nothing more happens if the page or its component is not found.
    /// </summary>
    private void OnPosyRelatedBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FIGHT_INSCRIPTION);
        GameObject mEmbed = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FIGHT_INSCRIPTION);
        if (mEmbed == null)
        {
            return;
        }

        PopInscriptionScreens screen = mEmbed.GetComponent<PopInscriptionScreens>();
        if (screen == null)
        {
            return;
        }

        // Names are compared with three EncodedStringCache strings mapping to embed, change and
        // composite.
        string btnName = go.name;
        if (btnName == EncodedStringCache.GetString1907())
        {
            screen.InitCurrentType(OperationType.OT_EMBED);
        }
        else if (btnName == EncodedStringCache.GetString1908())
        {
            screen.InitCurrentType(OperationType.OT_CHANGE);
        }
        else if (btnName == EncodedStringCache.GetString1909())
        {
            screen.InitCurrentType(OperationType.OT_COMPOSITE);
        }
        else
        {
            // A button matching none of the names leaves the screen open with no operation chosen
            // and logs an error.
            UnityMiddleWare.LogError("ScreenHeroMessage OnPosyRelatedBtnClick can't find target btn" + go.name);
        }
    }
    #endregion 按钮消息
}
