/*
 * Makes a monster target a hero and waits until the hero loses HP. Begin points the monster at the
 * hero through OnTargetChanged, records the hero's current HP and hooks OnHeroChangeHp into the
 * hero's OnDamaged. The step finishes on the first callback in which the hero's HP is below the
 * recorded value.
 */
#region using
using GameConfig;
using GameProtocol;
using Battle2;
using Display;
using Battle;
using UnityEngine;
using Strings;
#endregion

namespace Game.Requests
{
    public class MonsterAttackTutorialBehaviour : TutorialBehaviour
    {
        private MonsterBehaviour mMonster;
        private HeroBehaviour mHero;
        private int mStartHp;
        private bool isMonsterAttack;

        public MonsterAttackTutorialBehaviour()
        {
            SetBehaviorType(QMTutorialBehaviorGetType.Monster_Attack);
        }

        public override void Begin(TutorialConfig config)
        {
            if (config == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aVR());
                return;
            }
            base.Begin(config);
            MonsterAttackTutorialConfig attackConfig = currentConfig as MonsterAttackTutorialConfig;
            if (attackConfig == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aVV());
                return;
            }
            mMonster = TutorialManager.Instance.GetSoldierByIndex(attackConfig.MonsterIndex) as MonsterBehaviour;
            mHero = TutorialManager.Instance.GetSoldierByIndex(attackConfig.TargetIndex) as HeroBehaviour;
            mMonster.OnTargetChanged(mHero);
            // This is the baseline for OnHeroChangeHp. With a start of 100, a callback that reads
            // 100 leaves the step running, and one that reads 92 finishes it.
            mStartHp = mHero.GetCurrentHP();
            mHero.OnDamaged = OnHeroChangeHp;
            isMonsterAttack = true;
        }

        private void OnHeroChangeHp()
        {
            if (mStartHp > mHero.GetCurrentHP())
            {
                // The hook is cleared before Finish so that later damage to this hero cannot
                // finish the step a second time.
                mHero.OnDamaged = null;
                Finish();
            }
        }

    }
}
