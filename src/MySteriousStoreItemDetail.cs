/*
 * Shows a detail popup for one item from the mysterious store: a prop, an equipment or a hero.
 * Awake caches child nodes and wires the background, buy and check clicks. A caller then calls
 * InitBuyBtnInfos with the price, a buy callback, the resource type and the item id. That call
 * fills the buy button and runs ShowGoodsInfo, which looks the id up in config to fill the name,
 * description, icon, quality frame and light. For props, ShowNameAndColor creates m_propInfo,
 * which the later steps and the check button read, so it must run first; each init also resets
 * what earlier items changed, because the view is reused.
 */
using System;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using IntroBehaviours;
using Traps;


[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class MySteriousStoreItemDetail : BaseUI
{
    /// <summary>
    /// Caller-supplied buy action, set by InitBuyBtnInfos and cleared in LogicOnDisable, so a
    /// callback never outlives one showing of the popup.
    /// </summary>
    UIEventListener.VoidDelegate OnBuyBtnClick = null;
    /// <summary>
    /// Created in ShowNameAndColor only when the type is ERT_PROP; ShowQuaAndIcon,
    /// SetComposeDescription, IfChipsEnough and CheckBtnClick read it in that case and expect it to
    /// be set by then.
    /// </summary>
    PropItem m_propInfo = null;
    /// <summary>
    /// 购买按钮
    /// </summary>
    private Transform mBuyBtn = null;
    /// <summary>
    /// 综合物品内容
    /// </summary>
    private Transform mContentCompose = null;
    /// <summary>
    /// 一般物品
    /// </summary>
    private Transform mContentCommon = null;
    /// <summary>
    /// 标题
    /// </summary>
    private Transform mTitle = null;
    /// <summary>
    /// 背景
    /// </summary>
    private Transform mBackGround = null;
    /// <summary>
    /// 检查按钮
    /// </summary>
    private Transform mCheckBtn = null;
    /// <summary>
    /// 物品的纹理
    /// </summary>
    private Transform mTexture = null;
    /// <summary>
    /// 背景框
    /// </summary>
    private Transform mQuality = null;
    /// <summary>
    /// 珠宝标签
    /// </summary>
    private Transform mJewTag = null;
    /// <summary>
    /// 道具标签
    /// </summary>
    private Transform mTag = null;
    /// <summary>
    /// Resource type passed to InitBuyBtnInfos; every display step and the check button branch on
    /// it, and any other value leaves most of the panel untouched.
    /// </summary>
    private ECONOMY_RESOURCE_TYPE m_current_type;
    /// <summary>
    /// Config id for the shown item, used with the prop, equipment or hero-unlock manager according
    /// to m_current_type.
    /// </summary>
    private int mItemId;
    /// <summary>
    /// Buy guard: BuyBtnClick sets it on the first click and only InitBuyBtnInfos clears it, so
    /// repeated taps fire OnBuyBtnClick once per init.
    /// </summary>
    bool mIsTrue;
    /// <summary>
    /// Buy button position as laid out in the prefab, captured once in Awake so InitBuyBtnInfos can
    /// undo the centering done by SetButtonsPos.
    /// </summary>
    private Vector3 mBuyBtnPos;
    /// <summary>
    /// Runs before any init call, which uses mBuyBtn and mCheckBtn without lookup, so
    /// InitBuyBtnInfos must not be called before this object has woken.
    /// </summary>
    private void Awake()
    {
        this.mBackGround = this.transform.FindChild(StringKeys.BACKGROUND);
        this.mBuyBtn = this.transform.FindChild(StringKeys.BUYBTN);
        this.mTexture = this.transform.FindChild(StringKeys.TEXTURE);
        this.mJewTag = this.transform.FindChild(StringKeys.JEWTAG);
        this.mQuality = this.transform.FindChild(StringKeys.QUALITY);
        this.mTag = this.transform.FindChild(StringKeys.TAG);
        this.mCheckBtn = this.transform.FindChild(StringKeys.CHECKBTN);
        // Captured before anything can move the button. Example: if the prefab puts it at (120,
        // -200, 0), SetButtonsPos later sets x to 0 and the next init puts back 120.
        this.mBuyBtnPos = this.mBuyBtn.transform.localPosition;
        // A tap on the background closes the popup through CloseScreen.
        UIEventListener.Get(this.mBackGround.gameObject).onClick = CloseScreen;
        
        UIEventListener.Get(this.mBuyBtn.gameObject).onClick = BuyBtnClick;
        UIEventListener.Get(this.mCheckBtn.gameObject).onClick = CheckBtnClick;
    }
    /// <summary>
    /// Calls EndLogic each time the view is enabled; EndLogic only forwards to the base class.
    /// </summary>
    protected override void LogicOnEnable()
    {
        EndLogic();
    }


    protected override void LogicOnDisable()
    {
        OnBuyBtnClick = null;
    }
    protected override void EndLogic()
    {
        base.EndLogic();
    }
    /// <summary>
    /// 初始化购买按钮上可能出现的货币和数量
    /// </summary>
    public void InitBuyBtnInfos(ECONOMY_RESOURCE_TYPE moneyType,int costAmount,UIEventListener.VoidDelegate buyBtnMethod,ECONOMY_RESOURCE_TYPE type,int itemId)
    {
        this.m_current_type = type;
        this.mItemId = itemId;
        mIsTrue = false;
        mContentCompose = this.transform.FindChild(StringKeys.CONTENT_COMPOSE);
        mContentCommon = this.transform.FindChild(StringKeys.CONTENT_COMMON);
        mTitle = this.transform.FindChild(StringKeys.TITLE);
        UISprite buyMoneyIcon = this.mBuyBtn.FindChild(StringKeys.BUYMONEYICON).GetComponent<UISprite>();
        // The currency icon sprite name comes from the player data for moneyType, so the button
        // shows whichever currency the caller charges in.
        buyMoneyIcon.spriteName = GameContext.GetInstance().GetSelfPlayerData().GetMoneyIconName(moneyType);
        QMUILabelExtend buyMoneyCost= this.mBuyBtn.transform.FindChild(StringKeys.BUYMONEYCOST).GetComponent<QMUILabelExtend>();
        buyMoneyCost.SetText(costAmount.ToString());
        OnBuyBtnClick = buyBtnMethod;
        // Restores the check button and the cached buy button position, since a previous item that
        // went through SetButtonsPos hid the one and centered the other.
        mCheckBtn.gameObject.SetActive(true);
        mBuyBtn.transform.localPosition = mBuyBtnPos;
        ShowGoodsInfo();
    }
    private void BuyBtnClick(GameObject go)
    {
        // Ignores every click after the first until the next InitBuyBtnInfos; a null callback
        // still uses up the click.
        if (!mIsTrue)
        {
            mIsTrue = true;
            if (OnBuyBtnClick != null)
                OnBuyBtnClick(null);
        }
    }
    /// <summary>
    /// 显示商品信息
    /// </summary>
    private void ShowGoodsInfo()
    {
        // Order matters: ShowNameAndColor creates m_propInfo for props, and ShowQuaAndIcon
        // dereferences it right after.
        ShowNameAndColor();
        ShowQuaAndIcon();
        ShowLight();
    }

    /// <summary>
    /// Opens a detail screen for the item. In each branch the target screen is switched to first
    /// and its page is fetched afterwards, then initialised. For props, the kind of target is
    /// chosen by m_propInfo.HasSlot(), and the config id passed on is m_propInfo.ObtainedTime()
    /// rather than mItemId.
    /// </summary>
    private void CheckBtnClick(GameObject go)
    {
        if (m_current_type == ECONOMY_RESOURCE_TYPE.ERT_PROP)//道具
        {
            if (m_propInfo.HasSlot() == PROP_TYPE.PRT_EQUIP)
            {
                //跳转装备详情界面
                EquipConfig equip = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_propInfo.ObtainedTime());
                // The detail screen receives a new NormalEquipment built from the config's
                // EquipId, not an item the player owns, and it is told it was opened from the
                // mysterious store.
                NormalEquipment info = new NormalEquipment(equip.EquipId);

                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE,SCREEN_TYPE.ST_EQUIP_DETAIL);
                GameObject page = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_EQUIP_DETAIL);
                EquipDetail detail = page.GetComponent<EquipDetail>();
                detail.SetFromScreen(SCREEN_TYPE.ST_MYSTERIOUS_STORE);
                detail.InitDetail(info, DetailMode.CT_NORMAL);
            }
            else if (m_propInfo.HasSlot() == PROP_TYPE.PRT_SOLDIER)
            {
                //跳转英雄详情界面
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_HERO_DETAIL);
                GameObject page = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_HERO_DETAIL);
                HeroConfig hero = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(m_propInfo.ObtainedTime());
                // Hero detail gets a new Hero built from the hero config's SoldierID; its Init is
                // skipped when the page object is not found.
                Hero newInfo = new Hero(hero.SoldierID);
                if (page != null)
                {
                    page.GetComponent<HeroDetailUI>().Init(newInfo, false);
                }
                
            }
            else if (m_propInfo.HasSlot() == PROP_TYPE.PRT_CARD)
            {
                //跳转卡片详情界面
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_ITEM_DETAIL);
                GameObject page = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_ITEM_DETAIL);
                PropConfig cardConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_propInfo.ObtainedTime());
                // Card and gem props both open the item detail screen with a new PropItem built
                // from the looked-up prop config.
                PropItem cardInfo = new PropItem(cardConfig.PropId);
                if (page != null)
                {
                    page.GetComponent<ItemDetailScreen>().SetPropInfo(cardInfo);
                }
                
            }
            else if (m_propInfo.HasSlot() == PROP_TYPE.PRT_GEM)
            {
                //跳转珠宝详情界面
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_ITEM_DETAIL);
                GameObject page = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_ITEM_DETAIL);
                PropConfig gemConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_propInfo.ObtainedTime());
                PropItem gemInfo = new PropItem(gemConfig.PropId);
                if (page != null)
                {
                    page.GetComponent<ItemDetailScreen>().SetPropInfo(gemInfo);
                }
            }
        }
        else if (m_current_type == ECONOMY_RESOURCE_TYPE.ERT_EQUIPMENT)
        {
            //装备详情界面
            EquipConfig equip = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(this.mItemId);
            NormalEquipment info = new NormalEquipment(equip.EquipId);

            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_EQUIP_DETAIL);
            GameObject page = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_EQUIP_DETAIL);
            EquipDetail detail = page.GetComponent<EquipDetail>();
            detail.SetFromScreen(SCREEN_TYPE.ST_MYSTERIOUS_STORE);
            detail.InitDetail(info, DetailMode.CT_NORMAL);
        }
        else if (m_current_type == ECONOMY_RESOURCE_TYPE.ERT_HERO)
        {
            //英雄详情界面
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_HERO_DETAIL);
            GameObject page = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_HERO_DETAIL);
            // Plain heroes use mItemId directly as the hero id.
            Hero newInfo = new Hero(this.mItemId);
            if (page != null)
            {
                page.GetComponent<HeroDetailUI>().Init(newInfo, false);
            }
        }
    }
    /// <summary>
    /// 设置物品名称和颜色
    /// </summary>
    private void ShowNameAndColor()
    {
        // Soldier, equipment and card props use the composite content panel, and only cards keep
        // the title. Any other prop gets the common panel with the title, and SetButtonsPos hides
        // the check button and centers the buy button. The name label is set last for every prop.
        if (this.m_current_type == ECONOMY_RESOURCE_TYPE.ERT_PROP)
        {
            m_propInfo = new PropItem(this.mItemId);
            if (m_propInfo.HasSlot() == PROP_TYPE.PRT_SOLDIER ||
                m_propInfo.HasSlot() == PROP_TYPE.PRT_EQUIP ||
                m_propInfo.HasSlot() == PROP_TYPE.PRT_CARD)
            {
                if (m_propInfo.HasSlot() == PROP_TYPE.PRT_CARD)
                {
                    this.mTitle.gameObject.SetActive(true);
                    mTitle.GetComponent<QMUILabelExtend>().SetText(15332);
                }
                else
                {
                    this.mTitle.gameObject.SetActive(false);
                }
                mContentCompose.gameObject.SetActive(true);
                mContentCommon.gameObject.SetActive(false);
                SetComposeDescription();
            }
            else
            {
                mContentCompose.gameObject.SetActive(false);
                mContentCommon.gameObject.SetActive(true);
                this.mTitle.gameObject.SetActive(true);
                SetButtonsPos();
                mTitle.GetComponent<QMUILabelExtend>().SetText(15332);
                // The common description for such props is a LocalizedText2 built from
                // m_propInfo.ItemCount().
                mContentCommon.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(m_propInfo.ItemCount()));
            }
            ShowPropNameAndColor();
        }
        else if (this.m_current_type == ECONOMY_RESOURCE_TYPE.ERT_EQUIPMENT)
        {
            // Equipment and heroes always use the common panel; their title text and description
            // are filled in by SetCommonDescription.
            mContentCompose.gameObject.SetActive(false);
            mContentCommon.gameObject.SetActive(true);
            ShowEquipNameAndColor();
            SetCommonDescription(this.m_current_type);
        }
        else if (this.m_current_type == ECONOMY_RESOURCE_TYPE.ERT_HERO)
        {
            mContentCompose.gameObject.SetActive(false);
            mContentCommon.gameObject.SetActive(true);
            ShowHeroNameAndColor();
            SetCommonDescription(this.m_current_type);
        }
    }
    /// <summary>
    /// 设置道具的信息
    /// </summary>
    private void ShowPropNameAndColor()
    {
        // The name label takes the prop's NameId with a font color from GetPropNameColor, and its
        // effect color also follows the config Quality.
        PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(this.mItemId);
        transform.FindChild(StringKeys.TITLE1).GetComponent<QMUILabelExtend>().SetText(propConfig.NameId, GetPropNameColor());
        transform.FindChild(StringKeys.TITLE1).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(propConfig.Quality);
    }
    /// <summary>
    /// 设置装备的信息
    /// </summary>
    private void ShowEquipNameAndColor()
    {
        EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(this.mItemId);
        transform.FindChild(StringKeys.TITLE1).GetComponent<QMUILabelExtend>().SetText(equipConfig.Name, GetEquipNameColor());
        transform.FindChild(StringKeys.TITLE1).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(equipConfig.Quality);
    }
    /// <summary>
    /// 设置英雄的相关信息
    /// </summary>
    private void ShowHeroNameAndColor()
    {
        // Heroes read their name and quality from the hero-unlock config; the raw quality is
        // converted to HERO_QUALITY_TYPE before it is mapped to colors.
        GameConfig.QMHeroUnlockConfig heroUnlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(this.mItemId);
        transform.FindChild(StringKeys.TITLE1).GetComponent<QMUILabelExtend>().SetText(heroUnlockConfig.iHero_name_id, GetHeroNameColor());
        HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(heroUnlockConfig.iHero_quality);
        transform.FindChild(StringKeys.TITLE1).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(quality);
    }

    /// <summary>
    /// Maps the prop config Quality to a font color; ShowPropNameAndColor uses it.
    /// </summary>
    private ColorTag GetPropNameColor()
    {
        PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(this.mItemId);
        ITEM_QUALITY color = propConfig.Quality;
        return QMNGUITools.GetFontColorByQuality(color);
    }

    private ColorTag GetEquipNameColor()
    {
        EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(this.mItemId);
        ITEM_QUALITY color = equipConfig.Quality;
        return QMNGUITools.GetFontColorByQuality(color);
    }

    private ColorTag GetHeroNameColor()
    {
        GameConfig.QMHeroUnlockConfig heroUnlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(this.mItemId);
        HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(heroUnlockConfig.iHero_quality);
        return QMNGUITools.GetFontColorByHeroQuality(quality);
    }

    /// <summary>
    /// Builds the two-part composite text: a first line naming the target item, then a line with
    /// the owned count over the count needed. The parts are joined by two carriage returns.
    /// sourceText stays empty if the prop is none of equipment, card or soldier.
    /// </summary>
    private void SetComposeDescription()
    {
        string sourceText = string.Empty;
        // The required count, m_propInfo.UseCount(), is colored Tone6 and fills the first slot of
        // the first format.
        string lackNum = LocalizedText2.ApplyColor(m_propInfo.UseCount().ToString(), ColorTag.Tone6);
        if (m_propInfo.HasSlot() == PROP_TYPE.PRT_EQUIP)
        {
            EquipConfig equip = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_propInfo.ObtainedTime());
            string name = LocalizedText2.GetTextById(equip.Name);
            // The target's name is colored by m_propInfo's quality, not by the target config's own
            // quality.
            string nameString = LocalizedText2.ApplyColor(name, QMNGUITools.GetFontColorByQuality(m_propInfo.GetQuality()));
            sourceText = LocalizedText2.GetTextByIdFormat(13221, new object[] { lackNum, nameString });
        }
        else if (m_propInfo.HasSlot() == PROP_TYPE.PRT_CARD)
        {
            PropConfig cardConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_propInfo.ObtainedTime());
            string name = LocalizedText2.GetTextById(cardConfig.NameId);
            string nameString = LocalizedText2.ApplyColor(name, QMNGUITools.GetFontColorByQuality(m_propInfo.GetQuality()));
            sourceText = LocalizedText2.GetTextByIdFormat(202039, new object[] { lackNum, nameString });
        }
        else if (m_propInfo.HasSlot() == PROP_TYPE.PRT_SOLDIER)
        {
            HeroConfig hero = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(m_propInfo.ObtainedTime());
            string name = LocalizedText2.GetTextById(hero.SoldierNameID);
            string nameString = LocalizedText2.ApplyColor(name, QMNGUITools.GetFontColorByQuality(m_propInfo.GetQuality()));
            sourceText = LocalizedText2.GetTextByIdFormat(202040, new object[] { lackNum, nameString });
        }

        // The owned count is shown in Tone22 when IfChipsEnough passes and in Tone32 otherwise;
        // the Tone1 default is always overwritten.
        ColorTag colorEnouth = ColorTag.Tone1;
        if (IfChipsEnough())
        {
            colorEnouth = ColorTag.Tone22;
        }
        else
        {
            colorEnouth = ColorTag.Tone32;
        }
        // Example: with 3 owned and UseCount 10, curNum is "3" in the color chosen above, allNum
        // is "10" in Tone1, and both fill text 13222.
        int ownedCount = GameContext.GetInstance().GetSelfPlayerData().CountItemById(((ItemBase)m_propInfo).ItemId());
        string curNum = LocalizedText2.ApplyColor(ownedCount.ToString(), colorEnouth);
        string allNum = LocalizedText2.ApplyColor(m_propInfo.UseCount().ToString(), ColorTag.Tone1);
        string havaString = LocalizedText2.GetTextByIdFormat(13222, new object[] { curNum, allNum });

        mContentCompose.GetComponent<QMUILabelExtend>().SetText(sourceText + "\r\r" + havaString);
    }

    /// <summary>
    /// Returns true only when the player's item table has a key equal to m_propInfo's SlotId and
    /// m_propInfo's own ItemCount is at least its UseCount. The second check reads the PropItem
    /// built here, not the player's stored count.
    /// </summary>
    private bool IfChipsEnough()
    {
        if (GameContext.GetInstance().GetSelfPlayerData().GetItems().ContainsKey(((ItemBase)m_propInfo).SlotId()) && ((ItemBase)m_propInfo).ItemCount() >= m_propInfo.UseCount())
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Sets the title text and the common description from config for equipment or hero; any other
    /// type leaves both labels unchanged.
    /// </summary>
    private void SetCommonDescription(ECONOMY_RESOURCE_TYPE type)
    {
        if (type == ECONOMY_RESOURCE_TYPE.ERT_EQUIPMENT)
        {
            mTitle.GetComponent<QMUILabelExtend>().SetText(1000120);
            EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(this.mItemId);
            mContentCommon.GetComponent<QMUILabelExtend>().SetText(equipConfig.Descripe);
        }
        else if (type == ECONOMY_RESOURCE_TYPE.ERT_HERO)
        {
            mTitle.GetComponent<QMUILabelExtend>().SetText(15092);
            GameConfig.QMHeroUnlockConfig config = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(this.mItemId);
            mContentCommon.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(config.iHero_describ));
        }
    }
    /// <summary>
    /// The light node is hidden first and shown again only when the resolved equipment config is a
    /// NormalEquipConfig with a nonzero SuitId. For equipment props the config id is the prop's
    /// UseParam. Heroes and non-equipment props always end with the light hidden.
    /// </summary>
    private void ShowLight()
    {
        EquipConfig equipInfo = null;
        if (m_current_type == ECONOMY_RESOURCE_TYPE.ERT_PROP)
        {
            PropConfig prop = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(this.mItemId);
            if (prop.Type == PROP_TYPE.PRT_EQUIP)
            {
                equipInfo = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(prop.UseParam);
            }
        }
        else if (m_current_type == ECONOMY_RESOURCE_TYPE.ERT_EQUIPMENT)
        {
            equipInfo = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(this.mItemId);
        }
        Transform lightParen = this.transform.FindChild(StringKeys.LIGHT);
        lightParen.gameObject.SetActive(false);
        if (equipInfo != null && equipInfo is NormalEquipConfig)
        {
            NormalEquipConfig nor = (NormalEquipConfig)equipInfo;
            if (nor.SuitId != 0)
            {
                lightParen.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Resets the tags and the icon's scale and position on every call, because the last item may
    /// have been a hero, which shrinks and lowers it. It then picks the shader, texture source, tag
    /// and quality frame by type.
    /// </summary>
    private void ShowQuaAndIcon()
    {
        Transform texture = mTexture.FindChild(StringKeys.ICON);
        QMUITextureLoader loader = texture.GetComponent<QMUITextureLoader>();
        UITexture _icon = texture.GetComponent<UITexture>();
        mJewTag.gameObject.SetActive(false);
        mTag.gameObject.SetActive(false);
        mTexture.transform.localScale = new Vector3(1f, 1f, 1f);
        mTexture.transform.localPosition = new Vector3(-2f, 0f, -5f);
        if (m_current_type == ECONOMY_RESOURCE_TYPE.ERT_PROP)
        {
            // Gems get the jewel tag; equipment, soldier and card props get the general tag; the
            // other props get neither.
            if (this.m_propInfo.HasSlot() == PROP_TYPE.PRT_GEM)
            {
                _icon.shader = Shader.Find(EngineUtility.DefaultUIShaderName);
                mJewTag.gameObject.SetActive(true);
            }
            else if (m_propInfo.HasSlot() == PROP_TYPE.PRT_EQUIP || m_propInfo.HasSlot() == PROP_TYPE.PRT_SOLDIER
                || m_propInfo.HasSlot() == PROP_TYPE.PRT_CARD)
            {
                mTag.gameObject.SetActive(true);
            }
            // Soldier props are drawn like heroes: circle shader, scale 0.672 and y of -5, with
            // the detail texture loaded by item name and the default hero icon as fallback.
            if (m_propInfo.HasSlot() == PROP_TYPE.PRT_SOLDIER)
            {
                _icon.shader = Shader.Find(EngineUtility.CircleUIShaderName);
                mTexture.transform.localPosition = new Vector3(-2f, -5f, -5f);
                mTexture.transform.localScale = new Vector3(0.672f, 0.672f, 1f);
                loader.StartLoad(ResourceType.TextureDetail, m_propInfo.ItemName(), ResourceType.TextureDetail, StringKeys.DEFAULT_HERO_ICON);
            }
            else
            {
                _icon.shader = Shader.Find(EngineUtility.DefaultUIShaderName);
                loader.StartLoad(ResourceType.TextureLow, m_propInfo.ItemName());
            }
            // The quality frame for any prop follows m_propInfo's quality.
            QMNGUITools.SetItemQuality(mQuality.GetComponent<UISprite>(), m_propInfo.GetQuality());
        }
        else if (m_current_type == ECONOMY_RESOURCE_TYPE.ERT_EQUIPMENT)
        {
            _icon.shader = Shader.Find(EngineUtility.DefaultUIShaderName);
            EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mItemId);
            loader.StartLoad(ResourceType.TextureAlpha, equipConfig.Icon);
            QMNGUITools.SetItemQuality(mQuality.GetComponent<UISprite>(), equipConfig.Quality);
        }
        else if (m_current_type == ECONOMY_RESOURCE_TYPE.ERT_HERO)
        {
            // Heroes use the circle shader and the smaller icon transform. The icon name is read
            // from the unlock config's byte array, DEFAULT_HERO_ICON is the fallback texture, and
            // the frame is set from the hero quality.
            _icon.shader = Shader.Find(EngineUtility.CircleUIShaderName);
            mTexture.transform.localScale = new Vector3(0.672f, 0.672f, 0f);
            mTexture.transform.localPosition = new Vector3(-2f, -5f, -5f);
            GameConfig.QMHeroUnlockConfig heroUnlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mItemId);
            String iconRoleStr = CommonTools.GetStringFromByteArr(heroUnlockConfig.szHero_icon);
            HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(heroUnlockConfig.iHero_quality);
            loader.StartLoad(ResourceType.TextureDetail, iconRoleStr, 
                ResourceType.TextureDetail, StringKeys.DEFAULT_HERO_ICON);
            QMNGUITools.SetHeroBackByQuality(mQuality.GetComponent<UISprite>(), quality);
        }
    }
    /// <summary>
    /// 关闭该界面
    /// </summary>
    private void CloseScreen(GameObject go)
    {
        // Switches from the mysterious store screen to ST_NONE, the reverse of the switch the
        // check button makes into a detail screen.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_MYSTERIOUS_STORE, SCREEN_TYPE.ST_NONE);
    }
    /// <summary>
    /// 没有检查按钮的情况下,重新设置按钮位置
    /// </summary>
    private void SetButtonsPos()
    {
        // Hides the check button and zeroes only the x of the buy button; y and z stay as they
        // were.
        mCheckBtn.gameObject.SetActive(false);
        Vector3 buyPos = mBuyBtn.transform.localPosition;
        buyPos.x = 0;
        mBuyBtn.transform.localPosition = buyPos;
    }
}
