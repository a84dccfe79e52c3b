/*
 * Tutorial step where a priest hero is pointed at a friend. Begin resolves both heroes by config
 * index, makes the priest select the friend, and hooks the priest's OnSkillEnded. The step
 * finishes only after a skill ends while the friend is at full HP.
 */
namespace IntroBehaviours
{
    using Strings;
    using Display;
    using Battle;
    using GameConfig;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class CureFriendTutorial : TutorialBehaviour
    {
        private Battle.HeroBehaviour mHeroPriest;
        private Battle.HeroBehaviour mHeroFriend;

        public CureFriendTutorial()
        {
            this.SetBehaviorType(QMTutorialBehaviorGetType.CureFriend);
        }

        public override void Begin(TutorialConfig config)
        {
            if (config == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aVQ());
            }
            else
            {
                base.Begin(config);
                CureFriendTutorialConfig tmpConfig = this.currentConfig as CureFriendTutorialConfig;
                if (tmpConfig == null)
                {
                    UnityMiddleWare.LogError(EncodedStringCache.aVq());
                }
                else
                {
                    this.mHeroPriest = TutorialManager.Instance.GetSoldierByIndex(tmpConfig.HeroIndex) as Battle.HeroBehaviour;
                    this.mHeroFriend = TutorialManager.Instance.GetSoldierByIndex(tmpConfig.TargetIndex) as Battle.HeroBehaviour;
                    this.mHeroPriest.SelectTarget(this.mHeroFriend);
                    // Assignment replaces any earlier OnSkillEnded handler instead of adding to
                    // it.
                    this.mHeroPriest.OnSkillEnded = new Battle.HeroBehaviour.HeroDoAction(this.OnHeroSkillOver);
                }
            }
        }

        private void OnHeroSkillOver()
        {
            // HP must equal max exactly. A skill that ends with the friend below max leaves the
            // step waiting for the next skill end.
            if (this.mHeroFriend.GetCurrentHP() == this.mHeroFriend.GetMaxHP())
            {
                this.mHeroPriest.RegisterTouchEvents();
                // The handler is unhooked so later skills cannot finish the step twice.
                this.mHeroPriest.OnSkillEnded = null;
                this.Finish();
            }
        }
    }
}
