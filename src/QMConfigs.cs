// The difficulty modes of a small level (QMSmallLevelConfig.iMode). Values follow the modes the
// difficulty list reads as plain numbers (3801 easy, 3802 the second, 3803 hard); the last two are
// taken as the next numbers in the same order.
public static class QMConfigs
{
    public enum DIFFICALTY_TYPE
    {
        DIFFICALTY_TYPE_EASY = 3801,
        DIFFICALTY_TYPE_HELL = 3802,
        DIFFICALTY_TYPE_HARD = 3803,
        DIFFICALTY_TYPE_HOLY = 3804,
        DIFFICALTY_TYPE_DEVIL = 3805,
    }
}
