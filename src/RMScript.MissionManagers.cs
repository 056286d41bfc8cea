/*
 * Builds the mission's triggers once at setup from named map variables: enemy-defeat tracking,
 * per-player tuning of computer opponents, credit for difficulty tiers and seasonal events, and
 * optional bonus objectives that fail when players build restricted things. Every manager returns
 * at once when _gtInitComplete is set, so triggers are only emitted during initial setup.
 * CreateTrigger makes the new trigger current, and every following TriggerCondition_ or
 * TriggerEffect_ call attaches to it until SwitchToTrigger or another CreateTrigger changes it, so
 * call order decides where each condition lands. Small per-player or per-team triggers set quest
 * variables to 1, and one aggregate trigger checks those variables to complete or fail an
 * objective.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    // ------------------- UTILS CORE START ------------------ //
	private void Core_DefeatManager()
	{
		// Completes the EnemiesDefeated objective of quest EnemiesDefeatedQuestID. A quest ID of 0
		// or less skips defeat tracking entirely. An empty EnemiesDefeatedID builds team-based
		// tracking here, while a comma-separated list hands the listed players to
		// Core_Celeste_SpecificEnemiesDefeated.
		if(_gtInitComplete) return;
	
		int questId = VariableGet("EnemiesDefeatedQuestID", 0);
		if (questId > 0)
		{
			// A computer player counts as beaten by the fallback once it owns fewer than this many
			// LogicalTypeNeededForVictory units, 8 by default.
			int minUnitsForVictory = VariableGet("EnemiesDefeatedMinUnitCount", 8);
			// When true, a player must also have no stables, archery range, barracks or siege
			// workshop left before the fallback can fire.
			bool includeMilitaryBuildings = VariableGet("EnemiesDefeatedIncludeMilitaryBuildings", false);
			string enemiesDefeatedIDS = VariableGet("EnemiesDefeatedID", string.Empty);
		
			var enemiesDefeatedIds = new List<int>();
			if (string.IsNullOrEmpty(enemiesDefeatedIDS))
			{
				// One shared trigger collects an RMUpdate_AllowAutoResign call for every computer
				// player found in the loops below.
				int auto_resign_trig = CreateTrigger("UtilsGT_DM_AllowAutoResign");
				int objectives_trigger;
				// This aggregate trigger gets one team condition per loop pass below, and when
				// they hold it sets ENEMIES_DEFEATED and completes the objective. Its effects are
				// attached first because it is still current here, while the loop has to switch
				// back to it each time.
				objectives_trigger = CreateTrigger("UtilsGT_DM_MAIN");
			
				TriggerEffect_QuestVarSet("ENEMIES_DEFEATED", 1);
			
				TriggerEffect_QuestObjectiveComplete(questId, "EnemiesDefeated");
			
				// Team 0 is skipped. Teams 1 to cNumberTeams - 1 each get a variable such as
				// TEAM2_DefeatedOrNonEnemy, and the aggregate trigger waits on all of them.
				for (int t = 1; t < cNumberTeams; t++)
				{
					var var_name = "TEAM" + t + "_DefeatedOrNonEnemy";
					// Switching back is required because the previous pass left its last fallback
					// or Case2 trigger current. Without it, this team check would attach to that
					// trigger instead of the aggregate one.
					SwitchToTrigger(objectives_trigger);
					TriggerCondition_QuestVarCheck(var_name, "==", 1);
				
					// Every computer player on team t adds its own conditions to this one fallback
					// trigger, so the team variable is set from the combined state of that team's
					// players. Its only effect is setting that variable.
					int fallback_objective_trigger = RandomMap.CreateTrigger("UtilsGT_DM_T" + t + "_Fallback");
					TriggerEffect_QuestVarSet(var_name, 1);
				
					// Player 1 is never scanned. Only non-human players from 2 upward whose team
					// equals t contribute conditions.
					for (int p = 2; p < cNumberPlayers; p++)
					{
						int ai_team = GetPlayerTeam(p);
						if (IsPlayerHuman(p) == false && ai_team == t)
						{
							// The Case triggers created for the previous player became current, so
							// the team's fallback trigger has to be selected again.
							SwitchToTrigger(fallback_objective_trigger);
							TriggerCondition_PlayerUnitCount(p, "UnitTypeBldgTownCenter", "<", 1);
							if (includeMilitaryBuildings)
							{
								TriggerCondition_PlayerUnitCount(p, "UnitTypeBldgStables", "<", 1);
								TriggerCondition_PlayerUnitCount(p, "UnitTypeBldgArcheryRange", "<", 1);
								TriggerCondition_PlayerUnitCount(p, "UnitTypeBldgBarracks", "<", 1);
								TriggerCondition_PlayerUnitCount(p, "UnitTypeBldgSiegeWorkshop", "<", 1);
							}
							TriggerCondition_PlayerUnitCount(p, "LogicalTypeNeededForVictory", "<", minUnitsForVictory);
							// Besides marking the team, the fallback forces this player's AI to
							// resign.
							TriggerEffect_AIFunc(p, "RMUpdate_ForcedResign", 1);
						
							SwitchToTrigger(auto_resign_trig);
							TriggerEffect_AIFunc(p, "RMUpdate_AllowAutoResign", 1);
						
							// Two more per-player triggers set the same team variable by other
							// routes: Case1 is keyed on the player's active status and Case2 on a
							// diplomacy change to enemy. Each has its default Always condition
							// removed, so only the added condition governs it.
							CreateTrigger("UtilsGT_DM_T" + t + "_P" + p +"_Case1", true, false, false, 2, true, false);
							RemoveTriggerCondition("Always");
							TriggerEffect_QuestVarSet(var_name, 1);
							TriggerCondition_PlayerActive(p);
						
							CreateTrigger("UtilsGT_DM_T" + t + "_P" + p + "_Case2", true, false, false, 2, true, false);
							RemoveTriggerCondition("Always");
							TriggerEffect_QuestVarSet(var_name, 1);
							TriggerCondition_DiplomacyChange(p, "enemy", 1);
						}
					}
				}
			}
			else
			{
				// Example: "2,4" yields [2, 4]. Convert.ToInt32 accepts surrounding spaces, as in
				// "2, 4", but an empty entry, such as the one after a trailing comma, throws
				// FormatException.
				string[] enemiesDefeatedStrings = enemiesDefeatedIDS.Split(',');
				if (enemiesDefeatedStrings.Length < 1)
				{
					Info("There wasn't a vaild EnemiesDefeatedID");
					return;
				}
				foreach (var idString in enemiesDefeatedStrings)
				{
					enemiesDefeatedIds.Add(Convert.ToInt32(idString));
				}

				// The same threshold and building flag are passed on, and no team triggers are
				// built in this branch.
				Core_Celeste_SpecificEnemiesDefeated(questId, enemiesDefeatedIds, minUnitsForVictory, includeMilitaryBuildings);
			}
		}
	}
	
	/// <summary>
	/// Sends per-player AI settings, read from variables named P&lt;n&gt;&lt;Setting&gt; such as
	/// P3TrainBonusMod, to every computer player from 2 upward. Numeric settings use 0 or -99 to
	/// mean unset and are sent only when above that value. Allow flags default to true and are sent
	/// only when turned off.
	/// </summary>
	private void Core_SetAIData()
	{
		if (_gtInitComplete) return;

		// This shared trigger receives every player's pop-cost effects. Switching back to it each
		// pass also leaves it current for the next player's pop-slot effect.
		int triggerId = CreateTrigger("UtilsGT_SetAIData", true, true);
		for (int player = 2; player < cNumberPlayers; ++player)
		{
			// Human seats get none of these effects.
			if (IsPlayerHuman(player)) continue;
		
			float pop_slots = VariableGet("P" + player + "IncreaseTCPopSlots", 0f);
			// Raises the pop cap addition of the player's town-center prototype by this many
			// slots.
			if (pop_slots > 0f)
				TriggerEffect_ModifyProtounit(player, UtilsCH_GetTownCenter(player), ModifyProtoUnitFields.PopCapAddition, pop_slots);

			int forced_resign_min_count = VariableGet("P" + player + "ForcedResignMinCount", 0);
			if (forced_resign_min_count > 0)
				TriggerEffect_AIFunc(player, "RMUpdate_ForcedResignMinCount", forced_resign_min_count);

			int train_bonus_mod = VariableGet("P" + player + "TrainBonusMod", -99);
			if (train_bonus_mod > -99)
				TriggerEffect_AIFunc(player, "RMUpdate_TrainBonusMod", train_bonus_mod);

			int attack_delay_mod = VariableGet("P" + player + "AttackDelayMod", -99);
			if (attack_delay_mod > -99)
			{
				// convert AttackDelayMod to a valid unit culmination timer
				// 0 equates to 0ms (Immediant unit culmination), 1 = 60000ms (up to 1 minute), and so on
				attack_delay_mod = attack_delay_mod * 60000 + RandInt(0, 30000);
				// Example: AttackDelayMod 2 gives 120000 plus a random offset up to 30000, so
				// about 120000 to 150000 ms, and players with the same setting get different
				// timers.
				TriggerEffect_AIFunc(player, "RMUpdate_AttackDelayMod", attack_delay_mod);
			}

			bool allow_tc_age1 = VariableGet("P" + player + "AllowTCAge1", false);
			if (allow_tc_age1)
			{
				TriggerEffect_AIFunc(player, "RMUpdate_AllowTCAge1", 1);
			}

			bool allow_tc_building = VariableGet("P" + player + "AllowTCBuilding", true);
			if (!allow_tc_building)
			{
				TriggerEffect_AIFunc(player, "RMUpdate_AllowTCBuilding", 0);
			}

			bool allow_fort_building = VariableGet("P" + player + "AllowFortBuilding", true);
			if (!allow_fort_building)
			{
				TriggerEffect_AIFunc(player, "RMUpdate_AllowFortBuilding", 0);
			}

			bool allow_age4_siege = VariableGet("P" + player + "AllowAge4Siege", true);
			if (!allow_age4_siege)
			{
				TriggerEffect_AIFunc(player, "RMUpdate_AllowAge4Siege", 0);
			}

			bool allow_resource_patrol = VariableGet("P" + player + "AllowResourcePatrol", true);
			if (!allow_resource_patrol)
			{
				TriggerEffect_AIFunc(player, "RMUpdate_AllowResourcePatrol", 0);
			}

			int hated_enemy = VariableGet("P" + player + "HatedEnemyOverride", 0);
			if (hated_enemy > 0)
			{
				TriggerEffect_AIFunc(player, "RMUpdate_HatedEnemyOverride", hated_enemy);
			}

			int hate_amount = VariableGet("P" + player + "HateThreshold", 0);
			if (hate_amount > 0)
			{
				TriggerEffect_AIFunc(player, "RMUpdate_HateThreshold", hate_amount);
			}

			int create_land_patrol = VariableGet("P" + player + "LandPatrolCount", 0);
			if (create_land_patrol > 0)
			{
				TriggerEffect_AIFunc(player, "RMUpdate_CreateLandPatrol", create_land_patrol);
			}

			int create_naval_patrol = VariableGet("P" + player + "NavalPatrolCount", 0);
			if (create_naval_patrol > 0)
			{
				TriggerEffect_AIFunc(player, "RMUpdate_CreateNavalPatrol", create_naval_patrol);
			}

			int increase_base_scale = VariableGet("P" + player + "IncreaseBaseScale", 0);
			if (increase_base_scale > 0)
			{
				TriggerEffect_AIFunc(player, "RMUpdate_IncreaseBaseScale", increase_base_scale);
			}

			bool forceTransportUsage = VariableGet("P" + player + "ForceTransportUsage", false);
			// Unlike the other settings, this one is always sent, as 0 when the variable is false
			// or absent.
			TriggerEffect_AIFunc(player, "RMUpdate_ForceTransports", forceTransportUsage ? 1 : 0);

			// Each computer player gets its own random seed.
			int random_seed = RandInt(0, 99999);
			TriggerEffect_AIFunc(player, "RMUpdate_RandomSeed", random_seed);

			bool add_market_manager = VariableGet("P" + player + "AddMarketManager", false);
			if (add_market_manager)
			{
				Core_GTAddMarketManager(player);
			}
			
			// Runs last for each player, so the shared trigger is current again after any
			// market-manager triggers were created.
			Core_GTPopCostCheat(player, triggerId);
		}
	}
	
	/// <summary>
	/// Lowers the population cost of every unit that UtilsCH_GetHighPopCostUnits returns for the
	/// player by 50, attaching each effect to the given trigger.
	/// </summary>
	private void Core_GTPopCostCheat(int nPlayerId, int triggerId)
	{
		SwitchToTrigger(triggerId);
		var highPopCostUnits = UtilsCH_GetHighPopCostUnits(nPlayerId);
		foreach (string unit in highPopCostUnits)
		{
			TriggerEffect_ModifyProtounit(nPlayerId, unit, ModifyProtoUnitFields.PopulationCount, -50f);
		}
	}

	/// <summary>
	/// Creates five timed trade triggers for one player, each swapping a surplus resource for a
	/// scarce one once the player owns a market.
	/// </summary>
	private void Core_GTAddMarketManager(int nPlayerId)
	{
		// i runs from 1 to 5, one pair each: food, wood and stone into gold, then gold into food
		// and gold into wood.
		for (int i = 1; i < 6; i++)
		{
			string resourceFrom, resourceTo;
			switch (i)
			{
				case 1:
				{
					resourceFrom = "food";
					resourceTo = "gold";
					break;
				}
				case 2:
				{
					resourceFrom = "wood";
					resourceTo = "gold";
					break;
				}
				case 3:
				{
					resourceFrom = "stone";
					resourceTo = "gold";
					break;
				}
				case 4:
				{
					resourceFrom = "gold";
					resourceTo = "food";
					break;
				}
				case 5:
				{
					resourceFrom = "gold";
					resourceTo = "wood";
					break;
				}
				default:
				{
					throw new Exception();
				}
			}
			CreateTrigger("UtilsGT_P" + nPlayerId + "_MM_" + resourceFrom + "_TO_" + resourceTo, true, false, true);
			// Timers are staggered at 20 + 7i, giving 27, 34, 41, 48 and 55 for i = 1 to 5.
			TriggerCondition_Timer(20 + (i * 7));
			TriggerCondition_PlayerUnitCount(nPlayerId, "AbstractMarket", ">", 0);
			// Fires only with more than 1500 of the source and under 1000 of the target. Example:
			// 1600 wood and 200 gold become 600 wood and 800 gold, a 1000-for-600 exchange.
			TriggerCondition_PlayerResourceCount(nPlayerId, resourceFrom, ">", 1500);
			TriggerCondition_PlayerResourceCount(nPlayerId, resourceTo, "<", 1000);
			TriggerEffect_GrantResources(nPlayerId, resourceFrom, -1000);
			TriggerEffect_GrantResources(nPlayerId, resourceTo, 600);
		}
	}

	/// <summary>
	/// Maps a 1-based level to an array entry, clamping at the last entry. With {1.0, 1.5, 2.0},
	/// level 0 or less gives 0, level 2 gives 1.5 and level 5 gives 2.0. An empty array with a
	/// level of 1 or more indexes -1 and throws IndexOutOfRangeException.
	/// </summary>
	private static float Core_GetArrayValue(int varValue, float[] array)
	{
		var retValue = 0.0f;
		if (varValue < 1)
		{
			return retValue;
		}
		var maxArrayValue = array.Length;
		retValue = (varValue <= maxArrayValue) ? array[varValue - 1] : array[maxArrayValue - 1];
		return retValue;
	}

	/// <summary>
	/// Credits the difficulty tier when quest QuestID completes. Legendary wins over Elite, and
	/// Elite over Repeat, because each branch returns after building its trigger. Each tier's
	/// trigger completes objectives 10103 and 99001, tagged with the tier name.
	/// </summary>
	private void Core_QuestTypeManager()
	{
		if(_gtInitComplete) return;
		
		int questId = VariableGet("QuestID", 0);
		bool isLegendary = VariableGet("IsLEGENDARY", false);
		bool isElite = VariableGet("bIsELITE", false);
		bool isRepeat = VariableGet("IsREPEAT", false);
		
		if (isLegendary && questId > 0)
		{
			CreateTrigger("UtilsGT_LegendaryCompleteTracker");
			TriggerCondition_IsQuestComplete(questId);
			TriggerEffect_QuestObjectiveComplete(10103, "LegendaryCompleteTracker");
			TriggerEffect_QuestObjectiveComplete(99001, "LegendaryCompleteTracker");
			
			return;
		}
		if (isElite && questId > 0)
		{
			CreateTrigger("UtilsGT_EliteCompleteTracker");
			TriggerCondition_IsQuestComplete(questId);
			TriggerEffect_QuestObjectiveComplete(10103, "EliteCompleteTracker");
			TriggerEffect_QuestObjectiveComplete(99001, "EliteCompleteTracker");

			return;
		}
		if (isRepeat && questId > 0)
		{
			CreateTrigger("UtilsGT_RepeatCompleteTracker");
			TriggerCondition_IsQuestComplete(questId);
			TriggerEffect_QuestObjectiveComplete(10103, "RepeatCompleteTracker");
			TriggerEffect_QuestObjectiveComplete(99001, "RepeatCompleteTracker");
		}
	}
	
	/// <summary>
	/// Credits seasonal-event objectives when quest QuestID completes. It requires a QuestID of 1
	/// or more and one of four known EventID values, and logs and returns otherwise. It then builds
	/// at most one tier trigger, chosen in Legendary, Elite, Repeat order, and separately at most
	/// one co-op trigger.
	/// </summary>
	private void Core_Celeste_EventManager()
	{
		if(_gtInitComplete) return;

		int questID = VariableGet("QuestID", 0);
		if (questID < 1)
		{
			return;
		}
		string eventID = VariableGet("EventID", string.Empty);
		if (string.IsNullOrEmpty(eventID))
		{
			Info("No event found");
			return;
		}
		// Only these four events pass. Any other value is logged and no event objective is built.
		switch (eventID)
		{
			case "Halloween":
			case "Winter":
			case "Summer":
			case "AshokaGlobal":
				break;
			default:
				Info("Invalid EventID " + eventID);
				return;
		}

		// event global Celeste objectives
		bool isLegendary = VariableGet("IsLEGENDARY", false);
		bool isElite = VariableGet("bIsELITE", false);
		bool isRepeat = VariableGet("IsREPEAT", false);
		if (isLegendary)
		{
			// add in all global Legendary objectives
			var legendary_objectives = new int[] { 0 };
			// A Legendary trigger can credit several objectives at once, as Summer does with two.
			// An empty array builds no trigger.
			switch (eventID)
			{
				case "Halloween":
					legendary_objectives = new[] { 105802 }; // 3 days of terror (Legendary)
					break;
				case "Winter":
					legendary_objectives = new[] { 109108 }; // Finish the Winter Challemge (Legendary)
					break;
				case "Summer":
					legendary_objectives = new[] { 105727, 105728 }; // Save the Sharqak, Save the Sharqak from war(Legendary)
					break;
				case "AshokaGlobal":
					legendary_objectives = new[] { 99001 }; // Ashoka Season Finale: Complete All Missions
					break;
				default:
					legendary_objectives = new int[0];
					break;
			}
			if (legendary_objectives.Length > 0)
			{
				CreateTrigger("UtilsGT_Event_LegendaryCompleteTracker");
				TriggerCondition_IsQuestComplete(questID);
				foreach (var obj in legendary_objectives)
				{
					TriggerEffect_QuestObjectiveComplete(obj, "EventLegendaryCompleteTracker");
				}
			}
		}
		else if (isElite)
		{
			// A game flagged both Legendary and Elite gets only the Legendary trigger, because
			// this is an else-if branch.
			int elite_objective;
			switch (eventID)
			{
				case "Halloween":
					elite_objective = 105802; // 3 days of terror (Legendary)
					break;
				case "Winter":
					elite_objective = 109107; // Finish the Winter Challemge (Elite)
					break;
				case "Summer":
					elite_objective = 105727; // Save the Sharqak (Elite)
					break;
				case "AshokaGlobal":
					elite_objective = 99001; // Ashoka Season Finale: Complete All Missions (Elite)
					break;
				default:
					elite_objective = 0;
					break;
			}
			if (elite_objective > 0)
			{
				CreateTrigger("UtilsGT_Event_EliteCompleteTracker");
				TriggerCondition_IsQuestComplete(questID);
				TriggerEffect_QuestObjectiveComplete(elite_objective, "EventEliteCompleteTracker");
			}
		}
		else if (isRepeat)
		{
			int repeat_objective;
			switch (eventID)
			{
				case "Halloween":
					repeat_objective = 105802; // 3 days of terror (Legendary)
					break;
				case "Winter":
					repeat_objective = 109107; // Finish the Winter Challemge (Repeat)
					break;
				case "Summer":
					repeat_objective = 105727; // Save the Sharqak (Repeat)
					break;
				case "AshokaGlobal":
					repeat_objective = 99001; // Ashoka Season Finale: Complete All Missions (Repeat)
					break;
				default:
					repeat_objective = 0;
					break;
			}
			if (repeat_objective > 0)
			{
				CreateTrigger("UtilsGT_Event_RepeatCompleteTracker");
				TriggerCondition_IsQuestComplete(questID);
				TriggerEffect_QuestObjectiveComplete(repeat_objective, "EventRepeatCompleteTracker");
			}
		}

		// event global Co-op Celeste objectives
		int mainPlayerID = VariableGet("MainPlayerID", -1);
		int coopPlayerID = VariableGet("CoopPlayerID", -1);
		// Co-op credit applies when IsCOOPGAME is set, or when both player IDs were configured and
		// the co-op seat is human. It is independent of the tier branch above, so a game can earn
		// both.
		if (VariableGet("IsCOOPGAME", false) || 
			(mainPlayerID != -1 && 
				coopPlayerID != -1 && 
				IsPlayerHuman(coopPlayerID)))
		{
			int coop_objective;
			switch (eventID)
			{
				case "Halloween":
					coop_objective = 105801; // Co-op Celeste
					break;
				case "Winter":
					coop_objective = 109109; // Really, Really Cold (Co-op)
					break;
				case "Summer":
					coop_objective = 105726; // Save the Sharqak (Co-op)
					break;
				// AshokaGlobal has no co-op objective, so it falls through to 0 and builds no
				// co-op trigger.
				default:
					coop_objective = 0;
					break;
			}

			if (coop_objective > 0)
			{
				CreateTrigger("UtilsGT_Event_CoopCompleteTracker");
				TriggerCondition_IsQuestComplete(questID);
				TriggerEffect_QuestObjectiveComplete(coop_objective, "EventCoopCompleteTracker");
			}
		}
	}
	
	/// <summary>
	/// Reads one Optional* flag per restriction and builds its triggers, or only logs when the flag
	/// is off. Player-bound restrictions always apply to the main player, and to the co-op player
	/// only when that seat is human.
	/// </summary>
	private void Core_OptionalManager()
	{
		if(_gtInitComplete) return;
	
		// Missing IDs fall back to 1 for the main player and 3 for the co-op player.
		int mainPlayerID = VariableGet("MainPlayerID", -1);
		if (mainPlayerID == -1)
		{
			Info("No MainPlayerID specified, defaulting to 1");
			mainPlayerID = 1;
		}
		int coopPlayerID = VariableGet("CoopPlayerID", -1);
		if (coopPlayerID == -1)
		{
			Info("No CoopPlayerID specified, defaulting to 3");
			coopPlayerID = 3;
		}
		if (VariableGet("OptionalRestrictTraining", false))
		{
			Core_OptionalRestrictUnits(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictUnits(coopPlayerID);
		}
		else
		{ 
			Info("No optional Training Restrictions");
		}

		if (VariableGet("OptionalRestrictWall", false))
		{
			Core_OptionalRestrictWall(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictWall(coopPlayerID);
		}
		else
		{
			Info("No optional No Walls Restrictions");
		}

		if (VariableGet("OptionalRestrictGuardTowers", false))
		{
			Core_OptionalRestrictGuardTowers(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictGuardTowers(coopPlayerID);
		}
		else
		{
			Info("No Optional Guard Tower Restrictions");
		}

		if (VariableGet("OptionalRestrictTownCenter", false))
		{
			Core_OptionalRestrictTownCenter(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictTownCenter(coopPlayerID);
		}
		else
		{
			Info("No Optional TownCenter Restrictions");
		}

		if (VariableGet("OptionalRestrictFortress", false))
		{
			Core_OptionalRestrictFortress(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictFortress(coopPlayerID);
		}
		else
		{
			Info("No Optional Fortress Restrictions");
		}

		if (VariableGet("OptionalRestrictConvertingPriest", false))
		{
			Core_OptionalRestrictConvertingPriest(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictConvertingPriest(coopPlayerID);
		}
		else
		{
			Info("No Optional ConvertingPriest Restrictions");
		}

		if (VariableGet("OptionalRestrictCaravans", false))
		{
			Core_OptionalRestrictCaravans(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictCaravans(coopPlayerID);
		}
		else
		{
			Info("No optional caravan restrictions");
		}

		if (VariableGet("OptionalRestrictFarms", false))
		{
			Core_OptionalRestrictFarms(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictFarms(coopPlayerID);
		}
		else
		{
			Info("No optional farm restrictions");
		}

		if (VariableGet("OptionalRestrictResource", false))
		{
			Core_OptionalNoAccumulateResources(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalNoAccumulateResources(coopPlayerID);
		}
		else
		{
			Info("No Optional Resource Restrictions");
		}

		if (VariableGet("OptionalRestrictTime", false))
		{
			// The time restriction takes no player and is built once for the whole game.
			Core_OptionalRestrictTime();
		}
		else
		{
			Info("No Optional Time Restrictions");
		}

		if (VariableGet("OptionalRestrictMarkets", false))
		{
			Core_OptionalRestrictMarkets(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictMarkets(coopPlayerID);
		}
		else
		{
			Info("No Optional Market Restrictions");
		}

		if (VariableGet("OptionalRestrictSpearmen", false))
		{
			Core_OptionalRestrictToSpearmenOnly(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictToSpearmenOnly(coopPlayerID);
		}
		else
		{
			Info("No Optional Spearmen Restrictions");
		}

		if (VariableGet("OptionalRestrictCavAndSpearmen", false))
		{
			Core_OptionalRestrictToCavAndSpearmenOnly(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictToCavAndSpearmenOnly(coopPlayerID);
		}
		else
		{
			Info("No Optional Spearmen And Cav Restrictions");
		}

		if (VariableGet("OptionalRestrictNoSwanships", false))
		{
			Core_OptionalRestrictNoSwanships(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictNoSwanships(coopPlayerID);
		}
		else
		{
			Info("No Optional Swanship Restrictions");
		}

		if (VariableGet("OptionalRestrictBuildNothing", false))
		{
			Core_OptionalRestrictBuildNothing(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictBuildNothing(coopPlayerID);
		}
		else
		{
			Info("No Optional Build Nothing");
		}

		if (VariableGet("OptionalRestrictAge2", false))
		{
			Core_OptionalRestrictAge2(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictAge2(coopPlayerID);
		}
		else
		{
			Info("No Optional Age 2 Restriction");
		}

		if (VariableGet("OptionalRestrictAge3", false))
		{
			Core_OptionalRestrictAge3(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictAge3(coopPlayerID);
		}
		else
		{
			Info("No Optional Age 3 Restriction");
		}

		if (VariableGet("OptionalRestrictAge4", false))
		{
			Core_OptionalRestrictAge4(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictAge4(coopPlayerID);
		}
		else
		{
			Info("No Optional Age 4 Restriction");
		}

		if (VariableGet("OptionalRestrictLoseNoFactories", false))
		{
			// Also independent of players, so it is built once whatever the co-op seat holds.
			Core_OptionalRestrictLoseNoFactories();
			}
		else
		{
			Info("No Optional Lose No Factories Restriction");
		}

		if (VariableGet("OptionalRestrictPalintonon", false))
		{
			Core_OptionalRestrictPalintonon(mainPlayerID);
			if(IsPlayerHuman(coopPlayerID))
				Core_OptionalRestrictPalintonon(coopPlayerID);
		}
		else
		{
			Info("No Optional Palintonon Restrictions");
		}	
	}
	
	/// <summary>
	/// The restriction methods share one pattern. When called for player 1, a method also builds
	/// the shared fail trigger, which checks the MainPlayer_ and CoopPlayer_ failure variables and
	/// fails the optional objective on quest QuestID. It then builds a per-player trigger that sets
	/// that player's failure variable to 1 once the player is building the restricted unit. Player
	/// 1 maps to MainPlayer_ and every other ID to CoopPlayer_. A QuestID of 0 builds nothing.
	/// </summary>
	private void Core_OptionalRestrictCaravans(int playerId)
	{
		
		if(_gtInitComplete) return;
		
		int questId = VariableGet("QuestID", 0);
		if (questId == 0)
		{
			Info("There wasn't a valid QuestID");
			return;
		}
		if(playerId == 1)
		{
			CreateTrigger("UtilsGT_CaravansFailed", true, true, false, 4, false, true);
			TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictCaravans", "==", 1);
			TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictCaravans", "==", 1);
			TriggerEffect_QuestObjectiveFail(questId, "OptionalRestrictCaravans");
		} 
		
		// The caravan unit name comes from UtilsCH_GetCaravan, so it follows the player's
		// civilization.
		CreateTrigger("UtilsGT_OR_P" + playerId + "_No_Caravans");
		TriggerEffect_QuestVarSet((playerId == 1) ? "MainPlayer_Failed_RestrictCaravans" : "CoopPlayer_Failed_RestrictCaravans", 1);
		TriggerCondition_PlayerIsBuilding(playerId, UtilsCH_GetCaravan(playerId), ">", 0);
		Info("Caravan Restriction Trigger Built");
	}

	
	/// <summary>
	/// Farm variant of the restriction pattern. The farm prototype name is the Core_GetCivPrefix
	/// result for the player's civ followed by Bldg_Farm.
	/// </summary>
	private void Core_OptionalRestrictFarms(int playerId)
	{	
		if(_gtInitComplete) return;
	
		int questId = VariableGet("QuestID", 0);
		if (questId == 0)
		{
			Info("There wasn't a vaild QuestID");
			return;
		}
		if(playerId == 1)
		{
			CreateTrigger("UtilsGT_OR_Build_No_Farms_Fail", true, true, false, 4, false, true);
			TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictFarms", "==", 1);
			TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictFarms", "==", 1);
			TriggerEffect_QuestObjectiveFail(questId, "OptionalRestrictFarms");
		} 
		
		CreateTrigger("UtilsGT_OR_P" + playerId + "_Build_No_Farms");
		// Removing the default Always condition makes the trigger wait only on the building check
		// added below.
		RemoveTriggerCondition("Always");
		TriggerEffect_QuestVarSet((playerId == 1) ? "MainPlayer_Failed_RestrictFarms" : "CoopPlayer_Failed_RestrictFarms", 1);
		string civ = GetPlayerCiv(playerId);
		string civPrefix = Core_GetCivPrefix(civ);
		TriggerCondition_PlayerIsBuilding(playerId, civPrefix + "Bldg_Farm", ">", 0);
		Info("Farm Restriction Trigger built");
	}
	
	private void Core_OptionalRestrictWall(int playerId)
	{
		
		if(_gtInitComplete) return;
		
		int questId = VariableGet("QuestID", 0);
		if (questId == 0)
		{
			Info("There wasn't a vaild QuestID");
			return;
		}

		if(playerId == 1)
		{
			CreateTrigger("UtilsGT_OR_Build_No_Walls_Fail", true, true, false, 4, false, true);
			TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictWall", "==", 1);
			TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictWall", "==", 1);
			TriggerEffect_QuestObjectiveFail(questId, "OptionalRestrictWall");
		} 
		CreateTrigger("UtilsGT_OR_P" + playerId + "_Build_No_Walls", true, true, false, 4, false, true);
		TriggerEffect_QuestVarSet((playerId == 1) ? "MainPlayer_Failed_RestrictWall" : "CoopPlayer_Failed_RestrictWall", 1);
		var walls = UtilsCH_GetListOfWalls(playerId);
		// Walls span several prototypes, so one building condition is added for each name
		// UtilsCH_GetListOfWalls returns, all on the same per-player trigger.
		foreach(var wall in walls)
		{
			TriggerCondition_PlayerIsBuilding(playerId, wall, ">", 0);
		}
		Info("Walls Restriction Trigger built");
	}

	
	/// <summary>
	/// Market variant. The prototype name is the civ prefix followed by Bldg_Market, built the same
	/// way as the farm name.
	/// </summary>
	private void Core_OptionalRestrictMarkets(int playerId)
	{
		
		if(_gtInitComplete) return;
		
		string civ = GetPlayerCiv(playerId);
		string civPrefix = Core_GetCivPrefix(civ);
		int questId = VariableGet("QuestID", 0);
		if (questId == 0)
		{
			Info("There wasn't a vaild QuestID");
			return;
		}
		if(playerId == 1)
		{
			CreateTrigger("UtilsGT_OR_Build_No_Markets_Fail", true, true, false, 4, false, true);
			TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictMarkets", "==", 1);
			TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictMarkets", "==", 1);
			TriggerEffect_QuestObjectiveFail(questId, "OptionalRestrictMarkets");
		} 
		
		CreateTrigger("UtilsGT_OR_P" + playerId + "_Build_No_Markets");
		RemoveTriggerCondition("Always");
		TriggerEffect_QuestVarSet((playerId == 1) ? "MainPlayer_Failed_RestrictMarkets" : "CoopPlayer_Failed_RestrictMarkets", 1);
		TriggerCondition_PlayerIsBuilding(playerId, (civPrefix + "Bldg_Market"), ">", 0);
		Info("Market Restriction Trigger built");
	}

	
	/// <summary>
	/// Guard-tower variant. The tower prototype comes from UtilsCH_GetGuardtower for the player.
	/// </summary>
	private void Core_OptionalRestrictGuardTowers(int playerId)
	{
		
		if(_gtInitComplete) return;
		
		int questId = VariableGet("QuestID", 0);
		if (questId == 0)
		{
			Info("There wasn't a valid QuestID");
			return;
		}

		if(playerId == 1)
		{
			CreateTrigger("UtilsGT_OR_Build_No_GuardTowers_Fail", true, true, false, 4, false, true);
			TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictGuardTowers", "==", 1);
			TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictGuardTowers", "==", 1);
			TriggerEffect_QuestObjectiveFail(questId, "OptionalRestrictGuardTowers");
		} 
		
		CreateTrigger("UtilsGT_OR_P" + playerId + "_Build_No_GuardTowers");
		TriggerEffect_QuestVarSet((playerId == 1) ? "MainPlayer_Failed_RestrictGuardTowers" : "CoopPlayer_Failed_RestrictGuardTowers", 1);
		TriggerCondition_PlayerIsBuilding(playerId, UtilsCH_GetGuardtower(playerId), ">", 0);
		Info("Guard Tower Restriction Trigger built");
	}

	
	/// <summary>
	/// Fortress variant. The prototype comes from UtilsCH_GetFortress for the player.
	/// </summary>
	private void Core_OptionalRestrictFortress(int playerId)
	{
		
		if(_gtInitComplete) return;
		
		int questId = VariableGet("QuestID", 0);
		if (questId == 0)
		{
			Info("There wasn't a valid QuestID");
			return;
		}

		if(playerId == 1)
		{
			CreateTrigger("UtilsGT_OR_Build_No_Fortress_Fail", true, true, false, 4, false, true);
			TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictFortress", "==", 1);
			TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictFortress", "==", 1);
			TriggerEffect_QuestObjectiveFail(questId, "OptionalRestrictFortress");
		} 
		
		CreateTrigger("UtilsGT_OR_P" + playerId + "_Build_No_Fortress");
		TriggerEffect_QuestVarSet((playerId == 1) ? "MainPlayer_Failed_RestrictFortress" : "CoopPlayer_Failed_RestrictFortress", 1);
		TriggerCondition_PlayerIsBuilding(playerId, UtilsCH_GetFortress(playerId), ">", 0);
		Info("Fortress Restriction Trigger built");
	}

	private void Core_OptionalRestrictConvertingPriest(int playerId)
	{	
		if(_gtInitComplete) return;
	
		int questId = VariableGet("QuestID", 0);
		if (questId == 0)
		{
			Info("There wasn't a valid QuestID");
			return;
		}
		if(playerId == 1)
		{
			CreateTrigger("UtilsGT_OR_Build_No_ConvertingPriest_Fail", true, true, false, 4, false, true);
			TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictConvertingPriest", "==", 1);
			TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictConvertingPriest", "==", 1);
			TriggerEffect_QuestObjectiveFail(questId, "OptionalRestrictConvertingPriest");
		}

		// Players for whom UtilsCH_IsCivMatching with 6 is true get a trigger watching No_Spc_Seer
		// and No_Spc_Bard. Every other player gets one that pairs a status-0 check on tech 2516
		// with the unit from UtilsCH_GetConvertingPriestUnit.
		if(UtilsCH_IsCivMatching(playerId, 6))
		{
			CreateTrigger("UtilsGT_OR_P" + playerId + "_Build_No_ConvertingPriest", true, true, false, 4, false, true);
			TriggerEffect_QuestVarSet((playerId == 1) ? "MainPlayer_Failed_RestrictConvertingPriest" : "CoopPlayer_Failed_RestrictConvertingPriest", 1);
			TriggerCondition_PlayerIsBuilding(playerId, "No_Spc_Seer", ">", 0);
			TriggerCondition_PlayerIsBuilding(playerId, "No_Spc_Bard", ">", 0);
		}
		else
		{
			CreateTrigger("UtilsGT_OR_P" + playerId + "_Build_No_ConvertingPriest");
			TriggerEffect_QuestVarSet((playerId == 1) ? "MainPlayer_Failed_RestrictConvertingPriest" : "CoopPlayer_Failed_RestrictConvertingPriest", 1);
			TriggerCondition_TechStatusEquals(playerId, 2516, m_TechStatusInactive);
			TriggerCondition_PlayerIsBuilding(playerId, UtilsCH_GetConvertingPriestUnit(playerId), ">", 0);
		}
		Info("ConvertingPriest Restriction Trigger built");
	}
	// ------------------- UTILS CORE END ------------------ //
}
