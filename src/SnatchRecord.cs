/*
 * Fills one row of the snatch record list from a WrestHistoryInfo. Awake caches the child
 * components, including fields declared in BattleRecordItemBasic, so Init must come after Awake.
 * Init stores the record, and Show passes the attacker's level, talent-coloured name, head icon,
 * VIP background and time to the base class helpers before showing the chip result.
 */
using GameProtocol;
using UnityEngine;
using Display;
using Strings;
using Traps;


/// <summary>
/// 夺宝记录单个记录prefab
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class SnatchRecord : BattleRecordItemBasic
{
    private WrestHistoryInfo mRecordInfo;
    private QMUILabelExtend mChangeOfChip;
    private QuaAndIconAttach mQuaAndIcon;
    private UISprite mChipIndex_sprite;
    
    void Awake()
    {
        mResult_sprite = transform.FindChild(EncodedStringCache.Kq()).GetComponent<UISprite>();
        mHeadIcon_texLoader = transform.FindChild(EncodedStringCache.Kr()).GetComponent<QMUITextureLoader>();
        mHeadIconBg_handler = transform.FindChild(EncodedStringCache.KR()).GetComponent<HeadIconBgHandler>();
        mLev_label = transform.FindChild(EncodedStringCache.KS()).GetComponent<QMUILabelExtend>();
        mNick_label = transform.FindChild(EncodedStringCache.Hx()).GetComponent<QMUILabelExtend>();
        mOccurTime_label = transform.FindChild(EncodedStringCache.axC()).GetComponent<QMUILabelExtend>();

        mChangeOfChip = transform.FindChild(EncodedStringCache.Bal()).GetComponent<QMUILabelExtend>();
        mQuaAndIcon = transform.FindChild(EncodedStringCache.BaM()).GetComponent<QuaAndIconAttach>();
        mChipIndex_sprite = transform.FindChild(EncodedStringCache.Bam()).GetComponent<UISprite>();
    }

    public void Init(WrestHistoryInfo rInfo)
    {
        mRecordInfo = rInfo;
        Show();
    }

    private void Show()
    {
        ShowPlayerLevel(string.Empty, mRecordInfo.iAttackLv);
        ColorTag jobtype_color = TalentDisplay.GetTalentColorType(mRecordInfo.iTalentid);
        ShowNick(mRecordInfo.strAttackName, jobtype_color);
        ShowHeadIcon(mRecordInfo.iPicID);
        ShowHeadIconBg(mRecordInfo.iVipLv);
        ShowOccurTime(mRecordInfo.iAttackTime);
        ShowBattleResult();
    }

    private void ShowBattleResult()
    {
        ShowBattleResult(false);
        // Draws the chip icon with no check. The chip's prop config then supplies the name text
        // used below.
        mQuaAndIcon.Init(ECONOMY_RESOURCE_TYPE.INVENTORY_ITEM, mRecordInfo.iChipID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK); 
        PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mRecordInfo.iChipID);
        string nameTxt = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(propConfig.NameId);
        // Takes the last character of the chip's name text and compares it with five cached
        // strings to choose the matching index sprite. Any other character falls back to a default
        // sprite.
        string nameLast = nameTxt.Substring(nameTxt.Length - 1, 1);

        string spriteTxt = string.Empty;
        if (nameLast == EncodedStringCache.BaN())
        {
            spriteTxt = EncodedStringCache.aeG();
        }
        else if (nameLast == EncodedStringCache.Ban())
        {
            spriteTxt = EncodedStringCache.aeg();
        }
        else if (nameLast == EncodedStringCache.BaO())
        {
            spriteTxt = EncodedStringCache.aeH();
        }
        else if (nameLast == EncodedStringCache.Bao())
        {
            spriteTxt = EncodedStringCache.aeh();
        }
        else if (nameLast == EncodedStringCache.BaP())
        {
            spriteTxt = EncodedStringCache.aeI();
        }
        else
        {
            spriteTxt = EncodedStringCache.Fx();
        }


        mChipIndex_sprite.spriteName = spriteTxt;
                // Resizes the widget to the chosen sprite's own pixel size.
                mChipIndex_sprite.MakePixelPerfect();
        // The change label shows a fixed cached string in Tone32; the record itself plays no part
        // in it.
        mChangeOfChip.SetText(new LocalizedText2(EncodedStringCache.BaQ(), ColorTag.Tone32));
    }
}
