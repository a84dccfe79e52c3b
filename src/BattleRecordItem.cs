/*
 * Renders one arena battle record as a list row. Awake binds the row's child widgets to inherited
 * fields. Init then stores the record and at once draws the rival's name, icon, VIP background,
 * level, time and outcome from it. The outcome also picks the rank-change arrow sprite and the
 * rank-change text.
 */
using System.Reflection;
using App.Smithy;
using Display;
using Traps;

[Obfuscation(Exclude = true)]
public class BattleRecordItem : BattleRecordItemBasic
{
    public UISprite m_orderChangeArrow;
    public QMUILabelExtend m_changedOrder;
    private BattleRecordManager.BattleRecord m_battleRecord;

    private void Awake()
    {
        // The child names must match the prefab's hierarchy. Each lookup fills a field that the
        // inherited Show methods draw into, so Awake has to run before Init.
        mNick_label = transform.FindChild("Nick_Label").GetComponent<QMUILabelExtend>();
        mHeadIcon_texLoader = transform.FindChild("HeadIcon").GetComponent<QMUITextureLoader>();
        mHeadIconBg_handler = transform.FindChild("HeadIconBg").GetComponent<HeadIconBgHandler>();
        mLev_label = transform.FindChild("Lev_Label").GetComponent<QMUILabelExtend>();
        mOccurTime_label = transform.FindChild("OccurTime_Label").GetComponent<QMUILabelExtend>();
        mResult_sprite = transform.FindChild("Result_Sprite").GetComponent<UISprite>();
    }

    public void Init(BattleRecordManager.BattleRecord battleRecord)
    {
        m_battleRecord = battleRecord;
        Show();
    }

    private void Show()
    {
        ColorTag talentColor = TalentDisplay.GetTalentColorType(m_battleRecord.TalentLev);
        ShowNick(m_battleRecord.RivalName, talentColor);
        ShowHeadIcon(m_battleRecord.PlayerIcon);
        ShowHeadIconBg(m_battleRecord.VipLev);
        ShowPlayerLevel(string.Empty, m_battleRecord.RivalLev);
        ShowOccurTime(m_battleRecord.OccurTime);
        ShowBattleResult();
    }

    private void ShowBattleResult()
    {
        bool ifSuccess = IfSuccess();
        ShowBattleResult(ifSuccess);
        string path = string.Empty;
        if (ifSuccess)
        {
            path = "arena_win_tips";
        }
        else
        {
            path = "arena_lose_tips";
        }

        // A rank change of zero replaces the win or lose arrow with the neutral sprite and blanks
        // the number. Otherwise the outcome sprite stays: a win with a change of 3 shows the win
        // arrow and "3".
        int changedOrder = m_battleRecord.ChangedOrder;
        if (changedOrder == 0)
        {
            path = "arena_tips";
            m_changedOrder.SetText(string.Empty);
        }
        else
        {
            m_changedOrder.SetText(changedOrder.ToString());
        }
        m_orderChangeArrow.spriteName = path;
        // Resizes the sprite to the native size of the image just chosen.
        m_orderChangeArrow.MakePixelPerfect();
    }

    private bool IfSuccess()
    {
        // Only the two left-team victory results count as a win; any other result value is shown
        // as a loss.
        if (m_battleRecord.BattleResult == GameProtocol.eFightType.LEFT_TEAM_VICTORY
            || m_battleRecord.BattleResult == GameProtocol.eFightType.LEFT_TEAM_TOTAL_VICTORY)
        {
            return true;
        }
        return false;
    }
}
