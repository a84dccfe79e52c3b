/*
 * Maps equipment sub types and item qualities to the values the UI shows for them.
 */
using UnityEngine;
using GameConfig;

public class UITools  {

	/// <summary>
	/// 获取装备配饰类型的Id
	/// </summary> 
	public static int GetEquipSubTextID(QMEquipmentSubType type)
	{
		// Sub types other than cap, clothes, shoes and cloak return 0.
		int ret = 0;
		
		switch (type) {
		    case QMEquipmentSubType.SUB_TYPE_CAP:
			    ret = 15060;
			    break;
		    case QMEquipmentSubType.SUB_TYPE_CLOTHES:
			    ret = 10009;
			    break;
		    case QMEquipmentSubType.SUB_TYPE_SHOES:
			    ret = 10010;
			    break;
		    case QMEquipmentSubType.SUB_TYPE_CLOAK:
			    ret = 10011;
			    break;
		    default:
			    break;
		}
		
		return ret;
	}

    public static ITEM_QUALITY GetChipsQuality(ITEM_QUALITY originQuality)
    {
        // Qualities without a chips variant, including the chips qualities themselves, return
        // default(ITEM_QUALITY), which is the enum's zero value.
        ITEM_QUALITY chipsQuality = default(ITEM_QUALITY);
        switch (originQuality)
        {
            case ITEM_QUALITY.QUALITY_BLUE:
                chipsQuality = ITEM_QUALITY.QUALITY_BLUE_CHIPS;
                break;
            case ITEM_QUALITY.QUALITY_GREEN:
                chipsQuality = ITEM_QUALITY.QUALITY_GREEN_CHIPS;
                break;
            case ITEM_QUALITY.QUALITY_PURPLE:
                chipsQuality = ITEM_QUALITY.QUALITY_PURPLE_CHIPS;
                break;
            case ITEM_QUALITY.QUALITY_WHITE:
                chipsQuality = ITEM_QUALITY.QUALITY_WHITE_CHIPS;
            break;
            default:
                break;
        }
        return chipsQuality;
    }
}
