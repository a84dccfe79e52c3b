/*
 * Runs wave-based monster spawning for a battle level. An XML config is loaded asynchronously from
 * an asset bundle into a map from level config id to waves and their spawn entries, and every
 * other method reads that map. EnterLevel picks the start wave, sends the kill-reward request and
 * builds combat attributes for each monster; RefreshWaveInfo then spawns the wave's unconditional
 * monsters and rebuilds the wave's dead list. OnMonsterDead marks deaths and spawns monsters whose
 * HP triggers are met. Once every tracked monster is dead, it raises a wave-end event whose
 * callback either advances to the next wave or reports a win. State is shared through the current
 * level and wave ids, the dead list and the set of spawned indexes, so loading must finish before
 * EnterLevel runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Xml;
using UnityEngine;
using System.Collections;
using Strings;
using Display;
using Battle2;
using Activities;
using Game.Requests;

namespace Traps
{
	public class MonsterWaveManager
	{
	#region 单例

		protected MonsterWaveManager() { }
		/// <summary>
		/// Created eagerly by the static initializer. The protected constructor lets subclasses
		/// exist, but GetInstance only ever returns this base instance.
		/// </summary>
		private static readonly MonsterWaveManager m_instance = new MonsterWaveManager ();

		public static MonsterWaveManager GetInstance()
		{
			return m_instance;
		}

	#endregion 单例

	#region 变量

        /// <summary>
        /// A wave's Duration equal to this value means the wave has no successor. GetStartWaveId
        /// also returns 0 when no start wave is found.
        /// </summary>
        private const int NULL_WAVE_ID = 0;

        /// <summary>
        /// 当前的关卡ID
        /// </summary>
        protected int CurrentLevelId;

        /// <summary>
        /// 当前波次的ID
        /// </summary>
        protected int CurrentWaveId;

		/// <summary>
		/// Keyed by level config id (from GetLevelConfID), not by small level id. Filled only by
		/// LoadConfCoroutine.
		/// </summary>
		private Dictionary<int, SpawnGroup> m_level_configs = new Dictionary<int, SpawnGroup>();
		/// <summary>
		/// Pairs of (monster index, dead flag) for the current wave only. Rebuilt by
		/// ResetMonsterState and flipped to true in OnMonsterDead. Skill-soldier monsters are never
		/// added, so they never hold a wave open.
		/// </summary>
		private List<TupleClass<int, bool>> m_wave_monster_dead = new List<TupleClass<int, bool>>();
		/// <summary>
		/// Combat attributes keyed by monster index, covering every wave of the entered level.
		/// Built in EnterLevel and read by GetMonsterAttribute.
		/// </summary>
		private Dictionary<int, FightSoldier> m_level_monster_attributes = new Dictionary<int, FightSoldier>();
		/// <summary>
		/// Monster indexes already scheduled to spawn. ActivateMonsters consults it so no index
		/// spawns twice. ReachConditionMonsterHp uses it to tell never-spawned trigger monsters
		/// apart from spawned ones. Nothing clears it between waves.
		/// </summary>
		private HashSet<int> m_level_birth_monsters = new HashSet<int>();

	#endregion 变量

	#region 外部接口

		public void ResetAll()
		{
            // 清除波数ID
            CurrentWaveId = 0;
            // The config is cleared right away, but LoadLevelConf refills it only when the
            // coroutine finishes. Until then every level lookup fails and logs a warning.
            m_level_configs.Clear();
            m_wave_monster_dead.Clear();
            m_level_monster_attributes.Clear();
            m_level_birth_monsters.Clear();

            LoadLevelConf();
        }

		/// <param name="level_id"></param>
		/// <returns>除开召唤怪，其他所有怪物配置</returns>
		public List<int> GetMonsterIdsInLevel(int level_id)
		{
			List<int> monster_ids = new List<int>();
			// Waves are stored under the level config id, so the small level id must be mapped
			// first. An unknown id gives -1, which normally matches nothing and yields an empty
			// list.
			int level_conf_id = GetLevelConfID(level_id);
			if (m_level_configs.ContainsKey(level_conf_id)) {
				var level_conf = m_level_configs[level_conf_id];
				foreach (var wave_conf in level_conf.Waves.Values) {
					for (int i = 0; i < wave_conf.Spawns.Count; i++) {
						var monster_conf = wave_conf.Spawns[i];
						// Interval is used as the monster id everywhere in this class. Duplicates
						// are dropped while first-seen order is kept, so ids 5, 7, 5 give [5, 7].
						if (!monster_ids.Contains(monster_conf.Interval)) {
							monster_ids.Add(monster_conf.Interval);
						}
					}
				}
			}
			return monster_ids;
		}

		public int GetMonsterCount(int level_id)
		{
			List<SpawnPoint> monsters = GetLevelMonsters(level_id);
			// GetLevelMonsters returns null for an unknown level, which is reported here as 0
			// monsters.
			return monsters == null ? 0 : monsters.Count;
		}

		/// <summary>
		/// 进入关卡
		/// </summary>
        /// <param name="level_id"></param>
        public void EnterLevel(int level_id)
        {
			// 设置关卡ID
			CurrentLevelId = level_id;

            // 获取关卡的初始波次ID
            CurrentWaveId = GetStartWaveId(CurrentLevelId);

			// 发送波次战利品消息
			SendWaveMonsterRewardMsg();

            // Extra damage scale, added only when the level's difficulty is above the player's
            // level. For difficulty 30 and player level 25, the multiplier table is asked for the
            // bonus at a distance of 5.
            float damage_add = 0.0f;

            GameConfig.QMSmallLevelConfig level_conf = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(CurrentLevelId);
            if (level_conf != null) {
                int difficulty_level = level_conf.iLevelDifficultyLevel;
                int player_level = GameContext.GetInstance().GetPlayer().GetLevel();
                if (difficulty_level > player_level) {
                    damage_add = QMConfigCenter.Instance.MonsterLevelDamageMulConfigManager.GetDamageMulAddByLevelDis(difficulty_level - player_level);
                }
            }

			// Attributes from a previous level are dropped first. Monster indexes must be unique
			// across all waves of the level, because Dictionary.Add throws on a repeated key.
			m_level_monster_attributes.Clear();
			List<SpawnPoint> monsters = GetLevelMonsters(CurrentLevelId);
			for (int i = 0; monsters != null && i < monsters.Count; i++) {
				var monster = monsters[i];
                // SpawnCount serves as the monster index and Interval as the monster id. The index
                // keys both the attributes and the FightSoldier.
                int monster_index = monster.SpawnCount;
                int monster_id = monster.Interval;

                MonsterConfig monster_conf = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monster_id, GameContext.GetInstance().GetSmallLevelId());
                FightSoldier attribute = new FightSoldier(monster_index, PARTY_TYPE.PARTY_TYPE_ENEMY, monster_conf);
                // The bonus is added on top of the soldier's existing damage scale, not multiplied
                // into it.
                attribute.DamageScale(attribute.DamageScale() + damage_add);
                m_level_monster_attributes.Add(monster_index, attribute);
			}
        }

		public FightSoldier GetMonsterAttribute(int monster_index)
		{
			FightSoldier attribute = null;
			// Returns null for an index that EnterLevel did not register, and logs the miss.
			if (m_level_monster_attributes.ContainsKey(monster_index)) {
				attribute = m_level_monster_attributes[monster_index];
			} else {
				UnityMiddleWare.LogError (EncodedStringCache.MissingMonsterAttributeLog() + monster_index);
			}
			return attribute;
		}


		/// <summary>
		/// 当前波次的准备阶段
		/// </summary>
        public virtual void RefreshWaveInfo()
        {
            // Must run after EnterLevel, because it uses CurrentLevelId and CurrentWaveId as set
            // there.
            int level_wave_count = GetWaveCount(CurrentLevelId);
            // 激活当前波次的怪物
            ActivateFirstMonsters();
            // 显示波次信息
            FightHUD.Instance.ShowWaveInfo(CurrentWaveId, level_wave_count);
        }

		/// <summary>
		/// Unlike ResetAll, this keeps the loaded level config and the current level and wave ids.
		/// </summary>
		public void ClearMonsterState()
		{
			m_level_monster_attributes.Clear();
			m_wave_monster_dead.Clear();
			m_level_birth_monsters.Clear();
		}
	#endregion 外部接口

	#region 内部接口

		/// <summary>
		/// 载入关卡
		/// </summary>
		private IEnumerator LoadConfCoroutine(string url)
		{
            // The coroutine suspends on the WWW request until the download completes.
            WWW www = UnityMiddleWare.OpenURL(url);
            yield return www;
			// On a download error nothing is parsed and the config stays empty. Dispose below
			// still runs.
			if (string.IsNullOrEmpty(www.error)) {
				try {
					string xml_content = null;
					TextAsset ta = www.assetBundle.mainAsset as TextAsset;
					xml_content = ta.text;
					using (StringReader str_reader = new StringReader(xml_content)) {
						using (XmlReader xml_reader = XmlReader.Create(str_reader)) {
							// Characters trimmed from both ends of the position attribute. Spaces
							// between coordinates stay, and float.Parse tolerates them.
							char[] no_use_chars = new char[]{ ')', '(', ' ' };
							// These hold the most recent level, wave and monster elements. Each
							// later wave or monster element is attached to the last parent seen,
							// so the XML nesting order decides ownership.
							SpawnGroup level_conf_item = null;
							SpawnWave wave_conf_item = null;
							SpawnPoint monster_conf_item = null;
							while (xml_reader.Read()) {
								if (xml_reader.NodeType == XmlNodeType.Element) {
									string elementName = xml_reader.Name;
									if (elementName == EncodedStringCache.LevelElementName()) {
										level_conf_item = new SpawnGroup ();
										// int.Parse throws when the attribute is missing or not a
										// number. The catch below then ends the whole load, while
										// levels already added stay in the map.
										level_conf_item.GroupId = int.Parse (xml_reader[EncodedStringCache.IdAttributeName()]);
										level_conf_item.Waves = new Dictionary<int, SpawnWave> ();
										// On a duplicate level id, the first definition stays in
										// the map. The new object is still the current parent, so
										// its waves go into an object that is never stored.
										if (!m_level_configs.ContainsKey (level_conf_item.GroupId)) {
											m_level_configs.Add (level_conf_item.GroupId, level_conf_item);
										} else {
											UnityMiddleWare.LogError (EncodedStringCache.DuplicateLevelLog() + level_conf_item.GroupId);
										}
									} else if (elementName == EncodedStringCache.WaveElementName() && level_conf_item != null) {
										wave_conf_item = new SpawnWave ();
										wave_conf_item.WaveId = int.Parse (xml_reader[EncodedStringCache.IdAttributeName()]);
                                        // Duration is read as the id of the next wave, and 0
                                        // (NULL_WAVE_ID) ends the chain. IsLooping marks the start
                                        // wave that GetStartWaveId looks for.
                                        wave_conf_item.Duration = int.Parse (xml_reader[EncodedStringCache.NextWaveAttributeName()]);
										wave_conf_item.IsLooping = bool.Parse(xml_reader[EncodedStringCache.FirstWaveAttributeName()]);
										wave_conf_item.Spawns = new List<SpawnPoint> ();
										// A repeated wave id keeps the first wave. The new wave
										// still receives the monster elements that follow it.
										if (!level_conf_item.Waves.ContainsKey(wave_conf_item.WaveId)) {
											level_conf_item.Waves.Add (wave_conf_item.WaveId, wave_conf_item);
										}
									} else if (elementName == EncodedStringCache.MonsterElementName() && wave_conf_item != null) {
										monster_conf_item = new SpawnPoint ();
										monster_conf_item.Interval = int.Parse (xml_reader [EncodedStringCache.IdAttributeName()]);
										// Delay records the owning wave id. Interval and
										// SpawnCount hold the monster id and index.
										monster_conf_item.Delay = wave_conf_item.WaveId;
										monster_conf_item.SpawnCount = int.Parse (xml_reader [EncodedStringCache.IndexAttributeName()]);

										// The HP trigger list is space-separated groups of
										// "rate:index,index". For example, "0.5:3,4 0:5" gives
										// Weights (0.5,3), (0.5,4), (0,5). A group without a colon
										// is skipped, and Weights stays null when the attribute is
										// absent.
										string hp_activate_str = xml_reader [EncodedStringCache.HpActivateAttributeName()] == null ? string.Empty : xml_reader [EncodedStringCache.HpActivateAttributeName()];
										if (hp_activate_str.Length > 0) {
											monster_conf_item.Weights = new List<TupleClass<float, int>> ();
											string[] str_monsters = hp_activate_str.Split (' ');
											for (int m = 0; m < str_monsters.Length; ++m) {
												string[] str_each_hp = str_monsters[m].Split (':');
												if (str_each_hp.Length > 1) {
													float hp_rate = float.Parse (str_each_hp [0], CultureInfo.InvariantCulture);
													string[] str_each_mons = str_each_hp [1].Split (',');
													for (int n = 0; n < str_each_mons.Length; ++n) {
														monster_conf_item.Weights.Add (new TupleClass<float, int>(hp_rate, int.Parse (str_each_mons [n])));
													}
												}
											}
										}
										// The condition list is space-separated groups of
										// comma-separated monster indexes. "1,2 3" gives Groups
										// [[1,2],[3]]: each inner list must be met in full, and
										// any one list is enough (see CanActivate).
										string condition_str = xml_reader [EncodedStringCache.ConditionAttributeName()] == null ? string.Empty : xml_reader [EncodedStringCache.ConditionAttributeName()];
										if (condition_str.Length > 0) {
											monster_conf_item.Groups = new List<List<int>> ();
											string[] conditions = condition_str.Split (' ');
											for (int m = 0; m < conditions.Length; ++m) {
												var single_condition = new List<int> ();
												string[] str_single_condition = conditions [m].Split(',');
												for (int n = 0; n < str_single_condition.Length; ++n) {
													single_condition.Add (int.Parse (str_single_condition[n]));
												}
												monster_conf_item.Groups.Add (single_condition);
											}
										}
										// Radius holds the spawn wait in seconds and is used by
										// ActivateCoroutine. It defaults to 0 when the attribute
										// is absent.
										string delay_str = xml_reader[EncodedStringCache.DelayAttributeName()] == null ? string.Empty : xml_reader[EncodedStringCache.DelayAttributeName()];
										if (delay_str.Length > 0) {
											monster_conf_item.Radius = float.Parse (delay_str, CultureInfo.InvariantCulture);
										} else {
											monster_conf_item.Radius = 0.0f;
										}
										// A missing position becomes an empty string. It then
										// splits into one token, and indexing token 1 throws,
										// which aborts the load through the catch.
										string pos_str = xml_reader [EncodedStringCache.PositionAttributeName()] == null ? string.Empty : xml_reader [EncodedStringCache.PositionAttributeName()];
										pos_str = pos_str.Trim (no_use_chars);
										string[] pos_token = pos_str.Split (',');
										Vector3 birth_pos = new Vector3 ();
										birth_pos.x = float.Parse (pos_token [0], CultureInfo.InvariantCulture);
										birth_pos.y = float.Parse (pos_token [1], CultureInfo.InvariantCulture);
										birth_pos.z = float.Parse (pos_token [2], CultureInfo.InvariantCulture);
										monster_conf_item.SetBirthPosition(birth_pos);
										wave_conf_item.Spawns.Add (monster_conf_item);
									}
								}
							}
						}
					}

					// Reached only after a full parse. After an exception the bundle is left
					// loaded, but the WWW is still disposed.
					www.assetBundle.Unload (true);

				} catch(Exception ex) {

					UnityMiddleWare.LogError (EncodedStringCache.LoadConfErrorLog() + ex.Message + EncodedStringCache.StackTraceSeparator() + ex.StackTrace);
				}
			}
			www.Dispose ();
		}

		private void LoadLevelConf()
		{
            string level_conf_uri = ResourceManager.Instance().GetFullResourcePath(ResourceType.Config, EncodedStringCache.LevelConfResourceName());
            // Loading runs asynchronously. This method returns before any level is in the map.
            CoroutineDriver.Instance.BeginCoroutine(LoadConfCoroutine(level_conf_uri));
        }

		
		/// <summary>
		/// 激活当前波次的怪物
		/// </summary>
		protected void ActivateFirstMonsters()
		{
			// Spawns only the monsters that have no activation conditions. The rest wait for HP
			// triggers in OnMonsterDead.
			List<SpawnPoint> monsters = GetFirstMonsters (CurrentWaveId);
			ActivateMonsters (monsters);

			// The dead list is rebuilt from the current wave after spawning is scheduled. Spawning
			// is delayed by at least a yield, so the list exists before any new monster can die.
			ResetMonsterState ();
        }

		/// <summary>
		/// 获得主怪物，用来显示HP
		/// </summary>
		/// <returns></returns>
		public SpawnPoint GetFirstWaveMonster()
		{
			// Returns the first spawn entry in config order for the current wave, or null when the
			// wave is empty or missing.
			var monsters = GetWaveMonsterList (CurrentLevelId, CurrentWaveId);
			if (monsters != null && monsters.Count > 0) {
				return monsters [0];
			}
			return null;
		}

		/// <summary>
		/// 发送当前波次战利品消息
		/// </summary>
		private void SendWaveMonsterRewardMsg()
		{
            // No kill request is sent in the special level C mode or in PVP.
            if (!GameContext.GetInstance().IsSpecialLevelC() && !GameContext.GetInstance().IsPvpMode())
            {
                var monsters = GetWaveMonsterList(CurrentLevelId, CurrentWaveId);
                //经验副本怪物不掉落物品
                KillMonstersRequest.SendKillMonsters(GameContext.GetInstance().BigLevelId(), GameContext.GetInstance().GetSmallLevelId(), monsters);
            }
        }

		/// <summary>
		/// 当前波次是否所有怪物死亡，并且没有下一波次了
		/// </summary>
		/// <returns><c>true</c>, if wave monster dead was ised, <c>false</c> otherwise.</returns>
		public bool IsLevelComplete()
		{
			// A wave with no tracked monsters counts as over, so a level whose last wave holds
			// only skill soldiers is complete right away.
			if (IsCurrentWaveOver () && !HasNextWave()) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// 当前波次的怪物是否都已经死亡
		/// </summary>
		/// <returns><c>true</c>, if wave over was ised, <c>false</c> otherwise.</returns>
		private bool IsCurrentWaveOver()
		{
			// Returns false as soon as any tracked monster is still alive, and true for an empty
			// list.
			for (int i = 0; i < m_wave_monster_dead.Count; i++) {
				var dead_state = m_wave_monster_dead [i];
				if (!dead_state.Value2) {
					return false;
				}
			}
			return true;
        }

		/// <summary>
		/// 是否还有下一波
		/// </summary>
		/// <returns><c>true</c>, if next wave was ised, <c>false</c> otherwise.</returns>
		private bool HasNextWave()
		{
			SpawnWave wave_conf = null;
			if (TryGetWaveConf(CurrentLevelId, CurrentWaveId, ref wave_conf) && wave_conf != null) {
				// The wave's Duration is its next wave id. Any nonzero value means another wave
				// follows.
				if (wave_conf.Duration != NULL_WAVE_ID) {
					return true;
				} else {
					return false;
				}
			} else {
				// A missing wave is logged and treated as the last wave.
				UnityMiddleWare.LogError (EncodedStringCache.WaveConfMissingLog() + CurrentLevelId + EncodedStringCache.WaveIdSeparator() + CurrentWaveId);
				return false;
			}
		}

		/// <param name="monster_id"></param>
		/// <returns><c>true</c>, if monster dead was ised, <c>false</c> otherwise.</returns>
		private bool IsMonsterDead(int monster_id)
		{
			// Looks up by monster index. An index that was never registered is logged and reported
			// as dead.
			for (int i = 0; i < m_wave_monster_dead.Count; i++) {
                if (m_wave_monster_dead[i].Value1 == monster_id) {
					return m_wave_monster_dead [i].Value2;
				}
			}
			UnityMiddleWare.LogError (EncodedStringCache.MonsterDeadStateMissingLog() + monster_id);
			return true;
		}

		/// <summary>
		/// 开始下一波
		/// </summary>
		protected virtual void AdvanceToNextWave()
		{
			// With no next wave this does nothing. OnWaveEnd then reports the win instead.
			if (HasNextWave()) {
				SpawnWave wave_conf = null;
				TryGetWaveConf(CurrentLevelId, CurrentWaveId, ref wave_conf);
				// CurrentWaveId must change before the reward message, the HUD update and
				// ResetMonsterState, because all three read the current wave.
				CurrentWaveId = wave_conf.Duration;
				// 发送下一波次战利品消息
				SendWaveMonsterRewardMsg();
                int level_wave_count = GetWaveCount(CurrentLevelId);
				FightHUD.Instance.ShowWaveInfo(CurrentWaveId, level_wave_count);

				// Clearing the dead list drops the finished wave's entries. Without this,
				// IsCurrentWaveOver would keep counting them.
				ResetMonsterState();
				List<SpawnPoint> monsters = GetFirstMonsters (CurrentWaveId);
				ActivateMonsters (monsters);
            }
        }

		/// <summary>
		/// 重置怪物的状态，初始是都没有死亡
		/// </summary>
		private void ResetMonsterState()
		{
			// Every entry of the current wave starts as alive, including conditional monsters that
			// have not spawned yet. The wave cannot end until those have spawned and died too.
			m_wave_monster_dead.Clear();
            var wave_monsters = GetWaveMonsterList(CurrentLevelId, CurrentWaveId);
            if (wave_monsters != null) {
                for (int i = 0; i < wave_monsters.Count; i++) {
					SpawnPoint monster_conf = wave_monsters [i];
					int monster_index = monster_conf.SpawnCount;
					int monster_id = monster_conf.Interval;
					RegisterWaveMonster (monster_index, monster_id);
				}
			}
		}

		/// <summary>
		/// 获取这一波的初始要激活的怪物
		/// </summary>
		/// <returns></returns>
		private List<SpawnPoint> GetFirstMonsters(int wave_id)
		{
			List<SpawnPoint> monsters = new List<SpawnPoint>();
			// The list comes from CurrentWaveId, not from the wave_id argument, so callers set
			// CurrentWaveId first.
			var wave_monsters = GetWaveMonsterList(CurrentLevelId, CurrentWaveId);

            if (wave_monsters != null) {
                for (int i = 0; i < wave_monsters.Count; i++) {
					SpawnPoint monster_conf = wave_monsters[i];
					// Both a null and an empty Groups list count as unconditional here.
					if (monster_conf.Groups == null || monster_conf.Groups.Count == 0) {
						monsters.Add (monster_conf);
					}
				}
			}
			return monsters;
		}

	#endregion 内部接口

	#region 外部接口

		/// <summary>
		/// 检查怪物的死亡
		/// </summary>
		/// <param name="soldier_behavior">倒下的士兵</param>
		public void OnMonsterDead(BaseSoldierBehaviour soldier_behavior)
		{
			// Deaths are ignored unless a PVE fight is running and has not ended.
			if (!FightController.GetInstance().IsPveStarting() || FightController.GetInstance().IsFightEnded()) {
				return;
			}
			if (null == soldier_behavior) {
				return;
			}
			// 记录死亡怪物
			if (soldier_behavior.GetCurrentHP() <= float.Epsilon) {
				for (int i = 0; i < m_wave_monster_dead.Count; i++) {
					if (m_wave_monster_dead [i].Value1 == soldier_behavior.GetUserSoldierID()) {
						m_wave_monster_dead [i].Value2 = true;
						break;
					}
				}
			}
			// 副本中死亡的怪物，如果是关卡终点，播放死亡特效
			if (soldier_behavior.GetSoldierAttribute().RoleConfig().FightRoleType == FIGHT_ROLE_TYPE.GATE) {
				// The gate's HP is sent as a percentage, 0 to 100, unlike the 0 to 1 fractions
				// used for triggers. DoWaveEndEvent goes into the payload here instead of being
				// called directly.
				float hp_rate = soldier_behavior.GetCurrentHP() * 1.0f / soldier_behavior.GetMaxHP() * 100.0f;
				EventPayload payload = new EventPayload (EventKind.GateDamaged, soldier_behavior.GetSoldierAttribute().SoldierId(), hp_rate, DoWaveEndEvent);
				MainEventHub.Instance().Dispatch(EventKind.GateDamaged, payload);
			} else {
				DoWaveEndEvent ();
			}
			// Once the wave is over, no triggered monsters are spawned.
			if (!IsCurrentWaveOver()) {
				// 激活下一波怪物
				List<SpawnPoint> monster_list = NextMonsters (soldier_behavior);
				ActivateMonsters (monster_list);
			}
		}

		private void DoWaveEndEvent()
		{
            //战斗胜利之类的逻辑不走
            if(FightController.GetInstance().GetFightMode() != FightController.FIGHT_MODE.STORY)
			if (IsCurrentWaveOver ()) {
				int wave_id = CurrentWaveId;
				// OnWaveEnd is handed to the event as a callback. Advancing or winning depends on
				// the event's handler invoking it.
				EventPayload ee = new EventPayload (EventKind.WaveEnd, wave_id, 0, OnWaveEnd);
				MainEventHub.Instance ().Dispatch (EventKind.WaveEnd, ee);
			}
		}

		private void OnWaveEnd()
		{
			// HasNextWave is checked again in AdvanceToNextWave. This branch picks between the
			// wave-over HUD plus advance, and a fight win.
			if (HasNextWave()) {
				FightHUD.Instance.OnWaveOver (CurrentWaveId);
				AdvanceToNextWave ();
			} else {
				FightController.GetInstance().OnFightWin ();
			}
		}

		/// <summary>
		/// 获取当前波次由于死亡怪物而激活的怪物
		/// </summary>
		/// <param name="soldier_behavior">怪物死亡由于血量到达一定的值要激活的怪物</param>
		/// <returns></returns>
		private List<SpawnPoint> NextMonsters(BaseSoldierBehaviour soldier_behavior)
		{
			// Returns the monsters whose HP trigger on the dead (or damaged) monster is met.
			// Returns null when the monster has no Weights or no config entry in the current wave.
			SpawnPoint dead_conf = null;
			if (TryGetMonsterConfItem (soldier_behavior.GetUserSoldierID (), out dead_conf)) {
				if (dead_conf.Weights != null) {
					int current_hp = soldier_behavior.GetCurrentHP ();
					float current_hp_rate = soldier_behavior.GetCurrentHP () * 1.0f / soldier_behavior.GetMaxHP ();
					List<SpawnPoint> monsters = new List<SpawnPoint> ();
					SpawnPoint active_conf = null;
					for (int i = 0; i < dead_conf.Weights.Count; i++) {
						float hp_rate = dead_conf.Weights [i].Value1;
						// 怪物在当前帧死亡，因此怪物血量减少的激活条件失效
						if (hp_rate == 0 && current_hp > 0) {
							continue;
						}
						// An entry fires when the HP fraction has fallen to its rate or below.
						// With max HP 200 and current HP 80 the fraction is 0.4, so an entry at
						// 0.5 fires and one at 0.3 does not.
						if (current_hp_rate <= hp_rate) {
							int active_monster_index = dead_conf.Weights [i].Value2;
							// A triggered monster is added only if it exists in the current wave
							// and CanActivate confirms it has not spawned and its conditions are
							// met.
							if (TryGetMonsterConfItem (active_monster_index, out active_conf) && CanActivate (active_conf)) {
								monsters.Add (active_conf);
							}
						}
					}
					return monsters;
				}
			} else {
				UnityMiddleWare.LogError (EncodedStringCache.MonsterConfMissingLog() + soldier_behavior.GetUserSoldierID ());
			}
			return null;
		}

		/// <summary>
		/// Searches only the current wave's entries by index, and returns the first match.
		/// </summary>
		private bool TryGetMonsterConfItem(int monster_index, out SpawnPoint monster_conf)
		{
			monster_conf = null;
            var wave_monsters = GetWaveMonsterList(CurrentLevelId, CurrentWaveId);
            if (wave_monsters != null) {
                for (int i = 0; i < wave_monsters.Count; i++) {
					SpawnPoint conf = wave_monsters[i];
					if (conf.SpawnCount == monster_index) {
						monster_conf = conf;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 有的怪物的激活需要依赖别的怪物，依赖到出发条件'OR'关系
		/// </summary>
		/// <param name="monster_conf"></param>
		private bool CanActivate(SpawnPoint monster_conf)
		{
			if (monster_conf != null) {
				int active_monster_index = monster_conf.SpawnCount;
				// 已经被激活的怪物不需要再次激活
				BaseSoldierBehaviour soldier = FightController.GetInstance().GetSoldierById(PARTY_TYPE.PARTY_TYPE_ENEMY, active_monster_index);
				if (null == soldier) {
					// Null Groups means the trigger alone is enough. An empty list runs no loop
					// and returns false.
					if (monster_conf.Groups == null) {
						return true;
					}
					for (int i = 0; i < monster_conf.Groups.Count; i++) {
						bool reached = true;
						// All indexes inside one group must pass. The first group that fully
						// passes is enough (OR across groups).
						for (int j = 0; j < monster_conf.Groups[i].Count; j++) {
							if (!ReachConditionMonsterHp (monster_conf.SpawnCount, monster_conf.Groups [i] [j])) {
								reached = false;
								break;
							}
						}
						if (reached) {
							return true;
						}
					}
				}
			}
			return false;
		}

		private bool ReachConditionMonsterHp(int active_monster_index, int condition_monster_index)
		{
			// 最大hp比例
			float max_hp_rate = 0.0f;
			// A condition monster that never spawned counts as full HP (1.0). The trigger must
			// then have a rate of at least 1 to pass.
			if (!m_level_birth_monsters.Contains (condition_monster_index)) {
				max_hp_rate = 1.0f;
			} else {
				bool next_step = true;
				BaseSoldierBehaviour soldier = FightController.GetInstance().GetSoldierById (PARTY_TYPE.PARTY_TYPE_ENEMY, condition_monster_index);
				// With no soldier object, an entry still marked alive in the dead list (spawn
				// pending) also counts as full HP.
				if (null == soldier) {
					for (int i = 0; i < m_wave_monster_dead.Count; i++) {
                        if (m_wave_monster_dead[i].Value1 == condition_monster_index && !m_wave_monster_dead[i].Value2) {
							next_step = false;
							max_hp_rate = 1.0f;
							break;
						}
					}
				}
				if (next_step) {
					if (null != soldier && soldier.IsAlive()) {
						// A live soldier gives its current HP fraction. A dead or removed one
						// gives 0, which any rate of 0 or more satisfies.
						max_hp_rate = soldier.GetCurrentHP() * 1.0f / soldier.GetMaxHP();
					} else {
						max_hp_rate = 0.0f;
					}
				}
			}
			SpawnPoint condition_conf = null;
			if (TryGetMonsterConfItem (condition_monster_index, out condition_conf)) {
				for (int i = 0; i < condition_conf.Weights.Count; i++) {
					// Passes when the condition monster has a Weights entry that targets this
					// monster with a rate at or above the HP fraction. For example, a fraction of
					// 0.4 passes a (0.5, index) entry.
					if (condition_conf.Weights [i].Value1 >= max_hp_rate && condition_conf.Weights [i].Value2 == active_monster_index) {
						return true;
					}
				}
				return false;
			} else {
				UnityMiddleWare.LogError (EncodedStringCache.ConditionMonsterMissingLog() + condition_monster_index + EncodedStringCache.ConditionMonsterMissingLogSuffix());
				return false;
			}
		}

		private void ActivateMonsters(List<SpawnPoint> monster_list)
		{
			if (monster_list != null) {
				for (int i = 0; i < monster_list.Count; i++) {
					SpawnPoint monster_conf = monster_list [i];
					// The index is recorded before the delayed spawn. A second request during the
					// wait is then ignored.
					if (monster_conf != null && !m_level_birth_monsters.Contains (monster_conf.SpawnCount)) {
						m_level_birth_monsters.Add (monster_conf.SpawnCount);
						CoroutineDriver.Instance.BeginCoroutine (ActivateCoroutine (monster_conf));
					}
				}
			} else {
				UnityMiddleWare.Log (EncodedStringCache.EmptyMonsterListLog());
			}
		}

		private IEnumerator ActivateCoroutine(SpawnPoint monster_conf)
		{
			// After the Radius delay, the fight state is checked again, because the fight may have
			// ended during the wait.
			yield return new WaitForSeconds (monster_conf.Radius);
			if (FightController.GetInstance().IsPveStarting() && !FightController.GetInstance().IsFightEnded()) {
				FightController.GetInstance().SpawnSoldier(monster_conf);
			}
		}

		/// <summary>
		/// 获得关卡的波次配置
		/// </summary>
		/// <param name="level_id"></param>
		/// <param name="wave_id"></param>
		/// <returns><c>true</c>, if level wave conf was ised, <c>false</c> otherwise.</returns>
		/// <param name="level_wave_conf_item">Level wave conf item.</param>
		protected virtual bool TryGetWaveConf(int level_id, int wave_id, ref SpawnWave level_wave_conf_item)
		{
			// A missing level or wave is logged, and the ref argument is left unchanged.
			int level_conf_id = GetLevelConfID(level_id);
			if (HasLevel (level_conf_id)) {
				if (m_level_configs [level_conf_id].Waves.ContainsKey (wave_id)) {
					level_wave_conf_item = m_level_configs [level_conf_id].Waves [wave_id];
					return true;
				} else {
					UnityMiddleWare.LogError (EncodedStringCache.WaveNotInLevelLog() + wave_id + EncodedStringCache.LevelIdSeparator() + level_conf_id);
					return false;
				}
			} else {
				UnityMiddleWare.LogError (EncodedStringCache.LevelWaveConfMissingLog() + level_id);
				return false;
			}
		}

		private ReadOnlyCollection<SpawnPoint> GetWaveMonsterList(int level_id, int wave_id)
		{
			SpawnWave wave_conf = null;
			if (TryGetWaveConf (level_id, wave_id, ref wave_conf) && wave_conf != null) {
				// Callers get a read-only view over the stored list, so they cannot add or remove
				// spawn entries.
				return wave_conf.Spawns.AsReadOnly();
			} else {
				UnityMiddleWare.LogWarning (EncodedStringCache.WaveMonsterListMissingLog() + level_id + EncodedStringCache.WaveIdSeparator() + wave_id);
				return null;
			}
		}

		/// <summary>
		/// 获得关卡的波次数目
		/// </summary>
		/// <returns>The level wave count.</returns>
		/// <param name="level_id">Level_id.</param>
		public virtual int GetWaveCount(int level_id)
		{
			int level_conf_id = GetLevelConfID(level_id);
			if (HasLevel (level_conf_id)) {
				// Counts the waves stored for the level, whether or not they are reachable through
				// the next-wave chain.
				return m_level_configs [level_conf_id].Waves.Count;
			} else {
				UnityMiddleWare.LogError (EncodedStringCache.WaveCountLevelMissingLog() + level_conf_id);
				return 0;
			}
		}

		/// <summary>
		/// 获得这一关，这一波怪物总数
		/// </summary>
		/// <param name="level_id"></param>
		/// <param name="wave_id"></param>
		/// <returns></returns>
		public int GetWaveMonsterCount(int level_id, int wave_id)
		{
			ReadOnlyCollection<SpawnPoint> wave_monsters = GetWaveMonsterList (level_id, wave_id);
			return wave_monsters == null ? 0 : wave_monsters.Count;
		}

		/// <summary>
		/// 获得关卡的所有波次怪物信息
		/// </summary>
		/// <param name="level_id">关卡配表ID</param>
		/// <returns></returns>
		public List<SpawnPoint> GetLevelMonsters(int level_id)
		{
			int level_conf_id = GetLevelConfID(level_id);
			if (HasLevel(level_conf_id)) {
				// Builds a new list on each call, concatenating every wave's entries in dictionary
				// enumeration order. Returns null for an unknown level.
				List<SpawnPoint> monsters = new List<SpawnPoint>();
				Dictionary<int, SpawnWave> wave_conf = m_level_configs [level_conf_id].Waves;
				foreach (var wave in wave_conf.Values) {
					monsters.AddRange (wave.Spawns);
				}
				return monsters;
			} else {
				return null;
			}
		}

		private bool HasLevel(int level_id)
		{
			if (m_level_configs.ContainsKey (level_id)) {
				return true;
			} else {
				UnityMiddleWare.LogWarning (EncodedStringCache.LevelMissingLog() + level_id);
				return false;
			}
		}

		/// <summary>
		/// 获取关卡的初始波次
		/// </summary>
		/// <param name="level_id">关卡ID</param>
		/// <returns></returns>
		protected int GetStartWaveId(int level_id)
		{
			int first_wave_id = 0;
			int level_conf_id = GetLevelConfID(level_id);
			if (HasLevel (level_conf_id)) {
				SpawnGroup level_conf = m_level_configs [level_conf_id];
				// Takes the first wave flagged as the start wave, in dictionary enumeration order.
				// If none is flagged, or the level is missing, the result stays 0 and an error is
				// logged.
				foreach (var wave_conf in level_conf.Waves.Values) {
					if (wave_conf.IsLooping) {
						first_wave_id = wave_conf.WaveId;
						break;
					}
				}
			}
			if (first_wave_id == 0) {
				UnityMiddleWare.LogError (EncodedStringCache.FirstWaveMissingLog());
			}
			return first_wave_id;
		}

		/// <summary>
		/// 怪物被杀死
		/// </summary>
		/// <param name="monster_index"></param>
		/// <param name="monster_id"></param>
		public void RegisterWaveMonster(int monster_index, int monster_id)
		{
			bool exists = false;
            // An index already in the dead list is logged and not added again.
            for (int i = 0; i < m_wave_monster_dead.Count; ++i) {
                if (m_wave_monster_dead[i].Value1 == monster_index) {
					exists = true;
					break;
				}
			}
			if (!exists) {

				// This lookup passes CurrentLevelId as the small level id. A monster with no
				// config is not tracked.
				MonsterConfig monster_conf = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monster_id, CurrentLevelId);
				//基地怪不参与统计死亡
				if (monster_conf != null && monster_conf.FightRoleType != FIGHT_ROLE_TYPE.SKILL_SOLIDER)
				{
					m_wave_monster_dead.Add (new TupleClass<int, bool>(monster_index, false));
				}
			} else {
				UnityMiddleWare.LogError (EncodedStringCache.DuplicateWaveMonsterLog() + monster_index);
			}
		}

		// 等级ID和小关卡ID有两套。根据小关卡ID获得对应的等级ID
		private int GetLevelConfID(int level_id)
		{
			GameConfig.QMSmallLevelConfig level_conf = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(level_id);
			if (level_conf != null) {
				// Maps a small level id to the level config id that keys m_level_configs. Unknown
				// ids give -1.
				return level_conf.iLevelConfigId;
			} else {
				UnityMiddleWare.LogError (EncodedStringCache.SmallLevelConfMissingLog() + level_id);
				return -1;
			}
		}

		/// <summary>
		/// 这一波是否有终点
		/// </summary>
		/// <param name="level_id"></param>
		/// <param name="wave_id"></param>
		/// <returns></returns>
		public bool HasBossInWave(int level_id, int wave_id)
		{
			bool has_gate = false;
			var wave_monsters = GetWaveMonsterList (level_id, wave_id);
			if (wave_monsters != null) {
				for (int i = 0; i < wave_monsters.Count; i++) {
					SpawnPoint monster = wave_monsters [i];
					// True when any monster in the wave has the GATE role type. The loop stops at
					// the first one found.
					MonsterConfig monster_conf = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monster.Interval, level_id);
					if (monster_conf != null && monster_conf.FightRoleType == FIGHT_ROLE_TYPE.GATE) {
						has_gate = true;
						break;
					}
				}
			}
			return has_gate;
		}
	#endregion 外部接口
	}
}
