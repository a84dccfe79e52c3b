/*
 * Keeps, for each party and soldier ID, a record of which attackers hold the six slots around that
 * soldier, and turns a chosen slot into the local position an attacker should move to. Reset must
 * create the two party maps before soldiers are registered; after that, TryGetAttackPosition is
 * asked for a spot whenever a soldier closes on its target, and ReleaseAndRemoveSoldier drops a
 * soldier's claims and its record. TryGetAttackPosition reads both the applicant's and the
 * target's slot records, picks a slot from their relative positions and how full each side is, may
 * shift another attacker to a corner, writes the choice back and computes coordinates. All state
 * lives in the one shared instance, so game code and the nested Lua wrapper see the same
 * occupancy.
 */
using System.Collections.Generic;
using Traps;
using UniLua;
using UnityEngine;

namespace Battle2
{
	public class AttackPositionManager
	{
		/// <summary>
		/// The outer key is the party and the inner key the soldier's user soldier ID; each
		/// SoldierSlots holds the six attacker slots around that soldier and its left and right
		/// square kinds. The outer map is empty until Reset runs, and every lookup fails with a log
		/// until then.
		/// </summary>
		private Dictionary<PARTY_TYPE, Dictionary<int, SoldierSlots>> m_attack_position_records = new Dictionary<PARTY_TYPE, Dictionary<int, SoldierSlots>>();

		/// <summary>
		/// Private, so m_instance is the only instance, shared by all callers and by the Lua
		/// wrapper.
		/// </summary>
		private AttackPositionManager()
		{
		}

		private static readonly AttackPositionManager m_instance = new AttackPositionManager();

		public static AttackPositionManager GetInstance()
		{
			return AttackPositionManager.m_instance;
		}

		/// <summary>
		/// Rebuilds the map with exactly the enemy and self parties and no soldiers. Call it before
		/// registering soldiers, because AddRecord drops a soldier whose party has no entry.
		/// </summary>
		public void Reset()
		{
			this.m_attack_position_records.Clear();
			this.m_attack_position_records.Add(PARTY_TYPE.PARTY_TYPE_ENEMY, new Dictionary<int, SoldierSlots>());
			this.m_attack_position_records.Add(PARTY_TYPE.PARTY_TYPE_SELF, new Dictionary<int, SoldierSlots>());
		}

		/// <summary>
		/// Empties each party's soldier map but keeps the party keys, so soldiers can be added
		/// again without Reset. Only the inner dictionaries change, so iterating the outer keys
		/// here stays valid.
		/// </summary>
		public void ClearEntries()
		{
			foreach (PARTY_TYPE party in this.m_attack_position_records.Keys)
			{
				this.m_attack_position_records[party].Clear();
			}
		}

		/// <summary>
		/// True only when the soldier is non-null, its GameObject is active, its party is
		/// registered and its ID has a record; every other case logs a diagnostic and returns
		/// false. An inactive soldier therefore counts as unrecorded even while its entry exists,
		/// which also blocks RemoveRecord and TryGetRecord for it.
		/// </summary>
		private bool HasRecordSoldier(BaseSoldierBehaviour soldier)
		{
			if (null != soldier && soldier.IsActiveGameObject())
			{
				PARTY_TYPE party = soldier.GetParty();
				if (this.m_attack_position_records.ContainsKey(party))
				{
					int userSoldierID = soldier.GetUserSoldierID();
					if (this.m_attack_position_records[party].ContainsKey(userSoldierID))
					{
						return true;
					}
					UnityMiddleWare.Log(string.Concat(new object[]
					{
						"azUNFo  ",
						userSoldierID,
						"  ",
						party
					}));
					return false;
				}
				else
				{
					UnityMiddleWare.Log("azUNFw " + party);
				}
				return false;
			}
			UnityMiddleWare.Log("azUNFy  attackPositionRecord " + (null == soldier));
			return false;
		}

		/// <summary>
		/// Creates a slot record centred on the soldier. The HasRecordSoldier check keeps
		/// Dictionary.Add from throwing when the same ID is registered twice; a duplicate, null or
		/// inactive soldier is only logged.
		/// </summary>
		private void AddRecord(BaseSoldierBehaviour soldier)
		{
			if (null != soldier && soldier.IsActiveGameObject() && !this.HasRecordSoldier(soldier))
			{
				SoldierSlots value = new SoldierSlots(soldier);
				PARTY_TYPE party = soldier.GetParty();
				if (this.m_attack_position_records.ContainsKey(party))
				{
					this.m_attack_position_records[party].Add(soldier.GetUserSoldierID(), value);
				}
				else
				{
					UnityMiddleWare.Log("azUNF{" + party);
				}
			}
			else
			{
				UnityMiddleWare.Log("azUNF|");
			}
		}

		/// <summary>
		/// Removal goes through HasRecordSoldier, so a soldier whose GameObject is already inactive
		/// keeps its entry and only a log line is written.
		/// </summary>
		private void RemoveRecord(BaseSoldierBehaviour soldier)
		{
			if (this.HasRecordSoldier(soldier))
			{
				PARTY_TYPE party = soldier.GetParty();
				int userSoldierID = soldier.GetUserSoldierID();
				this.m_attack_position_records[party].Remove(userSoldierID);
			}
			else
			{
				UnityMiddleWare.Log("azUNG}");
			}
		}

		/// <summary>
		/// On success the stored instance is handed back, so the caller's changes to it alter the
		/// shared entry. On failure record keeps whatever the caller passed in.
		/// </summary>
		private bool TryGetRecord(BaseSoldierBehaviour soldier, ref SoldierSlots record)
		{
			if (this.HasRecordSoldier(soldier))
			{
				PARTY_TYPE party = soldier.GetParty();
				int userSoldierID = soldier.GetUserSoldierID();
				record = this.m_attack_position_records[party][userSoldierID];
				return true;
			}
			return false;
		}

		/// <summary>
		/// Public entry for registration; the preconditions are those of AddRecord.
		/// </summary>
		public void AddSoldierRecord(BaseSoldierBehaviour soldier)
		{
			this.AddRecord(soldier);
		}

		/// <summary>
		/// The release has to come first because ReleaseAttackPosition looks up this soldier's own
		/// record. If GetTargetSoldier returns null, the release returns early and only the record
		/// is removed.
		/// </summary>
		public void ReleaseAndRemoveSoldier(BaseSoldierBehaviour soldier)
		{
			if (null != soldier)
			{
				this.ReleaseAttackPosition(soldier, soldier.GetTargetSoldier());
				this.RemoveRecord(soldier);
			}
		}

		/// <summary>
		/// Moves change_behaviour inside target_record from one slot to another, but only if
		/// change_behaviour has a record of its own and is a close-range attacker, so ranged
		/// soldiers are never written into slots. The old slot is cleared only while it still holds
		/// the same soldier ID, so a slot already taken by someone else is left alone. PositionType
		/// follows every write.
		/// </summary>
		private void ChangePositionRecord(SoldierSlots target_record, BaseSoldierBehaviour change_behaviour, Priority from_position, Priority to_position)
		{
			// Only the success of the lookup matters here; the fetched record itself is not read.
			SoldierSlots changeRecord = new SoldierSlots();
			if (this.TryGetRecord(change_behaviour, ref changeRecord))
			{
				if (from_position != to_position)
				{
					if (from_position != Priority.Minimum && change_behaviour.GetSoldierAttribute().RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.ATTACK_RANGE_TYPE_CLOSE && target_record != null && null != target_record.SideSoldiers[(int)from_position] && target_record.SideSoldiers[(int)from_position].GetUserSoldierID() == change_behaviour.GetUserSoldierID())
					{
						target_record.SideSoldiers[(int)from_position] = null;
					}
					if (to_position != Priority.Minimum && change_behaviour.GetSoldierAttribute().RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.ATTACK_RANGE_TYPE_CLOSE)
					{
						target_record.SideSoldiers[(int)to_position] = change_behaviour;
						change_behaviour.PositionType = to_position;
					}
				}
				else if (from_position == to_position && change_behaviour.GetSoldierAttribute().RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.ATTACK_RANGE_TYPE_CLOSE)
				{
					// When the slot is unchanged, the soldier is written again. This restores it
					// if the slot was emptied beforehand, as TryGetAttackPosition does with the
					// applicant's current slot.
					target_record.SideSoldiers[(int)to_position] = change_behaviour;
					change_behaviour.PositionType = to_position;
				}
			}
		}

		/// <summary>
		/// Sets the applicant's square kind on the side facing the target. Taking a left slot
		/// (Zero, One, Two) sets the applicant's right kind from the target's left kind, and a
		/// right slot sets its left kind from the target's right kind, each passed through
		/// GetSquareTypeMapTo. Minimum changes nothing.
		/// </summary>
		private void ChangeRecordSquareType(SoldierSlots target_record, SoldierSlots applicate_record, Priority new_position)
		{
			if (new_position == Priority.One || new_position == Priority.Two || new_position == Priority.Zero)
			{
				applicate_record.RightSquareKind = this.GetSquareTypeMapTo(target_record.LeftSquareKind);
			}
			else if (new_position == Priority.Four || new_position == Priority.Five || new_position == Priority.Three)
			{
				applicate_record.LeftSquareKind = this.GetSquareTypeMapTo(target_record.RightSquareKind);
			}
		}

		/// <summary>
		/// Gives a skill caster the nearest point within the skill's cast distance of the target,
		/// testing x before y. Example: target at (10, 0), cast distance (3, 2), applicant at (2,
		/// 5); since 2 &lt; 10 − 3 the result is (7, 0), and the y gap is ignored because the x
		/// test matched first. An applicant already inside both bands keeps its position.
		/// </summary>
		private Vector2 GetSkillAttackPosition(BaseSoldierBehaviour applicant, BaseSoldierBehaviour target)
		{
			Vector2 result = Vector2.zero;
			if (null == applicant || (null != applicant && !applicant.IsAlive()))
			{
				UnityMiddleWare.LogWarning("azUNH ");
				return result;
			}
			if (null == target || (null != target && !target.IsAlive()))
			{
				UnityMiddleWare.LogWarning("azUNI,");
				return result;
			}
			SkillInstance skill = applicant.CurrentSkill();
			if (skill != null)
			{
				Vector2 range = skill.GetCastDistance();
				Vector2 applicantPosition = applicant.PivotLocalPosition();
				Vector2 targetPosition = target.PivotLocalPosition();
				if (applicantPosition.x < targetPosition.x - range.x)
				{
					result.x = targetPosition.x - range.x;
					result.y = targetPosition.y;
				}
				else if (applicantPosition.x > targetPosition.x + range.x)
				{
					result.x = targetPosition.x + range.x;
					result.y = targetPosition.y;
				}
				else if (applicantPosition.y < targetPosition.y - range.y)
				{
					result.x = applicantPosition.x;
					result.y = targetPosition.y - range.y;
				}
				else if (applicantPosition.y > targetPosition.y + range.y)
				{
					result.x = applicantPosition.x;
					result.y = targetPosition.y + range.y;
				}
				else
				{
					result = applicantPosition;
				}
			}
			else
			{
				// With no current skill the result stays Vector2.zero.
				UnityMiddleWare.LogError("azUNJ当前技能为空，此时不应处于释放技能的状态");
			}
			return result;
		}

		/// <summary>
		/// Chooses a slot for the applicant around the target and writes its local position into
		/// attack_position. It fails when either soldier is null or dead, when the target has no
		/// record, or when four or more slots are taken and both straight slots One and Four are
		/// filled. Skill users skip the slot bookkeeping entirely.
		/// </summary>
		public bool TryGetAttackPosition(BaseSoldierBehaviour applicant, BaseSoldierBehaviour target, ref Vector2 attack_position)
		{
			if (null == applicant || (null != applicant && !applicant.IsAlive()))
			{
				UnityMiddleWare.LogWarning("azUNH ");
				return false;
			}
			if (null == target || (null != target && !target.IsAlive()))
			{
				UnityMiddleWare.LogWarning("azUNI,");
				return false;
			}
			// This branch leaves every slot record untouched.
			if (applicant.IsUsingSkill())
			{
				attack_position = this.GetSkillAttackPosition(applicant, target);
				return true;
			}
			SoldierSlots applicantRecord = new SoldierSlots();
			// Index 0 counts living soldiers in the applicant's own slots 0–2 and index 1 those in
			// slots 3–5. Branches below use these counts when looking up which slot the target
			// holds around the applicant. With no applicant record both stay 0 and applicantRecord
			// stays a fresh, unregistered instance, so later writes to it are not kept.
			int[] applicantSideCounts = new int[2];
			if (this.TryGetRecord(applicant, ref applicantRecord))
			{
				for (int i = 0; i < 6; i++)
				{
					if (null != applicantRecord.SideSoldiers[i] && applicantRecord.SideSoldiers[i].IsAlive())
					{
						if (i < 3)
						{
							applicantSideCounts[0]++;
						}
						else
						{
							applicantSideCounts[1]++;
						}
					}
				}
			}
			int targetSoldierID = target.GetUserSoldierID();
			int applicantSoldierID = applicant.GetUserSoldierID();
			SoldierSlots targetRecord = new SoldierSlots();
			// Without a target record nothing is chosen, and the call ends with the warning at the
			// bottom.
			if (this.TryGetRecord(target, ref targetRecord))
			{
				bool isAssigned = false;
				int occupiedCount = 0;
				int[] targetSideCounts = new int[2];
				// Minimum means the applicant holds no slot. The scan counts and matches only
				// living soldiers, so a dead entry is neither.
				Priority currentPosition = Priority.Minimum;
				for (int j = 0; j < 6; j++)
				{
					if (null != targetRecord.SideSoldiers[j] && targetRecord.SideSoldiers[j].IsAlive())
					{
						if (targetRecord.SideSoldiers[j].GetUserSoldierID() == applicantSoldierID)
						{
							isAssigned = true;
							currentPosition = (Priority)j;
						}
						if (j < 3)
						{
							targetSideCounts[0]++;
						}
						else
						{
							targetSideCounts[1]++;
						}
						occupiedCount++;
					}
				}
				// Starts from the current slot (or Minimum); a branch below that assigns nothing
				// keeps this value, and Minimum later falls back to Four.
				Priority newPosition = currentPosition;
				// Side choices use transform local positions, while ComputeAttackPosition works
				// from pivot positions.
				Vector2 applicantPosition = applicant.transform.localPosition;
				Vector2 targetPosition = target.transform.localPosition;
				// Set when another attacker is moved to make room. After the applicant's slot is
				// written, a close-range displaced soldier is sent to its own target again so it
				// recomputes its spot.
				BaseSoldierBehaviour displacedSoldier = null;
				// The applicant already holds a slot, so it is reassessed for the side it now
				// stands on: x < target x means the left slots 0–2, otherwise the right slots 3–5.
				if (isAssigned)
				{
					if (applicantPosition.x < targetPosition.x)
					{
						// No living attacker is on the left, so the applicant crosses over and
						// takes straight slot One by default.
						if (targetSideCounts[0] == 0)
						{
							newPosition = Priority.One;
							// With more than one soldier on the applicant's own right, it takes
							// the mirror of the slot the target holds around it: target in slot
							// Three gives Two, slot Four gives One, otherwise Five gives Zero.
							if (applicantSideCounts[1] > 1)
							{
								Priority ownPosition = (null != applicantRecord.SideSoldiers[3] && applicantRecord.SideSoldiers[3].GetUserSoldierID() == targetSoldierID) ? Priority.Three : Priority.Five;
								ownPosition = (null != applicantRecord.SideSoldiers[4] && applicantRecord.SideSoldiers[4].GetUserSoldierID() == targetSoldierID) ? Priority.Four : ownPosition;
								newPosition = this.GetTargetMapTo(ownPosition);
								targetRecord.SideSoldiers[1] = null;
							}
							else if (applicantSideCounts[1] == 1)
							{
								// With exactly one on the applicant's right, the soldier to shift
								// is the first living one among the target's slots 4, 3 and 5.
								displacedSoldier = targetRecord.SideSoldiers[4];
								if (null == displacedSoldier || (null != displacedSoldier && !displacedSoldier.IsAlive()))
								{
									displacedSoldier = targetRecord.SideSoldiers[3];
								}
								if (null == displacedSoldier || (null != displacedSoldier && !displacedSoldier.IsAlive()))
								{
									displacedSoldier = targetRecord.SideSoldiers[5];
								}
								// If no such soldier exists, or it is the target itself, the
								// applicant takes One. Otherwise the applicant takes upper corner
								// Zero when at or above the target and that soldier is written
								// into Two, or the reverse when below.
								if (null == displacedSoldier || (null != displacedSoldier && displacedSoldier.IsAlive() && displacedSoldier.GetUserSoldierID() == targetSoldierID))
								{
									newPosition = Priority.One;
								}
								else
								{
									if (applicantPosition.y >= targetPosition.y)
									{
										newPosition = Priority.Zero;
										this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.One, Priority.Two);
									}
									else
									{
										newPosition = Priority.Two;
										this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.One, Priority.Zero);
									}
									targetRecord.SideSoldiers[1] = null;
								}
							}
						}
						else if (targetSideCounts[0] == 1)
						{
							// One living attacker is already on the left; it is looked for in slot
							// 1, then 0, then 2, remembering where it was found.
							Priority vacatedPosition = Priority.One;
							displacedSoldier = targetRecord.SideSoldiers[1];
							if (null == displacedSoldier || (null != displacedSoldier && !displacedSoldier.IsAlive()))
							{
								displacedSoldier = targetRecord.SideSoldiers[0];
								vacatedPosition = Priority.Zero;
							}
							if (null == displacedSoldier || (null != displacedSoldier && !displacedSoldier.IsAlive()))
							{
								displacedSoldier = targetRecord.SideSoldiers[2];
								vacatedPosition = Priority.Two;
							}
							// If that attacker is the applicant or none is found, the applicant
							// takes One and the found slot is emptied. With two or three soldiers
							// on the applicant's own right, it instead takes the mirror of the
							// slot the target holds around it.
							if (null == displacedSoldier || (null != displacedSoldier && displacedSoldier.IsAlive() && displacedSoldier.GetUserSoldierID() == applicantSoldierID))
							{
								newPosition = Priority.One;
								targetRecord.SideSoldiers[(int)vacatedPosition] = null;
								if (applicantSideCounts[1] == 2)
								{
									Priority ownPosition = (null != applicantRecord.SideSoldiers[3] && applicantRecord.SideSoldiers[3].GetUserSoldierID() == targetSoldierID) ? Priority.Three : Priority.Five;
									newPosition = this.GetTargetMapTo(ownPosition);
									targetRecord.SideSoldiers[1] = null;
								}
								else if (applicantSideCounts[1] == 3)
								{
									Priority ownPosition = Priority.Four;
									if (null == applicantRecord.SideSoldiers[4] || (null != applicantRecord.SideSoldiers[4] && applicantRecord.SideSoldiers[4].GetUserSoldierID() != targetSoldierID))
									{
										if (null != applicantRecord.SideSoldiers[3] && applicantRecord.SideSoldiers[3].GetUserSoldierID() == targetSoldierID)
										{
											ownPosition = Priority.Three;
										}
										if (null != applicantRecord.SideSoldiers[5] && applicantRecord.SideSoldiers[5].GetUserSoldierID() == targetSoldierID)
										{
											ownPosition = Priority.Five;
										}
									}
									newPosition = this.GetTargetMapTo(ownPosition);
									// This empties the slot newPosition names; the applicant is
									// written there again at the end.
									targetRecord.SideSoldiers[(int)this.GetTargetMapTo(ownPosition)] = null;
								}
							}
							else
							{
								// Another soldier holds the left side, so the applicant takes Zero
								// or Two by its height relative to the target. That soldier is
								// written into the opposite corner, and straight slot One is
								// emptied.
								if (applicantPosition.y >= targetPosition.y)
								{
									newPosition = Priority.Zero;
									this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.One, Priority.Two);
								}
								else
								{
									newPosition = Priority.Two;
									this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.One, Priority.Zero);
								}
								targetRecord.SideSoldiers[1] = null;
							}
						}
						else if (targetSideCounts[0] == 2)
						{
							// Two are already on the left: take the first of Zero and Two that is
							// empty, dead or already the applicant; if both hold other living
							// soldiers the current slot is kept. With three on the left no branch
							// runs and the current slot stays.
							if ((null != targetRecord.SideSoldiers[0] && (targetRecord.SideSoldiers[0].GetUserSoldierID() == applicantSoldierID || !targetRecord.SideSoldiers[0].IsAlive())) || null == targetRecord.SideSoldiers[0])
							{
								newPosition = Priority.Zero;
							}
							else if ((null != targetRecord.SideSoldiers[2] && (targetRecord.SideSoldiers[2].GetUserSoldierID() == applicantSoldierID || !targetRecord.SideSoldiers[2].IsAlive())) || null == targetRecord.SideSoldiers[2])
							{
								newPosition = Priority.Two;
							}
							else
							{
								newPosition = currentPosition;
							}
						}
					}
					else if (targetSideCounts[1] == 0)
					{
						// Mirror of the left-hand logic for an applicant at or right of the
						// target. Here Four is the straight slot, Three the upper corner and Five
						// the lower, and the applicant's own left slots serve the mirror lookup.
						newPosition = Priority.Four;
						if (applicantSideCounts[0] > 1)
						{
							Priority ownPosition = (null != applicantRecord.SideSoldiers[0] && applicantRecord.SideSoldiers[0].GetUserSoldierID() == targetSoldierID) ? Priority.Zero : Priority.Two;
							ownPosition = (null != applicantRecord.SideSoldiers[1] && applicantRecord.SideSoldiers[1].GetUserSoldierID() == targetSoldierID) ? Priority.One : ownPosition;
							newPosition = this.GetTargetMapTo(ownPosition);
							targetRecord.SideSoldiers[4] = null;
						}
						else if (applicantSideCounts[0] == 1)
						{
							displacedSoldier = targetRecord.SideSoldiers[1];
							if (null == displacedSoldier || (null != displacedSoldier && !displacedSoldier.IsAlive()))
							{
								displacedSoldier = targetRecord.SideSoldiers[0];
							}
							if (null == displacedSoldier || (null != displacedSoldier && !displacedSoldier.IsAlive()))
							{
								displacedSoldier = targetRecord.SideSoldiers[2];
							}
							if (null == displacedSoldier || (null != displacedSoldier && displacedSoldier.IsAlive() && displacedSoldier.GetUserSoldierID() == targetSoldierID))
							{
								newPosition = Priority.Four;
							}
							else
							{
								if (applicantPosition.y >= targetPosition.y)
								{
									newPosition = Priority.Three;
									this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.Four, Priority.Five);
								}
								else
								{
									newPosition = Priority.Five;
									this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.Four, Priority.Three);
								}
								targetRecord.SideSoldiers[4] = null;
							}
						}
					}
					else if (targetSideCounts[1] == 1)
					{
						Priority vacatedPosition = Priority.Four;
						displacedSoldier = targetRecord.SideSoldiers[4];
						if (null == displacedSoldier || (null != displacedSoldier && !displacedSoldier.IsAlive()))
						{
							displacedSoldier = targetRecord.SideSoldiers[3];
							vacatedPosition = Priority.Three;
						}
						if (null == displacedSoldier || (null != displacedSoldier && !displacedSoldier.IsAlive()))
						{
							displacedSoldier = targetRecord.SideSoldiers[5];
							vacatedPosition = Priority.Five;
						}
						if (null == displacedSoldier || (null != displacedSoldier && displacedSoldier.GetUserSoldierID() == applicantSoldierID))
						{
							newPosition = Priority.Four;
							targetRecord.SideSoldiers[(int)vacatedPosition] = null;
							if (applicantSideCounts[0] == 2)
							{
								Priority ownPosition = (null != applicantRecord.SideSoldiers[0] && applicantRecord.SideSoldiers[0].GetUserSoldierID() == targetSoldierID) ? Priority.Zero : Priority.Two;
								newPosition = this.GetTargetMapTo(ownPosition);
								targetRecord.SideSoldiers[4] = null;
							}
							else if (applicantSideCounts[0] == 3)
							{
								Priority ownPosition = Priority.One;
								if (null == applicantRecord.SideSoldiers[1] || (null != applicantRecord.SideSoldiers[1] && applicantRecord.SideSoldiers[1].GetUserSoldierID() != targetSoldierID))
								{
									if (null != applicantRecord.SideSoldiers[0] && applicantRecord.SideSoldiers[0].GetUserSoldierID() == targetSoldierID)
									{
										ownPosition = Priority.Zero;
									}
									if (null != applicantRecord.SideSoldiers[2] && applicantRecord.SideSoldiers[2].GetUserSoldierID() == targetSoldierID)
									{
										ownPosition = Priority.Two;
									}
								}
								newPosition = this.GetTargetMapTo(ownPosition);
								targetRecord.SideSoldiers[(int)this.GetTargetMapTo(ownPosition)] = null;
							}
						}
						else
						{
							if (applicantPosition.y >= targetPosition.y)
							{
								newPosition = Priority.Three;
								this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.Four, Priority.Five);
							}
							else
							{
								newPosition = Priority.Five;
								this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.Four, Priority.Three);
							}
							targetRecord.SideSoldiers[4] = null;
						}
					}
					else if (targetSideCounts[1] == 2)
					{
						if ((null != targetRecord.SideSoldiers[3] && (targetRecord.SideSoldiers[3].GetUserSoldierID() == applicantSoldierID || !targetRecord.SideSoldiers[3].IsAlive())) || null == targetRecord.SideSoldiers[3])
						{
							newPosition = Priority.Three;
						}
						else if ((null != targetRecord.SideSoldiers[5] && (targetRecord.SideSoldiers[5].GetUserSoldierID() == applicantSoldierID || !targetRecord.SideSoldiers[5].IsAlive())) || null == targetRecord.SideSoldiers[5])
						{
							newPosition = Priority.Five;
						}
						else
						{
							newPosition = currentPosition;
						}
					}
					// The old slot is always emptied here. ChangePositionRecord at the end then
					// writes the applicant into newPosition, which puts it back when the slot did
					// not change.
					targetRecord.SideSoldiers[(int)currentPosition] = null;
				}
				else
				{
					if (occupiedCount > 6 && currentPosition == Priority.Minimum)
					{
						UnityMiddleWare.LogError("azUNK第二个循环结束PositionType竟然没有被改变~~有巨坑");
						return false;
					}
					// Not yet assigned, with fewer than four living attackers. The right side is
					// chosen when the applicant is at or right of the target and that side has
					// fewer than two, or when it is left of the target but the left already has
					// two or more and the right has room. The next condition handles the left side
					// the same way.
					if (occupiedCount < 4)
					{
						if ((applicantPosition.x >= targetPosition.x && targetSideCounts[1] < 2) || (applicantPosition.x < targetPosition.x && targetSideCounts[0] >= 2 && targetSideCounts[1] < 2))
						{
							if (targetSideCounts[1] == 0)
							{
								// Zero or two soldiers on the applicant's own left give Four; with
								// three, nothing is set and the Minimum fallback also gives Four.
								if (applicantSideCounts[0] == 0 || applicantSideCounts[0] == 2)
								{
									newPosition = Priority.Four;
								}
								else if (applicantSideCounts[0] == 1)
								{
									BaseSoldierBehaviour ownSideSoldier = applicantRecord.SideSoldiers[1];
									if (null == ownSideSoldier || (null != ownSideSoldier && !ownSideSoldier.IsAlive()))
									{
										ownSideSoldier = applicantRecord.SideSoldiers[0];
									}
									if (null == ownSideSoldier || (null != ownSideSoldier && !ownSideSoldier.IsAlive()))
									{
										ownSideSoldier = applicantRecord.SideSoldiers[2];
									}
									if (null == ownSideSoldier || (null != ownSideSoldier && ownSideSoldier.GetUserSoldierID() == targetSoldierID))
									{
										newPosition = Priority.Four;
									}
									else
									{
										// displacedSoldier is still null on this path, so these
										// ChangePositionRecord calls find no record and change
										// nothing. Only slot 4 is emptied, and the applicant takes
										// the corner that matches its height.
										if (applicantPosition.y >= targetPosition.y)
										{
											newPosition = Priority.Three;
											this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.Four, Priority.Five);
										}
										else
										{
											newPosition = Priority.Five;
											this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.Four, Priority.Three);
										}
										targetRecord.SideSoldiers[4] = null;
									}
								}
							}
							else if (targetSideCounts[1] == 1)
							{
								// One soldier is already on the right. The occupant of slot 4 is
								// written into the opposite corner, and the applicant takes Three
								// when at or above the target, else Five. If slot 4 is empty, the
								// call changes nothing.
								displacedSoldier = targetRecord.SideSoldiers[4];
								if (applicantPosition.y >= targetPosition.y)
								{
									newPosition = Priority.Three;
									this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.Four, Priority.Five);
								}
								else
								{
									newPosition = Priority.Five;
									this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.Four, Priority.Three);
								}
								targetRecord.SideSoldiers[4] = null;
							}
							else
							{
								newPosition = Priority.Four;
							}
						}
						else if ((applicantPosition.x >= targetPosition.x && targetSideCounts[1] >= 2 && targetSideCounts[0] < 2) || (applicantPosition.x < targetPosition.x && targetSideCounts[0] < 2))
						{
							// Left-side counterpart of the block above, with One as the straight
							// slot and Zero and Two as the corners.
							if (targetSideCounts[0] == 0)
							{
								if (applicantSideCounts[1] == 0 || applicantSideCounts[1] == 2)
								{
									newPosition = Priority.One;
								}
								else if (applicantSideCounts[1] == 1)
								{
									BaseSoldierBehaviour ownSideSoldier = applicantRecord.SideSoldiers[4];
									if (null == ownSideSoldier || (null != ownSideSoldier && !ownSideSoldier.IsAlive()))
									{
										ownSideSoldier = applicantRecord.SideSoldiers[3];
									}
									if (null == ownSideSoldier || (null != ownSideSoldier && !ownSideSoldier.IsAlive()))
									{
										ownSideSoldier = applicantRecord.SideSoldiers[5];
									}
									if (null == ownSideSoldier || (null != ownSideSoldier && ownSideSoldier.GetUserSoldierID() == targetSoldierID))
									{
										newPosition = Priority.One;
									}
									else
									{
										if (applicantPosition.y >= targetPosition.y)
										{
											newPosition = Priority.Zero;
											this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.One, Priority.Two);
										}
										else
										{
											newPosition = Priority.Two;
											this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.One, Priority.Zero);
										}
										targetRecord.SideSoldiers[1] = null;
									}
								}
							}
							else if (targetSideCounts[0] == 1)
							{
								displacedSoldier = targetRecord.SideSoldiers[1];
								if (applicantPosition.y >= targetPosition.y)
								{
									newPosition = Priority.Zero;
									this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.One, Priority.Two);
								}
								else
								{
									newPosition = Priority.Two;
									this.ChangePositionRecord(targetRecord, displacedSoldier, Priority.One, Priority.Zero);
								}
								targetRecord.SideSoldiers[1] = null;
							}
							else
							{
								newPosition = Priority.One;
							}
						}
					}
					else if (applicantPosition.x >= targetPosition.x)
					{
						// Four or more slots are taken. An applicant at or right of the target
						// tries straight slot Four, then One. These tests check only for null, so
						// a slot holding a dead soldier counts as taken.
						if (null == targetRecord.SideSoldiers[4])
						{
							newPosition = Priority.Four;
						}
						else if (null == targetRecord.SideSoldiers[1])
						{
							newPosition = Priority.One;
						}
						else
						{
							return false;
						}
					}
					else if (null == targetRecord.SideSoldiers[1])
					{
						// An applicant left of the target tries One first, then Four. With both
						// filled there is no slot, and the call fails.
						newPosition = Priority.One;
					}
					else if (null == targetRecord.SideSoldiers[4])
					{
						newPosition = Priority.Four;
					}
					else
					{
						return false;
					}
				}
				// Fallback for paths that set nothing, such as an unassigned applicant with three
				// soldiers on its own left.
				if (newPosition == Priority.Minimum)
				{
					newPosition = Priority.Four;
				}
				// ComputeAttackPosition reads the target record's square kinds, while
				// ChangeRecordSquareType writes the applicant's own record. Those kinds count when
				// the applicant is itself the centre of another soldier's request.
				this.ChangePositionRecord(targetRecord, applicant, currentPosition, newPosition);
				this.ChangeRecordSquareType(targetRecord, applicantRecord, newPosition);
				attack_position = this.ComputeAttackPosition(applicant, targetRecord, newPosition);
				// Only a different, close-range soldier is re-sent; the applicant is never re-sent
				// from here.
				if (null != displacedSoldier && displacedSoldier.GetUserSoldierID() != applicantSoldierID && displacedSoldier.GetSoldierAttribute().RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.ATTACK_RANGE_TYPE_CLOSE)
				{
					displacedSoldier.MoveToTarget(displacedSoldier.GetTargetSoldier());
				}
				return true;
			}
			// Reached only when the target has no record.
			UnityMiddleWare.LogWarning("azUNN攻击目标" + targetSoldierID);
			return false;
		}

		/// <summary>
		/// Removes the applicant from every slot of the target's record, matching with
		/// BaseSoldierBehaviour.IsSameSoldier. Nothing happens if either soldier is null or the
		/// target is unrecorded. Unlike ReleaseAttackPosition, it touches only this one target.
		/// </summary>
		public void ClearApplicantFromTarget(BaseSoldierBehaviour applicant, BaseSoldierBehaviour target)
		{
			if (null != applicant && null != target && null != target)
			{
				// Stays null when the lookup fails, and the loop runs only after a successful
				// lookup.
				SoldierSlots targetRecord = null;
				if (this.TryGetRecord(target, ref targetRecord))
				{
					for (int i = 0; i < 6; i++)
					{
						if (BaseSoldierBehaviour.IsSameSoldier(applicant, targetRecord.SideSoldiers[i]))
						{
							targetRecord.SideSoldiers[i] = null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Mirrors a slot through the centre: One↔Four, Two↔Three, Zero↔Five. For example, slot
		/// Three maps to Two. Minimum or any unlisted value gives Minimum.
		/// </summary>
		private Priority GetTargetMapTo(Priority target_pos)
		{
			Priority result = Priority.Minimum;
			switch (target_pos)
			{
			case Priority.One:
				result = Priority.Four;
				break;
			case Priority.Two:
				result = Priority.Three;
				break;
			case Priority.Zero:
				result = Priority.Five;
				break;
			case Priority.Four:
				result = Priority.One;
				break;
			case Priority.Five:
				result = Priority.Zero;
				break;
			case Priority.Three:
				result = Priority.Two;
				break;
			}
			return result;
		}

		/// <summary>
		/// Neutral and Forward swap, Backward stays as it is, and any unlisted value gives Neutral.
		/// </summary>
		private Direction2 GetSquareTypeMapTo(Direction2 square_type)
		{
			Direction2 result = Direction2.Neutral;
			switch (square_type)
			{
			case Direction2.Neutral:
				result = Direction2.Forward;
				break;
			case Direction2.Forward:
				result = Direction2.Neutral;
				break;
			case Direction2.Backward:
				result = Direction2.Backward;
				break;
			}
			return result;
		}

		/// <summary>
		/// For each soldier in the applicant's own slots that has a record, clears the slot in that
		/// soldier's record that mirrors the index where it was found. Dead soldiers are processed
		/// too, the applicant's own slots are left as they are, and the target is only checked for
		/// null.
		/// </summary>
		private void ReleaseAttackPosition(BaseSoldierBehaviour applicant, BaseSoldierBehaviour target)
		{
			if (null == applicant)
			{
				UnityMiddleWare.LogWarning("azUNR ");
				return;
			}
			if (null == target)
			{
				UnityMiddleWare.LogWarning("azUNK,");
				return;
			}
			SoldierSlots applicantRecord = new SoldierSlots();
			if (this.TryGetRecord(applicant, ref applicantRecord))
			{
				for (int i = 0; i < 6; i++)
				{
					if (null != applicantRecord.SideSoldiers[i])
					{
						SoldierSlots opponentRecord = new SoldierSlots();
						if (this.TryGetRecord(applicantRecord.SideSoldiers[i], ref opponentRecord))
						{
							// Example: a soldier found in the applicant's slot Three has its own
							// slot Two cleared.
							opponentRecord.SideSoldiers[(int)this.GetTargetMapTo((Priority)i)] = null;
						}
					}
				}
			}
			else
			{
				UnityMiddleWare.LogWarning("azUNM此攻击者" + applicant.GetUserSoldierID());
			}
		}

		/// <summary>
		/// Offsets the target's centre-soldier pivot by a range and a spacing. The range is the
		/// smaller of the two fight output ranges on each axis; the spacing is a quarter of the two
		/// body widths added together. Example: widths 2 and 2 give spacing 1, and ranges (3, 1)
		/// and (4, 2) give (3, 1). With the centre at (10, 0), One yields (6, 0), Four (14, 0), and
		/// Zero with a left kind of value 0 yields (7, 1).
		/// </summary>
		private Vector2 ComputeAttackPosition(BaseSoldierBehaviour applicant, SoldierSlots target, Priority attack_position_type)
		{
			float spacing = (applicant.GetBodySize().x + target.CenterSoldier.GetBodySize().x) / 4f;
			Vector2 applicantRange = applicant.GetFightOutputRange();
			Vector2 targetRange = target.CenterSoldier.GetFightOutputRange();
			Vector2 range = new Vector2(Mathf.Min(applicantRange.x, targetRange.x), Mathf.Min(applicantRange.y, targetRange.y));
			Vector2 result = target.CenterSoldier.PivotLocalPosition();
			Vector2 offset = Vector2.zero;
			switch (attack_position_type)
			{
			case Priority.One:
				offset = new Vector2(-range.x - spacing, 0f);
				break;
			case Priority.Four:
				offset = new Vector2(range.x + spacing, 0f);
				break;
			case Priority.Zero:
				// The two left corners are staggered: the left square kind picks which one stands
				// another 2 × spacing further out. A value of 0 pushes Two out; any other value
				// pushes Zero out.
				if ((int)target.LeftSquareKind == 0)
				{
					offset = new Vector2(-range.x, range.y);
				}
				else
				{
					offset = new Vector2(-range.x - spacing - spacing, range.y);
				}
				break;
			case Priority.Two:
				if ((int)target.LeftSquareKind == 0)
				{
					offset = new Vector2(-range.x - spacing - spacing, -range.y);
				}
				else
				{
					offset = new Vector2(-range.x, -range.y);
				}
				break;
			case Priority.Three:
				// Same stagger on the right, keyed by the right square kind: a value of 0 pushes
				// Five out, anything else pushes Three out.
				if ((int)target.RightSquareKind == 0)
				{
					offset = new Vector2(range.x, range.y);
				}
				else
				{
					offset = new Vector2(range.x + spacing + spacing, range.y);
				}
				break;
			case Priority.Five:
				if ((int)target.RightSquareKind == 0)
				{
					offset = new Vector2(range.x + spacing + spacing, -range.y);
				}
				else
				{
					offset = new Vector2(range.x, -range.y);
				}
				break;
			// Minimum or any unlisted slot leaves the offset at zero, so the result is the centre
			// pivot itself.
			default:
				break;
			}
			result += offset;
			return result;
		}

		/// <summary>
		/// Lets Lua scripts call ReleaseAttackPosition on the shared manager.
		/// </summary>
		public class AttackPositionLuaWrapper : LuaRegistrationBase
		{
			protected const string CLASS_NAME = "AttackPositionLuaWrapper";

			public AttackPositionLuaWrapper()
			{
			}

			/// <summary>
			/// Builds a new table, stores the release function in it under
			/// "AttackPositionLuaWrapper" with the table's stack index passed as top, and publishes
			/// the table as a Lua global of the same name; SetGlobal also pops it.
			/// </summary>
			public static void LuaRegister(ILuaState lua)
			{
				lua.NewTable();
				int top = lua.GetTop();
				LuaRegistrationBase.SetNamedFunction(lua, "AttackPositionLuaWrapper", new CSharpFunctionDelegate(AttackPositionLuaWrapper.ReleaseAttackPosition), top);
				lua.SetGlobal("AttackPositionLuaWrapper");
			}

			/// <summary>
			/// Takes the soldier and then the target as userdata; an object of another type makes
			/// the cast throw. It returns 0, so the Lua caller gets no values back.
			/// </summary>
			private static int ReleaseAttackPosition(ILuaState lua)
			{
				BaseSoldierBehaviour soldier = (BaseSoldierBehaviour)lua.ToUserData(1);
				BaseSoldierBehaviour target = (BaseSoldierBehaviour)lua.ToUserData(2);
				lua.Pop(2);
				AttackPositionManager.GetInstance().ReleaseAttackPosition(soldier, target);
				return 0;
			}
		}
	}
}
