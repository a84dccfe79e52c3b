/*
 * Maps the color grade of the current talent at a given index to a text color tag, an RGB color
 * and a colored team-name text. Each of these is looked up fresh from the talent config manager.
 */
using UnityEngine;
using GameConfig;
using Display;
using Strings;


namespace Traps
{
	public class TalentDisplay
	{
		public TalentDisplay()
		{
		}

		/// <summary>
		/// Falls back to Tone1 when no current talent exists. An unlisted color grade logs an error
		/// and also keeps Tone1.
		/// </summary>
		public static ColorTag GetTalentColorType(int _TalentIndex)
		{
			ColorTag result = ColorTag.Tone1;
			TeamTalentConfig currentTalentByIndex = QMConfigCenter.Instance.TeamTalentConfigManager.GetCurrentTalentByIndex(_TalentIndex);
			if (currentTalentByIndex != null)
			{
				switch (currentTalentByIndex.ColorType)
				{
				case QMColorType.QUALITY_GREY:
					result = ColorTag.Tone1;
					break;
				case QMColorType.QUALITY_GREEN:
					result = ColorTag.Tone23;
					break;
				case QMColorType.QUALITY_BLUE:
					result = ColorTag.Tone28;
					break;
				case QMColorType.QUALITY_PURPLE:
					result = ColorTag.Tone31;
					break;
				case QMColorType.QUALITY_RED:
					result = ColorTag.Tone3;
					break;
				case QMColorType.QUALITY_ORANGE:
					result = ColorTag.Tone36;
					break;
				default:
					// The config's grade value is appended to the logged message.
					UnityMiddleWare.LogError(EncodedStringCache.Yj() + currentTalentByIndex.ColorType);
					break;
				}
			}
			return result;
		}

		public static Color32 GetTalentColor(int _TalentIndex)
		{
			// Grey is the default both when no current talent is found and for unlisted grades,
			// which are also logged.
			Color32 color = new Color32(92, 92, 92, 255);
			TeamTalentConfig currentTalentByIndex = QMConfigCenter.Instance.TeamTalentConfigManager.GetCurrentTalentByIndex(_TalentIndex);
			if (currentTalentByIndex != null)
			{
				switch (currentTalentByIndex.ColorType)
				{
				case QMColorType.QUALITY_GREY:
					color = new Color32(92, 92, 92, 255);
					break;
				case QMColorType.QUALITY_GREEN:
					color = new Color32(18, 70, 35, 255);
					break;
				case QMColorType.QUALITY_BLUE:
					color = new Color32(30, 45, 111, 255);
					break;
				case QMColorType.QUALITY_PURPLE:
					color = new Color32(47, 16, 113, 255);
					break;
				case QMColorType.QUALITY_RED:
					color = new Color32(126, 22, 22, 255);
					break;
				case QMColorType.QUALITY_ORANGE:
					color = new Color32(69, 18, 15, 255);
					break;
				default:
					color = new Color32(92, 92, 92, 255);
					UnityMiddleWare.LogError(EncodedStringCache.Yj() + currentTalentByIndex.ColorType);
					break;
				}
			}
			return color;
		}

		/// <summary>
		/// With no current talent, an empty LocalizedText2 is returned. Otherwise the team name id
		/// is paired with the tag from GetTalentColorType, which repeats the config lookup.
		/// </summary>
		public static LocalizedText2 GetTalentTeamInfo(int _TalentIndex)
		{
			LocalizedText2 x = null;
			TeamTalentConfig currentTalentByIndex = QMConfigCenter.Instance.TeamTalentConfigManager.GetCurrentTalentByIndex(_TalentIndex);
			if (currentTalentByIndex == null)
			{
				currentTalentByIndex = QMConfigCenter.Instance.TeamTalentConfigManager.GetFirstTalent();
				x = new LocalizedText2();
			}
			else
			{
				x = new LocalizedText2(currentTalentByIndex.TeamNameId, TalentDisplay.GetTalentColorType(_TalentIndex));
			}
			return x;
		}
	}
}
