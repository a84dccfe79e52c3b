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
        protected HeroResourceCollector()
        {
        }
        protected static HeroResourceCollector Instance2 = new HeroResourceCollector();
        public static HeroResourceCollector GetInstance()
        {
            return Instance2;
        }

        /// <summary>
        /// Banned formation slots are skipped, so banned heroes' assets are never loaded.
        /// </summary>
        protected override void CollectHeroResources()
        {
            Traps.PlayerData ya = GameContext.GetInstance().GetSelfPlayerData();
            List<FormationSlot> yb = BanPickState.GetInstance().GetSelfBanHeros();
            Array ab = Enum.GetValues(typeof(FormationSlot));
            for (int s = 0; s < ab.Length; s++)
            {
                FormationSlot yc = (FormationSlot)ab.GetValue(s);
                if (!yb.Contains(yc))
                {
                    Hero yd = ya.GetFightHero(GameContext.GetInstance().GetSelfFightListType(), yc);
                    if (yd != null)
                    {
                        HeroConfig ae = yd.Config();
                        string yf = ae.ModelName;
                        AddResource(global::Traps.ResourceType.SmAnimation, yf);
                        AddResource(global::Traps.ResourceType.TextureDetail, ae.IconName);
                        CollectSkillEffects(yd.SoldierAttribute());
                        CollectUnitResources(yd.SoldierAttribute());
                    }
                }
            }
        }
        protected override void CollectDefendHeroResources()
        {
            Traps.PlayerData ya = GameContext.GetInstance().GetEnemyPlayerData();
            List<FormationSlot> yb = BanPickState.GetInstance().GetEnemyBanHeros();
            Array ab = Enum.GetValues(typeof(FormationSlot));
            for (int s = 0; s < ab.Length; s++)
            {
                FormationSlot yc = (FormationSlot)ab.GetValue(s);
                if (!yb.Contains(yc))
                {
                    // Enemy qualifying heroes come from the REWAED list, not DEFEND, and must
                    // match InitQualifyingDefendHeroResource.
                    Hero yd = ya.GetFightHero(FIGHT_LIST_TYPE.FIGHT_LIST_TYPE_REWAED, yc);
                    if (yd != null)
                    {
                        HeroConfig ae = yd.Config();
                        string yf = ae.ModelName;
                        AddResource(global::Traps.ResourceType.SmAnimation, yf);
                        AddResource(global::Traps.ResourceType.TextureDetail, ae.IconName);
                        CollectUnitResources(yd.SoldierAttribute());
                    }
                }
            }
        }
    }
}
