/*
 * Gathers the resources an intro sequence needs, as a ResourceCollector with one shared instance.
 * Monster collection walks every intro config. Appear and destroy entries become a monster model
 * plus unit, effect and script resources, and show-effect entries become a lite animation. Scene
 * collection adds the intro big level's map texture, and hero collection adds nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using GameConfig;
using Battle2;
using Display;

namespace IntroBehaviours
{
	public class IntroLoader : ResourceCollector
	{
		protected IntroLoader ()
		{
		}
		
		protected static IntroLoader sharedInstance = new IntroLoader();
		
		public static IntroLoader GetInstance ()
		{
			return sharedInstance;
		}

		protected override void CollectMonsterResources ()
		{
			List<GameIntroConfig> introConfigList = QMConfigCenter.Instance.GameIntroConfigManager.GetAllIntroConfig();
			for (int i = 0; i < introConfigList.Count; ++i)
			{
				// Each cast yields null for the config types an entry is not. If an entry matched
				// both appear and destroy, the appear values would win because they are assigned
				// last.
				AppearIntroConfig config = introConfigList[i] as AppearIntroConfig;
				DestoryIntroConfig config_destory = introConfigList[i] as DestoryIntroConfig;

				int soldierId = 0;
				PARTY_TYPE party = PARTY_TYPE.PARTY_ENEMY;
				if (config_destory != null)
				{
					soldierId = config_destory.AppearSoldierId;
					party = config_destory.PartyType;
				}
				if (config != null)
				{
					soldierId = config.SoldierId;
					party = config.PartyType;
				}
				
				// A soldier id of 0 means neither the appear cast nor the destroy cast matched, so
				// no monster resources are added.
				if (soldierId != 0)
				{
					MonsterConfig monsterConfig = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(soldierId, GameContext.GetInstance().GetSmallLevelId());
					
					string modelName = monsterConfig.ModelName;
					AddResource(Traps.ResourceType.SmAnimation, modelName);
					
					// A throwaway FightSoldier built from the monster config is passed to
					// CollectUnitResources so it can read the unit's resources.
					FightSoldier createInfo = new FightSoldier(0, party, monsterConfig);
					CollectUnitResources(createInfo);
					
					CollectMonsterEffects(monsterConfig);
					
					CollectMonsterScript(monsterConfig);
				}

				ShowEffectIntroConfig config_e = introConfigList[i] as ShowEffectIntroConfig;
				if(config_e != null)
				{
					AddResource(Traps.ResourceType.SmAnimationLite, config_e.EffectName);
				}
			}
		}

		protected override void CollectLevelSceneResources()
		{
			int bigLevelId = QMConfigCenter.Instance.GameIntroConfigManager.GetIntroBigLevelId();
			GameConfig.QMBigLevelConfig cfg = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(bigLevelId);
			if(cfg != null)
			{
				AddResource(Traps.ResourceType.TextureMain, CommonTools.GetStringFromByteArr(cfg.szStrLevelMap));
			}
		}

		protected override void CollectHeroResources ()
		{
		}
	}
}
