/*
 * Maps game enums (resource types, item and hero qualities, and QMColorType) to NGUI sprite names,
 * ColorTag text tones and Color32 outline colors, and applies them to UISprite and label widgets.
 * The two SetAtlasAndSprite overloads load an atlas prefab from Resources, trying the bare name
 * and then the name plus the atlas suffix, attach its UIAtlas to a sprite, and set the atlas
 * material's shader. The resource-level helpers (GetEffectColor, GetResourceName, GetFontColor,
 * SetItemNameWithColorAndEffect) fetch a config record from QMConfigCenter.Instance by type and
 * id, read its quality, and pass it to the per-quality mappers in this class. All members are
 * static and keep no state between calls, so the config center must be ready before the lookup
 * helpers run. Two text helpers estimate label geometry: a summed character width and the position
 * of a label's last character.
 */
using UnityEngine;
using GameConfig;
using Display;

/// <summary>
/// NGUI工具类
/// 
/// 对NGUI的操作集合,主要是对UISprite的操作;.
/// </summary>
public class QMNGUITools
{
    public const string DefaultHeroBigIcon = "DefaultHeroBigIcon";

    //图集后缀名,
    private const string ATLAS_SUF = "_atlas";

    /// <summary>
    /// 获取资源类型图片名称.
    /// </summary>
    /// <returns><c>RETURN s TRING</c>.</returns>
    /// <param name="type">Type.</param>
    public static string GetResourceIconName(enResourceType type)
    {
        // Starts empty and is returned unchanged for any enResourceType without a case below, so
        // callers get "" rather than a sprite name for unmapped currencies.
        string resourceIconName = string.Empty;
        switch (type)
        {
            case (enResourceType.Gold):
                {
                    resourceIconName = "currency_save01";
                    break;
                }
            case (enResourceType.CouricYuanbao):
                {
                    resourceIconName = "currency_diamond";
                    break;
                }
            case (enResourceType.Yuanbao):
                {
                    resourceIconName = "currency_save02";
                    break;
                }
            case (enResourceType.Voucher):
                {
                    resourceIconName = "currency_ticket";
                    break;
                }
        }
        return resourceIconName;
    }


    /// <summary> 设置图集及精灵. </summary>
    /// <param name="atlas_name"> 图集名称.(请带上后缀) </param>
    /// <param name="sprite"> 设置对象为NULL. </param>
    public static void SetAtlasAndSprite(string atlas_name, UISprite sprite)
    {
        // A null target is logged and the method returns before any Resources.Load, so nothing is
        // loaded for it.
        if (sprite == null)
        {
            UnityMiddleWare.LogError("sprite为NULL！");
            return;
        }

        // The exact name is tried first and the suffixed name second, so a caller may pass "hero"
        // or "hero_atlas": "hero" loads that asset if it exists, otherwise "hero" + "_atlas". The
        // "as GameObject" cast also yields null when the asset exists but is not a GameObject,
        // which takes the same fallback path.
        GameObject prefabAtlas = Resources.Load(atlas_name) as GameObject;
        if (null == prefabAtlas)
        {
            prefabAtlas = Resources.Load(atlas_name + ATLAS_SUF) as GameObject;
            if (null == prefabAtlas)
            {
                UnityMiddleWare.LogError("设置图集失败，没找到：" + atlas_name + " 或 " + atlas_name + ATLAS_SUF);
                return;
            }
        }

        // The prefab must carry a UIAtlas component; a prefab without one is logged and the sprite
        // is left untouched.
        UIAtlas ngui_atlas = prefabAtlas.GetComponent<UIAtlas>();
        if (null == ngui_atlas)
        {
            UnityMiddleWare.LogError("未找到图集组件");
            return;
        }

        // This overload takes no sprite name, so once the atlas is set the sprite shows whichever
        // sprite the atlas lists first.
        sprite.atlas = ngui_atlas;
        if (ngui_atlas.spriteList.Count > 0)
        {
            sprite.spriteName = ngui_atlas.spriteList[0].name;
        }
        else
        {
            // An atlas with an empty sprite list is logged by name, but the atlas stays assigned
            // and the steps below still run, leaving spriteName as it was.
            UnityMiddleWare.LogError("图集：" + ngui_atlas.name);
        }
        // Simple type plus MakePixelPerfect sizes the widget to the chosen sprite's native pixel
        // size, replacing any sliced or tiled setup.
        sprite.type = UISprite.Type.Simple;
        sprite.MakePixelPerfect();

        // The shader is set on the atlas's sprite material, not on this widget, so the change
        // reaches every widget drawn from this atlas; it is assigned only when it differs.
        Shader shader = Shader.Find("Unlit/Transparent Colored");

        if (shader != sprite.atlas.spriteMaterial.shader)
        {
            sprite.atlas.spriteMaterial.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }

    /// <summary> 设置图集及精灵. </summary>
    /// <param name="atlas_name"> 图集名称.(请带上后缀) </param>
    /// <param name="spriteName"> 设置精灵名称. </param>
    /// <param name="scale"> 设置缩放比例. </param>
    /// <param name="uisprite"> 设置对象为NULL. </param>
    public static void SetAtlasAndSprite(string atlas_name, string spriteName, Vector3 scale, UISprite uisprite)
    {
        // Same null guard and atlas loading as the overload above; only the sprite name and the
        // scaling step differ.
        if (uisprite == null)
        {
            UnityMiddleWare.LogError("sprite为NULL！");
            return;
        }

        GameObject prefabAtlas = Resources.Load(atlas_name) as GameObject;
        if (null == prefabAtlas)
        {
            prefabAtlas = Resources.Load(atlas_name + ATLAS_SUF) as GameObject;
            if (null == prefabAtlas)
            {
                UnityMiddleWare.LogError("设置图集失败，没找到：" + atlas_name + " 或 " + atlas_name + ATLAS_SUF);
                return;
            }
        }

        UIAtlas ngui_atlas = prefabAtlas.GetComponent<UIAtlas>();
        if (null == ngui_atlas)
        {
            UnityMiddleWare.LogError("未找到图集组件");
            return;
        }

        // MakePixelPerfect can move the transform, so the local position is saved here and
        // restored once sizing and scaling are done.
        Vector3 localPosition = uisprite.transform.localPosition;
        uisprite.atlas = ngui_atlas;
        // The caller's sprite name is used as given; it is not checked against the atlas's sprite
        // list.
        uisprite.spriteName = spriteName;
        uisprite.type = UISprite.Type.Simple;
        uisprite.MakePixelPerfect();
        // Only scale.x is used, as a uniform factor on the current localScale: with scale (0.5, 2,
        // 1) and localScale (1, 1, 1) the result is (0.5, 0.5, 0.5). Because it multiplies
        // whatever scale is already there, two calls with 0.5 give 0.25.
        uisprite.transform.localScale *= scale.x;
        uisprite.transform.localPosition = localPosition;

        // As in the first overload, this changes the atlas-wide material shader only when it
        // differs.
        Shader shader = Shader.Find("Unlit/Transparent Colored");

        if (shader != uisprite.atlas.spriteMaterial.shader)
        {
            uisprite.atlas.spriteMaterial.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }

    /// <summary>
    /// 获取按品质显示颜色文字.
    /// </summary>
    /// <returns>字体颜色.</returns>
    /// <param name="itemQuality">道具品质</param>
    public static ColorTag GetFontColorByQuality(ITEM_QUALITY itemQuality)
    {
        // Tone1 is the result for any quality with no case below, such as EQUIP_QUALITY_INVALID_0
        // or ITEM_QUALITY_RED_3.
        ColorTag colorGet = ColorTag.Tone1;
        switch (itemQuality)
        {
            // Each case pairs an EQUIP_ value with an ITEM_ value whose suffix number differs
            // (equip WHITE_2 with item WHITE_3); GetEquipQualityEffectColor uses the same pairs,
            // so a new quality added here should be added there as well.
            case (ITEM_QUALITY.EQUIP_QUALITY_WHITE_2):
            case (ITEM_QUALITY.ITEM_QUALITY_WHITE_3):
                {
                    colorGet = ColorTag.Tone28;
                    break;
                }
            case (ITEM_QUALITY.EQUIP_QUALITY_GREEN_2):
            case (ITEM_QUALITY.ITEM_QUALITY_GREEN_3):
                {
                    colorGet = ColorTag.Tone25;
                    break;
                }
            case (ITEM_QUALITY.EQUIP_QUALITY_PURPLE_2):
            case (ITEM_QUALITY.ITEM_QUALITY_PURPLE_3):
                {
                    colorGet = ColorTag.Tone31;
                    break;
                }
            // This pair maps to Tone1, the same tone as the default.
            case (ITEM_QUALITY.EQUIP_QUALITY_WHITE_1):
            case (ITEM_QUALITY.ITEM_QUALITY_WHITE_2):
                {
                    colorGet = ColorTag.Tone1;
                    break;
                }
            case (ITEM_QUALITY.EQUIP_QUALITY_ORANGE_1):
            case (ITEM_QUALITY.ITEM_QUALITY_ORANGE_3):
                {
                    colorGet = ColorTag.Tone3;
                    break;
                }
            // Only the equipment red value has a case; the item red value falls through to the
            // default.
            case (ITEM_QUALITY.EQUIP_QUALITY_RED_1):
                {
                    colorGet = ColorTag.Tone36;
                    break;
                }
        }

        return colorGet;
    }

    /// <summary>
    /// 设置道具品质.
    /// </summary>
    /// <param name="sprite">NGUI精灵.</param>
    /// <param name="equipQuality">装备品质.</param>
    public static void SetItemQuality(UISprite sprite,
                                      ITEM_QUALITY equipQuality)
    {
        // A null sprite is only logged; no sprite name is set.
        if (sprite != null)
        {
            // "quality_white" is the starting value, so a quality that reaches the default branch
            // below keeps the white frame after the log message.
            string background_quality = "quality_white";
            switch (equipQuality)
            {
                // The invalid quality gets its own gray frame rather than the white default.
                case (ITEM_QUALITY.EQUIP_QUALITY_INVALID_0):
                    {
                        background_quality = "quality_gray";
                        break;
                    }

                case (ITEM_QUALITY.EQUIP_QUALITY_WHITE_1):
                case (ITEM_QUALITY.ITEM_QUALITY_WHITE_2):
                    {
                        background_quality = "quality_white";
                        break;
                    }
                case (ITEM_QUALITY.EQUIP_QUALITY_PURPLE_2):
                case (ITEM_QUALITY.ITEM_QUALITY_PURPLE_3):
                    {
                        background_quality = "quality_purple";
                        break;
                    }
                case (ITEM_QUALITY.EQUIP_QUALITY_GREEN_2):
                case (ITEM_QUALITY.ITEM_QUALITY_GREEN_3):
                    {
                        background_quality = "quality_green";
                        break;
                    }
                // Unlike the color mappers in this class, this switch also handles
                // ITEM_QUALITY_RED_3.
                case (ITEM_QUALITY.EQUIP_QUALITY_RED_1):
                case (ITEM_QUALITY.ITEM_QUALITY_RED_3):
                    {
                        background_quality = "quality_red";
                        break;
                    }
                case (ITEM_QUALITY.EQUIP_QUALITY_ORANGE_1):
                case (ITEM_QUALITY.ITEM_QUALITY_ORANGE_3):
                    {
                        background_quality = "quality_orange";
                        break;
                    }
                // ITEM_WHITE_3 and EQUIP_WHITE_2 both use the darker white frame, the same pairing
                // the color mappers apply to these two values.
                case (ITEM_QUALITY.ITEM_QUALITY_WHITE_3):
                    {
                        background_quality = "quality_white_dark";
                        break;
                    }
                case (ITEM_QUALITY.EQUIP_QUALITY_WHITE_2):
                    {
                        background_quality = "quality_white_dark";
                        break;
                    }
                // Unknown qualities go to the normal log, not the error log, and keep the white
                // frame.
                default:
                    {
                        UnityMiddleWare.Log("不存在该品质:" + equipQuality);
                        break;
                    }
            }

            sprite.spriteName = background_quality;
        }
        else
        {
            UnityMiddleWare.LogError("异常ｌ！sprite为null");
        }
    }

    /// <summary>
    /// 获取文字的宽度.
    /// </summary>
    /// <returns>The text width.</returns>
    /// <param name="text">Text.</param>
    /// <param name="font">Font.</param>
    public static int GetTextWidth(string text, UIFont font)
    {
        // Empty or null text, or a null font, returns 0 before the dynamic font is touched.
        if (string.IsNullOrEmpty(text) || null == font)
        {
            return 0;
        }

        // The result is the sum of per-character widths; kerning and letter spacing are not added.
        int width = 0;
        char[] arr = text.ToCharArray();
        CharacterInfo charinfo;
        font.dynamicFont.RequestCharactersInTexture(text, font.dynamicFontSize, font.dynamicFontStyle);

        for (int i = 0; i < arr.Length; i++)
        {
            // Uses the font's dynamic font settings; a bitmap-only UIFont has no dynamicFont, so
            // this call throws for it. The characters are requested into the dynamic font texture
            // before the loop, so each one reports its size here.
            if (font.dynamicFont.GetCharacterInfo(arr[i], out charinfo, font.dynamicFontSize, font.dynamicFontStyle))
            {
                // Each width is rounded before it is added, so two characters of width 7.4 give 7
                // + 7 = 14, not 15. A character whose info lookup fails adds nothing.
                width += Mathf.RoundToInt(charinfo.width);
            }
        }
        return width;
    }


    /// <summary>
    /// 获取装备品质背后特效的颜色.
    /// </summary>
    /// <returns>颜色字段</returns>
    /// <param name="itemQuality">装备品质ID.</param>
    public static Color32 GetEquipQualityEffectColor(ITEM_QUALITY itemQuality)
    {
        // White is returned for any quality with no case, for example EQUIP_QUALITY_INVALID_0 or
        // ITEM_QUALITY_RED_3.
        Color32 qualityColorGet = Color.white;
        switch (itemQuality)
        {
            // The groupings match GetFontColorByQuality case for case, so a quality's text tone
            // and its effect color change together.
            case (ITEM_QUALITY.EQUIP_QUALITY_WHITE_2):
            case (ITEM_QUALITY.ITEM_QUALITY_WHITE_3):
                {
                    qualityColorGet = new Color32(30, 45, 111, 255);
                    break;
                }
            case (ITEM_QUALITY.EQUIP_QUALITY_GREEN_2):
            case (ITEM_QUALITY.ITEM_QUALITY_GREEN_3):
                {
                    qualityColorGet = new Color32(18, 70, 35, 255);
                    break;
                }
            case (ITEM_QUALITY.EQUIP_QUALITY_PURPLE_2):
            case (ITEM_QUALITY.ITEM_QUALITY_PURPLE_3):
                {
                    qualityColorGet = new Color32(47, 16, 113, 255);
                    break;
                }
            case (ITEM_QUALITY.EQUIP_QUALITY_WHITE_1):
            case (ITEM_QUALITY.ITEM_QUALITY_WHITE_2):
                {
                    qualityColorGet = new Color32(57, 41, 27, 255);
                    break;
                }
            case (ITEM_QUALITY.EQUIP_QUALITY_ORANGE_1):
            case (ITEM_QUALITY.ITEM_QUALITY_ORANGE_3):
                {
                    qualityColorGet = new Color32(126, 22, 22, 255);
                    break;
                }
            // Only the equipment red value is listed, as in GetFontColorByQuality.
            case (ITEM_QUALITY.EQUIP_QUALITY_RED_1):
                {
                    qualityColorGet = new Color32(69, 18, 15, 255);
                    break;
                }
        }

        return qualityColorGet;
    }

    /// <summary>
    /// 获取英雄品质背后特效的颜色.
    /// </summary>
    /// <returns>颜色字段</returns>
    /// <param name="quality">英雄品质ID.</param>
    public static Color32 GetHeroQualityEffectColor(HERO_QUALITY_TYPE quality)
    {
        // Each hero tier reuses an equipment effect color: green matches the equip green pair,
        // blue matches the equip WHITE_2 / item WHITE_3 pair, and purple, orange and red match
        // their equip counterparts. An unlisted tier returns white.
        Color32 qualityColorGet = Color.white;
        switch (quality)
        {
            case (HERO_QUALITY_TYPE.HERO_QUALITY_GREEN):
                {
                    qualityColorGet = new Color32(18, 70, 35, 255);
                    break;
                }
            case (HERO_QUALITY_TYPE.HERO_QUALITY_BLUE):
                {
                    qualityColorGet = new Color32(30, 45, 111, 255);
                    break;
                }
            case (HERO_QUALITY_TYPE.HERO_QUALITY_PURPLE):
                {
                    qualityColorGet = new Color32(47, 16, 113, 255);
                    break;
                }
            case (HERO_QUALITY_TYPE.HERO_QUALITY_ORANGE):
                {
                    qualityColorGet = new Color32(126, 22, 22, 255);
                    break;
                }
            case (HERO_QUALITY_TYPE.HERO_QUALITY_RED):
                {
                    qualityColorGet = new Color32(69, 18, 15, 255);
                    break;
                }
        }

        return qualityColorGet;
    }

    /// <summary>
    /// 设置英雄背景颜色.
    /// </summary>
    /// <param name="back">背景.</param>
    /// <param name="quality">品质.</param>
    public static void SetHeroBackByQuality(UISprite back, HERO_QUALITY_TYPE quality)
    {
        // The green frame is the fallback for any tier without a case below; with a null sprite
        // nothing happens and nothing is logged.
        string spriteName = "quality_green";
        if (back != null)
        {
            switch (quality)
            {
                case (HERO_QUALITY_TYPE.HERO_QUALITY_GREEN):
                    {
                        spriteName = "quality_green";
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_BLUE):
                    {
                        // The blue hero tier uses "quality_white_dark", the frame SetItemQuality
                        // gives EQUIP_WHITE_2 and ITEM_WHITE_3.
                        spriteName = "quality_white_dark";
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_PURPLE):
                    {
                        spriteName = "quality_purple";
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_ORANGE):
                    {
                        spriteName = "quality_orange";
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_RED):
                    {
                        spriteName = "quality_red";
                        break;
                    }
            }
            back.spriteName = spriteName;
        }
    }

    /// <summary>
    ///英雄光圈颜色.
    /// </summary>
    /// <param name="back">背景.</param>
    /// <param name="quality">品质.</param>
    public static void SetHeroCirlceByQuality(UISprite back, HERO_QUALITY_TYPE quality)
    {
        // Circle sprites use the same tier order as the frames above; green is the fallback, and a
        // null sprite is ignored silently.
        string spriteName = "qm_circle_green";
        if (back != null)
        {
            switch (quality)
            {
                case (HERO_QUALITY_TYPE.HERO_QUALITY_GREEN):
                    {
                        spriteName = "qm_circle_green";
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_BLUE):
                    {
                        spriteName = "qm_circle_lan";
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_PURPLE):
                    {
                        spriteName = "qm_circle_zi";
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_ORANGE):
                    {
                        spriteName = "qm_circle_cheng";
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_RED):
                    {
                        spriteName = "qm_circle_hong";
                        break;
                    }
            }
            back.spriteName = spriteName;
        }
    }

    /// <summary>
    /// 设置装备光圈颜色.
    /// </summary>
    /// <param name="circle">光圈.</param>
    /// <param name="item_quality">品质.</param>
    public static void SetEquipCircleByQuality(UISprite circle, ITEM_QUALITY item_quality)
    {
        // Only EQUIP_ values are handled. Any other quality, including every ITEM_ value, gets
        // "h_qm_circle_green", whereas listed qualities get the "qm_circle_" set.
        string spriteName = "h_qm_circle_green";
        if (circle != null)
        {
            switch (item_quality)
            {
                case (ITEM_QUALITY.EQUIP_QUALITY_GREEN_2):
                    {
                        spriteName = "qm_circle_green";
                        break;
                    }
                // EQUIP_WHITE_2 takes the blue circle, consistent with the hero blue tier in
                // SetHeroCirlceByQuality.
                case (ITEM_QUALITY.EQUIP_QUALITY_WHITE_2):
                    {
                        spriteName = "qm_circle_lan";
                        break;
                    }
                case (ITEM_QUALITY.EQUIP_QUALITY_PURPLE_2):
                    {
                        spriteName = "qm_circle_zi";
                        break;
                    }
                case (ITEM_QUALITY.EQUIP_QUALITY_ORANGE_1):
                    {
                        spriteName = "qm_circle_cheng";
                        break;
                    }
                case (ITEM_QUALITY.EQUIP_QUALITY_RED_1):
                    {
                        spriteName = "qm_circle_hong";
                        break;
                    }
            }
            circle.spriteName = spriteName;
        }
    }

    /// <summary>
    /// 设置英雄光圈背景颜色.
    /// </summary>
    /// <param name="star">背景.</param>
    /// <param name="quality">品质.</param>
    public static void SetHeroStarByQuality(UISprite star, HERO_QUALITY_TYPE quality)
    {
        // Picks from the "h_qm_circle_" sprite set by hero tier; green is the fallback and a null
        // sprite is ignored.
        string spriteName = "h_qm_circle_green";
        if (star != null)
        {
            switch (quality)
            {
                case (HERO_QUALITY_TYPE.HERO_QUALITY_GREEN):
                    {
                        spriteName = "h_qm_circle_green";
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_BLUE):
                    {
                        spriteName = "h_qm_circle_lan";
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_PURPLE):
                    {
                        spriteName = "h_qm_circle_zi";
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_ORANGE):
                    {
                        spriteName = "h_qm_circle_cheng";
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_RED):
                    {
                        spriteName = "h_qm_circle_hong";
                        break;
                    }
            }
            star.spriteName = spriteName;
        }
    }

    /// <summary>
    /// Sets the label to the localized text textID tinted by hero tier, using the same tones as
    /// GetFontColorByHeroQuality. With a null label or a tier that has no case, SetText is not
    /// called and the label keeps its previous text.
    /// </summary>
    public static void SetHeroNameByQuality(QMUILabelExtend uilabel, HERO_QUALITY_TYPE quality, int textID)
    {
        if (uilabel != null)
        {
            switch (quality)
            {
                case (HERO_QUALITY_TYPE.HERO_QUALITY_GREEN):
                    {
                        uilabel.SetText(new LocalizedText2(textID, ColorTag.Tone23));
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_BLUE):
                    {
                        uilabel.SetText(new LocalizedText2(textID, ColorTag.Tone28));
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_PURPLE):
                    {
                        uilabel.SetText(new LocalizedText2(textID, ColorTag.Tone30));
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_ORANGE):
                    {
                        uilabel.SetText(new LocalizedText2(textID, ColorTag.Tone2));
                        break;
                    }
                case (HERO_QUALITY_TYPE.HERO_QUALITY_RED):
                    {
                        uilabel.SetText(new LocalizedText2(textID, ColorTag.Tone36));
                        break;
                    }
            }

        }
    }


    /// <summary>
    /// 获取按品质显示颜色文字.
    /// </summary>
    /// <returns>字体颜色.</returns>
    /// <param name="quality">英雄品质.</param>
    public static ColorTag GetFontColorByHeroQuality(HERO_QUALITY_TYPE quality)
    {
        // Tone1 is the fallback for tiers without a case; the tones match SetHeroNameByQuality.
        ColorTag colorGet = ColorTag.Tone1;
        switch (quality)
        {
            case (HERO_QUALITY_TYPE.HERO_QUALITY_GREEN):
                {
                    colorGet = ColorTag.Tone23;
                    break;
                }
            case (HERO_QUALITY_TYPE.HERO_QUALITY_BLUE):
                {
                    colorGet = ColorTag.Tone28;
                    break;
                }
            case (HERO_QUALITY_TYPE.HERO_QUALITY_PURPLE):
                {
                    colorGet = ColorTag.Tone30;
                    break;
                }
            case (HERO_QUALITY_TYPE.HERO_QUALITY_ORANGE):
                {
                    colorGet = ColorTag.Tone2;
                    break;
                }
            case (HERO_QUALITY_TYPE.HERO_QUALITY_RED):
                {
                    colorGet = ColorTag.Tone36;
                    break;
                }
        }

        return colorGet;
    }

    /// <summary>
    /// 计算lable最后一个字的绝对位置
    /// 逻辑比较复杂，需要在每次使用label文本或者锚点后再次计算.
    /// </summary>
    /// <param name="label">文本.</param>
    public static Vector2 CalculateLabelLastWordPos(UILabel label)
    {
        // Zero is returned when the label is null or inactive in the hierarchy, so callers cannot
        // tell that case from a real position at the origin.
        Vector2 result = Vector2.zero;

        if ((null != label) && label.gameObject.activeInHierarchy)
        {
            // The estimate starts at the label's localPosition, so the result is in the parent's
            // local space, and the pivot-specific offset is added to it.
            result = label.transform.localPosition;

            // NGUI里面的文本传LABEL默认Y轴递减，所以这里面的计算都是用的负数
            int lineSpacing = label.font.size;
            // lineSpacing holds the font size and serves as both the estimated width of one
            // character and the height of one line; letterSpacing holds the font's verticalSpacing
            // and is added once per gap between rows.
            int letterSpacing = label.font.verticalSpacing;
            UIWidget.Pivot lablePivot = label.pivot;

            // processedText is split on newlines, so the rows counted are the ones the label
            // displays, and the last row's character count drives the X offset.
            string[] rows = label.processedText.Split('\n');
            Vector2 temp = Vector2.zero;
            string endText = rows[rows.Length - 1];

            // 该处采用估算
            float letterLen = 0f;

            // Left, Right and any other pivot without a case leave the offset at zero, so the
            // result is just the label position.
            switch (lablePivot)
            {
                case UIWidget.Pivot.Center:
                    {
                        // Worked example: font size 20, verticalSpacing 4, 3 rows, last row 5
                        // characters. X = 5 / 2 * 20 = 50. In Y, rows.Length / 2 is integer
                        // division (3 / 2 = 1), giving -((1.5 - 0.5) * 20 + 1 * 4) = -24.
                        letterLen = (endText.Length / 2f) * lineSpacing;
                        temp.x = letterLen;
                        temp.y = -((rows.Length / 2f - 0.5f) * lineSpacing + (rows.Length / 2) * letterSpacing);
                        break;
                    }
                case UIWidget.Pivot.TopLeft:
                    {
                        // With the same numbers, X = 5 * 20 = 100 and Y = -((3 - 0.5) * 20 + 2 *
                        // 4) = -58, the middle of the last line measured down from the top edge.
                        temp.x = (endText.Length) * lineSpacing;
                        temp.y = -((rows.Length - 0.5f) * lineSpacing + (rows.Length - 1) * letterSpacing);
                        break;
                    }
                case UIWidget.Pivot.BottomLeft:
                    {
                        temp.x = (endText.Length) * lineSpacing;
                        // For bottom pivots the last line sits at the anchor, so Y is half a line
                        // up (10 for size 20) whatever the row count.
                        temp.y = 0.5f * lineSpacing;
                        break;
                    }
                case UIWidget.Pivot.TopRight:
                    {
                        // For a right pivot, the last row ends at the anchor, so X stays at zero.
                        temp.x = 0f;
                        temp.y = -((rows.Length - 0.5f) * lineSpacing + (rows.Length - 1) * letterSpacing);
                        break;
                    }
                case UIWidget.Pivot.BottomRight:
                    {
                        temp.x = 0f;
                        temp.y = 0.5f * lineSpacing;
                        break;
                    }
                case UIWidget.Pivot.Top:
                    {
                        // Top and Bottom are horizontally centred, so X is half the last row's
                        // estimated width, as for Center.
                        temp.x = (endText.Length / 2f) * lineSpacing;
                        temp.y = -((rows.Length - 0.5f) * lineSpacing + (rows.Length - 1) * letterSpacing);
                        break;
                    }
                case UIWidget.Pivot.Bottom:
                    {
                        temp.x = (endText.Length / 2f) * lineSpacing;
                        temp.y = 0.5f * lineSpacing;
                        break;
                    }
            }

            // The offset is added to the local position only inside the active-label branch.
            result += temp;
        }

        return result;
    }

    /// <summary>
    /// 获取资源及品质的边框颜色.
    /// </summary>
    /// <returns>颜色</returns>
    /// <param name="rType">资源类型.</param>
    /// <param name="id">标识</param>
    public static Color32 GetEffectColor(ECONOMY_RESOURCE_TYPE rType, int id)
    {
        // White is returned for resource types not handled below and when a config lookup returns
        // null.
        Color32 qualityColorGet = Color.white;
        if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP)
        {
            PropConfig config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
            if (config != null)
            {
                // Props, equipment and paintings all end in GetEquipQualityEffectColor; props and
                // equipment pass their ITEM_QUALITY directly.
                ITEM_QUALITY Qualitya = config.Quality;
                qualityColorGet = GetEquipQualityEffectColor(Qualitya);
            }
        }
        else if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIP)
        {
            EquipConfig config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
            if (config != null)
            {
                ITEM_QUALITY Qualitya = config.Quality;
                qualityColorGet = GetEquipQualityEffectColor(Qualitya);

            }
        }
        else if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO)
        {
            QMHeroUnlockConfig herocfg = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(id);
            if (herocfg != null)
            {
                // The hero's raw quality field is converted to a hero tier and sent to the hero
                // color mapper, not the item mapper.
                HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(herocfg.iHero_quality);
                qualityColorGet = GetHeroQualityEffectColor(quality);
            }
        }
        else if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_YUANBAO)
        {
            // Yuanbao uses a fixed color with no config lookup, so the id is ignored.
            qualityColorGet = new Color32(98, 41, 0, 255);
        }
        else if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PAINTING)
        {
            QMInscriptionsConfig posyConfig = QMConfigCenter.Instance.PosyConfigManager.GetConfig(id);

            if (posyConfig != null)
            {
                // The painting's raw quality goes through ConvertItemQuality, so it shares the
                // equipment color table.
                ITEM_QUALITY quality = ConfigTypeConverter.ConvertItemQuality(posyConfig.iQuality);
                qualityColorGet = GetEquipQualityEffectColor(quality);
            }
        }


        return qualityColorGet;
    }

    /// <summary>
    /// Combines GetResourceName and GetFontColor, each doing its own config lookup. For a missing
    /// prop, equipment or hero id, both calls log an error and the result is an empty name wrapped
    /// in Tone0.
    /// </summary>
    public static string GetColoredName(ECONOMY_RESOURCE_TYPE rType, int id)
    {
        return LocalizedText2.ApplyColor(GetResourceName(rType, id), GetFontColor(rType, id));
    }


    /// <summary>
    /// 获取资源及品质的名字.
    /// </summary>
    /// <returns>名字</returns>
    /// <param name="rType">资源类型.</param>
    /// <param name="id">标识</param>
    public static string GetResourceName(ECONOMY_RESOURCE_TYPE rType, int id)
    {
        // Stays empty when a config record is missing or the type has no case, so callers see ""
        // rather than null.
        string name = string.Empty;

        switch (rType)
        {
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PAINTING:
                {
                    QMInscriptionsConfig config = QMConfigCenter.Instance.PosyConfigManager.GetConfig(id);
                    if (config != null)
                    {
                        // Every config-backed type resolves its name-id field through
                        // TextConfigManager; only the field read differs from type to type.
                        name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(config.iNameId);
                    }
                    else 
                    {
                        UnityMiddleWare.LogError("类型："+rType+"ID："+id);
                    }
                    break;
                } 
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP:
                {
                    PropConfig config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
                    if (config != null)
                    {
                        name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(config.NameId);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("类型：" + rType + "ID：" + id);
                    }
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIP:
                {
                    EquipConfig equipData = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
                    if (equipData != null)
                    {
                        name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(equipData.Name);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("类型：" + rType + "ID：" + id);
                    }
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO:
                {
                    QMHeroUnlockConfig herocfg = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(id);

                    if (herocfg != null)
                    {
                        name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(herocfg.iHero_name_id);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("类型：" + rType + "ID：" + id);
                    }
                    break;
                }

            // Currencies and points have no per-id config, so each uses one fixed text id and
            // ignores the id argument.
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_GOLD:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15294);
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_YUANBAO:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15293);
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SKILL_POINT:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13410);
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_ENCHANTMENT:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15010);
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SHENGWANG:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13809);
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO_EXP:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(132606);
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_MEDAL:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(132607);
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_ACHIEVE_POINT:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(17610);
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_COUNTRY_PRESTIGE:
                {
                    // These two types fetch their text through LocalizedText2.GetTextById instead
                    // of TextConfigManager.
                    name = LocalizedText2.GetTextById(17330);
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_COUNTRY_OFFICE:
                {
                    name = LocalizedText2.GetTextById(17734);
                    break;
                }
            default:
                {
                    UnityMiddleWare.LogError("没有该资源类型" + rType);
                    break;
                }


        }

        return name;
    }


    /// <summary> 物品名称、颜色、特效 </summary>
    public static void SetItemNameWithColorAndEffect(ECONOMY_RESOURCE_TYPE rType, int id, QMUILabelExtend lab)
    {
        // Gold, yuanbao and the other non-config types keep this starting effect color, since
        // their cases set only the name and the tone.
        Color32 effectColor = new Color32((byte)Color.gray.r, (byte)Color.gray.g, (byte)Color.gray.b, (byte)Color.gray.a);
        ColorTag colorType = ColorTag.Tone0;
        // The name starts from footstoneRes.N1 and keeps that value when a config lookup fails or
        // the type has no case.
        string name = footstoneRes.N1;

        switch (rType)
        {
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP:
                {
                    PropConfig propData = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
                    if (propData != null)
                    {
                        name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(propData.NameId);
                        // For props and equipment the outline and text tone both come from the
                        // item quality, so the two stay in step.
                        effectColor = GetEquipQualityEffectColor(propData.Quality);
                        colorType = GetFontColorByQuality(propData.Quality);

                    }
                    else
                    {
                        UnityMiddleWare.LogError("类型：" + rType + "ID：" + id);
                    }
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIP:
                {
                    EquipConfig equipData = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
                    if (equipData != null)
                    {
                        name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(equipData.Name);
                        effectColor = GetEquipQualityEffectColor(equipData.Quality);
                        colorType = GetFontColorByQuality(equipData.Quality);

                    }
                    else
                    {
                        UnityMiddleWare.LogError("类型：" + rType + "ID：" + id);
                    }
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO:
                {
                    QMHeroUnlockConfig herocfg = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(id);
                    if (herocfg != null)
                    {
                        name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(herocfg.iHero_name_id);
                        // Here the hero's raw quality goes through ConvertItemQuality and the item
                        // mappers, whereas GetEffectColor and GetFontColor use ConvertHeroQuality
                        // and the hero mappers.
                        effectColor = GetEquipQualityEffectColor(ConfigTypeConverter.ConvertItemQuality(herocfg.iHero_quality));
                        colorType = GetFontColorByQuality(ConfigTypeConverter.ConvertItemQuality(herocfg.iHero_quality));

                    }
                    else
                    {
                        UnityMiddleWare.LogError("类型：" + rType + "ID：" + id);
                    }
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_GOLD:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15294);
                    colorType = ColorTag.Tone1;
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_YUANBAO:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15293);
                    colorType = ColorTag.Tone1;
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SKILL_POINT:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13410);
                    colorType = ColorTag.Tone1;
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_ENCHANTMENT:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15010);
                    colorType = ColorTag.Tone1;
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SHENGWANG:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13809);
                    colorType = ColorTag.Tone1;
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO_EXP:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(132606);
                    colorType = ColorTag.Tone1;
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_MEDAL:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(132607);
                    colorType = ColorTag.Tone1;
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_ACHIEVE_POINT:
                {
                    name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(17610);
                    colorType = ColorTag.Tone1;
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_COUNTRY_PRESTIGE:
                {
                    name = LocalizedText2.GetTextById(17330);
                    colorType = ColorTag.Tone1;
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_COUNTRY_OFFICE:
                {
                    name = LocalizedText2.GetTextById(17734);
                    colorType = ColorTag.Tone1;
                    break;
                }
            default:
                {
                    UnityMiddleWare.LogError("没有该资源类型" + rType);
                    break;
                }
        }

        // Text and effect color are written on every path, failed lookups included, so a failure
        // still replaces the label's text with the starting name and tones.
        lab.SetText(LocalizedText2.ApplyColor(name, colorType));
        lab.effectColor = effectColor;
    }


    /// <summary>
    /// 获取资源及品质的名字颜色.
    /// </summary>
    /// <returns>名字</returns>
    /// <param name="rType">资源类型.</param>
    /// <param name="id">标识</param>
    public static ColorTag GetFontColor(ECONOMY_RESOURCE_TYPE rType, int id)
    {
        // Tone0 is the fallback when a lookup fails or the type has no case; on a failed lookup
        // the prop, equipment and hero cases also log an error.
        ColorTag colorType = ColorTag.Tone0;
        switch (rType)
        {
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP:
                {
                    PropConfig propData = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
                    if (propData != null)
                    {
                        colorType = GetFontColorByQuality(propData.Quality);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("类型：" + rType + "ID：" + id);
                    }
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIP:
                {
                    EquipConfig equipData = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
                    if (equipData != null)
                    {
                        colorType = GetFontColorByQuality(equipData.Quality);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("类型：" + rType + "ID：" + id);
                    }
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO:
                {
                    QMHeroUnlockConfig herocfg = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(id);
                    if (herocfg != null)
                    {
                        HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(herocfg.iHero_quality);
                        // Heroes use the hero tier table, so their tones match
                        // SetHeroNameByQuality.
                        colorType = GetFontColorByHeroQuality(quality);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("类型：" + rType + "ID：" + id);
                    }
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_YUANBAO:
                {
                    // Yuanbao alone gets Tone14; the grouped currency types below get Tone1.
                    colorType = ColorTag.Tone14;
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_GOLD:
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_ENCHANTMENT:
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO_EXP:
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SKILL_POINT:
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SHENGWANG:
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_MEDAL:
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_COUNTRY_OFFICE:
                {
                    colorType = ColorTag.Tone1;
                    break;
                }
            // A missing painting config returns Tone0 without logging, unlike the other
            // config-backed types.
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PAINTING:
                {
                    QMInscriptionsConfig posyConfig = QMConfigCenter.Instance.PosyConfigManager.GetConfig(id);
                    if (posyConfig != null)
                    {
                        colorType = GetFontColorByQuality(ConfigTypeConverter.ConvertItemQuality(posyConfig.iQuality));
                    }
                    break;
                }
            default:
                {
                    UnityMiddleWare.LogError("没有该资源类型" + rType);
                    break;
                }
        }

        return colorType;
    }

    /// <summary>
    /// 根据数字角标获取角标文字;该方法给气泡使用特殊使用.
    /// </summary>
    /// <returns>The number text by index.</returns>
    /// <param name="Index">Index.</param>
    public static string GetChineseNumByIndex(int Index)
    {
        // Returns plain decimal digits from int.ToString, e.g. 3 gives "3" and -3 gives "-3".
        return Index.ToString();
    }

    /// <summary>
    /// 获取玩家最高等级.(1-max)
    /// </summary>
    /// <returns>The max platform player level.</returns>
    public static int GetMaxQMplayerLevel()
    {
        // Delegates to the player experience config; the result depends on that config being
        // loaded.
        return QMConfigCenter.Instance.PlayerExpConfigManager.GetMaxPlayerLevel();
    }

    /// <summary>
    /// 获取lable的行数.
    /// </summary>
    /// <returns>行数.如果传入lable文本为空则返回0</returns>
    /// <param name="label">Label.</param>
    public static int GetLabelLineNumber(QMUILabelExtend label)
    {
        // The label must be non-null; empty text counts as zero lines.
        if (string.IsNullOrEmpty(label.GetText()))//先剔除0
        {
            return 0;
        }

        // A lineWidth of zero returns 1 whatever the text holds.
        if (label.lineWidth == 0)//自动识别换行
        {
            return 1;
        }

        //基本固定某个多语言表述中的\n字段即可；
        string obsolute = label.GetText().Replace(footstoneRes.N9, string.Empty);
        // Removing every footstoneRes.N9 token shortens the text by the number of tokens times the
        // token length. For a one-character token, text with two tokens gives 2 + 1 = 3 lines;
        // lines produced by wrapping are not counted.
        return label.GetText().Length - obsolute.Length + 1;
    }

    /// <summary>
    /// 获取品质颜色
    /// </summary>
    /// <param name="qua"></param>
    /// <returns></returns>
    public static int GetQualityHeroTextID(HERO_QUALITY_TYPE qua)
    {
        // Only purple, orange and red have text ids. Other tiers are logged as errors and return
        // 0, which callers must treat as no text.
        int textid = 0;
        switch (qua)
        {
            case HERO_QUALITY_TYPE.HERO_QUALITY_PURPLE:
                {
                    textid = 152005;
                    break;
                }
            case HERO_QUALITY_TYPE.HERO_QUALITY_ORANGE:
                {
                    textid = 136160;
                    break;
                }
            case HERO_QUALITY_TYPE.HERO_QUALITY_RED:
                {
                    textid = 152003;
                    break;
                }
            default:
                {
                    UnityMiddleWare.LogError("没有该颜色：" + qua);
                    break;
                }
        }
        return textid;
    }
    /// <summary>
    /// 显示颜色
    /// </summary>
    /// <returns>The color by Q m color type.</returns>
    /// <param name="colorType">Color type.</param>
    public static ColorTag GetColorByQMColorType(QMColorType colorType)
    {
        // White and any unlisted value give Tone1, so the explicit white case and the default
        // agree.
        ColorTag colorGet = ColorTag.Tone1;
        switch (colorType)
        {
            case QMColorType.QM_COLOR_WHITE:
                {
                    colorGet = ColorTag.Tone1;
                    break;
                }
            case QMColorType.QM_COLOR_GREEN:
                {
                    colorGet = ColorTag.Tone23;
                    break;
                }
            case QMColorType.QM_COLOR_BLUE:
                {
                    colorGet = ColorTag.Tone28;
                    break;
                }
            case QMColorType.QM_COLOR_PURPLE:
                {
                    colorGet = ColorTag.Tone31;
                    break;
                }
            case QMColorType.QM_COLOR_RED:
                {
                    colorGet = ColorTag.Tone3;
                    break;
                }
            case QMColorType.QM_COLOR_ORANGE:
                {
                    colorGet = ColorTag.Tone36;
                    break;
                }
            default:
                colorGet = ColorTag.Tone1;
                break;
        }
        return colorGet;
    }

    /// <summary>
    /// 获取显示颜色的名字颜色
    /// </summary>
    /// <returns>The color by QM color.</returns>
    /// <param name="colorType">Color type.</param>
    public static Color32 GetEffectColorByQMColorType(QMColorType colorType)
    {
        // The grey (92, 92, 92) is both the starting value and the default, so white and unknown
        // color types share one outline. The other cases reuse effect colors found elsewhere in
        // this class.
        Color32 colorGet = new Color32(92, 92, 92, 255);
        switch (colorType)
        {
            case QMColorType.QM_COLOR_WHITE:
                {
                    colorGet = new Color32(92, 92, 92, 255);
                    break;
                }
            case QMColorType.QM_COLOR_GREEN:
                {
                    colorGet = new Color32(18, 70, 35, 255);
                    break;
                }
            case QMColorType.QM_COLOR_BLUE:
                {
                    colorGet = new Color32(30, 45, 111, 255);
                    break;
                }
            case QMColorType.QM_COLOR_PURPLE:
                {
                    colorGet = new Color32(47, 16, 113, 255);
                    break;
                }
            case QMColorType.QM_COLOR_RED:
                {
                    colorGet = new Color32(126, 22, 22, 255);
                    break;
                }
            case QMColorType.QM_COLOR_ORANGE:
                {
                    colorGet = new Color32(69, 18, 15, 255);
                    break;
                }
            default:
                colorGet = new Color32(92, 92, 92, 255);
                break;

        }
        return colorGet;
    }
}
