/*
 * Drives a PvE battle where the player's soldiers are the defender party and the attacking party
 * targets them. ResetFight rebuilds each round: the hero-by-rally-position map, both parties'
 * soldier lists, speed-up and enemy skill cooldowns. CheckBattleState runs it when neither side
 * has a live soldier still moving. Each death is broadcast to every soldier and building list, the
 * HUD and traps. When a party has nothing targetable left, the fight ends, as a loss if that party
 * was the defenders and as a win otherwise.
 */
namespace Buffs
{
	using System.Collections.Generic;
	using UnityEngine;
	using SmoothMoves;
    using GameProtocol;
    using GameConfig;
	using Battle2;
	using Traps;
	using IntroBehaviours;
	
	public class PveBattleMode :  JourneyFight
	{
		public new static PveBattleMode Instance { 
			get {
				if (CurrentController is PveBattleMode == false) {
					CurrentController = new PveBattleMode();
				}
				return (PveBattleMode)CurrentController;
			}
		}

		protected override void ResetFight()
		{
			PrepareBattleStart();
			FillAttackList();
			GetAllSoldiersByParty(PARTY_TYPE.PARTY_TYPE_DEFENDER);
			GetAllSoldiersByParty(PARTY_TYPE.PARTY_TYPE_ATTACKER);
			UpdateSpeedUp();
			ResetEnemySoldierSkillCD();
		}
		public override void CheckBattleState()
		{
			// The flag starts true only for a non-empty list, so an empty side never allows a
			// reset; null and dead entries are ignored.
			bool bFriendEnd = SelfSoldiers.Count > 0 ? true : false;
			for(int i = 0;i < SelfSoldiers.Count;i++)
			{
				if(SelfSoldiers[i] != null && SelfSoldiers[i].IsAlive() && SelfSoldiers[i].CurrentState == SoldierState.Moving)
				{
					bFriendEnd = false;
					break;
				}
			}

			bool bEnemyEnd = EnemySoldiers.Count > 0 ? true : false;
			for(int i = 0;i < EnemySoldiers.Count;i++)
			{
				if(EnemySoldiers[i] != null && EnemySoldiers[i].IsAlive() && EnemySoldiers[i].CurrentState == SoldierState.Moving)
				{
					bEnemyEnd = false;
					break;
				}
			}

			// Example: two idle heroes and one idle enemy leave both flags true, so ResetFight
			// runs once IsPveStarting reports false.
			if(bFriendEnd && bEnemyEnd && IsPveStarting() == false)
				ResetFight();
		}

		/// <summary>
		///	填充可以攻击的范围列表
		/// </summary>
		private void FillAttackList()
		{
			for(int i = 0;i < SelfSoldiers.Count;i++)
			{
				HeroBehaviour hero = SelfSoldiers[i] as HeroBehaviour;
				if(hero != null)
				{
					// Heroes sharing a rally position overwrite each other; keys already in the
					// map are not cleared here.
					SelfSoldiersByIndex[hero.GetRallyPosition()] = hero;
				}
			}
		}

		//Enemy Soldier's skill needs a perform
		private void ResetEnemySoldierSkillCD()
		{
			int DelayOffset = 0;
			for(int i =0;i<EnemySoldiers.Count;i++)
			{
				if(EnemySoldiers[i] != null && EnemySoldiers[i].IsAlive())
					SetSkillCooldowns(EnemySoldiers[i],  0 * (i+1), DelayOffset);
			}
		}

		/// <summary>
		/// Empty override: this mode does no opposing-party lookup here.
		/// </summary>
		public override void GetOpposingParty(PARTY_TYPE party)
		{
		}
		
		public override Vector2 GetFormationPosition(SelectableSoldierBehaviour sender)
		{
			if (sender != null)
			{
				return sender.PivotLocalPosition();
			}
			return Vector2.zero;
		}

		// 寻找本方阵营合适的目标
		public override BaseSoldierBehaviour FindTargetSoldier(SelectableSoldierBehaviour sender)
		{
			// Attackers get the first live, non-syncope entry of SelfSoldiers in list order; a
			// null sender or a defender gets null.
			if (sender != null && sender.GetParty() == PARTY_TYPE.PARTY_TYPE_ATTACKER)
			{
				for (int i = 0; i < SelfSoldiers.Count; i ++)
				{
					if (SelfSoldiers [i] != null && SelfSoldiers [i].IsAlive () && SelfSoldiers[i].IsSyncope() == false)
					{
						return SelfSoldiers [i];
					}
				}
			}
			return null;
		}
		
		protected override void GetActiveSoldiers(PARTY_TYPE party)
		{
            BaseSoldierBehaviour mainTarget = null;
			if (party == PARTY_TYPE.PARTY_TYPE_DEFENDER)
			{
				// Every defender, null entries skipped, is sent toward the single enemy stored at
				// EnemyTargetIndex.
				mainTarget = EnemySoldiersByIndex[EnemyTargetIndex];
				for (int i = 0; i < SelfSoldiers.Count; i ++)
				{
                    if (SelfSoldiers[i] != null)
                    {
						SelfSoldiers[i].MoveToTarget(mainTarget);
					}
				}
			}
			else if (party == PARTY_TYPE.PARTY_TYPE_ATTACKER)
			{
				// 由于目前不可能存在打野的设定,所以可以否则这里将继续使用Enemy这个term
				// 若以后有资源野外的设定，就得添加屌丝一方的寻敌逻辑，跟坚守一方一样
				mainTarget = SelfSoldiersByIndex[SelfTargetIndex];

				// 这里修改的方式是让自己发送移动命令，如果可以攻击，就结束移动命令并等待攻击指令
				// 并目标发送移动指令
				List<BaseSoldierBehaviour> specialEnemyList = new List<BaseSoldierBehaviour> ();
				// Enemy soldiers and buildings are merged so all of them lock onto the same hero
				// at SelfTargetIndex; uninitialised, dead or non-selectable entries are skipped.
				specialEnemyList.AddRange (EnemySoldiers);
				specialEnemyList.AddRange (EnemyBuilds);
				foreach (BaseSoldierBehaviour enemy in specialEnemyList)
				{
					if (enemy.HasInit() && enemy.IsAlive() && enemy is SelectableSoldierBehaviour)
					{
						((SelectableSoldierBehaviour)enemy).LockTarget(mainTarget);
					}
				}
			}
		}

		public override void HandleSoldierDeath(BaseSoldierBehaviour soldier)
		{
			if (soldier.GetParty() == PARTY_TYPE.PARTY_TYPE_DEFENDER)
			{
				// Only defender deaths are recorded; attacker deaths are not added.
				AddDeadSoldier(soldier);
			}
			
			//死亡单位通知
			List<BaseSoldierBehaviour> cacheList = new List<BaseSoldierBehaviour>();
			// Iterating a copy keeps the loop valid even if OnSoldierDie callbacks change the
			// source lists.
			cacheList.AddRange(SelfSoldiers);
			cacheList.AddRange(EnemySoldiers);
			cacheList.AddRange(SelfBuilds);
			cacheList.AddRange(EnemyBuilds);
			foreach(BaseSoldierBehaviour s in cacheList)
			{
				if (s.IsAlive())
					s.OnSoldierDie(soldier);
			}

			FightHUD.Instance.OnSoldierDie(soldier);
			
			TrapManager.Instance.OnSoldierDie(soldier);
			
			// A true result is handled as the dead soldier's party having nothing targetable left.
			bool bAllDie = GetTargetableSoldiers(soldier.GetParty());
			if (!bAllDie)
			{
				if (soldier.GetParty() == PARTY_TYPE.PARTY_TYPE_DEFENDER)
				{
					//寻找下一个屌丝目标
					GetAllSoldiersByParty(PARTY_TYPE.PARTY_TYPE_ATTACKER);
				}
			}
			else
			{
				// 该方阵营的士兵都挂完了
				FightController.GetInstance().StartSilenceAll();
				// All defenders down means the player's side lost; all attackers down is a win.
				// Traps are cleared in both cases.
				if(soldier.GetParty() == PARTY_TYPE.PARTY_TYPE_DEFENDER)
				{
					OnFightLose();
				}
				else
				{
					OnFightWin();
				}
				TrapManager.Instance.ClearTrap();
			}
		}

		protected override void RecordDamage(Skill skill)
		{
		}
		
		/// <summary>
		/// 重排序可以攻击的列表(主要用于英雄)
		/// </summary>
		public override void ArrangeFormation()
		{
			// SortedHeroKeys is rebuilt in ascending rally-position order by insertion: scan back
			// from the end to the first smaller key and insert after it. Example: [1,3] with id 2
			// stops at j=0 and inserts at 1, giving [1,2,3]; an id equal to an existing key goes
			// before it.
			SortedHeroKeys.Clear();
			int count = 0;
			for (int i = 0; i < SelfSoldiers.Count; i++)
			{
				// count includes live or reviving non-summon soldiers whether or not they are
				// heroes, while only heroes add keys.
				if (SelfSoldiers[i].IsAlive() || SelfSoldiers[i].IsReviving())
				{
					if (!SelfSoldiers[i].IsSummon)
					{
						count++;
						var hero = SelfSoldiers[i] as HeroBehaviour;
						if (hero != null)
						{
							var id = hero.GetRallyPosition();
							if (SortedHeroKeys.Count > 0)
							{
								int j = SortedHeroKeys.Count -1;
								for (; j>=0; j--)
								{
									if ((int)SortedHeroKeys[j] < (int)id)
									{
										break;
									}
								}
								if (j == SortedHeroKeys.Count - 1)
								{
									SortedHeroKeys.Add(id);
								}
								else
								{
									SortedHeroKeys.Insert(j + 1, id);
								}
							}
							else
							{
								SortedHeroKeys.Add(id);
							}
						}
					}
				}
			}
			// Slots are 180 apart at y = -170, centred on x = 0, with the first slot on the right;
			// a count of 0 or above 4 leaves FormationSlots unchanged.
			switch (count)
			{
			case 1:
				FormationSlots[0] = new Vector2(0, -170);
				break;
			case 2:
				FormationSlots[0] = new Vector2(90, -170);
				FormationSlots[1] = new Vector2(-90, -170);
				break;
			case 3:
				FormationSlots[0] = new Vector2(180, -170);
				FormationSlots[1] = new Vector2(0, -170);
				FormationSlots[2] = new Vector2(-180, -170);
				break;
			case 4:
				FormationSlots[0] = new Vector2(270, -170);
				FormationSlots[1] = new Vector2(90, -170);
				FormationSlots[2] = new Vector2(-90, -170);
				FormationSlots[3] = new Vector2(-270, -170);
				break;
			default:
				break;
			}
		}

		public override void OnFightWin()
		{
			// Formation is rearranged before input is locked and the win result is sent.
			ArrangeFormation();
			SetInputLocked(true);
			EndFight(PVERESULT.SoldierWin);
			AudioPlayer.Instance.PlayAudio(30);
		}

		public override void OnFightLose()
		{		
			// Unlike a win, a loss leaves input unlocked and ends the fight through SetFightEnded
			// and the HUD.
			SetInputLocked(false);
			SetFightEnded(true);
			ResetSoldierStates();
			FightHUD.Instance.Lose();
			AudioPlayer.Instance.PlayAudio(29);
		}
	}
}
