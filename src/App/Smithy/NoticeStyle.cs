/*
 * Names the notice styles as enum members valued from 0 in listed order, so DefaultParam, being 0,
 * is also an unset NoticeStyle's value.
 */
namespace App.Smithy
{
    public enum NoticeStyle
    {
        DefaultParam,
        PopUp,
        BossInvade,
        ActivityFlash,
        AbnormalWarning,
        BAG_SCREEN,
        C,
        FLY,
        FLY_LABEL_NEW,
        FY_NPC_DIALOG,
        FlyText,
        ItemList,
        Layer2,
        ListView,
        NEEDTIMES,
        NEW_ATTESTATION_LABEL_FLY,
        NEW_LABEL_FLY,
        NOTICE,
        SUB_ACTIVITY_SCREEN,
        Stacked,
        TOP_CENTER,
    }
}
