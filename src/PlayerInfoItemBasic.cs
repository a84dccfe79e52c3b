/*
 * Provides shared display helpers for player info widgets. Each helper formats one value and
 * writes it to one widget, and does nothing when that widget reference is null, so a subclass can
 * leave fields unset for widgets it lacks. Nothing here assigns the protected fields, so callers
 * must set them before use.
 */
using UnityEngine;
using Display;
using Traps;


[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class PlayerInfoItemBasic : MonoBehaviour
{
    protected QMUILabelExtend mLev_label;
    protected QMUILabelExtend mNick_label;
    protected QMUITextureLoader mHeadIcon_texLoader;
    protected HeadIconBgHandler mHeadIconBg_handler;
    protected QMUILabelExtend mFightValue_label;
    protected UISpriteNumberGroup mFightValue_numberGroup;
    protected QMUILabelExtend mSocietyName_label;

    protected void ShowHeadIcon(int iconIndex)
    {
        string headIconSpriteName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(iconIndex);
        if (mHeadIcon_texLoader != null)
        {
            // If the configured icon cannot be loaded, the default portrait is passed as the
            // fallback texture.
            mHeadIcon_texLoader.StartLoad(ResourceType.TextureDetail, headIconSpriteName, ResourceType.TextureDetail, StringKeysArena.DEFAULT_PORTRAIT);
        }
    }

    protected void ShowHeadIconBg(int vipLev)
    {
        if (mHeadIconBg_handler != null)
        {
            mHeadIconBg_handler.Show(vipLev);
        }
    }

    protected void ShowPlayerLevel(string ex, int level)
    {
        if (mLev_label != null)
        {
            // The prefix is joined directly to the number, for example "Lv." and 12 give "Lv.12".
            mLev_label.SetText(ex + level.ToString());
        }
    }

    protected void ShowNick(string name, ColorTag nameColor)
    {
        if (mNick_label != null)
        {
            name = new LocalizedText2(name, nameColor).GetText();
            mNick_label.SetText(name);
        }
    }

    /// <summary>
    /// Either of the two widgets, or both, may be present. Each present one gets the same decimal
    /// text.
    /// </summary>
    protected void ShowFightValue(int fightValue)
    {
        if (mFightValue_label != null)
        {
            mFightValue_label.SetText(fightValue.ToString());
        }
        if (mFightValue_numberGroup != null)
        {
            mFightValue_numberGroup.Text = fightValue.ToString();
        }
    }

    protected void ShowSocietyName(string societyName)
    {
        if (mSocietyName_label != null)
        {
            mSocietyName_label.SetText(societyName);
        }
    }
}
