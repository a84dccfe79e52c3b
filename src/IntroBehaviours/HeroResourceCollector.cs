/*
 * Collects resources for Button-type PvP fights, where ban-pick has removed some formation slots
 * on each side. Both overrides walk every FormationSlot, skip the slots listed as banned for that
 * side, and add the model, icon and skill resources of each remaining hero. Only the own side also
 * adds ultimate skill icons. All other steps come from ResourceCollector through this class's own
 * singleton.
 */
using Battle2;
using App.Smithy;
using Traps;
using GameProtocol;
using System;
using System.Collections.Generic;

namespace IntroBehaviours
{
    // 排位赛战斗加载控制
    // 加载双方未被禁用的英雄资源
    public class HeroResourceCollector : global::Battle2.ResourceCollector
    {
        /// <summary>
        /// Protected like the base constructor; Instance2 is the one instance created here.
        /// </summary>
        protected HeroResourceCollector()
        {
        }
        protected static HeroResourceCollector Instance2 = new HeroResourceCollector();
        public static HeroResourceCollector GetInstance()
        {
            return Instance2;
        }

        protected override void CollectHeroResources()
        {
            Traps.PlayerData player_data = GameContext.GetInstance().GetSelfPlayerData();
            // Slots the own side has banned; a hero placed in such a slot is not loaded.
            List<FormationSlot> banned_slots = BanPickState.GetInstance().GetSelfBanHeros();
            Array slots = Enum.GetValues(typeof(FormationSlot));
            for (int s = 0; s < slots.Length; s++)
            {
                FormationSlot slot = (FormationSlot)slots.GetValue(s);
                if (!banned_slots.Contains(slot))
                {
                    Hero hero = player_data.GetFightHero(GameContext.GetInstance().GetSelfFightListType(), slot);
                    if (hero != null)
                    {
                        HeroConfig hero_conf = hero.Config();
                        string model_name = hero_conf.ModelName;
                        AddResource(global::Traps.ResourceType.SmAnimation, model_name);
                        AddResource(global::Traps.ResourceType.TextureDetail, hero_conf.IconName);
                        CollectSkillEffects(hero.SoldierAttribute());
                        CollectUnitResources(hero.SoldierAttribute());
                    }
                }
            }
        }
        protected override void CollectDefendHeroResources()
        {
            Traps.PlayerData enemy_data = GameContext.GetInstance().GetEnemyPlayerData();
            List<FormationSlot> banned_slots = BanPickState.GetInstance().GetEnemyBanHeros();
            Array slots = Enum.GetValues(typeof(FormationSlot));
            for (int s = 0; s < slots.Length; s++)
            {
                FormationSlot slot = (FormationSlot)slots.GetValue(s);
                if (!banned_slots.Contains(slot))
                {
                    // Enemy heroes come from FIGHT_LIST_TYPE_REWAED, the same list that
                    // InitQualifyingDefendHeroResource in LoadingScene preloads from.
                    Hero hero = enemy_data.GetFightHero(FIGHT_LIST_TYPE.FIGHT_LIST_TYPE_REWAED, slot);
                    if (hero != null)
                    {
                        HeroConfig hero_conf = hero.Config();
                        string model_name = hero_conf.ModelName;
                        AddResource(global::Traps.ResourceType.SmAnimation, model_name);
                        AddResource(global::Traps.ResourceType.TextureDetail, hero_conf.IconName);
                        CollectUnitResources(hero.SoldierAttribute());
                    }
                }
            }
        }
    }
}
