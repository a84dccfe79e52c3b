/*
 * Runs a boss fight in two game modes, Body and Sidebar, summing damage from the boss-id soldier
 * against a countdown. SpawnSoldier replaces the boss's stats with server-held values, or forces
 * the fight to end at once when the boss has no blood left. EndFight works only once per fight: it
 * dispatches an event, reports per mode, stops both sides and clears monster state. A loss, a
 * time-out and a forced end all finish through EndFight with PVERESULT_WIN. Through FightOver,
 * mIsBossEnd then stops further damage counting.
 */
using System;
using GameConfig;
using UnityEngine;
using Battle2;
using Game.Requests;

namespace IntroBehaviours
{
	//上古boss 战斗流程类
	public class WorldBossMode: FightController
	{
		//实时计算BOSS伤害
		private int m_totalDamage;
		
		//实时更新、攻击时间倒计时
		private int m_totalTime = 30;

		/// <summary>
		/// Damage total already uploaded. IsAutoFight sends only the difference since the last
		/// upload and then stores the new total.
		/// </summary>
		private int m_isRushHurt;
		
		//Boss战结束标志
		private bool mIsBossEnd;
		
		//Boss战备注名称
		private string mMurderName = string.Empty;
		
		//Boss的ID
		private int m_bossID;

		/// <summary>
		/// Set by the first GetSelectedSoldierId call so the forced end runs at most once per
		/// fight. ResetFight clears it.
		/// </summary>
		private bool mHasForceEnd;

		public static new WorldBossMode GetTopMargin()
		{
			if( !(CurrentController is WorldBossMode) )
			{
				CurrentController = new WorldBossMode();
			}
			return(WorldBossMode) CurrentController;
		}

		public int GetInstance()
		{
			return GenuineGuard.XorIntWithKey(m_totalDamage);
		}
		
		private void SetTotalDamage(int value)
		{
			m_totalDamage = GenuineGuard.XorInt(value);
		}
		
		public string ChooseController()
		{
			return mMurderName;
		}

		public bool GetFightMode()
		{
			return mIsBossEnd;
		}

		public int GetReviveTimes()
		{
			return m_bossID;
		}

		protected override void ResetFight()
		{
			base.ResetFight();
			mIsBossEnd = false;
			this.SetTotalDamage(0);
			this.SetReviveTimes(0);
			mMurderName = string.Empty;
			mHasForceEnd = false;
			this.IsBattleStarted();
			
			SetDefaultTotalTime();
		}

		//获取除系统那里的固有boss信息
		protected void IsBattleStarted()
		{
			GameConfig.QMSmallLevelConfig xiaoguanka = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GameContext.GetInstance().GetSmallLevelId());
			m_bossID = xiaoguanka.iMonsterId;
		}

		private void SetDefaultTotalTime()
		{
			GameConfig.QMSmallLevelConfig xiaoguanka = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GameContext.GetInstance().GetSmallLevelId());
			GameConfig.QMSmallLevelGroupConfig group = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig( xiaoguanka.iICrossGroupID );
			m_totalTime = group.iTypeParameter;
		}
		
		/// <summary>
		/// Returns the seconds left, clamped at 0, and calls DoWhenTimeOver at 0. That method wins
		/// only while FightController.GetInstance() reports the fight as not ended. Example: 30
		/// seconds plus a 10-second extension gives 40, and 12.9 seconds elapsed leaves 28.
		/// </summary>
		public int IsAutoCaseSkill()
		{
			int now = (int)(TimeScaleManager.ElapsedTime()  - FightController.GetInstance().GetBattleStartTime());
			
			int left = ( m_totalTime - now	) > 0 ? ( m_totalTime - now	) : 0;
			if(left == 0)
			{
				DoWhenTimeOver();
			}
			return left;
		}
		
		private void DoWhenTimeOver()
		{
			if(!FightController.GetInstance().IsFightEnded())
			{
				OnFightWin();
				SilenceEnemySoldiers();
			}
		}

		/// <summary>
		/// Counts every living soldier and collects the rally positions of the living heroes into
		/// SortedHeroKeys in ascending order. It then places up to four formation slots at y =
		/// -170, 180 apart and centred on x = 0. A count of 0 or above 4 leaves the slots
		/// unchanged.
		/// </summary>
		public override void ArrangeFormation()
		{
			SortedHeroKeys.Clear();
			int sum = 0;
			for (int i = 0; i < SelfSoldiers.Count; ++i)
			{
				if (SelfSoldiers[i].IsAlive())
				{
					++sum;
					HeroBehaviour hero = SelfSoldiers[i] as HeroBehaviour;
					if (hero != null)
					{
						Traps.FormationSlot pos = hero.GetRallyPosition();
						if (SortedHeroKeys.Count > 0)
						{
							// Scans back for the last key smaller than pos and inserts after it,
							// so an equal key goes before existing equal ones. Example: keys
							// [1,3,5] with pos 4 stop at index 1 and give [1,3,4,5]. A pos of 0
							// runs start down to -1 and inserts at index 0.
							int start = SortedHeroKeys.Count - 1;
							for (; start >= 0; --start)
							{
								if (SortedHeroKeys[start] < pos)
								{
									break;
								}
							}

							if (start == SortedHeroKeys.Count - 1)
							{
								SortedHeroKeys.Add(pos);
							}
							else
							{
								SortedHeroKeys.Insert(start + 1, pos);
							}
						}
						else
						{
							SortedHeroKeys.Add(pos);
						}
					}
				}
			}

			switch (sum)
			{
			case 1:
			{
				FormationSlots[0] = new Vector2(0, -170);
				break;
			}
			case 2:
			{
				FormationSlots[0] = new Vector2(90, -170);
				FormationSlots[1] = new Vector2(-90, -170);
				break;
			}
			case 3:
			{
				FormationSlots[0] = new Vector2(180, -170);
				FormationSlots[1] = new Vector2(0, -170);
				FormationSlots[2] = new Vector2(-180, -170);
				break;
			}
			case 4:
			{
				FormationSlots[0] = new Vector2(270, -170);
				FormationSlots[1] = new Vector2(90, -170);
				FormationSlots[2] = new Vector2(-90, -170);
				FormationSlots[3] = new Vector2(-270, -170);
				break;
			}
			default:
				break;
			}
		}

		public override void OnFightWin()
		{
			this.ArrangeFormation();
			this.SetInputLocked( false );
			EndFight( GameProtocol.PVERESULT.PVERESULT_WIN );
			AudioPlayer.Instance.PlayAudio(30);
		}
		
		
		/// <summary>
		/// A loss also goes through FightOver, which sets mIsBossEnd and ends with PVERESULT_WIN.
		/// As a result, the win event payload and the mode's report run just as they do for a win.
		/// </summary>
		public override void OnFightLose()
		{
			this.SetInputLocked( false );
			AudioPlayer.Instance.PlayAudio(29);
			FightOver();
		}

		private void FightOver()
		{
			mIsBossEnd = true;
			EndFight( GameProtocol.PVERESULT.PVERESULT_WIN );
		}
		
		/// <summary>
		/// The IsFightEnded guard makes every call after the first do nothing. The event payload
		/// carries 1 for a win and 0 otherwise. Null or inactive soldiers are skipped when
		/// silencing the self side and ending the game for enemies.
		/// </summary>
		public override void EndFight(GameProtocol.PVERESULT result)
		{
			if (!IsFightEnded())
			{
				if(result == GameProtocol.PVERESULT.PVERESULT_WIN)
				{
					Activities.MainEventHub.Instance().Dispatch(Activities.EventKind.D, new Activities.EventPayload(Activities.EventKind.D, GameContext.GetInstance().GetSmallLevelId(), 1f, null));
				}
				else
				{
					Activities.MainEventHub.Instance().Dispatch(Activities.EventKind.D, new Activities.EventPayload(Activities.EventKind.D, GameContext.GetInstance().GetSmallLevelId(), 0f, null));
				}
				
				this.SetFightEnded(true);
				this.SetPveStarting(false);
				this.SetSelectedSoldier(null);
				
				GameContext.GetInstance().IsLastBattleWin( result == GameProtocol.PVERESULT.PVERESULT_WIN );
				
				ReportPveResult(result);
				
				int i;
				for ( i = 0; i < SelfSoldiers.Count; ++i ) {
					BaseSoldierBehaviour soldier = SelfSoldiers[i];
					if (soldier != null && soldier.IsActiveGameObject())
					{
						soldier.StartSilence();
					}
				}
				
				
				for ( i = 0; i < EnemySoldiers.Count; ++i ) {
					BaseSoldierBehaviour enemy = EnemySoldiers[i];
					if (enemy != null && enemy.IsActiveGameObject())
					{
						enemy.OnGameOver();
					}
				}
				
				ResetSoldierStates();
				
				FightHUD.Instance.OnGameOver();
				
				Traps.MonsterWaveManager.GetInstance().ClearMonsterState();
			}
		}
		
		protected override void ReportPveResult( GameProtocol.PVERESULT result )
		{
			// In Body mode, the total damage goes to WorldBossManager and a follow-up request is
			// sent. In Sidebar mode, the damage delta is uploaded before the finish request. Other
			// modes report nothing.
			if( GameContext.GetInstance().CurrentGameMode() == ElementType.Body ) {
				App.Smithy.WorldBossManager.Instance().ReportHurt(GetInstance());
				
				ProgressRequests.BareRequestFive.Send();
			} 
			else if( GameContext.GetInstance().CurrentGameMode() == ElementType.Sidebar ) {
				IsAutoFight();
				PveFinFightRequest.SendPveFinFight((uint)GameContext.GetInstance().GetBigLevelId(), (uint)GameContext.GetInstance().GetSmallLevelId(), result, 1);
			}
		}

		public void IsAutoFight()
		{
			// Example: with 3000 already uploaded and 4200 now, this sends a delta of 1200 and
			// stores 4200. The request's second argument is the boss id returned by
			// GetReviveTimes.
			int delt = GetInstance() - HasDeadSoldiers();
			SetReviveTimes(GetInstance());
			ZoneRequests.CrossHurtUploadRequest.Send(GameContext.GetInstance().GetSmallLevelId(), GetReviveTimes(), delt);
		}

		public void ShowWorldBossEndScreen(int idamage, GameProtocol.DropInfoList dropList)
		{
			FightHudWorldBossMode.ChildInstance.ShowEndScreen( idamage, dropList );
		}
		
		//boss被释放伤害
		public override void HandleHpChanged (BaseSoldierBehaviour attacker, Skill attackData)
		{
			// Damage counts only when the attacker has the boss id and is on the monster side. It
			// is counted before the base handler runs.
			if(AddSelfSoldier(attacker) && attacker.GetParty() == PARTY_TYPE.PARTY_MONSTER)
			{
				StoreTotalDamage(attackData);

				SetPresentDamageHud();
			}

			base.HandleHpChanged (attacker, attackData);
		}
		
		protected bool AddSelfSoldier(BaseSoldierBehaviour attacker)
		{
			if(attacker.GetSoldierAttribute().SoldierId() == m_bossID)
			{
				return true;
			}
			return false;
		}
		
		private void StoreTotalDamage(Skill damage)
		{
			// Nothing is added once mIsBossEnd is set, nor for a null or inactive skill.
			if(!mIsBossEnd && damage != null && Skill.IsActive(damage))
			{
				SetTotalDamage(GetInstance() + Mathf.Abs(damage.Slot()));
			}
		}
		
		private void SetPresentDamageHud()
		{
			FightHudWorldBossMode.ChildInstance.SetPresentDamage( GetInstance() );
		}
		
		public int HasDeadSoldiers()
		{
			return m_isRushHurt;
		}
		
		protected void SetReviveTimes(int value)
		{
			m_isRushHurt = value;
		}

		public void SetEnemyIdCounter(int time)
		{
			m_totalTime += time;
		}
		
		/// <summary>
		/// Forced end. In Body mode it records the killer name, stops both sides, ends the fight
		/// and kills the remaining enemies. It then shows the force-end screen unless the killer
		/// name equals the player's nick. Sidebar mode takes the same steps and then shows a
		/// message naming the guild's last killer, whose OK button calls ReleaseSpeedUp. Any other
		/// mode only sets the flag.
		/// </summary>
		public void GetSelectedSoldierId()
		{
			if (!mHasForceEnd)
			{
				mHasForceEnd = true;
				if (GameContext.GetInstance().CurrentGameMode() == ElementType.Body)
				{
					mMurderName = App.Smithy.WorldBossManager.Instance().GetMurderName();
					SilenceEnemySoldiers();
					SilenceSelfSoldiers();
					ResetSoldierStates();
					FightOver();
					
					ForceKillEnemy();
					
					if (!mMurderName.Equals(GameContext.GetInstance().GetSelfPlayerData().GetNick()))
					{
						FightHudWorldBossMode.ChildInstance.ShowForceEndScreen();
					}
				}
				else if (GameContext.GetInstance().CurrentGameMode() == ElementType.Sidebar)
				{
					SilenceEnemySoldiers();
					SilenceSelfSoldiers();
					ResetSoldierStates();
					FightOver();
					
					ForceKillEnemy();
					MessageBox.ShowMessage((Display.LocalizedText2.GetTextByIdColoredFormat(136147, Display.ColorTag.Tone1, new object[]
					                                                      {
						Activities.GuildManager.GetInstance().GetLastKillerName()
					})), new MessageBox.OKDelegate(this.ReleaseSpeedUp));
				}
			}
		}

		/// <summary>
		/// Takes the same stop-and-end steps as the forced end, but without the once-only flag, the
		/// enemy kill or any screen. ReviveAllSoldiers below stops and resets without ending the
		/// fight.
		/// </summary>
		public void GetSelectedSoldier()
		{
			SilenceEnemySoldiers();
			SilenceSelfSoldiers();
			ResetSoldierStates();
			FightOver();
		}

		public void ReviveAllSoldiers()
		{
			SilenceEnemySoldiers();
			SilenceSelfSoldiers();
			ResetSoldierStates();
		}
		
		private void ForceKillEnemy()
		{
			for( int i = 0; i < EnemySoldiers.Count; i ++ )
			{
				BaseSoldierBehaviour sBehav = EnemySoldiers[i];
				if(sBehav != null)
				{
					if (sBehav.IsAlive() && sBehav.IsActiveGameObject())
					{
						sBehav.ForceDie();
					}
				}
			}
		}
		
		/// <summary>
		/// The attribute comes from the spawn point's SpawnCount and the monster id from its
		/// Interval. The soldier is placed and bound before any boss override, and it is added as
		/// an enemy afterwards.
		/// </summary>
		public override void SpawnSoldier (Traps.SpawnPoint o)
		{
			if ( o != null ) {
				Display.FightSoldier soldierAttr = Traps.MonsterWaveManager.GetInstance().GetMonsterAttribute( o.SpawnCount );
				int monsterId = o.Interval;
				MonsterConfig monsterConfig = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId( monsterId, GameContext.GetInstance().GetSmallLevelId() );
				string modelName = monsterConfig.ModelName;
				FIGHT_ROLE_TYPE roleType = monsterConfig.FightRoleType;
				
				GameObject soldier = SoldierFactory.CreateSoldier( PARTY_TYPE.PARTY_MONSTER, modelName, monsterConfig.BaseAI, roleType );
				
				if ( soldier != null ) {
					Vector3 opos = o.GetScreenBirthPosition();
					FightScene.Instance.AddSoldierToSceneLocalPos( FIGHT_ROLE_TYPE.ENEMY, modelName, soldier, opos );
					
					BaseSoldierBehaviour sBehav = soldier.GetComponent<BaseSoldierBehaviour>();
					
					if ( sBehav != null ) {
						sBehav.BindAttribute( soldierAttr );
						
						// Body mode takes level, blood, attack and defences from WorldBossManager.
						// Sidebar mode keeps the config stats but sets blood to iBlood minus iHurt
						// out of iBlood, and a null guild entry leaves the stats unchanged. With
						// no blood left, the forced end runs and the boss is never added. Example:
						// iBlood 10000 with iHurt 6000 gives 4000 of 10000.
						if ( monsterId == m_bossID ) {
							if ( GameContext.GetInstance().CurrentGameMode() == ElementType.Body ) {
								App.Smithy.WorldBossManager.WorldBossInfo wBossInfo = App.Smithy.WorldBossManager.Instance().GetBossInfo();
								if (wBossInfo != null && CheckBossAlive(wBossInfo))
								{
									sBehav.ForceChangeSoldierAttribute ( wBossInfo.mBossLevel, wBossInfo.mBossMaxBlood, wBossInfo.mBossCurBlood, 
									                                     wBossInfo.mBossAttack, wBossInfo.mBossPhyDeffence, wBossInfo.mBossMagDeffence );

								}
								else
								{
									GetSelectedSoldierId();
									return;
								}
							}
							else if ( GameContext.GetInstance().CurrentGameMode() == ElementType.Sidebar ) {
								GameProtocol.OneGuildCross inatcivityInfo = Activities.GuildManager.GetInstance().GetGuildLevelById(GameContext.GetInstance().GetSmallLevelId());
								
								if ( inatcivityInfo != null ) {
									int blood = inatcivityInfo.iBlood - inatcivityInfo.iHurt;
									int maxBlood = inatcivityInfo.iBlood;
									if ( blood > 0 ) {
										sBehav.ForceChangeSoldierAttribute ( soldierAttr.SoldierLevel(), maxBlood, blood, 
											soldierAttr.FightAttack().GetCurrentValue(), soldierAttr.FightPhysicalDefense().GetCurrentValue(), soldierAttr.FightMagicDefense().GetCurrentValue() );

									}
									else {
										GetSelectedSoldierId();
										return;
									}
								}
							}
						}
						
						FightController.GetInstance().AddEnemy( sBehav );
						
						if ( !sBehav.IsActiveGameObject() ) {
							sBehav.EnterScene();
						} else {
							UnityMiddleWare.Log(Strings.EncodedStringCache.wf());
						}
					}
				}
			}
		}
		
		private bool CheckBossAlive(App.Smithy.WorldBossManager.WorldBossInfo bossInfo)
		{
			if (bossInfo != null)
			{
				if (bossInfo.mBossCurBlood > 0)
				{
					return true;
				}
				return false;
			}
			return false;
		}
		
		public override void Dispose2 ()
		{
			base.Dispose2 ();
			CurrentController = null;
		}
	}
}
