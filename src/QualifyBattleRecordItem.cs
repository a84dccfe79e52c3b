/*
 * Fills one row of the qualifying battle record list from an ArenaRecordManager.BattleRecord. Init
 * stores the record. InitSelf then looks up child widgets by name, some into fields inherited from
 * BattleRecordItemBasic, and Show pushes each record field into them through the inherited Show*
 * helpers and the local badge and result methods. Init must run before anything else, because
 * every widget field stays null until InitSelf has run. The battle result value is read twice:
 * once for win or loss and once for attack or defence.
 */
using GameProtocol;
using GameConfig;
using Battle2;
using Display;
using Traps;
using System;
using UnityEngine;
using PlayerData = Battle2.PlayerData;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QualifyBattleRecordItem : BattleRecordItemBasic
{
    private Transform mTrans;
    private UISprite m_orderChangeArrow;
    private QMUILabelExtend m_changedOrder;
    private PlayerData mPlayerSimpleInfo;
    private QMUILabelExtend vipLevel;
    private QMUILabelExtend guildName;
    private UISprite isDefend;
    private QMUILabelExtend scoreChange;
    private QMUILabelExtend battleTilte;
    private UISprite titleBadge;
    private UISprite attackOrdefend;
    /// <summary>
    /// Record shown by this row; set by Init and read by every Show step.
    /// </summary>
    ArenaRecordManager.BattleRecord m_battleRecord;

    void InitSelf()
    {
        mTrans = base.transform;        
        m_orderChangeArrow = mTrans.FindChild("ChangedOrderIcon").GetComponent<UISprite>();
        m_changedOrder = mTrans.FindChild("ChangedOrderLabel").GetComponent<QMUILabelExtend>();
        vipLevel = mTrans.FindChild("VIPLabel").GetComponent<QMUILabelExtend>();
        // These widget fields are not declared in this class; they are filled here so the base
        // class's Show* helpers called from Show have targets.
        mSocietyName_label = mTrans.FindChild("GuildLabel").GetComponent<QMUILabelExtend>();
        mNick_label = mTrans.FindChild("Nick").GetComponent<QMUILabelExtend>();
        mHeadIcon_texLoader = mTrans.FindChild("MyhandIcon").GetComponent<QMUITextureLoader>();
        mHeadIconBg_handler = mTrans.FindChild("HandPortraitbg").GetComponent<HeadIconBgHandler>();
        mLev_label = mTrans.FindChild("hisLv").GetComponent<QMUILabelExtend>();
        mOccurTime_label = mTrans.FindChild("isDefendTime").GetComponent<QMUILabelExtend>();
        mResult_sprite = mTrans.FindChild("successfulSprite").GetComponent<UISprite>();
        isDefend = mTrans.FindChild("isDefend").GetComponent<UISprite>();
        scoreChange = mTrans.FindChild("RankScore").GetComponent<QMUILabelExtend>();
        battleTilte = mTrans.FindChild("ByScreenLocation").GetComponent<QMUILabelExtend>();
        titleBadge = mTrans.FindChild("RankBadge").GetComponent<UISprite>();
        attackOrdefend = mTrans.FindChild("isDefend").GetComponent<UISprite>();
        
    }

    public void Init(ArenaRecordManager.BattleRecord battleRecord)
    {
        this.m_battleRecord = battleRecord;
        InitSelf();
        
        Show();
    }

    private void Show()
    {
        // The rival's talent level picks the colour used for the nickname.
        ColorTag talentlv = TalentDisplay.GetTalentColorType(m_battleRecord.TalentLev);
        ShowNick(this.m_battleRecord.RivalName, talentlv);
        ShowHeadIcon(this.m_battleRecord.PlayerIcon);
        ShowHeadIconBg(this.m_battleRecord.VipLev);
        ShowPlayerLevel(string.Empty, this.m_battleRecord.RivalLev);
        SetTitleBadge();
        ShowOccurTime(this.m_battleRecord.OccurTime);
        ShowSocietyName(this.m_battleRecord.GuildName);
        ShowBattleResult();
    }

    private void SetTitleBadge()
    {
        // The qualify score selects a division config, which supplies the badge icon name, the
        // division name text id and its colour type; the same lookup is repeated for each of these
        // values.
        int iQualifyScore = m_battleRecord.QualifyScore;

        titleBadge.spriteName = CommonTools.GetStringFromByteArr(QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(iQualifyScore).szIcon);
        titleBadge.MakePixelPerfect();
        battleTilte.SetText(LocalizedText2.GetTextByIdColored(QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(iQualifyScore).iDivisionNameId,
            QMNGUITools.GetColorByQMColorType((QMColorType)QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(iQualifyScore).iColorType)));
        battleTilte.effectColor = QMNGUITools.GetEffectColorByQMColorType((QMColorType)QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(iQualifyScore).iColorType);
    }

    private void ShowBattleResult()
    {
        // Win or loss sets the result sprite and chooses the green or red arrow sprite; attack or
        // defence picks the role sprite on its own.
        bool b_isSuccess = IfSuccess();
        ShowBattleResult(b_isSuccess);
        if(ISAttack())
        {
            attackOrdefend.spriteName = "GP_UI_OKKX_01_ATK";
        }
        else
        {
            attackOrdefend.spriteName = "GP_UI_OKKX_02_DEF";
        }


        string spritename = String.Empty;
        if (b_isSuccess)
        {
            spritename = "GP_UI_OKKX_01_GREENNUMBER";
        }
        else
        {
            spritename = "GP_UI_OKKX_02_REDNUMBER";
        }


        // A zero rank change replaces the green or red arrow with the minus sprite and blanks the
        // number; any other value is shown through ToString, so a negative change keeps its minus
        // sign.
        int order = m_battleRecord.ChangedOrder;
        if(0 == order)
        {
            spritename = "TR_UI_MKKX_03_MINUS";
            m_changedOrder.SetText(string.Empty);
        }
        else
        {
            m_changedOrder.SetText(order.ToString());
        }
        m_orderChangeArrow.spriteName = spritename;
        m_orderChangeArrow.MakePixelPerfect();
        
        mTrans.FindChild("BySmallIcon").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(143290));
        // The score label and its small icon show only for a nonzero score change. Mathf.Abs drops
        // the sign, so the direction is carried by the tag text and colour: a change of -15 is
        // written as 15 with Tone32.
        if (m_battleRecord.ChangeScore != 0)
        {
            scoreChange.gameObject.SetActive(true);
            mTrans.FindChild("BySmallIcon").gameObject.SetActive(true);
            if (m_battleRecord.ChangeScore > 0)
            {
                scoreChange.SetText(LocalizedText2.ApplyColor("TR_UI_OKKX_01_GREEN" + Mathf.Abs(m_battleRecord.ChangeScore), ColorTag.Tone22));
            }
            else
            {
                scoreChange.SetText(LocalizedText2.ApplyColor("TR_UI_OKKX_01_RED" + Mathf.Abs(m_battleRecord.ChangeScore), ColorTag.Tone32));
            }
        }
        else
        {
            scoreChange.gameObject.SetActive(false);
            mTrans.FindChild("BySmallIcon").gameObject.SetActive(false);
        }
        

    }

    /// <summary>
    /// Public overload taking the result directly; the private ShowBattleResult passes the value
    /// from IfSuccess.
    /// </summary>
    public void ShowBattleResult(bool iswin)
    {
        if(iswin)
            mResult_sprite.spriteName = "TR_UI_MKKX_01_WIN";
        else
            mResult_sprite.spriteName = "TR_UI_MKKX_02_LOSE";
        
    }
    /// <summary>
    /// Only the two victory results count as success; every other CombatRecordType value is treated
    /// as a loss.
    /// </summary>
    private bool IfSuccess()
    {
        if (m_battleRecord.BattleResult == CombatRecordType.CRT_VICTORIED_ATTACK || m_battleRecord.BattleResult == CombatRecordType.CRT_VICTORIED_DEFEND)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True for both attack results, whether won or lost; any other result is treated as defence.
    /// </summary>
    private bool ISAttack()
    {
        if (m_battleRecord.BattleResult == CombatRecordType.CRT_FAILED_ATTACK || m_battleRecord.BattleResult == CombatRecordType.CRT_VICTORIED_ATTACK)
        {
            return true;
        }
        return false;
    }
}
