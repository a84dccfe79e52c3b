/*
 * Fills an item slot widget, made of a quality frame sprite, an icon texture and up to two tag
 * objects, from a resource type and id, and opens a detail or source screen when the slot is
 * clicked. Init records the type, id and check mode, picks a texture resource type from the kind
 * of item, and calls Show, which reads the config tables in QMConfigCenter for the quality, icon
 * name and tag state. InitSelf prepares the icon once and runs from Awake or from the first Show,
 * whichever comes first. The icon is made fully transparent before each load, and OnIconLoadFinish
 * makes it opaque again.
 */
using GameConfig;
using GameProtocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using Activities;
using App.Smithy;
using Buffs;
using Display;
using IntroBehaviours;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]
public class QuaAndIconAttach : MonoBehaviour
{
    /// <summary>
    /// NOT_NEED_CHECK makes clicks do nothing and SOURCE opens the source screen; IN_BAG and
    /// PREVIEW both lead to the same preview screens.
    /// </summary>
    public enum CheckType
    {
        NOT_NEED_CHECK = 0,

        IN_BAG = 1,

        PREVIEW = 2,

        SOURCE = 3,
    }

    /// <summary>
    /// The four widget references are optional; Show skips any part whose object is null.
    /// </summary>
    public GameObject m_qua = null;

    public GameObject m_icon = null;

    public GameObject m_tag = null;

    public GameObject mAccChipTag = null;

    private Transform m_icon_trans = null;

    private ECONOMY_RESOURCE_TYPE m_resourceType;

    private ResourceType mIconLoadResourceType;

    private int m_id = 0;

    private CheckType m_checkType = CheckType.NOT_NEED_CHECK;

    private SCREEN_TYPE mScreenSourceType = SCREEN_TYPE.SCREEN_MENU;

    /// <summary>
    /// Set on the first InitSelf call, before the icon null check, so a slot without an icon is
    /// never set up again.
    /// </summary>
    private bool mSelfInited = false;

    /// <summary>
    /// Base scale of the icon's parent, captured once; ShowIcon rescales the parent from this value
    /// each time, so repeated Init calls do not compound the scale.
    /// </summary>
    private Vector3 mPropIconScale;

    /// <summary>
    /// Set only by the Hero overload of Init; it is passed to the source screen.
    /// </summary>
    private Hero mSoldier;

    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            if (m_icon == null)
            {
                return;
            }
            m_icon_trans = m_icon.transform;
            // The base scale is captured only when the icon sits under a progress bar object;
            // otherwise an error notice is shown.
            if (m_icon_trans.parent.gameObject.name == CommonBaseDefine.ProgressBar)
            {
                mPropIconScale = m_icon_trans.parent.localScale;
            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, CommonBaseDefine.ProgressBarError, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
            }
            if (m_icon.GetComponent<UITexture> () == null)
            {
                UnityMiddleWare.AddOnlyComponent<UITexture>(m_icon);
            }
            if (m_icon.GetComponent<QMUITextureLoader> () == null)
            {
                UnityMiddleWare.AddOnlyComponent<QMUITextureLoader>(m_icon);
            }
            // Adds the texture and loader components only when absent, then sets the shader and a
            // centered pivot on every first init.
            m_icon.GetComponent<UITexture> ().shader = Shader.Find (CommonBaseDefine.Alpha8Shader);
            m_icon.GetComponent<UITexture>().pivot = UIWidget.Pivot.Center;            

            // Keeps only z: a local position of (12, -4, -2) becomes (0, 0, -2), and ShowIcon
            // later sets y per icon kind.
            m_icon_trans.localPosition = Vector3.Scale(m_icon_trans.localPosition, new Vector3(0.0f, 0f, 1f));
            // Registers this object as the receiver of the loader's load-over message.
            m_icon.GetComponent<QMUITextureLoader>().m_loadOverMsgReciver = gameObject;
            m_icon.GetComponent<QMUITextureLoader>().LoadOverMessage = CommonBaseDefine.LoadCompegteMessage;
        }
    }

    /// <summary>
    /// Builds a new tuple of the current type, id and check mode on each read.
    /// </summary>
    public TupleClass<ECONOMY_RESOURCE_TYPE, int, CheckType> Attributes
    {
        get
        {
            return new TupleClass<ECONOMY_RESOURCE_TYPE, int, CheckType>(this.m_resourceType, this.m_id, this.m_checkType);
        }
    }

    /// <summary>
    /// Prop, equipment and hero types need a non-zero id; with id 0 the call changes nothing except
    /// clearing mSoldier, and the previous icon stays. Any other type is accepted even with id 0.
    /// </summary>
    public void Init(ECONOMY_RESOURCE_TYPE rType, int rID, CheckType cType)
    {
        mSoldier = null;
        if (IfOtherResource(rType) || rID != 0)
        {
            // The fields are assigned before the shard checks, because IfHeroChip and IfEquipChip
            // read m_resourceType and m_id rather than the arguments.
            m_resourceType = rType;
            m_id = rID;
            m_checkType = cType;
            // Heroes and hero-shard props load detail textures; equipment, equipment or jewelry
            // shard props and jewelry load alpha textures; everything else loads low textures.
            if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HEROINFO || IfHeroChip())
            {
                mIconLoadResourceType = ResourceType.TextureDetail;
            }
            else if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIPMENT || IfEquipChip() || m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_JEWELRY)
            {
                mIconLoadResourceType = ResourceType.TextureAlpha;
            }
            else
            {
                mIconLoadResourceType = ResourceType.TextureLow;
            }
            Show();
        }
    }


    /// <summary>
    /// mSoldier is assigned after the inner Init, since that call clears it first.
    /// </summary>
    public void Init(Hero soldier, CheckType cType)
    {
        Init(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HEROINFO, soldier.ConfigId(), cType);
        mSoldier = soldier;
    }

    /// <summary>
    /// Passed on as the source screen when a prop or hero preview opens.
    /// </summary>
    public void SetScreenSourceType(SCREEN_TYPE type)
    {
        mScreenSourceType = type;
    }

    /// <summary>
    /// False only for prop, equipment and hero info; jewelry counts as another resource here, so it
    /// is accepted with id 0.
    /// </summary>
    private bool IfOtherResource(ECONOMY_RESOURCE_TYPE rType)
    {
        bool result = true;
        if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP || rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIPMENT || rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HEROINFO)
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// True only for a prop whose config exists and is a hero shard; a missing config gives false.
    /// </summary>
    private bool IfHeroChip()
    {
        bool result = false;
        if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP)
        {
            PropConfig pc = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_id);
            if (pc != null && pc.Type == PROP_TYPE.PROP_TYPE_HEROSHARD)
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// True for a prop whose config is an equipment shard or a jewelry shard.
    /// </summary>
    private bool IfEquipChip()
    {
        bool result = false;
        if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP)
        {
            PropConfig pc = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_id);
            if (pc != null)
            {
                if (pc.Type == PROP_TYPE.PROP_TYPE_EQUIPSHARD || pc.Type == PROP_TYPE.PROP_TYPE_JEWERLYSHARD)
                {
                    result = true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Running InitSelf here covers Init being called before Awake, which Unity delays until an
    /// inactive object becomes active.
    /// </summary>
    private void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        if (m_qua != null)
        {
            ShowQua();
        }
        if (m_icon != null)
        {
            ShowIcon();
        }
        if (m_tag != null || mAccChipTag != null)
        {
            SetTagState();
        }
    }

    private void ShowQua()
    {
        if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP)
        {
            ShowPropQua();
        }
        else if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIPMENT)
        {
            ShowEquipQua();
        }
        else if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HEROINFO)
        {
            ShowHeroQua();
        }
        else if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_JEWELRY)
        {
            ShowPosyQua();
        }
        else
        {
            ShowOtherResourcesQua();
        }
    }

    /// <summary>
    /// Equipment shards and hero shards show one quality above their configured quality; jewelry
    /// shards keep theirs.
    /// </summary>
    private void ShowPropQua()
    {
        PropConfig pc = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_id);
        ITEM_QUALITY quality = pc.Quality;
        if (pc.Type == PROP_TYPE.PROP_TYPE_EQUIPSHARD || pc.Type == PROP_TYPE.PROP_TYPE_HEROSHARD)
        {
            quality = GameUtility.GetUpgradedQuality(quality);
        }
        QMNGUITools.SetItemQuality(m_qua.GetComponent<UISprite>(), quality);
    }

    private void ShowEquipQua()
    {
        EquipConfig ec = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_id);
        ITEM_QUALITY quality = ec.Quality;
        QMNGUITools.SetItemQuality(m_qua.GetComponent<UISprite>(), quality);
    }

    /// <summary>
    /// Heroes use a hero background sprite chosen by quality instead of the item frame.
    /// </summary>
    private void ShowHeroQua()
    {
        QMHeroUnlockConfig unlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(m_id);
        HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(unlockConfig.iHero_quality);
        QMNGUITools.SetHeroBackByQuality(m_qua.GetComponent<UISprite>(), quality);
    }

    private void ShowPosyQua()
    {
        QMInscriptionsConfig configInfo = QMConfigCenter.Instance.PosyConfigManager.GetConfig(m_id);
        ITEM_QUALITY q = ConfigTypeConverter.ConvertItemQuality(configInfo.iQuality);
        QMNGUITools.SetItemQuality(m_qua.GetComponent<UISprite>(), q);
    }

    /// <summary>
    /// Every other resource type always shows the white frame.
    /// </summary>
    private void ShowOtherResourcesQua()
    {
        QMNGUITools.SetItemQuality(m_qua.GetComponent<UISprite>(), ITEM_QUALITY.ITEM_QUALITY_WHITE);
    }

    /// <summary>
    /// A zero-duration alpha tween hides the previous icon at once while the new texture loads.
    /// </summary>
    private void ShowIcon()
    {
        TweenAlpha.Begin(m_icon.gameObject, 0f, 0f);
        Vector3 pos = m_icon_trans.localPosition;
        if (mIconLoadResourceType == ResourceType.TextureDetail)
        {
            // Detail hero textures sit 5 units lower; all others are centered at y 0.
            pos.y = -5f;
        }
        else
        {
            pos.y = 0f;
        }
        m_icon_trans.localPosition = pos;
        if (mIconLoadResourceType == ResourceType.TextureDetail)
        {
            // Hero textures shrink the parent to 66% of the base scale, so a base of (1.2, 1.2, 1)
            // becomes (0.792, 0.792, 1); jewelry uses 75%. Jewelry shard props are props, so they
            // keep the base scale.
            Vector3 heroBackgroundScale = new Vector3(0.66f, 0.66f, 1f);
            m_icon_trans.parent.localScale = Vector3.Scale(mPropIconScale, heroBackgroundScale);
        }
        else if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_JEWELRY)
        {
            Vector3 HeroBackgroundScale = new Vector3(0.75f, 0.75f, 1f);
            m_icon_trans.parent.localScale = Vector3.Scale(mPropIconScale, HeroBackgroundScale);
        }
        else
        {
            m_icon_trans.parent.localScale = mPropIconScale;
        }
        string iconName = GetIconName();
        if (mIconLoadResourceType == ResourceType.TextureDetail)
        {
            // Hero icons pass extra detail arguments to the loader; every other icon loads at unit
            // scale.
            m_icon.GetComponent<QMUITextureLoader>().StartLoad(mIconLoadResourceType, iconName, ResourceType.TextureDetail, CommonBaseDefine.HeroIconLight);
        }
        else
        {
            m_icon.GetComponent<QMUITextureLoader>().StartLoad(mIconLoadResourceType, iconName, Vector3.one);
        }
    }

    /// <summary>
    /// Takes the icon name from the matching config table; hero and jewelry configs store it as
    /// bytes and are converted to a string. A missing config, an unlisted type or either tower
    /// experience type leaves the path empty, which logs an error naming the type and id and
    /// returns the empty string.
    /// </summary>
    public string GetIconName()
    {
        string path = string.Empty;
        if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP)
        {
            PropConfig pc = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_id);
            if (pc != null)
            {
                path = pc.Icon;
            }
        }
        else if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIPMENT)
        {
            EquipConfig ec = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_id);
            if (ec != null)
            {
                path = ec.Icon;
            }
        }
        else if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HEROINFO)
        {
            QMHeroUnlockConfig unlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(m_id);
            if (unlockConfig != null)
            {
                path = CommonTools.GetStringFromByteArr(unlockConfig.szHero_icon);
            }
        }
        else if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_JEWELRY)
        {
            QMInscriptionsConfig jc = QMConfigCenter.Instance.PosyConfigManager.GetConfig(m_id);
            if (jc != null)
            {
                path = CommonTools.GetStringFromByteArr(jc.szIcon);
            }
        }
        else
        {
            switch (m_resourceType)
            {
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TOWER_EXP:

                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SET_TOWER_EXP:
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_JINYU:
                    path = CommonBaseDefine.KeyResourceColdKeyIcon;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_XIJING:
                    path = CommonBaseDefine.KeyResourceGoldIcon;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HONGJING:
                    path = CommonBaseDefine.KeyResourceKillCoinIcon;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TICKET:
                    path = CommonBaseDefine.KeyResourceTicketIcon;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PVP:
            		path = CommonBaseDefine.KeyResourcePvpIcon;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_ARENETIC:
                    path = CommonBaseDefine.KeyResourceArenaCoinIcon;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_CHARGE_COIN:
                    path = CommonBaseDefine.KeyResourceRechargeCoinIcon;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_LEVAL_UP_CARD:
                    path = CommonBaseDefine.KeyResourceLevelUpCardIcon;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_GUILD_BUSINESS:
                    path = CommonBaseDefine.KeyResourceGuildCoin;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_BOXCOIN:
                    path = CommonBaseDefine.KeyResourceBoxCoin;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HONOR:
                    path = CommonBaseDefine.KeyResourceHonorIcon;
                    break;


            }

        }
        if (string.IsNullOrEmpty(path))
        {
            UnityMiddleWare.LogError("[icon预设]没有[" + m_resourceType 
                + "]寻找到id为[" + m_id
                + "]的项对应的Icon域");        
        }
        return path;
    }

    /// <summary>
    /// Nothing in this class calls it; the loader was given this object as the receiver of its
    /// load-over message.
    /// </summary>
    private void OnIconLoadFinish()
    {    
        TweenAlpha.Begin(m_icon.gameObject, 0f, 1f);
    }

    /// <summary>
    /// Among props, equipment shards, hero shards and reforge items light m_tag, jewelry shards
    /// light mAccChipTag, and every other prop turns both off; non-prop resources turn both off
    /// too.
    /// </summary>
    private void SetTagState()
    {
        if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP)
        {
            PropConfig pc = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_id);
            PROP_TYPE type = pc.Type;
            if (type == PROP_TYPE.PROP_TYPE_EQUIPSHARD
                || type == PROP_TYPE.PROP_TYPE_HEROSHARD
                || type == PROP_TYPE.PROP_TYPE_EQUIP_REFORGE_ITEM)
            {
                if (m_tag != null)
                {
                    m_tag.SetActive (true);
                }
                if (mAccChipTag != null)
                {
                    mAccChipTag.SetActive (false);
                }
            }            
            else if (type == PROP_TYPE.PROP_TYPE_JEWERLYSHARD)
            {
                if (m_tag != null)
                {
                    m_tag.SetActive (false);
                }
                if (mAccChipTag != null)
                {
                    mAccChipTag.SetActive (true);
                }
            }
            else
            {
                if (m_tag != null)
                {
                    m_tag.SetActive (false); 
                }
                if (mAccChipTag != null)
                {
                    mAccChipTag.SetActive (false);
                }               
            }
        }
        else
        {
            if (m_tag != null)
            {
                m_tag.SetActive (false);  
            }
            if (mAccChipTag != null)
            {
                mAccChipTag.SetActive (false);
            }    
        }
    }

    void OnClick()
    {
        // Clicks are ignored while a level is loading.
        if (FeatureSwitches.GetInstance().IsLoadingLevel())
        {
            return;
        }
        if (m_checkType != CheckType.NOT_NEED_CHECK)
        {
            ClickThisItem();
        }
    }

    //点击当前这个东西，弹出详细说界面(预览界面用)
    public void ClickThisItem()
    {
        //查看来源(来源界面)
        if (m_checkType == CheckType.SOURCE)
        {
            // The screen is switched first, so the page object exists when it is fetched and
            // initialized.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MENU, SCREEN_TYPE.SCREEN_GET_SOURCE);
            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_GET_SOURCE);
            if (obj != null)
            {
                // A hero that can be upgraded to orange shows the sources of its purple form
                // instead, with no Hero object passed.
                if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HEROINFO && QMConfigCenter.Instance.HerosUpToOrangeConfigManager.CheckIfUpTo(m_id))
                {
                    int toId = QMConfigCenter.Instance.HerosUpToOrangeConfigManager.GetPurpleHeroID(m_id);
                    obj.GetComponent<ItemSourceScreen>().Init(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HEROINFO, toId, null);
                }
                else
                {
                    obj.GetComponent<ItemSourceScreen>().Init(m_resourceType, m_id, mSoldier);
                }                
            }
            return;
        }
        
        // Jewelry and other resource types do nothing on click.
        if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP)
        {
            PropClick();
        }
        else if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIPMENT)
        {
            EquipClick();
        }
        else if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HEROINFO)
        {
            HeroClick();
        }
    }

    private void PropClick()
    {
        PropConfig pc = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_id);
        // Drop box props show their contents; every other prop opens the item detail screen.
        if (pc.UseType == QMFuncType.PROP_DROPBOX)
        {
            ShowChestDetail();
        }
        else
        {
            ShowCommonOrChipDetail();
        }
    }

    private void EquipClick()
    {
        EquipConfig ec = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_id);
        // Jewelry configs are told apart by their runtime type and open the jewelry detail screen;
        // other equipment opens the equipment info screen, both in preview mode.
        if (ec is JewelryConfig)
        {
            JewelryItem2 equipData = new JewelryItem2(m_id);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MENU, SCREEN_TYPE.SCREEN_EQUIP_DETAIL);
            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_EQUIP_DETAIL);
            obj.GetComponent<JewelryDetail>().InitDetail(equipData, DetailMode.Preview);
        }
        else
        {
            NormalEquipment equipData = new NormalEquipment(m_id);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MENU, SCREEN_TYPE.SCREEN_EQUIP_INFO);
            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_EQUIP_INFO);
            obj.GetComponent<EquipDetail>().InitDetail(equipData, DetailMode.Preview);
        }
    }

    private void HeroClick()
    {
        ShowHeroDetail();
    }

    private void OtherResourcesClick()
    {
    }

    private void ShowChestDetail()
    {
        List<SingleDropInfo> list = GetDropListOfChest();
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MENU, SCREEN_TYPE.SCREEN_GET_DROP_ITEM);
        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_GET_DROP_ITEM);
        // The same localized text id is used for both title strings.
        obj.GetComponent<ItemGetScreen>().ChangeTitleAndInitWithoutEffect(list, LocalizedText2.GetTextById(15417), LocalizedText2.GetTextById(15417), null);
    }

    private List<SingleDropInfo> GetDropListOfChest()
    {
        List<SingleDropInfo> list = new List<SingleDropInfo>();
        PropConfig pc = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_id);

        if (pc != null)
        {
            // The prop's use parameter is the reward box id; if either config is missing, an empty
            // list is returned.
            int chestID = pc.UseParam;
            QMRewardBoxConfig chestConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(chestID);
            if (chestConfig != null)
            {
                QMRewardBoxItem[] items = chestConfig.astRewardBoxItemList;
                // Copies the first iRewardBoxItemCount entries: a count of 3 yields three drop
                // infos holding each entry's type, item id and amount.
                for (int i = 0; i < chestConfig.iRewardBoxItemCount; i++)
                {
                    SingleDropInfo tmpInfo = new SingleDropInfo();
                    tmpInfo.iDropType = items[i].iType;
                    tmpInfo.iDropID = items[i].iItemId;
                    tmpInfo.iDropAmt = items[i].iItemCount;
                    list.Add(tmpInfo);
                }
            }
        }
        return list;
    }

    private void ShowCommonOrChipDetail()
    {
        // Builds a fresh prop item from the id and passes the stored source screen to the detail
        // page.
        PropItem propInfo = new PropItem(m_id);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MENU, SCREEN_TYPE.SCREEN_ITEM_DETAIL);
        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ITEM_DETAIL);
        obj.GetComponent<ItemDetailScreen>().SetPreViewPropInfo(propInfo);
        obj.GetComponent<ItemDetailScreen>().SetFromScreen(mScreenSourceType);
    }

    private void ShowHeroDetail()
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MENU, SCREEN_TYPE.SCREEN_HERO_INFO);
        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_HERO_INFO);
        // A prop resolves its hero through its use parameter, and any other type uses the id
        // directly.
        HeroConfig hc = null;
        if (m_resourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP)
        {
            PropConfig pc = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_id);
            hc = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(pc.UseParam);
        }
        else
        {
            hc = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(m_id);
        }

        // The detail page gets a new Hero built from the config's soldier id rather than mSoldier.
        Hero soldier = new Hero(hc.SoldierID);
        if (obj != null)
        {
            obj.GetComponent<HeroDetailUI>().Init(soldier, false);
            obj.GetComponent<HeroDetailUI>().SetSourceType(mScreenSourceType);
        }
    }
}
