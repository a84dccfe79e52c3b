/*
 * Gathers the list of asset entries a battle needs before it starts, walking from the current
 * fight context through level maps, audio, heroes, monsters, skills, buffs, traps and story
 * triggers. Every path ends in AddResource, which skips empty names, skips names it has already
 * recorded, and stops the game if one name is requested with two different resource types.
 * CollectBattleResources and CollectDefendResources each clear the shared state first and then run
 * a fixed sequence of collectors. TutorialResourceCollector and HeroResourceCollector override the
 * virtual hero or monster steps. The monster and trap ID sets end the recursion that summoning
 * skills and traps can cause.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

namespace Battle2
{
	// 管理战斗中所有模块需要使用的资源，统一加载，彼此关系梳理
	public class ResourceCollector
	{
		/// <summary>
		/// Protected so outside code goes through GetInstance, while subclasses can still build
		/// their own singleton on top of it.
		/// </summary>
		protected ResourceCollector()
		{
		}
		/// <summary>
		/// Shared instance of the base collector. Each subclass keeps its own static instance, so
		/// each collector type has its own list and sets.
		/// </summary>
		protected static ResourceCollector Instance = new ResourceCollector();
		public static ResourceCollector GetInstance()
		{
			return Instance;
		}
		// 用于取得所有资源信息
		List<global::Traps.ResourceEntry> m_all_resource_list = new List<global::Traps.ResourceEntry>();
		/// <summary>
		/// Names already accepted by AddResource. A name is recorded here only when the resource
		/// manager does not already hold it, so a name the manager already has can be appended to
		/// the list again by a later call.
		/// </summary>
		HashSet<string> m_collected_resource = new HashSet<string>();

		/// <summary>
		/// Monster and trap config IDs already expanded in the current pass. An ID is added before
		/// its contents are walked, so summon chains that loop back end after one visit.
		/// </summary>
		protected HashSet<int> collectedMonsterIds = new HashSet<int>();
		protected HashSet<int> collectedTrapIds = new HashSet<int>();

		// 清空已收集的资源记录
		protected void ClearCollections()
		{
			// The list is cleared in place, and both Collect methods return this same object, so a
			// list returned by an earlier call is emptied by the next one.
			m_all_resource_list.Clear();
			m_collected_resource.Clear();
			collectedMonsterIds.Clear();
			collectedTrapIds.Clear();
		}

		// 战斗（含怪物）所需的全部资源
		public List<global::Traps.ResourceEntry> CollectBattleResources()
		{
			// The order of these calls sets which type a shared name is first added with; later
			// requests for that name are checked against the first entry.
			ClearCollections();
			CollectAudio();
			CollectLevelSceneResources();
			CollectHeroResources();
			CollectMonsterResources();
			CollectCommonEffects();
			CollectBattleStoryResources();
			return m_all_resource_list;
		}

		// 对战（含防守方英雄）所需的全部资源
		public List<global::Traps.ResourceEntry> CollectDefendResources()
		{
			ClearCollections();
			CollectAudio();
			CollectLevelSceneResources();
			CollectHeroResources();
			// Unlike CollectBattleResources, no level monsters, drops or monster scripts are
			// gathered here; the defending side's heroes take their place.
			CollectDefendHeroResources();
			CollectCommonEffects();
			CollectBattleStoryResources();
			return m_all_resource_list;
		}


		private void CollectAudio()
		{
			// The background track starts as Beta. It becomes Zeta for boss levels in PvE mode or
			// Eta for Popup fights, and every other case keeps Beta.
			global::Display.Palette bgm_audio_id = global::Display.Palette.Beta;
			if (GameContext.GetInstance().IsPveMode())
			{
				var isBossLevel = QMConfigCenter.Instance.SmallLevelConfigManager.IsBossLevel(GameContext.GetInstance().GetSmallLevelId());
				if (isBossLevel)
				{
					bgm_audio_id = global::Display.Palette.Zeta;
				}
			}
			else if (GameContext.GetInstance().GetFightType() == global::Battle2.ElementType.Popup)
			{
				bgm_audio_id = global::Display.Palette.Eta;
			}

			// Fixed audio config IDs plus the chosen background track; AddAudioResourceItem turns
			// each one into a file name.
			List<int> audio_id_list = new List<int>() {
				7, 30, 29, 8, 15,51,
                (int)bgm_audio_id
            };

			for (int i = 0; i < audio_id_list.Count; i++)
			{
				AddAudioResourceItem(audio_id_list[i]);
			}
		}

		private void AddAudioResourceItem(int audioID)
		{
			// An ID with no audio config adds nothing. The same path handles skill cast and hurt
			// audio IDs.
			var audio_conf = QMConfigCenter.Instance.AudioConfigMgr.GetAudioConfig(audioID);
			if (audio_conf == null)
				return;

			// The config stores the file name as bytes; the decoded string is registered as an
			// AudioClip2 resource.
			string audio_paths = CommonTools.GetStringFromByteArr(audio_conf.szFileName);
			AddResource(global::Traps.ResourceType.AudioClip2, audio_paths);
		}

		protected bool IsCollected(string name)
		{
			if (m_collected_resource.Contains(name))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null or empty names are ignored, so callers can pass optional config fields without
		/// checking them first. A name not yet recorded becomes one new ResourceEntry with the
		/// given type.
		/// </summary>
		protected void AddResource(global::Traps.ResourceType type, string resource_name)
		{
			string name = resource_name;
			if (!string.IsNullOrEmpty(name))
			{
				if (!IsCollected(name))
				{
					global::Traps.ResourceEntry entry = new global::Traps.ResourceEntry(type, name);
					// A name the resource manager already holds is still appended to the list, but
					// it is not marked as collected.
					if (!global::Traps.ResourceManager.Instance().HasResource(name))
					{
						m_collected_resource.Add(name);
					}
					m_all_resource_list.Add(entry);
				}
				else
				{
					// For a repeated name, the first list entry with that name sets the expected
					// type. A different type, for example the same string asked for as TextureMain
					// and then as SmAnimationLite, is logged and ForceExit ends the game. One
					// asset name must therefore map to a single ResourceType across all configs.
					global::Traps.ResourceEntry existing_entry = m_all_resource_list.Find((global::Traps.ResourceEntry s) =>
					{
						return s.GetResourceName() == name;
					});
					global::Traps.ResourceType existing_type = global::Traps.ResourceType.Prefab;
					if (existing_entry != null)
					{
						existing_type = existing_entry.GetResourceType();
						if (existing_type != type)
						{
							UnityMiddleWare.LogError(Strings.EncodedStringCache.wO() + name + Strings.EncodedStringCache.wo() + type + Strings.EncodedStringCache.wP() + existing_type);
							UnityMiddleWare.ForceExit();
						}
					}
				}
			}
		}

		/// <summary>
		/// 基础特效必定存在的
		/// </summary>
		protected void CollectCommonEffects()
		{
			// A single common effect path, added as SmAnimationLite in both collection sequences.
			AddResource(global::Traps.ResourceType.SmAnimationLite, Strings.EncodedStringCache.wp());
		}
		/// <summary>
		/// 场景地图资源
		/// </summary>
		protected virtual void CollectLevelSceneResources()
		{
			// PvE and Banner fights add the big level's map name both as is and with the WU
			// suffix, both as TextureMain. A missing level config adds no map.
			if (GameContext.GetInstance().IsPveMode() || GameContext.GetInstance().GetFightType() == global::Battle2.ElementType.Banner)
			{
				GameConfig.QMBigLevelConfig level_conf = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(GameContext.GetInstance().GetBigLevelId());
				if (level_conf != null)
				{
					AddResource(global::Traps.ResourceType.TextureMain, CommonTools.GetStringFromByteArr(level_conf.szStrLevelMap));
					AddResource(global::Traps.ResourceType.TextureMain, CommonTools.GetStringFromByteArr(level_conf.szStrLevelMap) + Strings.EncodedStringCache.WU());
				}
			}
			else if (GameContext.GetInstance().GetFightType() == global::Battle2.ElementType.Popup || GameContext.GetInstance().GetFightType() == global::Battle2.ElementType.Panel || GameContext.GetInstance().GetFightType() == global::Battle2.ElementType.Button)
			{
				// Popup, Panel, Button, Toolbar and Menu fights all add the same fixed pair of map
				// textures.
				AddResource(global::Traps.ResourceType.TextureMain, Strings.EncodedStringCache.Ws());
				AddResource(global::Traps.ResourceType.TextureMain, Strings.EncodedStringCache.Wt());
			}
			else if (GameContext.GetInstance().GetFightType() == global::Battle2.ElementType.Toolbar)
			{
				AddResource(global::Traps.ResourceType.TextureMain, Strings.EncodedStringCache.Ws());
				AddResource(global::Traps.ResourceType.TextureMain, Strings.EncodedStringCache.Wt());
			}
			else if (GameContext.GetInstance().GetFightType() == global::Battle2.ElementType.Menu)
			{
				AddResource(global::Traps.ResourceType.TextureMain, Strings.EncodedStringCache.Ws());
				AddResource(global::Traps.ResourceType.TextureMain, Strings.EncodedStringCache.Wt());
			}
			else if (GameContext.GetInstance().GetFightType() == global::Battle2.ElementType.Submenu)
			{
				// Submenu fights use the map of the hero journey's current crossing, and fall back
				// to the fixed pair when there is no journey config.
				var herojourValue = global::App.Smithy.HeroJourneyManager.GetInstance().GetRealCurCross();
				var journey_conf = QMConfigCenter.Instance.HeroJourneyConfigManager.GetHeroJourneyByID(herojourValue);

				if (journey_conf != null)
				{
					AddResource(global::Traps.ResourceType.TextureMain, CommonTools.GetStringFromByteArr(journey_conf.szMapName));
					AddResource(global::Traps.ResourceType.TextureMain, CommonTools.GetStringFromByteArr(journey_conf.szMapName) + Strings.EncodedStringCache.WU());
				}
				else
				{
					AddResource(global::Traps.ResourceType.TextureMain, Strings.EncodedStringCache.Ws());
					AddResource(global::Traps.ResourceType.TextureMain, Strings.EncodedStringCache.Wt());
				}
			}
			else if (GameContext.GetInstance().GetFightType() == global::Battle2.ElementType.Subpanel)
			{
				// Subpanel fights read the scene name from the current treasure crossing group and
				// add it with and without the WU suffix. Fight types not listed in this chain add
				// no map.
				string bk = CommonTools.GetStringFromByteArr(global::Activities.MineTreasureManager.CurrentCrossGroup.TreasureConfig.szFightScene);
				AddResource(global::Traps.ResourceType.TextureMain, bk);
				AddResource(global::Traps.ResourceType.TextureMain, bk + Strings.EncodedStringCache.WU());
			}
		}
		/// <summary>
		/// 己方上阵英雄所需资源
		/// </summary>
		protected virtual void CollectHeroResources()
		{
			// Walks every FormationSlot value of the player's active fight list and skips empty
			// slots. Each hero adds its model, its icon, its ultimate skill icons and the
			// resources of all its skills.
			global::Traps.PlayerData player_data = GameContext.GetInstance().GetSelfPlayerData();
			Array slots = Enum.GetValues(typeof(global::Traps.FormationSlot));
			for (int i = 0; i < slots.Length; i++)
			{
				global::Traps.FormationSlot slot = (global::Traps.FormationSlot)slots.GetValue(i);
				global::Traps.Hero hero = player_data.GetFightHero(GameContext.GetInstance().GetSelfFightListType(), slot);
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
		/// <summary>
		/// 防守方英雄所需资源
		/// </summary>
		protected virtual void CollectDefendHeroResources()
		{
			// Defenders come from the enemy's DEFEND list. Unlike own heroes, they add no ultimate
			// skill icons.
			global::Traps.PlayerData enemy_data = GameContext.GetInstance().GetEnemyPlayerData();
			Array slots = Enum.GetValues(typeof(global::Traps.FormationSlot));
			for (int i = 0; i < slots.Length; i++)
			{
				global::Traps.FormationSlot slot = (global::Traps.FormationSlot)slots.GetValue(i);
				global::Traps.Hero hero = enemy_data.GetFightHero(FIGHT_LIST_TYPE.FIGHT_LIST_TYPE_DEFEND, slot);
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
		/// <summary>
		/// 主动技能图标
		/// </summary>
		protected void CollectSkillEffects(global::Display.FightSoldier soldier)
		{
			if (soldier != null)
			{
				List<global::Traps.SkillInstance> skills = soldier.PositiveSkills();
				for (int i = 0; i < skills.Count; i++)
				{
					var skill = skills[i];
					// Only positive skills of the ultimate type contribute an icon, added as
					// TextureHd; null entries are skipped.
					if (skill != null && skill.GetSkillType() == SKILL_TYPE.SKILL_TYPE_ULTIMATE)
					{
						AddResource(global::Traps.ResourceType.TextureHd, skill.GetIconName());
					}
				}
			}
		}
		/// <summary>
		/// 当前小关的怪物所需资源
		/// </summary>
		protected virtual void CollectMonsterResources()
		{
			// Each spawn point of the current small level gives a monster ID in Interval, and in
			// SpawnCount the index used to fetch the monster's runtime attributes from
			// MonsterWaveManager.
			int small_level_id = GameContext.GetInstance().GetSmallLevelId();
			var spawn_points = global::Traps.MonsterWaveManager.GetInstance().GetLevelMonsters(small_level_id);
			for (int i = 0; i < spawn_points.Count; i++)
			{
				var spawn_point = spawn_points[i];
				int monster_index = spawn_point.SpawnCount;
				int monster_id = spawn_point.Interval;
				// The config is keyed by monster ID and small level. It supplies the model, birth
				// effect, AI script and drop icons, while the skills come from the wave manager's
				// attributes.
				var monster_conf = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monster_id, GameContext.GetInstance().GetSmallLevelId());

				string model_name = monster_conf.ModelName;
				AddResource(global::Traps.ResourceType.SmAnimation, model_name);
				CollectUnitResources(global::Traps.MonsterWaveManager.GetInstance().GetMonsterAttribute(monster_index));
				CollectMonsterEffects(monster_conf);
				CollectMonsterScript(monster_conf);
				CollectDropResources(monster_conf);
			}
		}
		protected void CollectDropResources(MonsterConfig monster_conf)
		{
			if (monster_conf != null)
			{
				// Random and boss drops are handled alike: the config drop type is converted to an
				// economy type, and the drop ID is resolved to an icon.
				var random_drops = monster_conf.RandomDrops;
				for (int i = 0; i < random_drops.Count; i++)
				{
					var drop = random_drops[i];
					var drop_type = ConfigTypeConverter.ConvertResourceType(drop.iDrop_type);
					AddDropIconResource(drop_type, drop.iDrop_id);
				}
				var boss_drops = monster_conf.BossDrops;
				for (int i = 0; i < boss_drops.Count; i++)
				{
					var drop = boss_drops[i];
					var drop_type = ConfigTypeConverter.ConvertResourceType(drop.iDrop_type);
					AddDropIconResource(drop_type, drop.iDrop_id);
				}
			}
		}

		/// <summary>
		/// Only equipment and prop drops add anything; every other economy type is ignored, as are
		/// IDs with no config.
		/// </summary>
		private void AddDropIconResource(ECONOMY_RESOURCE_TYPE type, int id)
		{
			if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIP)
			{
				EquipConfig equip_conf = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
				if (equip_conf != null)
				{
					AddResource(global::Traps.ResourceType.TextureAlpha, equip_conf.Icon);
				}
			}
			else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_PROP)
			{
				PropConfig prop_conf = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
				if (prop_conf != null)
				{
					// Equipment fragments and star-up materials show the icon of the equipment
					// named by UseParam. Hero fragments show the icon of the hero named by
					// UseParam, and every other prop shows its own icon, as TextureLow.
					if (prop_conf.Type == PROP_TYPE.PROP_TYPE_EQUIP_FRAGMENT || prop_conf.Type == PROP_TYPE.PROP_TYPE_EQUIP_STAR_UP_MATERIAL)
					{
						EquipConfig equip_conf = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(prop_conf.UseParam);
						if (equip_conf != null)
						{
							AddResource(global::Traps.ResourceType.TextureAlpha, equip_conf.Icon);
						}
					}
					else if (prop_conf.Type == PROP_TYPE.PROP_TYPE_HERO_FRAGMENT)
					{
						HeroConfig hero_conf = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(prop_conf.UseParam);
						if (hero_conf != null)
						{
							AddResource(global::Traps.ResourceType.TextureDetail, hero_conf.IconName);
						}
					}
					else
					{
						AddResource(global::Traps.ResourceType.TextureLow, prop_conf.Icon);
					}
				}
			}
		}

		/// <summary>
		/// 剧情触发所需的怪物和特效
		/// </summary>
		protected void CollectBattleStoryResources()
		{
			int small_level_id = GameContext.GetInstance().GetSmallLevelId();
			// Story triggers for the current small level, grouped by trigger mode. With no
			// dictionary, nothing is added.
			Dictionary<GameConfig.QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>> dict = QMConfigCenter.Instance.BattleStoryTriggerConfigMgr.GetBattleStoryTriggerConf(small_level_id);
			if (dict != null)
			{
				foreach (KeyValuePair<GameConfig.QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>> item in dict)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						var battle_config = item.Value[i];
						if (battle_config is MonsterAppearTriggerConfig)
						{
							var config = battle_config as MonsterAppearTriggerConfig;
							int monsterID = config.MonsterId;

							// This lookup passes 0 as the small level; InitPveStoryResource in
							// LoadingScene makes the same lookup.
							MonsterConfig monsterConfig = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monsterID, 0);

							string model_name = monsterConfig.ModelName;

							AddResource(global::Traps.ResourceType.SmAnimation, model_name);

							string effect_name = config.EffectName;
							AddResource(global::Traps.ResourceType.SmAnimationLite, effect_name);
						}
						// Disappear triggers add only their effect.
						if (battle_config is MonsterDisappearTriggerConfig)
						{
							var config = battle_config as MonsterDisappearTriggerConfig;

							string effect_name = config.EffectName;
							AddResource(global::Traps.ResourceType.SmAnimationLite, effect_name);
						}
					}
				}
			}
		}
		/// <summary>
		/// Expands each monster ID once per collection pass. The ID is recorded before its skills
		/// are walked, so a monster whose skills summon it again, directly or through a trap, stops
		/// at the second visit, which is logged as an error.
		/// </summary>
		protected void CollectMonsterById(int monster_id)
		{
			if (!collectedMonsterIds.Contains(monster_id))
			{
				collectedMonsterIds.Add(monster_id);
				MonsterConfig monster_conf = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monster_id, GameContext.GetInstance().GetSmallLevelId());
				if (monster_conf != null)
				{
					string model_name = monster_conf.ModelName;
					AddResource(global::Traps.ResourceType.SmAnimation, model_name);
					// A temporary FightSoldier built from the config, with 0 and PARTY_TYPE_NONE,
					// supplies the skill lists that CollectUnitResources walks.
					global::Display.FightSoldier soldier = new global::Display.FightSoldier(0, PARTY_TYPE.PARTY_TYPE_NONE, monster_conf);
					CollectUnitResources(soldier);
					CollectMonsterEffects(monster_conf);
					CollectMonsterScript(monster_conf);
				}
				else
				{
					UnityMiddleWare.LogError(Strings.EncodedStringCache.wQ() + monster_id);
				}
			}
			else
			{
				UnityMiddleWare.LogError(Strings.EncodedStringCache.wq() + monster_id);
			}
		}
		/// <summary>
		/// Walks the normal, positive, auto, passive and skill-output lists in turn. A skill found
		/// in more than one list is processed again, and AddResource deals with the repeated names.
		/// </summary>
		protected void CollectUnitResources(global::Display.FightSoldier soldier)
		{
			if (soldier != null)
			{
				List<global::Traps.SkillInstance> normal_skills = soldier.NormalSkills();
				for (int i = 0; i < normal_skills.Count; i++)
				{
					var skill = normal_skills[i];
					CollectSkillResources(skill);
				}

				List<global::Traps.SkillInstance> positive_skills = soldier.PositiveSkills();
				for (int i = 0; i < positive_skills.Count; i++)
				{
					var skill = positive_skills[i];
					CollectSkillResources(skill);
				}
				List<global::Traps.SkillInstance> auto_skills = soldier.AutoSkills();
				for (int i = 0; i < auto_skills.Count; i++)
				{
					var skill = auto_skills[i];
					CollectSkillResources(skill);
				}
				List<global::Traps.SkillInstance> passive_skills = soldier.AllPassiveSkills();
				for (int i = 0; i < passive_skills.Count; i++)
				{
					var skill = passive_skills[i];
					CollectSkillResources(skill);
				}
				List<global::Traps.SkillInstance> output_skills = soldier.SkillOutputSkills();
				for (int i = 0; i < output_skills.Count; i++)
				{
					var skill = output_skills[i];
					CollectSkillResources(skill);
				}
				// Only equipment slot 1 is checked; the string its GetLevel returns is added as an
				// SmAnimationLite effect name.
				var equipment = soldier.GetEquipment(global::GameProtocol.enHeroEquipType.enHeroEquipType_1);
				if (equipment != null)
				{
					string effect_name = equipment.GetLevel();
					AddResource(global::Traps.ResourceType.SmAnimationLite, effect_name);
				}
			}
			else
			{
				UnityMiddleWare.LogError(Strings.EncodedStringCache.wR());
			}
		}
		/// <summary>
		/// Adds the skill's own effect, trigger effect and cast audio, then expands its direct
		/// outputs, buffs and traps.
		/// </summary>
		protected void CollectSkillResources(global::Traps.SkillInstance skill)
		{
			if (skill != null)
			{
				string effect_name = skill.GetEffectName();
				AddResource(global::Traps.ResourceType.SmAnimationLite, effect_name);
				AddResource(global::Traps.ResourceType.SmAnimationLite, skill.GetTriggerEffect());
				AddAudioResourceItem(skill.GetCastAudio());
				List<global::Traps.SkillInstance.SkillDirectOutput> l1 = skill.GetDirectOutputs();
				for (int i = 0; i < l1.Count; i++)
				{
					global::Traps.SkillInstance.SkillDirectOutput skill_output = l1[i];
					string wound_effect = skill_output.WoundEffect;
					AddResource(global::Traps.ResourceType.SmAnimationLite, wound_effect);

					SKILL_OUTPUT_TYPE output_type = skill_output.OutputType;
					// These four output types carry a monster ID in OutputValue. That ID goes
					// through CollectMonsterById, which can recurse back into this method.
					if (output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_SUMMON_MONSTER_ADAPTIVE_ELEMENT || output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_SUMMON_MONSTER || output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_REPLACE_TO_MONSTER || output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_ABSORB_TO_MONSTER)
					{
						int monsterID = skill_output.OutputValue;
						CollectMonsterById(monsterID);
					}

					// A hurt audio ID of 0 is skipped.
					if (skill_output.OutputHurtAudioID != 0)
					{
						AddAudioResourceItem(skill_output.OutputHurtAudioID);
					}
				}
				// Each direct buff adds its birth, durative and end effects.
				ReadOnlyCollection<global::Traps.BuffState> buff_list = skill.GetDirectBuffs();
				for (int i = 0; i < buff_list.Count; i++)
				{
					global::Traps.BuffState buff_inst = buff_list[i];
					BuffConfig bffconfig = buff_inst.GetConfig();
					string birth_effect = bffconfig.BirthEffectName;
					string durative_effect = bffconfig.DurativeEffectName;
					string end_effect = bffconfig.EndEffectName;
					AddResource(global::Traps.ResourceType.SmAnimationLite, birth_effect);
					AddResource(global::Traps.ResourceType.SmAnimationLite, durative_effect);
					AddResource(global::Traps.ResourceType.SmAnimationLite, end_effect);
				}

				// Null trap entries are skipped, and the rest go through CollectTrapResources.
				ReadOnlyCollection<global::Traps.TrapRuntimeData> l2 = skill.GetDirectTraps();
				for (int i = 0; i < l2.Count; i++)
				{
					global::Traps.TrapRuntimeData trap = l2[i];
					if (trap != null)
					{
						CollectTrapResources(trap.GetConfig());
					}
				}
			}
		}
		/// <summary>
		/// Expands each trap ID once per pass, recording it before its work effects run. Example:
		/// trap A summons trap B, which summons A; the second visit to A finds its ID and logs
		/// instead of recursing.
		/// </summary>
		protected void CollectTrapResources(TrapConfig trap_conf)
		{
			if (trap_conf != null)
			{
				if (!collectedTrapIds.Contains(trap_conf.ID))
				{
					collectedTrapIds.Add(trap_conf.ID);
					AddResource(global::Traps.ResourceType.SmAnimationLite, trap_conf.TriggerPreEffect);
					AddResource(global::Traps.ResourceType.SmAnimationLite, trap_conf.BirthEffect);
					AddResource(global::Traps.ResourceType.SmAnimationLite, trap_conf.DurativeEffect);
					AddResource(global::Traps.ResourceType.SmAnimationLite, trap_conf.EndEffect);
					// Buff work effects give a buff ID, trap-summon effects a trap ID and
					// monster-summon effects a monster ID, all read from WorkParam; other work
					// types add nothing.
					for (int i = 0; i < trap_conf.WorkEffects.Count; i++)
					{
						TrapConfig.TrapWorkEffect work_effect = trap_conf.WorkEffects[i];
						var work_type = work_effect.WorkType;
						if (work_type == TRAP_WORK_TYPE.TRAP_WORK_TYPE_BUFF_OWNER || work_type == TRAP_WORK_TYPE.TRAP_WORK_TYPE_BUFF_OPPONENT)
						{
							int buff_id = work_effect.WorkParam;
							BuffConfig bffconf = QMConfigCenter.Instance.BuffConfigManager.GetBuffConfig(buff_id);
							if (bffconf != null)
							{
								AddResource(global::Traps.ResourceType.SmAnimationLite, bffconf.BirthEffectName);
								AddResource(global::Traps.ResourceType.SmAnimationLite, bffconf.DurativeEffectName);
								AddResource(global::Traps.ResourceType.SmAnimationLite, bffconf.EndEffectName);
							}
						}
						else if (work_type == TRAP_WORK_TYPE.TRAP_WORK_TYPE_SUMMON_TRAP)
						{
							int trap_id = work_effect.WorkParam;
							TrapConfig another_trap = QMConfigCenter.Instance.TrapConfigManager.GetTrapConfig(trap_id);
							CollectTrapResources(another_trap);
						}
						else if (work_type == TRAP_WORK_TYPE.TRAP_WORK_TYPE_SUMMON_MONSTER || work_type == TRAP_WORK_TYPE.TRAP_WORK_TYPE_SUMMON_MONSTER_TEAM)
						{
							int monster_id = work_effect.WorkParam;
							CollectMonsterById(monster_id);
						}
					}
				}
				else
				{
					UnityMiddleWare.LogError(Strings.EncodedStringCache.wr() + trap_conf.ID);
				}
			}
		}

		protected void CollectMonsterEffects(MonsterConfig monster_conf)
		{
			if (monster_conf != null)
			{
				// Only the birth effect is added here; skill effects come through
				// CollectUnitResources.
				AddResource(global::Traps.ResourceType.SmAnimationLite, monster_conf.BirthEffectName);
			}
		}


		protected void CollectMonsterScript(MonsterConfig monster_conf)
		{
			if (monster_conf != null)
			{
				// The AI script is registered as a TextAsset2 resource.
				AddResource(global::Traps.ResourceType.TextAsset2, monster_conf.AIScript);
			}
		}
	}
}

// 新手指引加载资源控制
namespace IntroBehaviours
{
	/// <summary>
	/// Collector used for a tutorial fight that is not yet over. It keeps the base sequence, but
	/// takes heroes and monsters from the tutorial config list instead of the formation and the
	/// spawn points.
	/// </summary>
	public class TutorialResourceCollector : global::Battle2.ResourceCollector
	{
		protected TutorialResourceCollector()
		{
		}
		/// <summary>
		/// Separate singleton, so its list and sets are independent of the base instance.
		/// </summary>
		protected static TutorialResourceCollector Instance3 = new TutorialResourceCollector();
		public static TutorialResourceCollector GetInstance()
		{
			return Instance3;
		}

		protected override void CollectMonsterResources()
		{
			var tutorial_list = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialConfigList();
			for (int i = 0; i < tutorial_list.Count; i++)
			{
				// Only MonsterAppearTutorialConfig entries are used. Each one adds the monster's
				// model, birth effect and AI script, but no skill resources or drops.
				var tutorial_conf = tutorial_list[i] as MonsterAppearTutorialConfig;
				if (tutorial_conf != null)
				{
					int monsterId = tutorial_conf.MonsterId;
					var monster_conf = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monsterId, global::Battle2.GameContext.GetInstance().GetSmallLevelId());
					string model_name = monster_conf.ModelName;
					AddResource(global::Traps.ResourceType.SmAnimation, model_name);
					CollectMonsterEffects(monster_conf);
					CollectMonsterScript(monster_conf);
				}
			}
		}

		protected override void CollectHeroResources()
		{
			var tutorial_list = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialConfigList();
			for (int i = 0; i < tutorial_list.Count; i++)
			{
				var tutorial_conf = tutorial_list[i] as HeroAppearTutorialConfig;
				if (tutorial_conf != null)
				{
					int heroID = tutorial_conf.HeroID;
					global::Traps.PlayerData player_data = global::Battle2.GameContext.GetInstance().GetSelfPlayerData();
					// Heroes are looked up by ID in the player's roster, not by formation slot. A
					// hero the player lacks is logged and skipped, and no icon or ultimate icon is
					// added.
					global::Traps.Hero hero = player_data.GetHero(heroID);
					if (hero != null)
					{
						HeroConfig hero_conf = hero.Config();
						string model_name = hero_conf.ModelName;
						AddResource(global::Traps.ResourceType.SmAnimation, model_name);
						CollectUnitResources(hero.SoldierAttribute());
					}
					else
					{
						UnityMiddleWare.LogError(Strings.EncodedStringCache.ati() + heroID);
					}
				}
			}
		}
	}
}
