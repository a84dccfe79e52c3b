/*
 * Instant buff that shows a floating text over the target, adds its parameter to the fight score,
 * and marks itself removed so it takes effect once. The text tag and color follow the action type,
 * which the constructor sets to BUFF.
 */
using Battle2;
using IntroBehaviours;
using Strings;

namespace Buffs
{
	public class FlyTextBuff : Buff
	{
		public FlyTextBuff() : base()
		{
            SetBuffType(BUFF_TYPE.ADD_SCORE);
            SetHandleType(BUFF_HANDLE_TYPE.Instant);
            SetActionType(BUFF_ACTION_TYPE.BUFF);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float ocNum)
        {
            return BUFF_ACTION_TYPE.BUFF;
        }

        public override void HandleEvent(object costInfo)
        {
			if(!IsRemoved())
			{
				ShowBloodBarText(121030);

				// The parameter is truncated, so 12.7 adds 12 points.
				int score = (int)buffParam;
				FightController.GetInstance().AddScore(score);

				// Removed right after scoring, so later events skip the whole block.
				SetRemoved(true);
			}
        }

		protected override void ShowBloodBarText(int textID)
		{
			//飘字
			if(null != targetSoldierBehaviour)
			{
				string buffFlyTag = EncodedStringCache.GetDefaultFlyTag();
                UnityEngine.Color buffFlyColor = UnityEngine.Color.white;
                // Any action type other than BUFF or DEBUFF keeps the default tag and white.
                if (GetActionType() == BUFF_ACTION_TYPE.BUFF)
                {
                    buffFlyTag = LanguageManagerData.Instance.GetCanNotTranslateByKey(LanguageManagerData.ADD);
                    buffFlyColor = ColorDarkGreen;
                }
                else if (GetActionType() == BUFF_ACTION_TYPE.DEBUFF)
                {
                    buffFlyTag = LanguageManagerData.Instance.GetCanNotTranslateByKey(LanguageManagerData.MINUS);
                    buffFlyColor = ColorMaroon;
                }
                string buffFlyText = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(textID);
                targetSoldierBehaviour.ForceBloodBarFlyWords(buffFlyText, buffFlyTag, buffFlyColor);
			}
		}
	}
}
