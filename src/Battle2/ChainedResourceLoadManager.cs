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
		/// The constructor is protected so that only the static instance and the subclasses exist;
		/// the subclasses keep their own singletons.
		/// </summary>
		protected ResourceCollector()
		{
		}
		protected static ResourceCollector Instance = new ResourceCollector();
		public static ResourceCollector GetInstance()
		{
			return Instance;
		}
		// 用于取得所有资源信息
		List<global::Traps.ResourceEntry> m_all_resource_list = new List<global::Traps.ResourceEntry>();
		/// <summary>
		/// This holds the names already counted for dedup. A name is only recorded here if
		/// ResourceManager did not already hold it when it was added.
		/// </summary>
		HashSet<string> m_collected_resource = new HashSet<string>();

		/// <summary>
		/// These guard against recursion. A skill can summon a monster, or a trap can summon
		/// another trap, whose own skills lead back again; each id is expanded at most once per
		/// collection.
		/// </summary>
		protected HashSet<int> collectedMonsterIds = new HashSet<int>();
		protected HashSet<int> collectedTrapIds = new HashSet<int>();

		// 清空已收集的资源记录
		protected void ClearCollections()
		{
			// The collector is a singleton, so every collection must start from empty, or the
			// previous fight's list and ids would leak in.
			m_all_resource_list.Clear();
			m_collected_resource.Clear();
			collectedMonsterIds.Clear();
			collectedTrapIds.Clear();
		}

		// 战斗（含怪物）所需的全部资源
		public List<global::Traps.ResourceEntry> CollectBattleResources()
		{
			// ClearCollections must run first. The returned list is the internal one and is
			// emptied by the next collect call, so callers should consume it before collecting
			// again.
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
			// This is the same as the battle set, except defending heroes replace the monster
			// waves.
			ClearCollections();
			CollectAudio();
			CollectLevelSceneResources();
			CollectHeroResources();
			CollectDefendHeroResources();
			CollectCommonEffects();
			CollectBattleStoryResources();
			return m_all_resource_list;
		}


		/// <summary>
		/// Six fixed audio ids are always queued, plus one background track. That track is Beta by
		/// default, Zeta for a PVE boss level and Eta for Popup fights.
		/// </summary>
		private void CollectAudio()
		{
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
			var audio_conf = QMConfigCenter.Instance.AudioConfigMgr.GetAudioConfig(audioID);
			// An id with no config is silently skipped. This includes the 0 that skills return
			// when they have no cast audio.
			if (audio_conf == null)
				return;

			string audio_paths = CommonTools.GetStringFromByteArr(audio_conf.szFileName);
			AddResource(global::Traps.ResourceType.AudioClip2, audio_paths);
		}

		protected bool IsCollected(string aa)
		{
			if (m_collected_resource.Contains(aa))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null or empty names are ignored. The first occurrence of a name adds an entry. A repeat
		/// with a different resource type is treated as fatal: it is logged and the app exits,
		/// because one name cannot be loaded as two types.
		/// </summary>
		protected void AddResource(global::Traps.ResourceType aa, string ab)
		{
			string name = ab;
			if (!string.IsNullOrEmpty(name))
			{
				if (!IsCollected(name))
				{
					global::Traps.ResourceEntry ac = new global::Traps.ResourceEntry(aa, name);
					// A name the manager already holds is not marked collected, so a later call
					// with the same name appends another entry.
					if (!global::Traps.ResourceManager.Instance().HasResource(name))
					{
						m_collected_resource.Add(name);
					}
					m_all_resource_list.Add(ac);
				}
				else
				{
					// Find is a linear scan, so a repeated name costs O(n) over the list.
					global::Traps.ResourceEntry ad = m_all_resource_list.Find((global::Traps.ResourceEntry s) =>
					{
						return s.GetResourceName() == name;
					});
					global::Traps.ResourceType ae = global::Traps.ResourceType.Prefab;
					if (ad != null)
					{
						ae = ad.GetResourceType();
						if (ae != aa)
						{
							UnityMiddleWare.LogError(Strings.EncodedStringCache.wO() + name + Strings.EncodedStringCache.wo() + aa + Strings.EncodedStringCache.wP() + ae);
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
			// The common effect is always requested, whatever the fight type.
			AddResource(global::Traps.ResourceType.SmAnimationLite, Strings.EncodedStringCache.wp());
		}
		/// <summary>
		/// 场景地图资源
		/// </summary>
		protected virtual void CollectLevelSceneResources()
		{
			// Each map needs two textures: the base name, and the base name with a fixed suffix.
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
				// For Submenu fights the map comes from the current hero journey crossing. If that
				// crossing has no config, the default map pair is used instead.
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
				// CurrentCrossGroup and its CrossConfig are read without checks, so they must be
				// set before a Subpanel fight loads.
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
			global::Traps.PlayerData aa = GameContext.GetInstance().GetSelfPlayerData();
			// Every formation slot is tried; empty slots return null and are skipped.
			Array ab = Enum.GetValues(typeof(global::Traps.FormationSlot));
			for (int ac = 0; ac < ab.Length; ac++)
			{
				global::Traps.FormationSlot ad = (global::Traps.FormationSlot)ab.GetValue(ac);
				global::Traps.Hero ae = aa.GetFightHero(GameContext.GetInstance().GetSelfFightListType(), ad);
				if (ae != null)
				{
					HeroConfig af = ae.Config();
					string ag = af.ModelName;
					AddResource(global::Traps.ResourceType.SmAnimation, ag);
					AddResource(global::Traps.ResourceType.TextureDetail, af.IconName);
					// Only own heroes get ultimate skill icons, because the defending side adds no
					// CollectSkillEffects call.
					CollectSkillEffects(ae.SoldierAttribute());
					CollectUnitResources(ae.SoldierAttribute());
				}
			}
		}
		/// <summary>
		/// 防守方英雄所需资源
		/// </summary>
		protected virtual void CollectDefendHeroResources()
		{
			global::Traps.PlayerData aa = GameContext.GetInstance().GetEnemyPlayerData();
			Array ab = Enum.GetValues(typeof(global::Traps.FormationSlot));
			for (int ac = 0; ac < ab.Length; ac++)
			{
				global::Traps.FormationSlot ad = (global::Traps.FormationSlot)ab.GetValue(ac);
				// Defenders are always read from the DEFEND fight list, whatever list the local
				// player uses.
				global::Traps.Hero ae = aa.GetFightHero(FIGHT_LIST_TYPE.FIGHT_LIST_TYPE_DEFEND, ad);
				if (ae != null)
				{
					HeroConfig af = ae.Config();
					string ag = af.ModelName;
					AddResource(global::Traps.ResourceType.SmAnimation, ag);
					AddResource(global::Traps.ResourceType.TextureDetail, af.IconName);
					CollectUnitResources(ae.SoldierAttribute());
				}
			}
		}
		/// <summary>
		/// 主动技能图标
		/// </summary>
		protected void CollectSkillEffects(global::Display.FightSoldier aa)
		{
			if (aa != null)
			{
				List<global::Traps.SkillInstance> ab = aa.PositiveSkills();
				for (int ac = 0; ac < ab.Count; ac++)
				{
					var ad = ab[ac];
					// Only ultimate skills have an icon here, and it is loaded as TextureHd.
					if (ad != null && ad.GetSkillType() == SKILL_TYPE.SKILL_TYPE_ULTIMATE)
					{
						AddResource(global::Traps.ResourceType.TextureHd, ad.GetIconName());
					}
				}
			}
		}
		/// <summary>
		/// 当前小关的怪物所需资源
		/// </summary>
		protected virtual void CollectMonsterResources()
		{
			int aa = GameContext.GetInstance().GetSmallLevelId();
			var ab = global::Traps.MonsterWaveManager.GetInstance().GetLevelMonsters(aa);
			for (int ac = 0; ac < ab.Count; ac++)
			{
				var ad = ab[ac];
				// Interval is passed as the monster id for the config lookup, and SpawnCount is
				// passed to GetMonsterAttribute.
				int ae = ad.SpawnCount;
				int af = ad.Interval;
				var ag = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(af, GameContext.GetInstance().GetSmallLevelId());

				// The config is read without a null check, so every spawn point must have a config
				// for this small level.
				string ah = ag.ModelName;
				AddResource(global::Traps.ResourceType.SmAnimation, ah);
				CollectUnitResources(global::Traps.MonsterWaveManager.GetInstance().GetMonsterAttribute(ae));
				CollectMonsterEffects(ag);
				CollectMonsterScript(ag);
				CollectDropResources(ag);
			}
		}
		protected void CollectDropResources(MonsterConfig aa)
		{
			if (aa != null)
			{
				var ab = aa.RandomDrops;
				for (int ac = 0; ac < ab.Count; ac++)
				{
					var ad = ab[ac];
					// Drop types are converted into economy types. Only equip and prop drops
					// produce an icon; other types add nothing.
					var ae = ConfigTypeConverter.ConvertResourceType(ad.iDrop_type);
					AddDropIconResource(ae, ad.iDrop_id);
				}
				var af = aa.BossDrops;
				for (int ag = 0; ag < af.Count; ag++)
				{
					var ah = af[ag];
					var ai = ConfigTypeConverter.ConvertResourceType(ah.iDrop_type);
					AddDropIconResource(ai, ah.iDrop_id);
				}
			}
		}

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
					// named by UseParam, and hero fragments show the hero icon, not the prop's own
					// icon.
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
			int aa = GameContext.GetInstance().GetSmallLevelId();
			// A null dictionary means the level has no story triggers.
			Dictionary<GameConfig.QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>> dict = QMConfigCenter.Instance.BattleStoryTriggerConfigMgr.GetBattleStoryTriggerConf(aa);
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

							// Story monsters are looked up with small level 0, not the current
							// level, and the result is dereferenced without a check.
							MonsterConfig monsterConfig = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monsterID, 0);

							string aj = monsterConfig.ModelName;

							AddResource(global::Traps.ResourceType.SmAnimation, aj);

							string effect_name = config.EffectName;
							AddResource(global::Traps.ResourceType.SmAnimationLite, effect_name);
						}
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
		/// This runs at most once per monster id per collection. A repeat only logs, which also
		/// ends summon cycles.
		/// </summary>
		protected void CollectMonsterById(int aa)
		{
			if (!collectedMonsterIds.Contains(aa))
			{
				collectedMonsterIds.Add(aa);
				MonsterConfig ab = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(aa, GameContext.GetInstance().GetSmallLevelId());
				if (ab != null)
				{
					string ac = ab.ModelName;
					AddResource(global::Traps.ResourceType.SmAnimation, ac);
					// A temporary FightSoldier is built only so that the monster's skills can be
					// walked.
					global::Display.FightSoldier ad = new global::Display.FightSoldier(0, PARTY_TYPE.PARTY_TYPE_NONE, ab);
					CollectUnitResources(ad);
					CollectMonsterEffects(ab);
					CollectMonsterScript(ab);
				}
				else
				{
					UnityMiddleWare.LogError(Strings.EncodedStringCache.wQ() + aa);
				}
			}
			else
			{
				UnityMiddleWare.LogError(Strings.EncodedStringCache.wq() + aa);
			}
		}
		/// <summary>
		/// This walks every skill list: normal, positive, auto, passive and skill-output. Each one
		/// is expanded through CollectSkillResources.
		/// </summary>
		protected void CollectUnitResources(global::Display.FightSoldier aa)
		{
			if (aa != null)
			{
				List<global::Traps.SkillInstance> ab = aa.NormalSkills();
				for (int ac = 0; ac < ab.Count; ac++)
				{
					var ad = ab[ac];
					CollectSkillResources(ad);
				}

				List<global::Traps.SkillInstance> ae = aa.PositiveSkills();
				for (int af = 0; af < ae.Count; af++)
				{
					var ag = ae[af];
					CollectSkillResources(ag);
				}
				List<global::Traps.SkillInstance> ah = aa.AutoSkills();
				for (int ai = 0; ai < ah.Count; ai++)
				{
					var aj = ah[ai];
					CollectSkillResources(aj);
				}
				List<global::Traps.SkillInstance> ak = aa.AllPassiveSkills();
				for (int al = 0; al < ak.Count; al++)
				{
					var am = ak[al];
					CollectSkillResources(am);
				}
				List<global::Traps.SkillInstance> an = aa.SkillOutputSkills();
				for (int ao = 0; ao < an.Count; ao++)
				{
					var ap = an[ao];
					CollectSkillResources(ap);
				}
				// Only equipment slot 1 contributes an effect, and its name comes from GetLevel.
				var aq = aa.GetEquipment(global::GameProtocol.enHeroEquipType.enHeroEquipType_1);
				if (aq != null)
				{
					string ar = aq.GetLevel();
					AddResource(global::Traps.ResourceType.SmAnimationLite, ar);
				}
			}
			else
			{
				UnityMiddleWare.LogError(Strings.EncodedStringCache.wR());
			}
		}
		protected void CollectSkillResources(global::Traps.SkillInstance aa)
		{
			if (aa != null)
			{
				string ab = aa.GetEffectName();
				AddResource(global::Traps.ResourceType.SmAnimationLite, ab);
				AddResource(global::Traps.ResourceType.SmAnimationLite, aa.GetTriggerEffect());
				AddAudioResourceItem(aa.GetCastAudio());
				List<global::Traps.SkillInstance.SkillDirectOutput> l1 = aa.GetDirectOutputs();
				for (int ac = 0; ac < l1.Count; ac++)
				{
					global::Traps.SkillInstance.SkillDirectOutput skill_output = l1[ac];
					string ad = skill_output.WoundEffect;
					AddResource(global::Traps.ResourceType.SmAnimationLite, ad);

					SKILL_OUTPUT_TYPE output_type = skill_output.OutputType;
					// These four output types carry a monster id in OutputValue, and that monster
					// is collected recursively.
					if (output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_SUMMON_MONSTER_ADAPTIVE_ELEMENT || output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_SUMMON_MONSTER || output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_REPLACE_TO_MONSTER || output_type == SKILL_OUTPUT_TYPE.SKILL_OUTPUT_TYPE_ABSORB_TO_MONSTER)
					{
						int monsterID = skill_output.OutputValue;
						CollectMonsterById(monsterID);
					}

					// A hurt audio id of 0 means none.
					if (skill_output.OutputHurtAudioID != 0)
					{
						AddAudioResourceItem(skill_output.OutputHurtAudioID);
					}
				}
				ReadOnlyCollection<global::Traps.BuffState> buff_list = aa.GetDirectBuffs();
				for (int ae = 0; ae < buff_list.Count; ae++)
				{
					global::Traps.BuffState buff_inst = buff_list[ae];
					BuffConfig bffconfig = buff_inst.GetConfig();
					string af = bffconfig.BirthEffectName;
					string ag = bffconfig.DurativeEffectName;
					string ah = bffconfig.EndEffectName;
					AddResource(global::Traps.ResourceType.SmAnimationLite, af);
					AddResource(global::Traps.ResourceType.SmAnimationLite, ag);
					AddResource(global::Traps.ResourceType.SmAnimationLite, ah);
				}

				ReadOnlyCollection<global::Traps.TrapRuntimeData> l2 = aa.GetDirectTraps();
				for (int ai = 0; ai < l2.Count; ai++)
				{
					global::Traps.TrapRuntimeData trap = l2[ai];
					if (trap != null)
					{
						CollectTrapResources(trap.GetConfig());
					}
				}
			}
		}
		protected void CollectTrapResources(TrapConfig aa)
		{
			if (aa != null)
			{
				// Each trap id is expanded once. The repeat branch stops mutual SUMMON_TRAP
				// chains.
				if (!collectedTrapIds.Contains(aa.ID))
				{
					collectedTrapIds.Add(aa.ID);
					AddResource(global::Traps.ResourceType.SmAnimationLite, aa.TriggerPreEffect);
					AddResource(global::Traps.ResourceType.SmAnimationLite, aa.BirthEffect);
					AddResource(global::Traps.ResourceType.SmAnimationLite, aa.DurativeEffect);
					AddResource(global::Traps.ResourceType.SmAnimationLite, aa.EndEffect);
					for (int ab = 0; ab < aa.WorkEffects.Count; ab++)
					{
						TrapConfig.TrapWorkEffect ac = aa.WorkEffects[ab];
						var ad = ac.WorkType;
						if (ad == TRAP_WORK_TYPE.TRAP_WORK_TYPE_BUFF_OWNER || ad == TRAP_WORK_TYPE.TRAP_WORK_TYPE_BUFF_OPPONENT)
						{
							int ae = ac.WorkParam;
							BuffConfig bffconf = QMConfigCenter.Instance.BuffConfigManager.GetBuffConfig(ae);
							if (bffconf != null)
							{
								AddResource(global::Traps.ResourceType.SmAnimationLite, bffconf.BirthEffectName);
								AddResource(global::Traps.ResourceType.SmAnimationLite, bffconf.DurativeEffectName);
								AddResource(global::Traps.ResourceType.SmAnimationLite, bffconf.EndEffectName);
							}
						}
						else if (ad == TRAP_WORK_TYPE.TRAP_WORK_TYPE_SUMMON_TRAP)
						{
							int ag = ac.WorkParam;
							TrapConfig another_trap = QMConfigCenter.Instance.TrapConfigManager.GetTrapConfig(ag);
							// A null trap config from this lookup is ignored by the check at the
							// top.
							CollectTrapResources(another_trap);
						}
						else if (ad == TRAP_WORK_TYPE.TRAP_WORK_TYPE_SUMMON_MONSTER || ad == TRAP_WORK_TYPE.TRAP_WORK_TYPE_SUMMON_MONSTER_TEAM)
						{
							int ai = ac.WorkParam;
							CollectMonsterById(ai);
						}
					}
				}
				else
				{
					UnityMiddleWare.LogError(Strings.EncodedStringCache.wr() + aa.ID);
				}
			}
		}

		protected void CollectMonsterEffects(MonsterConfig aa)
		{
			if (aa != null)
			{
				AddResource(global::Traps.ResourceType.SmAnimationLite, aa.BirthEffectName);
			}
		}


		protected void CollectMonsterScript(MonsterConfig aa)
		{
			if (aa != null)
			{
				AddResource(global::Traps.ResourceType.TextAsset2, aa.AIScript);
			}
		}
	}
}

// 新手指引加载资源控制
namespace IntroBehaviours
{
	/// <summary>
	/// This is the tutorial fight. Heroes and monsters come from the tutorial config list instead
	/// of the formation and the monster waves.
	/// </summary>
	public class TutorialResourceCollector : global::Battle2.ResourceCollector
	{
		protected TutorialResourceCollector()
		{
		}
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
				var tutorial_conf = tutorial_list[i] as MonsterAppearTutorialConfig;
				if (tutorial_conf != null)
				{
					int monsterId = tutorial_conf.MonsterId;
					var monster_conf = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monsterId, global::Battle2.GameContext.GetInstance().GetSmallLevelId());
					// The monster config is read without a null check, so every MonsterAppear
					// tutorial entry needs a config for the current small level.
					string ac = monster_conf.ModelName;
					AddResource(global::Traps.ResourceType.SmAnimation, ac);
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
					global::Traps.PlayerData ya = global::Battle2.GameContext.GetInstance().GetSelfPlayerData();
					// The hero must be owned by the player; a missing hero only logs, and its
					// resources are skipped.
					global::Traps.Hero ad = ya.GetHero(heroID);
					if (ad != null)
					{
						HeroConfig ae = ad.Config();
						string ag = ae.ModelName;
						AddResource(global::Traps.ResourceType.SmAnimation, ag);
						CollectUnitResources(ad.SoldierAttribute());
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
