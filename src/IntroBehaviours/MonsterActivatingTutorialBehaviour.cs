/*
 * Lets a monster attack a hero and waits for the monster to die. Begin looks up both soldiers by
 * index, hooks OnMonsterDeaded into the monster's OnDeath and then points the monster at the hero.
 * When the monster dies, the step finishes, the hook is cleared and the fight HUD shows a drop for
 * that monster, keyed by the step's config Id.
 */
#region using
using GameConfig;
using GameProtocol;
using Battle2;
using Display;
using Game.Requests;
using Battle;
using UnityEngine;
using Strings;
#endregion

namespace IntroBehaviours
{
    public class MonsterActivatingTutorialBehaviour : TutorialBehaviour
    {
        private MonsterBehaviour mMonster;
        private Battle.HeroBehaviour mHero;

        public MonsterActivatingTutorialBehaviour()
        {
            SetBehaviorType(QMTutorialBehaviorGetType.Monster_Activating);
        }

        public override void Begin(TutorialConfig config)
        {
            if (config == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aVR());
                return;
            }
            base.Begin(config);

            MonsterActivatingTutorialConfig activatingConfig = currentConfig as MonsterActivatingTutorialConfig;
            mMonster = TutorialManager.Instance.GetSoldierByIndex(activatingConfig.MonsterIndex) as MonsterBehaviour;
            mHero = TutorialManager.Instance.GetSoldierByIndex(activatingConfig.TargetIndex) as Battle.HeroBehaviour;

            // The death hook is in place before the target is set, so it is registered before the
            // monster starts acting on the hero.
            mMonster.OnDeath = OnMonsterDeaded;
            mMonster.OnTargetChanged(mHero);
        }

        private void OnMonsterDeaded()
        {
            Finish();
            mMonster.OnDeath = null;
            FightHudTutorialMode.ChildInstance.ShowDropItem(mMonster, currentConfig.Id);
        }

    }
}
