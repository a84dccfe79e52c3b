/*
 * Drives a two-sided battle in which each side's soldiers sit in slots 0 to 8, read as column
 * slot/3 and row slot%3. One shared controller is reached through GetTopMargin until Dispose2
 * clears it. RegisterSoldier files soldiers into the base lists and, for non-summons, into
 * per-slot maps. FindTargetSoldier, UpdateMoveSource and GetFormationPosition read those maps to
 * lock targets and line soldiers up behind a lead soldier. CheckBattleState starts the fight
 * through ResetFight, and HandleSoldierDeath ends it once a side has no soldier alive or in state
 * H. The win and lose paths report per game mode, and the input lock they leave set tells
 * ShowDropInfo and ShowSnatchResult which result screen to show.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace IntroBehaviours
{
	//RPG游戏玩法
	public class JourneyFight : global::Battle2.FightController
	{
		/// <summary>
		/// Trap config IDs picked by CreatePVPTrapInScene from the current game mode: Subpanel
		/// takes FinalTrapConfigId, Submenu takes SecondaryTrapConfigId, and every other mode takes
		/// DefaultTrapConfigId.
		/// </summary>
		public const int DefaultTrapConfigId = 100004; // Pvp 没有Marina
		public const int SecondaryTrapConfigId = 100005; // BOSS Pvp have Marina
		public const int FinalTrapConfigId = 100505; // UR巅峰英雄没有玛琳娜
		
		protected const int 	DefaultSlotIndex = 0;								//初始化水平偏移量
		
		/// <summary>
		/// Slot GetActiveSoldiers uses as the key of the enemy assist target when run for party ud.
		/// It starts at A and must be a key of EnemySoldiersByIndex at that point, because the
		/// dictionary indexer is used.
		/// </summary>
		protected global::Traps.FormationSlot EnemyTargetIndex; //敌方协助目标位置
		/// <summary>
		/// Same role for party eI, looked up in SelfSoldiersByIndex.
		/// </summary>
		protected global::Traps.FormationSlot SelfTargetIndex; //己方协助目标位置
		//对应棋盘，职业上不会对位置有影响
		public readonly Vector2[] EnemyBasePositions = new Vector2[] {//坐标偏移
			new Vector2(600, -80), new Vector2(730, -210), new Vector2(730, 50), new Vector2(860, -80),
		};
		/// <summary>
		/// Each entry is its EnemyBasePositions counterpart shifted by -480 on x with the same y,
		/// e.g. 600 becomes 120 and 860 becomes 380.
		/// </summary>
		public readonly Vector2[] SelfBasePositions = new Vector2[] {//坐标偏移（镜像计算）
			new Vector2(120, -80), new Vector2(250, -210), new Vector2(250, 50), new Vector2(380, -80),
		};
		/// <summary>
		/// GetFormationPosition uses only the gap SelfColumnSpacings[1]-SelfColumnSpacings[0],
		/// which is -120, as the x step per column between a soldier and the lead soldier.
		/// </summary>
		public readonly int[] SelfColumnSpacings = new int[]{-120, -240, -360};//己方x移动范围
		public readonly int[] SelfBaseColumnX = new int[]{-600, -730, -860};
		/// <summary>
		/// Indexed by slot % 3 to give a row's y: slot 0 gets 50, slot 4 gets -80, slot 8 gets
		/// -210.
		/// </summary>
		public readonly int[] RowOffsetsY = new int[]{50, -80, -210};//y行偏移
		
		/// <summary>
		/// The enemy step works out to +120 per column, the mirror of the own side's -120.
		/// </summary>
		public readonly int[] EnemyColumnSpacings = new int[]{120, 240, 360};//敌方x移动范围
		public readonly int[] EnemyBaseColumnX = new int[]{600, 730, 860};//敌方x基准
		
		//PVP用
		protected Dictionary<global::Traps.FormationSlot, BaseSoldierBehaviour> SelfSoldiersByIndex = new Dictionary<global::Traps.FormationSlot, BaseSoldierBehaviour>();
		/// <summary>
		/// Like SelfSoldiersByIndex, holds non-summon soldiers keyed by slot, and a later soldier
		/// registered in the same slot replaces the earlier one. Entries stay after death, so
		/// readers check IsAlive and IsSyncope themselves.
		/// </summary>
		protected Dictionary<global::Traps.FormationSlot, BaseSoldierBehaviour> EnemySoldiersByIndex = new Dictionary<global::Traps.FormationSlot, BaseSoldierBehaviour>();
		
		/// <summary>
		/// Damage totals per slot. RegisterSoldier resets a slot to 0 and RecordDamage adds to it.
		/// GetOpponentActiveSoldiers turns the totals into hero and damage pairs.
		/// </summary>
		protected Dictionary<global::Traps.FormationSlot, int> SelfDamageByIndex = new Dictionary<global::Traps.FormationSlot, int>();
		protected Dictionary<global::Traps.FormationSlot, int> EnemyDamageByIndex = new Dictionary<global::Traps.FormationSlot, int>();
		
		/// <summary>
		/// User soldier IDs of dead non-summon enemies in death order. GetFirstDeadSoldier reads
		/// the first one and ReviveSoldier removes one. Own deaths go through the base
		/// AddDeadSoldier instead.
		/// </summary>
		protected List<int> DeadEnemyIds = new List<int>();
		
		/// <summary>
		/// Slot of the lead soldier each side lines up behind. UpdateMoveSource sets it and
		/// GetFormationPosition reads it.
		/// </summary>
		private global::Traps.FormationSlot mSelfMoveSourceIndex =global::Traps.FormationSlot.A;
		private global::Traps.FormationSlot mEnemyMoveSourceIndex =global::Traps.FormationSlot.A;
		
		/// <summary>
		/// Target last given to the lead soldier. While it is alive, GetFormationPosition places
		/// its side relative to it; otherwise soldiers keep their current positions.
		/// </summary>
		private BaseSoldierBehaviour mSelfMoveSourceTargetSoldier =null;
		private BaseSoldierBehaviour mEnemyMoveSourceTargetSoldier =null;
		
		/// <summary>
		/// The field initializers already create the collections empty, so the Clear calls leave
		/// them empty. Both assist slots start at A.
		/// </summary>
		public JourneyFight()
		{
			EnemyTargetIndex =global::Traps.FormationSlot.A;
			SelfTargetIndex =global::Traps.FormationSlot.A;
			
			SelfSoldiersByIndex.Clear();
			EnemySoldiersByIndex.Clear();
			DeadEnemyIds.Clear();
			SelfDamageByIndex.Clear();
			EnemyDamageByIndex.Clear();
		}
		
		/// <summary>
		/// Hides the base member with a factory. If the shared CurrentController is null or of
		/// another type, a new JourneyFight replaces it, so repeated calls return the same instance
		/// until Dispose2 sets it back to null.
		/// </summary>
		public new static JourneyFight GetTopMargin()
		{
			if(! (global::Battle2.FightController.CurrentController is JourneyFight)){
				global::Battle2.FightController.CurrentController =new JourneyFight();
			}
			return ((JourneyFight)global::Battle2.FightController.CurrentController);
		}
		
		//添加战士
		public override void RegisterSoldier(BaseSoldierBehaviour soldier=null)
		{
			// A null soldier is ignored, and so is one whose party is neither ud nor eI.
			if(soldier !=null)
			{
				// Soldiers whose role is uD go to the build lists and skip slot tracking; every
				// other role joins the soldier lists.
				FIGHT_ROLE_TYPE roleType=soldier.GetSoldierAttribute().RoleConfig().FightRoleType;
				if(soldier.GetParty()== PARTY_TYPE.ud){
					if(roleType ==FIGHT_ROLE_TYPE.uD){
						SelfBuilds.Add(soldier);
					}else{
						SelfSoldiers.Add(soldier);
						//召唤物不显示头像
						if(!soldier.IsSummon)
						{
							// The ready entry is added once per user soldier ID, so registering
							// the same ID again keeps the existing flag.
							if(!SelfSoldierReady.ContainsKey(soldier.GetUserSoldierID())){
								SelfSoldierReady.Add(soldier.GetUserSoldierID(), false);
							}
							//按阵位记录战士
							SelfSoldiersByIndex[((SelectableSoldierBehaviour)soldier).Slot()] =soldier;
							// Registering a non-summon in a slot, even again, zeroes that slot's
							// damage total. The direct cast above requires every non-summon
							// soldier to be a SelectableSoldierBehaviour.
							SelfDamageByIndex[((SelectableSoldierBehaviour)soldier).Slot()] =0;
							
							//角色主动技能图标
							if(FightHUD.Instance !=null){
								FightHUD.Instance.InitHeroIconBehaviour(soldier);
							}
						}
					}
					// SelfIdCounter keeps the largest user soldier ID seen on this side, builds
					// and summons included; e.g. IDs 3, 7, 5 leave it at 7.
					if(soldier.GetUserSoldierID() > SelfIdCounter){
						SelfIdCounter =soldier.GetUserSoldierID();
					}
				}else if(soldier.GetParty()== PARTY_TYPE.eI){
					if(roleType ==FIGHT_ROLE_TYPE.uD){
						EnemyBuilds.Add(soldier);
					}else{
						EnemySoldiers.Add(soldier);
						//召唤物不按阵位记录
						if(!soldier.IsSummon)
						{
							//按阵位记录战士
							EnemySoldiersByIndex[((SelectableSoldierBehaviour)soldier).Slot()] =soldier;
							EnemyDamageByIndex[((SelectableSoldierBehaviour)soldier).Slot()] =0;
						}
					}
					if(soldier.GetUserSoldierID() > EnemyIdCounter){
						EnemyIdCounter =soldier.GetUserSoldierID();
					}
				}
			}
		}
		
		//战士死亡
		public override void HandleSoldierDeath(BaseSoldierBehaviour soldier)
		{
			// Summons are left out of both death records.
			if(soldier.GetParty()== PARTY_TYPE.ud && !soldier.IsSummon)
			{
				AddDeadSoldier(soldier);//记录死亡战士
			}
			if(soldier.GetParty()== PARTY_TYPE.eI && !soldier.IsSummon){
				DeadEnemyIds.Add(soldier.GetUserSoldierID());
			}
			
			//死亡战士做一些处理
			AllSoldiers.Clear();
			AllSoldiers.AddRange(SelfSoldiers);
			AllSoldiers.AddRange(EnemySoldiers);
			AllSoldiers.AddRange(SelfBuilds);
			AllSoldiers.AddRange(EnemyBuilds);
			for(int i=0;i<AllSoldiers.Count;i++) {
				BaseSoldierBehaviour other=AllSoldiers[i];
				if(other.IsAlive()){
					other.OnSoldierDie(soldier);
				}
			}
			
			//死亡战士影响前端
			FightHUD.Instance.OnSoldierDie(soldier);
			TrapManager.Instance.OnSoldierDie(soldier);
			
			//是否该阵营全部死亡
			bool allDead=GetTargetableSoldiers(soldier.GetParty());
			if(!allDead) return;
			
			//游戏结束（判断是我方死亡还是敌方死亡）
			if(!IsFightEnded()){
				base.SetFightEnded(true);
				global::Battle2.FightController.GetInstance().StartSilenceAll();
				// The dying soldier's party is the losing one: ud means an own loss and any other
				// party an own win. OnFightWin still falls back to OnFightLose if the own side is
				// also down.
				if(soldier.GetParty()== PARTY_TYPE.ud){
					OnFightLose();//我方死亡，敌方获胜
				}else{
					OnFightWin();//我方获胜
				}
				
				TrapManager.Instance.ClearTrap();
			}
		}
		
		/// <summary>
		/// Returns a bool rather than a list. It is true only when no soldier in that party's list
		/// is alive or in state H. An empty list gives true, and a party other than ud or eI gives
		/// false.
		/// </summary>
		protected bool GetTargetableSoldiers(PARTY_TYPE party)
		{
			if(party ==PARTY_TYPE.ud){
				for(int i=0;i<SelfSoldiers.Count;i++) {
					if(SelfSoldiers[i].IsAlive() || SelfSoldiers[i].CurrentState ==global::Traps.SoldierState.H){
						return false;
					}
				}
				return true;
			}else if(party ==PARTY_TYPE.eI){
				for(int i=0;i<EnemySoldiers.Count;i++) {
					if(EnemySoldiers[i].IsAlive() || EnemySoldiers[i].CurrentState ==global::Traps.SoldierState.H){
						return false;
					}
				}
				return true;
			}else{
				return false;
			}
		}
		
		/// <summary>
		/// Returns nothing. For each live, non-IsSyncope per-slot soldier of the party, it locks
		/// the target FindTargetSoldier picks, then calls GetOpposingParty for both sides. It hides
		/// the base class's list-returning member of the same name, which SetTopMargin and
		/// SetReviveTimes reach by casting to FightController.
		/// </summary>
		public virtual void GetAllSoldiersByParty(PARTY_TYPE party)
		{
			if(party ==PARTY_TYPE.ud){
				foreach(BaseSoldierBehaviour soldier in SelfSoldiersByIndex.Values){
					// Entries that are not SelectableSoldierBehaviour are skipped, because
					// FindTargetSoldier and LockTarget take that type.
					if(! (soldier is SelectableSoldierBehaviour)){continue;}
					if(soldier.IsAlive() && !soldier.IsSyncope())
					{
						var warrior =soldier as SelectableSoldierBehaviour;
						BaseSoldierBehaviour tempEnemySoldier=FindTargetSoldier(warrior);
						warrior.LockTarget(tempEnemySoldier);
					}
				}
			}else if(party ==PARTY_TYPE.eI){
				foreach(BaseSoldierBehaviour soldier in EnemySoldiersByIndex.Values){
					if(! (soldier is SelectableSoldierBehaviour)){ continue;}
					
					if(soldier.IsAlive() && !soldier.IsSyncope())
					{
						var warrior =soldier as SelectableSoldierBehaviour;
						BaseSoldierBehaviour tempEnemySoldier=FindTargetSoldier(warrior);
						warrior.LockTarget(tempEnemySoldier);
					}
				}
			}
			
			//移动角色至合适位置
			GetOpposingParty(PARTY_TYPE.ud);
			GetOpposingParty(PARTY_TYPE.eI);
		}
		
		/// <summary>
		/// Picks the lead soldier for GetFormationPosition. Both arguments must be non-null, and
		/// only soldiers with AttackRangeType eL whose OutputType() is not cTN qualify. The
		/// candidate takes over when the lead slot has no entry, or its soldier is null, dead or
		/// IsSyncope, or when the candidate's slot is higher. The own side also takes over on an
		/// equal slot (&gt;=), while the enemy side needs a strictly higher one (&gt;).
		/// </summary>
		public void UpdateMoveSource(SelectableSoldierBehaviour soldier,BaseSoldierBehaviour target)
		{
			if(soldier !=null && target !=null && soldier.GetSoldierAttribute().RoleConfig().AttackRangeType ==ATTACK_RANGE_TYPE.eL
			   &&soldier.GetSoldierAttribute().OutputType() !=SOLDIER_OUTPUT_TYPE.cTN){
				if(soldier.GetParty()== PARTY_TYPE.ud){
					if(!SelfSoldiersByIndex.ContainsKey(mSelfMoveSourceIndex))
					{
						mSelfMoveSourceIndex =soldier.Slot();
						mSelfMoveSourceTargetSoldier =target;
					}else if(SelfSoldiersByIndex[mSelfMoveSourceIndex] ==null ||!SelfSoldiersByIndex[mSelfMoveSourceIndex].IsAlive()||SelfSoldiersByIndex[mSelfMoveSourceIndex].IsSyncope())
					{
						mSelfMoveSourceIndex =soldier.Slot();
						mSelfMoveSourceTargetSoldier =target;
					}else if(soldier.Slot() >=mSelfMoveSourceIndex){
						mSelfMoveSourceIndex =soldier.Slot();
						mSelfMoveSourceTargetSoldier =target;
					}
				}else if(!EnemySoldiersByIndex.ContainsKey(mEnemyMoveSourceIndex))
				{
					mEnemyMoveSourceIndex =soldier.Slot();
					mEnemyMoveSourceTargetSoldier =target;
				}else if(EnemySoldiersByIndex[mEnemyMoveSourceIndex] ==null ||!EnemySoldiersByIndex[mEnemyMoveSourceIndex].IsAlive()||EnemySoldiersByIndex[mEnemyMoveSourceIndex].IsSyncope())
				{
					mEnemyMoveSourceIndex =soldier.Slot();
					mEnemyMoveSourceTargetSoldier =target;
				}else if(soldier.Slot() >mEnemyMoveSourceIndex)
				{
					mEnemyMoveSourceIndex =soldier.Slot();
					mEnemyMoveSourceTargetSoldier =target;
				}
			}
		}
		
		/// <summary>
		/// Sends each live, active, initialized, non-IsSyncope per-slot soldier whose
		/// AttackRangeType is eL or whose role OutputType is cTN toward GetFormationPosition. ud
		/// uses the own map and any other party the enemy map.
		/// </summary>
		public virtual void GetOpposingParty(PARTY_TYPE party)
		{
			if(party ==PARTY_TYPE.ud){
				foreach(BaseSoldierBehaviour soldier in SelfSoldiersByIndex.Values){
					if(soldier.IsAlive() && soldier.IsActiveGameObject() && soldier.HasInit() && !soldier.IsSyncope())
					{
						if(soldier.GetSoldierAttribute().RoleConfig().AttackRangeType ==ATTACK_RANGE_TYPE.eL ||
						   soldier.GetSoldierAttribute().RoleConfig().OutputType ==SOLDIER_OUTPUT_TYPE.cTN)
						{
							Vector2 tempOldPos=(Vector2)soldier.PivotLocalPosition();
							Vector2 tempNewPos=GetFormationPosition((SelectableSoldierBehaviour)soldier);
							// A move is issued only beyond 5 units, so soldiers already in place
							// get no new move order, including the lead that is handed back its
							// own position.
							if(Vector2.Distance(tempOldPos,tempNewPos)>5.0f)
							soldier.MoveToPosition(tempNewPos);
						}
					}
				}
			}else{
				foreach(BaseSoldierBehaviour soldier in EnemySoldiersByIndex.Values){
					if(soldier.IsAlive() && soldier.IsActiveGameObject() && soldier.HasInit() && !soldier.IsSyncope())
					{
						if(soldier.GetSoldierAttribute().RoleConfig().AttackRangeType ==ATTACK_RANGE_TYPE.eL ||
						   soldier.GetSoldierAttribute().RoleConfig().OutputType ==SOLDIER_OUTPUT_TYPE.cTN)
						{
							Vector2 tempOldPos=(Vector2)soldier.PivotLocalPosition();
							Vector2 tempNewPos=GetFormationPosition((SelectableSoldierBehaviour)soldier);
							if(Vector2.Distance(tempOldPos,tempNewPos)>5.0f)
							soldier.MoveToPosition(tempNewPos);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Null gives Vector2.zero. With no live lead target, or a dead lead, the soldier's current
		/// position comes back unchanged, so GetOpposingParty does not move it.
		/// </summary>
		public virtual Vector2 GetFormationPosition(SelectableSoldierBehaviour soldier)
		{
			if(soldier !=null)
			{
				if(soldier.GetParty() == PARTY_TYPE.ud)
				{
					if(mSelfMoveSourceTargetSoldier !=null && mSelfMoveSourceTargetSoldier.IsAlive())
					{
						global::Traps.FormationSlot selfIndex=soldier.Slot();
						
						BaseSoldierBehaviour sourceSoldier=SelfSoldiersByIndex[mSelfMoveSourceIndex];
						if(sourceSoldier.IsAlive())
						{
							Vector2 sourceSoldierPos =sourceSoldier.PivotLocalPosition();
							Vector2 tempTargetSoldierPosition=mSelfMoveSourceTargetSoldier.PivotLocalPosition();
							// If the target is farther on x than the lead's output range, the
							// lead's column is placed exactly one range short of the target;
							// otherwise the others line up on the lead's x. Each soldier then
							// steps -120 per column behind the lead and takes its row's y. E.g.
							// lead at slot 1 and x=0, target at x=500, range 300, soldier at slot
							// 4: 500-300=200, column gap 1-0=1, so x=80 and y=RowOffsetsY[1]=-80,
							// before ClampToBorder.
							if(Mathf.Abs(tempTargetSoldierPosition.x - sourceSoldierPos.x) > sourceSoldier.GetFightOutputRange().x)
							{
								float tempX1=tempTargetSoldierPosition.x - sourceSoldier.GetFightOutputRange().x;
								
								float tempX2=tempX1 + (SelfColumnSpacings[1]-SelfColumnSpacings[0])*((int)selfIndex/3-(int)mSelfMoveSourceIndex/3);
								return ClampToBorder(new Vector2(tempX2, RowOffsetsY[(int)selfIndex % 3]));
							}else
							{
								// The lead itself keeps its current position in this branch.
								if (BaseSoldierBehaviour.IsSameSoldier(sourceSoldier, soldier))
								{
									return soldier.PivotLocalPosition();
							    }else
							    {
									float tempX1=sourceSoldierPos.x;
									
									float tempX2=tempX1 + (SelfColumnSpacings[1]-SelfColumnSpacings[0])*((int)selfIndex/3 - (int)mSelfMoveSourceIndex/3);
									return ClampToBorder(new Vector2(tempX2, RowOffsetsY[(int)selfIndex % 3]));
							    }
							}
						}
					}
					return soldier.PivotLocalPosition();
				}
				else
				{
					if(mEnemyMoveSourceTargetSoldier !=null && mEnemyMoveSourceTargetSoldier.IsAlive())
					{
						global::Traps.FormationSlot selfIndex=soldier.Slot();
						
						BaseSoldierBehaviour sourceSoldier=EnemySoldiersByIndex[mEnemyMoveSourceIndex];
						if(sourceSoldier.IsAlive())
						{
							Vector2 sourceSoldierPos =sourceSoldier.PivotLocalPosition();
							Vector2 tempTargetSoldierPosition=mEnemyMoveSourceTargetSoldier.PivotLocalPosition();
							
							if(Mathf.Abs(tempTargetSoldierPosition.x - sourceSoldierPos.x) > sourceSoldier.GetFightOutputRange().x)
							{
								// Mirror of the own side: the enemy line stands one range to the
								// right of the target and steps +120 per column; e.g. target at
								// x=-100 and range 300 give the lead's column x=200.
								float tempX1=tempTargetSoldierPosition.x + sourceSoldier.GetFightOutputRange().x;
								float tempX2=tempX1 + (EnemyColumnSpacings[1]-EnemyColumnSpacings[0])*((int)selfIndex/3 - (int)mEnemyMoveSourceIndex/3);
								
								return ClampToBorder(new Vector2(tempX2,RowOffsetsY[(int)selfIndex % 3]));
							}else{
								if (BaseSoldierBehaviour.IsSameSoldier(sourceSoldier, soldier))
								{
									return soldier.PivotLocalPosition();
							    }else
							    {
									float tempX1=sourceSoldierPos.x;
									
									float tempX2=tempX1 + (EnemyColumnSpacings[1]-EnemyColumnSpacings[0])*((int)selfIndex/3 - (int)mEnemyMoveSourceIndex/3);
									return ClampToBorder(new Vector2(tempX2, RowOffsetsY[(int)selfIndex % 3]));
							    }
							}
						}
					}
					return soldier.PivotLocalPosition();
				}
			}else
			{
				return Vector2.zero;
			}
		}
		
		/// <summary>
		/// Points every live, initialized, non-IsSyncope selectable soldier and build of the party
		/// at the opposing soldier in the assist slot, then calls Select on that target. For any
		/// other party the list stays empty and the target null, so nothing happens.
		/// </summary>
		protected virtual void GetActiveSoldiers(PARTY_TYPE party)
		{
			//协助目标
			BaseSoldierBehaviour tempAssistTarget = null;
			
			//还在场的所有成员
			List<BaseSoldierBehaviour> alignSoldiers = new List<BaseSoldierBehaviour>();
			
			if(party == PARTY_TYPE.ud)
			{
				alignSoldiers.AddRange(SelfSoldiers);
				alignSoldiers.AddRange(SelfBuilds);
				
				tempAssistTarget = EnemySoldiersByIndex[EnemyTargetIndex];
			}
			else if(party == PARTY_TYPE.eI)
			{
				alignSoldiers.AddRange(EnemySoldiers);
				alignSoldiers.AddRange(EnemyBuilds);
				
				tempAssistTarget = SelfSoldiersByIndex[SelfTargetIndex];
			}
			
			foreach(BaseSoldierBehaviour soldier in alignSoldiers)
			{
				if(soldier.HasInit() && soldier.IsAlive() && !soldier.IsSyncope() && (soldier as SelectableSoldierBehaviour) !=null)
				{
					var warrior = soldier as SelectableSoldierBehaviour;
					warrior.LockTarget(tempAssistTarget);
				}
			}
			
			//选中协助目标
			if(tempAssistTarget !=null && (tempAssistTarget as SelectableSoldierBehaviour) !=null) {
				var tempWarrior = tempAssistTarget as SelectableSoldierBehaviour;
				tempWarrior.Select();
			}
		}
		
		//搜索攻击目标
		public virtual BaseSoldierBehaviour FindTargetSoldier(SelectableSoldierBehaviour soldier)
		{
			//当前角色位置
			if(soldier !=null && soldier.IsAlive())
			{
				// A null or dead attacker gives null. The first scan finds the lowest-numbered
				// live, non-IsSyncope opposing slot. If that slot's row is below the attacker's
				// row, its column is searched from the attacker's row downward. E.g. attacker at
				// slot 5 (row 2), first live enemy at slot 3: 0 < 2, so slots 5, 4 and 3 are tried
				// and the first live one is returned. Otherwise the front enemy itself is
				// returned.
				global::Traps.FormationSlot slot=soldier.Slot();
				
				//理想情况目标列上的目标对象
				if (soldier.GetParty() == PARTY_TYPE.ud)
				{
					// index stays -1 when no live target exists. C# gives -1 % 3 = -1 and -1 / 3 =
					// 0, so the later lookups run down to slot -1 and return null unless such a
					// key is present.
					int index = -1;
					for(int i=0; i<=8;i++)
					{
						//先搜索最前方的敌人
						if(EnemySoldiersByIndex.ContainsKey((global::Traps.FormationSlot)i) && EnemySoldiersByIndex[(global::Traps.FormationSlot)i].IsAlive() && !EnemySoldiersByIndex[(global::Traps.FormationSlot)i].IsSyncope()){
							index =i;
							break;
						}
					}
					
					if(index % 3 < (int)slot%3){
						for(int i=index/3 * 3 + (int)slot % 3;i>=index;i--)
						{
							//再次搜索同行的敌人
							if(EnemySoldiersByIndex.ContainsKey((global::Traps.FormationSlot)i) && EnemySoldiersByIndex[(global::Traps.FormationSlot)i].IsAlive() && !EnemySoldiersByIndex[(global::Traps.FormationSlot)i].IsSyncope()){
								return EnemySoldiersByIndex[(global::Traps.FormationSlot)i];
							}
						}
						if(EnemySoldiersByIndex.ContainsKey((global::Traps.FormationSlot)index)){
							return EnemySoldiersByIndex[(global::Traps.FormationSlot)index];
						}else{
							return null;
						}
					}else{
						if (EnemySoldiersByIndex.ContainsKey((global::Traps.FormationSlot)index))
						{
							return EnemySoldiersByIndex[(global::Traps.FormationSlot)index];
						}
						else
						{
							return null;
						}
					}
				}
				else if (soldier.GetParty() == PARTY_TYPE.eI)
				{
					// Same search, mirrored for an enemy attacker over SelfSoldiersByIndex.
					int index = -1;
					for(int i=0; i<=8;i++)
					{
						if(SelfSoldiersByIndex.ContainsKey((global::Traps.FormationSlot)i) && SelfSoldiersByIndex[(global::Traps.FormationSlot)i].IsAlive() && !SelfSoldiersByIndex[(global::Traps.FormationSlot)i].IsSyncope()){
							index =i;
							break;
						}
					}
					
					if(index % 3 < (int)slot % 3){
						for(int i=index/3 * 3 + (int)slot % 3;i>=index;i--)
						{
							if(SelfSoldiersByIndex.ContainsKey((global::Traps.FormationSlot)i) && SelfSoldiersByIndex[(global::Traps.FormationSlot)i].IsAlive() && !SelfSoldiersByIndex[(global::Traps.FormationSlot)i].IsSyncope()){
								return SelfSoldiersByIndex[(global::Traps.FormationSlot)i];
							}
						}
						if(SelfSoldiersByIndex.ContainsKey((global::Traps.FormationSlot)index)){
							return SelfSoldiersByIndex[(global::Traps.FormationSlot)index];
						}else{
							return null;
						}
					}else{
						if (SelfSoldiersByIndex.ContainsKey((global::Traps.FormationSlot)index))
						{
							return SelfSoldiersByIndex[(global::Traps.FormationSlot)index];
						}else
						{
							return null;
						}
					}
				}else
				{
					return null;
				}
			}else
			{
				return null;
			}
		}
		
		public override void CheckBattleState()
		{
			// A side counts as ready when its list is non-empty and no live soldier in it is still
			// in state a; an empty side is never ready.
			bool selfReady=SelfSoldiers.Count > 0?true:false;
			for(int i=0; i<SelfSoldiers.Count;i++){
				if(SelfSoldiers[i] !=null && SelfSoldiers[i].IsAlive() && SelfSoldiers[i].CurrentState ==global::Traps.SoldierState.a){
					selfReady=false;
					break;
				}
			}
			bool enemyReady=EnemySoldiers.Count > 0?true:false;
			for(int i=0; i<EnemySoldiers.Count;i++){
				if(EnemySoldiers[i] !=null && EnemySoldiers[i].IsAlive() && EnemySoldiers[i].CurrentState ==global::Traps.SoldierState.a){
					enemyReady=false;
					break;
				}
			}
			
			// With both sides ready and PVE not yet starting, the battle starts through
			// ResetFight. Otherwise, if the own side is ready and the enemy player's uC fight-hero
			// list is empty, the own side wins at once.
			if (selfReady && enemyReady && !this.IsPveStarting())
			{
				ResetFight();//首次开始战斗
			}else if(selfReady && global::Battle2.GameContext.GetInstance().GetEnemyPlayerData().GetFightHeroes(FIGHT_LIST_TYPE.uC).Count ==0)
			{
				OnFightWin();
			}
		}
		
		protected virtual void ResetFight()
		{
			// Order matters here. PrepareBattleStart runs first, then targets are locked for each
			// side, and each locking pass also realigns both sides. Skill cooldowns, speed-up and
			// the scene trap come last.
			PrepareBattleStart();//我方队伍逻辑(Select，Move)
			GetAllSoldiersByParty(PARTY_TYPE.ud);
			GetAllSoldiersByParty(PARTY_TYPE.eI);
			ResetAllSoldierSkillCD();
			UpdateSpeedUp();
			CreatePVPTrapInScene();
		}
		
		private void CreatePVPTrapInScene()
		{
			TrapConfig config =null;
			// Subpanel is tested before the Submenu check, so it gets FinalTrapConfigId rather
			// than DefaultTrapConfigId.
			if(global::Battle2.GameContext.GetInstance().CurrentGameMode() == global::Battle2.ElementType.Subpanel){
				config =QMConfigCenter.Instance.TrapConfigManager.GetTrapConfig(FinalTrapConfigId);
			}else if(global::Battle2.GameContext.GetInstance().CurrentGameMode() != global::Battle2.ElementType.Submenu){
				config =QMConfigCenter.Instance.TrapConfigManager.GetTrapConfig(DefaultTrapConfigId);
			}else{
				config =QMConfigCenter.Instance.TrapConfigManager.GetTrapConfig(SecondaryTrapConfigId);
			}
			
			// A missing config skips the trap. Otherwise it is created for party ud at
			// Vector2.zero with no source soldier.
			if(config !=null){
				global::Traps.TrapRuntimeData skill =new global::Traps.TrapRuntimeData(config);
				TrapManager.Instance.CreateTrap(skill, PARTY_TYPE.ud, 0, null, global::Traps.Trap.TRAP_SOURCE_TYPE.TRAP, null, Vector2.zero);
			}
		}
		
		//所有角色技能CD
		private void ResetAllSoldierSkillCD()
		{
			// Both values passed to SetSkillCooldowns work out to 0 (0 * (i+1) and a timeOffset of
			// 0), so every positive skill of each live soldier gets a start cooldown of 0.
			int timeOffset=0;
			timeOffset =0;
			for (int i=0; i<SelfSoldiers.Count; i++) {
				if(SelfSoldiers[i] !=null && SelfSoldiers[i].IsAlive()){
					SetSkillCooldowns(SelfSoldiers[i],(0 * (i+1)),timeOffset);
				}
			}
			
			timeOffset =0;
			for (int i=0; i<EnemySoldiers.Count; i++) {
				if(EnemySoldiers[i] !=null && EnemySoldiers[i].IsAlive()){
					SetSkillCooldowns(EnemySoldiers[i],(0 * (i+1)),timeOffset);
				}
			}
		}
		
		//同一角色不同技能CD
		protected void SetSkillCooldowns(BaseSoldierBehaviour soldier,int baseTime,int timeOffset)
		{
			// Skill i starts at baseTime + i*timeOffset; e.g. baseTime 2 and offset 3 give 2, 5, 8
			// for three skills.
			List<global::Traps.SkillInstance>  skills=soldier.GetSoldierAttribute().PositiveSkills();
			for(int i=0;i<skills.Count;i++){
				skills[i].SetStartCooldown(baseTime + i*timeOffset);
			}
		}
		
		public override void HandleHpChanged(BaseSoldierBehaviour soldier, global::Battle2.Skill skill)
		{
			// Damage is recorded even when soldier is null. The list below comes from the base
			// class's list-returning GetTargetableSoldiers, not this class's bool one.
			RecordDamage(skill);
			if(soldier !=null)
			{
				PARTY_TYPE party=soldier.GetParty();
				List<BaseSoldierBehaviour> targets=base.GetTargetableSoldiers(party);
				for(int i=0;i<targets.Count;i++){
					if(targets.Count>i){
						BaseSoldierBehaviour target=targets[i];
						if(target !=null){
							target.OnSoldierHpChanged(soldier,skill);
						}
					}
				}
				
				if(FightHUD.Instance !=null)
				FightHUD.Instance.OnSoldierHpChanged(soldier);
			}
		}
		
		protected virtual void RecordDamage(global::Battle2.Skill skill)
		{
			// Skipped after the fight ends, for a null skill or config, or when Kind() is d. The
			// amount added is skill.Slot(), and a summon's damage is credited to its summoner's
			// hero. RecordDamage never adds to slot A. A new slot is added and an existing one
			// summed, e.g. 120 then 80 gives 200.
			if(!IsFightEnded() && skill !=null && skill.Config() !=null && skill.Kind() !=global::App.Smithy.BloodFlyType.d)
			{
				global::Display.FightSoldier attacker =skill.Config();
				int soldierId =attacker.UserSoldierId();
				if(attacker.FightParty() == PARTY_TYPE.ud)
				{
					BaseSoldierBehaviour temp_behaviour=base.GetSoldierById(PARTY_TYPE.ud, soldierId);
					global::Traps.Hero hero =null;
					if(temp_behaviour.IsSummon){
						global::Display.FightSoldier summoner=temp_behaviour.SummonerSoldierAttribute;
						if(summoner !=null){
							//召唤者
							hero=global::Battle2.GameContext.GetInstance().GetSelfPlayerData().GetHero(summoner.UserSoldierId());
						}
					}else{
						hero=global::Battle2.GameContext.GetInstance().GetSelfPlayerData().GetHero(soldierId);
					}
					if(hero !=null)
					{
						//按阵位记录伤害
						global::Traps.FormationSlot slot =global::Battle2.GameContext.GetInstance().GetSelfPlayerData().GetFormationSlot(hero,global::Battle2.GameContext.GetInstance().GetSelfFightListType());
						if(slot !=global::Traps.FormationSlot.A)
						{
							if(SelfDamageByIndex.ContainsKey(slot)){
								SelfDamageByIndex[slot]+=skill.Slot();
							}else{
								SelfDamageByIndex.Add(slot, skill.Slot());
							}
						}
					}
				}else if(attacker.FightParty() == PARTY_TYPE.eI)
				{
					BaseSoldierBehaviour temp_behaviour=base.GetSoldierById(PARTY_TYPE.eI, soldierId);
					global::Traps.Hero hero =null;
					if(temp_behaviour.IsSummon){
						global::Display.FightSoldier summoner=temp_behaviour.SummonerSoldierAttribute;
						// Enemy heroes are looked up only when IsPvpMode() holds. Otherwise no enemy
						// damage is recorded.
						if(summoner  !=null && global::Battle2.GameContext.GetInstance().IsPvpMode())
						{
							//召唤者
							hero=global::Battle2.GameContext.GetInstance().GetEnemyPlayerData().GetHero(summoner.UserSoldierId());
						}
					}else if(global::Battle2.GameContext.GetInstance().IsPvpMode()){
						hero=global::Battle2.GameContext.GetInstance().GetEnemyPlayerData().GetHero(soldierId);
					}
					if(hero !=null)
					{
						//按阵位记录伤害
						global::Traps.FormationSlot slot =global::Battle2.GameContext.GetInstance().GetEnemyPlayerData().GetFormationSlot(hero,FIGHT_LIST_TYPE.uC);
						if(slot !=global::Traps.FormationSlot.A)
						{
							if(EnemyDamageByIndex.ContainsKey(slot)){
								EnemyDamageByIndex[slot]+=skill.Slot();
							}else{
								EnemyDamageByIndex.Add(slot, skill.Slot());
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Counts live or reviving non-summons of the own side and inserts their slots into
		/// SortedHeroKeys in ascending order. It then sets one x per counted soldier in
		/// FormationSlots, all at y -170. Counts of 0 or above 5 leave FormationSlots unchanged.
		/// </summary>
		public override void ArrangeFormation()
		{
			//RPG阵型的横坐标计算（只和人数有关）
			SortedHeroKeys.Clear();
			int tempCount=0;
			for(int i=0; i<SelfSoldiers.Count;i++){
				if(SelfSoldiers[i].IsAlive() || SelfSoldiers[i].IsReviving()){
					if(SelfSoldiers[i].IsSummon){
						continue;
					}
					tempCount ++;
					
					//排序
					SelectableSoldierBehaviour soldier =SelfSoldiers[i] as SelectableSoldierBehaviour;
					if(soldier !=null){
						global::Traps.FormationSlot index=soldier.Slot();
						// Walks back from the end to the last key below the new slot and inserts
						// after it; e.g. [1, 4] plus 3 stops at 1 and gives [1, 3, 4].
						if(SortedHeroKeys.Count >0){
							int j=SortedHeroKeys.Count-1;
							for(;j>=0;j--){
								if(SortedHeroKeys[j]<index){
									break;
								}
							}
							if(j== SortedHeroKeys.Count -1){
								SortedHeroKeys.Add(index);
							}else{
								SortedHeroKeys.Insert((j+1),index);
							}
						}else{
							SortedHeroKeys.Add(index);
						}
					}
				}
			}
			
			// For 2 to 4 soldiers the positions are 180 apart and symmetric around 0, e.g. 3
			// soldiers give 180, 0, -180.
			switch(tempCount){
			case 1:
				FormationSlots[0]=new Vector2(0,-170);
				break;
			case 2:
				FormationSlots[0]=new Vector2(90,-170);
				FormationSlots[1]=new Vector2(-90,-170);
				break;
			case 3:
				FormationSlots[0]=new Vector2(180,-170);
				FormationSlots[1]=new Vector2(0,-170);
				FormationSlots[2]=new Vector2(-180,-170);
				break;
			case 4:
				FormationSlots[0]=new Vector2(270,-170);
				FormationSlots[1]=new Vector2(90,-170);
				FormationSlots[2]=new Vector2(-90,-170);
				FormationSlots[3]=new Vector2(-270,-170);
				break;
			case 5:
				FormationSlots[0]=new Vector2(300,-170);
				FormationSlots[1]=new Vector2(140,-170);
				FormationSlots[2]=new Vector2(0,-170);
				FormationSlots[3]=new Vector2(-150,-170);
				FormationSlots[4]=new Vector2(-300,-170);
				break;
			default:
				break;
			}
		}
		
		/// <summary>
		/// Called from HandleSoldierDeath and CheckBattleState. It rechecks the own side and
		/// settles a win if anyone is left, or a loss if that side is also down. The event payload
		/// carries 1f for the win and 0f for the loss.
		/// </summary>
		public override void OnFightWin()
		{
			//战斗结束首先通知玩家界面
			FightHUD.Instance.OnGameOver();
			
			//我方未全部死亡，胜利结算
			if(!GetTargetableSoldiers(PARTY_TYPE.ud))
			{
				ArrangeFormation();
				// Input stays locked after a win. ShowDropInfo and ShowSnatchResult read
				// IsInputLocked as the win flag, and OnFightLose unlocks it.
				SetInputLocked(true);
				SendWinMessage();
				// Live or reviving non-summons get OnGameOver. Summons and fallen soldiers drop
				// through to the puppet check, where live puppets are killed with ForceDie.
				foreach (BaseSoldierBehaviour soldier in SelfSoldiers)
				{
					if (soldier != null)
					{
						if (soldier.IsAlive() || soldier.IsReviving())
						{
							if (!soldier.IsSummon)
							{
								soldier.OnGameOver();
								continue;
							}
						}
					}
					//需要杀死傀儡
					if (soldier != null && soldier.IsAlive() && soldier.IsPuppet)
					{
						soldier.ForceDie();
					}
				}
				
				global::Activities.MainEventHub.Instance().Dispatch(global::Activities.EventKind.E, new global::Activities.EventPayload(global::Activities.EventKind.E, 0, 1f, null));
				AudioPlayer.Instance.PlayAudio(30);
			}else
			{
				OnFightLose();//我方全部死亡，失败结算
				global::Activities.MainEventHub.Instance().Dispatch(global::Activities.EventKind.E, new global::Activities.EventPayload(global::Activities.EventKind.E, 0, 0f, null));
			}
		}
		
		//关卡胜利首先发消息
		private void SendWinMessage()
		{
			// Reports result 1 to the request for the current game mode. Submenu starts the
			// SetTopMargin coroutine on the shared controller, Subpanel calls SetReviveTimes, and
			// Panel and Button send OWN_WIN. Modes not listed send nothing.
			global::Battle2.ElementType fightType =global::Battle2.GameContext.GetInstance().CurrentGameMode();
			if(fightType == global::Battle2.ElementType.Popup) {
				global::ProgressRequests.PvpFinishFightRequest.Send(1);
			}
			else if(fightType == global::Battle2.ElementType.Toolbar) {
				global::ProgressRequests.WrestResultRequest.Send(1);
			}
			else if(fightType == global::Battle2.ElementType.Menu) {
				global::ZoneRequests.MasterFinFightRequest.Send(1);
			}
			else if(fightType == global::Battle2.ElementType.Submenu) {
				CoroutineDriver.Instance.BeginCoroutine(GetTopMargin().SetTopMargin(1));
			}
			else if(fightType == global::Battle2.ElementType.Subpanel) {
				this.SetReviveTimes(1);
			}
			else if(fightType == global::Battle2.ElementType.Panel) {
				global::GameRequests.FinishFightFriendRequest.Send((int)global::Battle2.GameContext.GetInstance().GetEnemyPlayerData().GetPlayerId(), GameConfig.QMCombatResult.OWN_WIN);
			}
			else if(fightType == global::Battle2.ElementType.Button) {
				global::GameRequests.FinishQualifyingFightSender.Send(GameConfig.QMCombatResult.OWN_WIN);
			}
			//1 我方胜利，2失败
		}
		
		public override void OnFightLose()
		{
			//只要其中一方的战斗武将全部死亡，即结束
			GetInstance();//[我方和敌方任一方]死亡结算
			SilenceAll();
			
			base.SetInputLocked(false);

			global::Battle2.ElementType fightType =global::Battle2.GameContext.GetInstance().CurrentGameMode();
			if(fightType == global::Battle2.ElementType.Popup) {
				global::ProgressRequests.PvpFinishFightRequest.Send(2);
			}
			else if(fightType == global::Battle2.ElementType.Toolbar) {
				global::ProgressRequests.WrestResultRequest.Send(2);
			}
			else if(fightType == global::Battle2.ElementType.Menu) {
				global::ZoneRequests.MasterFinFightRequest.Send(2);
			}
			else if(fightType == global::Battle2.ElementType.Submenu){
				CoroutineDriver.Instance.BeginCoroutine(this.SetTopMargin(2));
			}
			else if(fightType == global::Battle2.ElementType.Subpanel) {
				this.SetReviveTimes(2);
			}
			else if(fightType == global::Battle2.ElementType.Panel) {
				global::GameRequests.FinishFightFriendRequest.Send((int)global::Battle2.GameContext.GetInstance().GetEnemyPlayerData().GetPlayerId(), GameConfig.QMCombatResult.ENEMY_WIN);
			}
			else if(fightType == global::Battle2.ElementType.Button) {
				global::GameRequests.FinishQualifyingFightSender.Send(GameConfig.QMCombatResult.ENEMY_WIN);
			}
			
			//1 我方胜利，2失败
			AudioPlayer.Instance.PlayAudio(29);
		}

		//RPG通用的Lose、win代码
		public void GetInstance()
		{
			//游戏结束通知玩家界面
			FightHUD.Instance.OnGameOver();
			
			// Setting the ended flag makes HandleSoldierDeath and RecordDamage ignore later
			// events.
			base.SetFightEnded(true);
			base.SetPveStarting(false);
			
			//停止{SoldierSkill，Trap，战士移动}
			ResetSoldierStates();
		}

		/// <summary>
		/// Coroutine that builds the journey HP report. On result 1, live own soldiers heal
		/// iWinBlood percent of max HP, e.g. max 1000 and iWinBlood 20 add 200. Each is reported as
		/// a truncated current/max*100, and enemies are reported at 0. A loss before the battle
		/// started reports own soldiers at 0 and heals live enemies by iLoseBlood. Any other loss
		/// sends empty lists. After one second the lists go to HeroJourneyManager with the current
		/// cross.
		/// </summary>
		public IEnumerator SetTopMargin(int fightResult)
		{
			var journey_end_fight_config = QMConfigCenter.Instance.HeroJourneyEndFightManager.GetConfig();
			List<GameProtocol.AnabasisInfo> info_hero = new List<GameProtocol.AnabasisInfo>();
			List<GameProtocol.AnabasisInfo> info_boss = new List<GameProtocol.AnabasisInfo>();
			if (fightResult == 1)
			{
				// The cast reaches the base class's list-returning GetAllSoldiersByParty; the
				// member declared in this class returns nothing and retargets instead.
				List<BaseSoldierBehaviour> tmp_hero_list = ((global::Battle2.FightController)GetTopMargin()).GetAllSoldiersByParty(PARTY_TYPE.ud);
				for (int i = 0; i < tmp_hero_list.Count; i++)
				{
					if (tmp_hero_list[i].IsAlive())
					{
						int tmp_add_blood = (int)(tmp_hero_list[i].GetMaxHP() * journey_end_fight_config.iWinBlood * 1.00f / 100);
						tmp_hero_list[i].ForceAddBlood(tmp_add_blood, true);
					}
					GameProtocol.AnabasisInfo tmp_hero_inof = new GameProtocol.AnabasisInfo();
					tmp_hero_inof.iHeroIdx = tmp_hero_list[i].GetUserSoldierID();
					tmp_hero_inof.iHeroBlood = (int)(tmp_hero_list[i].GetCurrentHP() * 1.00f / tmp_hero_list[i].GetMaxHP() * 100);
					info_hero.Add(tmp_hero_inof);
				}
				List<BaseSoldierBehaviour> tmp_boss_list = ((global::Battle2.FightController)GetTopMargin()).GetAllSoldiersByParty(PARTY_TYPE.eI);
				for (int i = 0; i < tmp_boss_list.Count; i++)
				{
					if (tmp_boss_list[i].IsAlive())
					{
						//注意血量传负数
						int tmp_add_blood = -tmp_boss_list[i].GetCurrentHP()-10;
						tmp_boss_list[i].ForceAddBlood(tmp_add_blood, true);
					}
					GameProtocol.AnabasisInfo tmp_boss_info = new GameProtocol.AnabasisInfo();
					tmp_boss_info.iHeroIdx = tmp_boss_list[i].GetUserSoldierID();
					tmp_boss_info.iHeroBlood = 0;
					info_boss.Add(tmp_boss_info);
				}
			}
			else if (!global::Battle2.FightController.GetInstance().IsBattleStarted())
			{
				List<BaseSoldierBehaviour> tmp_hero_list = ((global::Battle2.FightController)GetTopMargin()).GetAllSoldiersByParty(PARTY_TYPE.ud);
				for (int i = 0; i < tmp_hero_list.Count; i++)
				{
					GameProtocol.AnabasisInfo tmp_hero_info = new GameProtocol.AnabasisInfo();
					tmp_hero_info.iHeroIdx = tmp_hero_list[i].GetUserSoldierID();
					tmp_hero_info.iHeroBlood = 0;
					info_hero.Add(tmp_hero_info);
				}
				List<BaseSoldierBehaviour> tmp_boss_list = ((global::Battle2.FightController)GetTopMargin()).GetAllSoldiersByParty(PARTY_TYPE.eI);
				for (int i = 0; i < tmp_boss_list.Count; i++)
				{
					if (tmp_boss_list[i].IsAlive())
					{
						int tmp_add_blood = (int)(tmp_boss_list[i].GetMaxHP() * journey_end_fight_config.iLoseBlood * 1.00f / 100);
						tmp_boss_list[i].ForceAddBlood(tmp_add_blood, true);
					}
					GameProtocol.AnabasisInfo tmp_boss_inof = new GameProtocol.AnabasisInfo();
					tmp_boss_inof.iHeroIdx = tmp_boss_list[i].GetUserSoldierID();
					tmp_boss_inof.iHeroBlood = (int)(tmp_boss_list[i].GetCurrentHP() * 1.00f / tmp_boss_list[i].GetMaxHP() * 100);
					info_boss.Add(tmp_boss_inof);
				}
			}
			yield return new WaitForSeconds(1);
			global::App.Smithy.HeroJourneyManager.GetInstance().ApplyHeroBloodChanges(fightResult, global::App.Smithy.HeroJourneyManager.GetInstance().GetCurCross(), info_hero, info_boss);
		}

		/// <summary>
		/// Builds and sends the treasure-fight report. On result 1, own soldiers are reported by HP
		/// percent and enemies at 0. On a loss before the battle started, own soldiers are reported
		/// at 0 and enemies by HP percent. Any other loss sends two empty lists. Unlike
		/// SetTopMargin, no HP is changed and there is no wait.
		/// </summary>
		public void SetReviveTimes(int fightResult)
		{
			List<GameProtocol.AnabasisInfo>  own_info_list=new List<GameProtocol.AnabasisInfo>();
			List<GameProtocol.AnabasisInfo>  other_info_list=new List<GameProtocol.AnabasisInfo>();
			if(fightResult == 1) {
				List<BaseSoldierBehaviour> warrior_list =((global::Battle2.FightController)GetTopMargin()).GetAllSoldiersByParty(PARTY_TYPE.ud);
				for(int i = 0; i <warrior_list.Count; i ++) {
					GameProtocol.AnabasisInfo info=new GameProtocol.AnabasisInfo();
					info.iHeroIdx = warrior_list[i].GetUserSoldierID();
					// The percent is truncated: 333 of 1000 HP gives 33.
					info.iHeroBlood = (int)(warrior_list[i].GetCurrentHP()*1.0f/ warrior_list[i].GetMaxHP()*100);
					own_info_list.Add(info);
				}
				
				List<BaseSoldierBehaviour> enemy_list =((global::Battle2.FightController)GetTopMargin()).GetAllSoldiersByParty(PARTY_TYPE.eI);
				for(int i = 0; i < enemy_list.Count; i ++) {
					GameProtocol.AnabasisInfo info =new GameProtocol.AnabasisInfo();
					info.iHeroIdx = enemy_list[i].GetUserSoldierID();
					info.iHeroBlood = 0;
					other_info_list.Add(info);
				}
			}else if(!global::Battle2.FightController.GetInstance().IsBattleStarted()){
				List<BaseSoldierBehaviour> warrior_list =((global::Battle2.FightController)GetTopMargin()).GetAllSoldiersByParty(PARTY_TYPE.ud);
				for(int i = 0; i < warrior_list.Count; i ++) {
					GameProtocol.AnabasisInfo info =new GameProtocol.AnabasisInfo();
					info.iHeroIdx = warrior_list[i].GetUserSoldierID();
					info.iHeroBlood = 0;
					own_info_list.Add(info);
				}
				
				List<BaseSoldierBehaviour> enemy_list =((global::Battle2.FightController)GetTopMargin()).GetAllSoldiersByParty(PARTY_TYPE.eI);
				for(int i = 0; i < enemy_list.Count; i ++) {
					GameProtocol.AnabasisInfo info=new GameProtocol.AnabasisInfo();
					info.iHeroIdx = enemy_list[i].GetUserSoldierID();
					info.iHeroBlood = (int)(enemy_list[i].GetCurrentHP()*1.0f/ enemy_list[i].GetMaxHP()*100);
					other_info_list.Add(info);
				}
			}
			
			// The mine id comes from MineTreasureManager.CurrentCrossGroup.
			global::GameRequests.FinRobTreasureRequest.Send(global::Activities.MineTreasureManager.CurrentCrossGroup.OwnerMineId, fightResult, own_info_list, other_info_list);
		}
		
		//隐藏敌方角色的SelectFlag
		private void HideAllEnemySelectFlag() {
			// Only non-null live enemies get HideSelectFlag.
			for (int i=0; i<EnemySoldiers.Count; i++) {
				if(EnemySoldiers[i] !=null && EnemySoldiers[i].IsAlive()){
					EnemySoldiers[i].HideSelectFlag();
				}
			}
		}
		
		//服务器返回的掉落数据更新胜利提示
		public void ShowDropInfo(GameProtocol.DropInfoList drops) {
			// IsInputLocked is true only after OnFightWin's win branch, which selects Win;
			// OnFightLose leaves it false, which selects Lose.
			if(IsInputLocked()) {
				FightHUD.Instance.Win(drops);
			}else {
				FightHUD.Instance.Lose(drops);
			}
		}
		
		//服务器返回的掳掠结果更新界面显示
		public void ShowSnatchResult(GameProtocol.Zone_WrestResult_Response response) {
			// The HUD is cast straight to FightHudPVPMode, so the HUD must be of that type.
			var element=(FightHudPVPMode)FightHUD.Instance;
			if(IsInputLocked()) {
				element.ShowSnatchWinInfo(response);
			}else {
				element.ShowSnatchFailedScreen(response);
			}
		}
		
		public override BaseSoldierBehaviour GetFirstDeadSoldier(PARTY_TYPE party)
		{
			// The own side returns the entry for the first ID in the base DeadSoldierIds order.
			// The enemy side finds the soldier in EnemySoldiers whose ID is first in DeadEnemyIds.
			// Null is returned when nothing matches.
			if(party == PARTY_TYPE.ud)
			{
				if (HasDeadSoldiers())
				{
					return DeadSelfSoldiers[DeadSoldierIds[0]];
				}
			}else if(party == PARTY_TYPE.eI){
				if(DeadEnemyIds.Count >0){
					for(int i=0; i<EnemySoldiers.Count;i++){
						if(EnemySoldiers[i] !=null && EnemySoldiers[i].GetUserSoldierID() == DeadEnemyIds[0]){
							return EnemySoldiers[i];
						}
					}
				}
			}
			return null;
		}
		
		//复活战士
		public override void ReviveSoldier(PARTY_TYPE party,int soldierId,float reviveRate)
		{
			if(party ==PARTY_TYPE.ud){
				DeadSelfSoldiers[soldierId].Revive(reviveRate);
				
				//恢复英雄图标
				global::Traps.FormationSlot slot=global::Traps.FormationSlot.A;
				// The slot comes from SelectableSoldierBehaviour, or else from HeroBehaviour's
				// rally position, and defaults to A.
				if(DeadSelfSoldiers[soldierId] as SelectableSoldierBehaviour!=null){
					slot =(DeadSelfSoldiers[soldierId] as SelectableSoldierBehaviour).Slot();
				}else if(DeadSelfSoldiers[soldierId] as HeroBehaviour!=null){
					slot =(DeadSelfSoldiers[soldierId] as HeroBehaviour).GetRallyPosition();
				}
				// The removals come after the slot lookup because that lookup still reads
				// DeadSelfSoldiers[soldierId].
				DeadSelfSoldiers.Remove(soldierId);
				DeadSoldierIds.Remove(soldierId);
				FightHUD.Instance.ReviveSoldier(slot);
			}else if(party ==PARTY_TYPE.eI){
				// Only the first enemy with the ID is revived, and only one occurrence of the ID
				// leaves DeadEnemyIds.
				for(int i=0; i<EnemySoldiers.Count;i++){
					if(EnemySoldiers[i] !=null &&  EnemySoldiers[i].GetUserSoldierID() == soldierId){
						EnemySoldiers[i].Revive(reviveRate);
						
						DeadEnemyIds.Remove(soldierId);
						break;
					}
				}
			}
		}
		
		public override void Dispose2()
		{
			base.Dispose2();
			SelfSoldiersByIndex.Clear();
			EnemySoldiersByIndex.Clear();
			DeadEnemyIds.Clear();
			SelfDamageByIndex.Clear();
			EnemyDamageByIndex.Clear();
			// Clearing CurrentController makes the next GetTopMargin call build a fresh
			// JourneyFight.
			global::Battle2.FightController.CurrentController =null;
		}

		/// <summary>
		/// Pairs each slot that has a damage total with that slot's hero in the party's fight list,
		/// and with its damage. Slots with no hero are skipped, order follows the dictionary's
		/// keys, and a party other than ud or eI yields an empty list.
		/// </summary>
		public List<TupleStruct<global::Traps.Hero, int>> GetOpponentActiveSoldiers(PARTY_TYPE party)
		{
			List<TupleStruct<global::Traps.Hero, int>> mHpInfoList =new List<TupleStruct<global::Traps.Hero, int>>();
			if(party==PARTY_TYPE.ud){
				foreach(var r in SelfDamageByIndex.Keys){
					global::Traps.Hero userSoldier =global::Battle2.GameContext.GetInstance().GetSelfPlayerData().GetFightHero(global::Battle2.GameContext.GetInstance().GetSelfFightListType(), r);
					if(userSoldier !=null){
						mHpInfoList.Add(new TupleStruct<global::Traps.Hero, int>(userSoldier, SelfDamageByIndex[r]));
					}
				}
			}else if(party==PARTY_TYPE.eI){
				foreach(var r in EnemyDamageByIndex.Keys){
					global::Traps.Hero userSoldier =global::Battle2.GameContext.GetInstance().GetEnemyPlayerData().GetFightHero(FIGHT_LIST_TYPE.uC, r);
					if(userSoldier !=null){
						mHpInfoList.Add(new TupleStruct<global::Traps.Hero , int>(userSoldier, EnemyDamageByIndex[r]));
					}
				}
			}
			
			return mHpInfoList;
		}
	}
}
