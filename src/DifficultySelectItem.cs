// 关卡难度选择item

using UnityEngine;
using System.Reflection;
using Battle2;
using Display;

/// <summary>
/// One difficulty entry for a small level. SetID loads the level's config and builds the view. The
/// player's main role level compared with iINeededLevel decides the colour or gray atlas, the name
/// text and whether the energy cost is shown. iMode chooses the icon and the name. OnClick, the
/// message name NGUI sends when an object is clicked, forwards the small level id to the onClick
/// delegate.
/// </summary>
[Obfuscation(Exclude = true)]
public class DifficultySelectItem : MonoBehaviour
{
    public UISprite m_bg;
    public UISprite m_pattern;
    public UISprite m_icon;
    public UIAtlas m_atlasColor;
    public UIAtlas m_atlasGray;
    public QMUILabelExtend m_name;
    /// <summary>
    /// Shown only when the level is unlocked. Its count label then shows text 202011 followed by
    /// the energy cost.
    /// </summary>
    public GameObject mEngyCostInfos_go;

    private int mSmallLevId;
    /// <summary>
    /// Filled by SetID. Every view method reads it, so SetID must run first.
    /// </summary>
    private GameConfig.QMSmallLevelConfig m_config;
    public delegate void VoidDelegate(int id);
    public VoidDelegate onClick;

    public void SetID(int smallLevId)
    {
        mSmallLevId = smallLevId;
        m_config = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(smallLevId);
        BuildView();
    }

    private void BuildView()
    {
        SetIcon();
        SetName();
        mEngyCostInfos_go.SetActive(IfUnLock());//当人物等级大于等于关卡难度需求等级的时候
        // activeSelf reflects the flag set on the line above, so the cost text is filled only for
        // unlocked levels.
        if (mEngyCostInfos_go.activeSelf)
        {
            string engyStr = new LocalizedText2(m_config.iIExpendPower.ToString(), ColorTag.Tone9).GetText();
            mEngyCostInfos_go.transform.FindChild(UiPathConfig.PATH_BIGLEV_COUNT).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(202011) + engyStr);
        }
    }

    private void SetIcon()
    {
        SetCorrectAtlas();
        SetSprite();
    }

    /// <summary>
    /// All three sprites share one atlas, colour when unlocked and gray when locked. SetSprite then
    /// picks the sprite name inside that atlas.
    /// </summary>
    private void SetCorrectAtlas()
    {
        UIAtlas atlas = null;
        if (IfUnLock())
        {
            atlas = m_atlasColor;
        }
        else
        {
            atlas = m_atlasGray;
        }

        m_bg.atlas = atlas;
        m_pattern.atlas = atlas;
        m_icon.atlas = atlas;
    }

    private void SetSprite()
    {
        string spriteName = string.Empty;

        // Modes 3801, 3802, 3803, 3805 and 3806 each map to a sprite. Any other mode, 3804
        // included, leaves the sprite name empty.
        if (m_config.iMode == 3801)
        {
            spriteName = UiPathConfig.PATH_BIGLEV_ENASY;
        }
        else if (m_config.iMode == 3802)
        {
           spriteName = UiPathConfig.PATH_BIGLEV_COMMON;
        }
        else if (m_config.iMode == 3803)
        {
            spriteName = UiPathConfig.PATH_BIGLEV_DIFF;
        }
        else if(m_config.iMode == 3805)
        {
            spriteName = UiPathConfig.PATH_BIGLEV_ONLINE;
        }
        else if(m_config.iMode == 3806)
        {
            spriteName = UiPathConfig.PATH_BIGLEV_HELL;
        }

        m_icon.spriteName = spriteName;
        // Resizes the icon to the native pixel size of the chosen sprite.
        m_icon.MakePixelPerfect();
    }

    private void SetName()
    {
        string mStr = string.Empty;
        // Each mapped mode joins text 202013 with its menu name. An unmapped mode leaves the
        // string empty before it is coloured.
        if (m_config.iMode == 3801)
        {
            mStr = LocalizedText2.GetTextById(202013) + QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(TextForMatType.BigLevelMenuEasy);
        }
        else if (m_config.iMode == 3802)
        {
            mStr = LocalizedText2.GetTextById(202013) + QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(TextForMatType.BigLevelMenuNormal);
        }
        else if (m_config.iMode == 3803)
        {
            mStr = LocalizedText2.GetTextById(202013) + QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(TextForMatType.BigLevelMenuBrutal);
        }
        else if(m_config.iMode == 3805)
        {
            mStr = LocalizedText2.GetTextById(202013) + QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(TextForMatType.BigLevelMenuOnline);
        }
        else if(m_config.iMode == 3806)
        {
            mStr = LocalizedText2.GetTextById(202013) + QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(TextForMatType.BigLevelMenuHell);
        }

        mStr = LocalizedText2.ApplyColor(mStr, GetNameColor());

        // A locked level replaces the whole name with text 13271 showing iINeededLevel. For
        // example, needed 30 with player level 25 shows the requirement instead of the mode name.
        if (!IfUnLock())
        {
            mStr = LocalizedText2.GetTextByIdColoredFormat(13271, ColorTag.Tone33, m_config.iINeededLevel);
        }

        m_name.SetText(mStr);
    }

    //获取名称颜色
    private ColorTag GetNameColor()
    {
        // The locked colour Tone38 is applied in SetName but then overwritten by the requirement
        // text for locked levels.
        if (IfUnLock())
        {
            return ColorTag.Tone6;
        }
        return ColorTag.Tone38;
    }

    //是否解锁
    private bool IfUnLock()
    {
        // The comparison is inclusive. For example, needed level 20 with player level 20 counts as
        // unlocked.
        if (GameContext.GetInstance().GetUserData().GetMainRoleLevel() >= m_config.iINeededLevel)
        {
            return true;
        }

        return false;
    }

    private void OnClick()
    {
        // Without an assigned delegate the click does nothing. The id passed is the small level id
        // given to SetID.
        if(onClick != null)
        {
            onClick(mSmallLevId);
        }
    }
}
