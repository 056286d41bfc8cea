/*
 * Sets up a node-capture match from triggers: starting heroes with respawn loops, resource nodes
 * that feed a capped gold trickle, victory nodes that build team scores, AI setup calls, and
 * object replacements. Most methods create triggers and then add conditions and effects, which go
 * to the trigger last created or switched to. Triggers share state only through named quest vars
 * such as PlayerNGoldTrickle and TeamNVictoryPoints. The node-placement methods also fill shared
 * fields such as nodeCaptureIDToIgnore, which UtilsNC_CreateAIFuncTrigger reads, so nodes must be
 * placed before that call.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	/// <summary>
	/// The loop index is used as the player ID, from 1 up to locations.Count. Each position in
	/// heroRespawnLocs must have an entry for the matching player, or the list access throws.
	/// </summary>
	public void UtilsNC_PlaceStartingUnits(List<Vector<float>> locations, List<Vector<float>> heroRespawnLocs, bool humansAreEvil, bool isRepeatable) {
		for (int index = 1; index <= locations.Count; index++) {
			string heroType = "";
			// The hero type depends on whether the player is human and whether humans are evil: it
			// is Hero01 when exactly one of these is false. For example, with humansAreEvil false,
			// human player 1 gets Hero01 and AI player 2 gets Hero02.
			if (IsPlayerHuman(index) && !humansAreEvil || !IsPlayerHuman(index) && humansAreEvil) {
				heroType = "NPC_NorthernHero01";
			} else {
				heroType = "NPC_NorthernHero02";
			}

			ObjectDef heroDef = new ObjectDef("Player" + index.ToString() + "Hero");
			heroDef.AddItem(heroType, 1);
			heroDef.PlaceAtLoc(index, heroRespawnLocs[index - 1].X, heroRespawnLocs[index - 1].Z, 1);
			int hero = heroDef.GetUnitPlaced(0);

			// The same name IDs are applied again in the respawn trigger below, so a redeployed
			// hero keeps the name set here.
			if (index == 3) {
				CreateTrigger("HeroRename");
				TriggerEffect_ChangeName(hero, humansAreEvil ? 67969 : 67970); // %F01979_SIRIUS : %F01979_ANARIUS
			} else if (index == 2 && isRepeatable && !humansAreEvil) {
				CreateTrigger("EnemyHeroRename");
				TriggerEffect_ChangeName(hero, 67969); // %F01979_SIRIUS
			}

			// Only player 1's hero is tied to the quest. The HERO_SURVIVES objective fails when
			// that hero dies, and only when a quest ID has been set.
			if (index == 1 && nodeCaptureCurrentQuestID != -1) {
				RandomMap.CreateTrigger("HeroMustSurviveCheck");
				TriggerCondition_IsDead(hero);
				TriggerEffect_QuestObjectiveFail(nodeCaptureCurrentQuestID, "HERO_SURVIVES");
			}

			string heroRespawnLoc = GetTriggerLocationString(XFractionToMeters(heroRespawnLocs[index - 1].X), ZFractionToMeters(heroRespawnLocs[index - 1].Z));

			// The two triggers form a loop. The check polls every 2 seconds for zero heroes of
			// this type and then fires the respawn. The respawn waits, deploys the hero army,
			// flares the minimap, and fires the check again.
			int heroRespawnCheckTrigger = CreateTrigger("HERORESPAWNCHECK" + index, true, false, false, 4);
			int heroRespawnTrigger = CreateTrigger("HERORESPAWN" + index, false, false, false, 4);

			SwitchToTrigger(heroRespawnCheckTrigger);

			TriggerCondition_Timer(2);
			TriggerCondition_PlayerUnitCount(index, heroType, Test_IsEqualTo, 0);
			TriggerEffect_FireEvent(heroRespawnTrigger);

			// The hero army holds the placed hero's definition, so ArmyDeploy in the respawn
			// trigger can bring back the same unit setup at the respawn location.
			int armyId = CreateArmy(index, "Hero Army" + index);
			AddUnitsToArmy(index, armyId, heroDef.mID);

			SwitchToTrigger(heroRespawnTrigger);

			// Human players wait 10 seconds to respawn and AI players wait 5.
			TriggerCondition_Timer(IsPlayerHuman(index) ? 10 : 5);

			TriggerEffect_ArmyDeploy(index, armyId, heroType, heroRespawnLoc, 1, Template_True);		// HEROES!

			if (index == 3) {
				TriggerEffect_ArmyChangeName(index, armyId, humansAreEvil ? 67969 : 67970);
			} else if (index == 2 && isRepeatable && !humansAreEvil) {
				TriggerEffect_ArmyChangeName(index, armyId, 67969);
			}

			TriggerEffect_FlareMinimap(index, 1, heroRespawnLoc, Template_False);						// Hero flair
			TriggerEffect_FireEvent(heroRespawnCheckTrigger);

			// In lots-of-resources mode the player gets no starting unit group, only a one-time
			// grant of 150 gold.
			if (!lotsOfResourcesMode) {
				Grouping startGroup = new Grouping("Units" + index.ToString(), "B04\\B04_Player" + index.ToString());
				startGroup.PlaceAtLoc(index, locations[index - 1].X, locations[index - 1].Z, 1);
			} else {
				CreateTrigger("LOTSOFRESOURCES" + index.ToString());
				TriggerEffect_GrantResources(index, "gold", 150);
			}

			// This anti-leash pair is built only for AI players. A wood count of exactly 1 acts as
			// the signal, and the effect spends that wood so the condition stops matching until it
			// is set again. The hero army is made invulnerable with +4 speed, and 5 seconds later
			// both changes are undone and the timer trigger is re-armed.
			if (!IsPlayerHuman(index)) {
				int antiLeashTimer   = CreateTrigger("AntiLeash" + index, true, false, false, 4);
				int leashBuffDisable = CreateTrigger("LeashBuffDisable" + index, false, false, false, 4);

				SwitchToTrigger(antiLeashTimer);

				TriggerCondition_PlayerResourceCount(index, "wood", Test_IsEqualTo, 1);
				TriggerEffect_GrantResources(index, "wood", -1);

				TriggerEffect_ArmyMakeInvulnerable(index, armyId, Template_True);
				TriggerEffect_ModifyProtounit(index, heroType, ModifyProtoUnitFields.Speed, 4, Modify_Absolute);

				TriggerEffect_FireEvent(leashBuffDisable);

				SwitchToTrigger(leashBuffDisable);

				TriggerCondition_Timer(5);

				TriggerEffect_ArmyMakeInvulnerable(index, armyId, Template_False);
				TriggerEffect_ModifyProtounit(index, heroType, ModifyProtoUnitFields.Speed, -4, Modify_Absolute);

				TriggerEffect_FireEvent(antiLeashTimer);
			}
		}

		// This trigger runs once after every player is set up, lifting the black map and revealing
		// it to all players.
		CreateTrigger("Reveal");
		TriggerEffect_RenderFogBlackMap(Template_True, Template_False);					// Lift Fog of War Black
		TriggerEffect_RevealMap();															// Reveal map for all players
	}


	public void ResourceNodeCaptured(string trigName, int playerID, bool coop, List<List<int>> teams) {
		for (int i = 0; i < teams.Count; i++) {
			teams[i].Exists((int id) => {
				return IsPlayerHuman(id);
			});
		}
	}

	/// <summary>
	/// The shorter overloads fill in defaults: rotation 0, aiIgnore false, and startingPlayerID -1,
	/// which means the neutral node player owns the node.
	/// </summary>
	public void UtilsNC_PlaceResourceNode(string name, float xLoc, float zLoc, string unit) {
		UtilsNC_PlaceResourceNode(name, xLoc, zLoc, unit, 0, false, -1);
	}

	public void UtilsNC_PlaceResourceNode(string name, float xLoc, float zLoc, string unit, float rotate) {
		UtilsNC_PlaceResourceNode(name, xLoc, zLoc, unit, rotate, false, -1);
	}

	public void UtilsNC_PlaceResourceNode(string name, float xLoc, float zLoc, string unit, float rotate, bool aiIgnore) {
		UtilsNC_PlaceResourceNode(name, xLoc, zLoc, unit, rotate, aiIgnore, -1);
	}

	/// <summary>
	/// Places a capturable resource building, records its ID, builds its looping capture logic with
	/// ResourceNodeCaptured as the callback, and adds per-team gold trickle triggers.
	/// </summary>
	public void UtilsNC_PlaceResourceNode(string name, float xLoc, float zLoc, string unit, float rotate, bool aiIgnore, int startingPlayerID) {
		ObjectDef building = new ObjectDef(name + "Building");
		building.AddItem(nodeCaptureResourceNodeBuilding, 1, 0);
		building.SetSpecificPlacementAngle(rotate);
		building.PlaceAtLoc(startingPlayerID == -1 ? this.neutralNodePlayer : startingPlayerID, xLoc, zLoc, 1);

		int buildingID = building.GetUnitPlaced(0);
		resourceNodeBuildingIDs.Add(buildingID);

		// Only one ID is stored. If several nodes are placed with aiIgnore, the last one wins, and
		// UtilsNC_CreateAIFuncTrigger passes it to the AI.
		if (aiIgnore) {
			this.nodeCaptureIDToIgnore = buildingID;
		}

		UtilsCV_VillageDataSet dataSet = new UtilsCV_VillageDataSet {
			VillageSize = nodeCaptureSize,
			RevealWhenCaptured = false // We do this ourselves
		};

		string loc = GetTriggerLocationString(XFractionToMeters(xLoc), ZFractionToMeters(zLoc));
		// currentNodeLoc is overwritten on each placement, so it holds the location of the most
		// recently placed node.
		currentNodeLoc = loc;

		UtilsNC_CreateLoopingNodeCapture(name, nodeCapturePlayers, neutralNodePlayer, buildingID, xLoc, zLoc, dataSet, nodeCaptureTeams, ResourceNodeCaptured, unit, startingPlayerID);

		CreateTrigger(name + "Invuln");
		TriggerEffect_UnitMakeInvulnerable(buildingID, Template_True);

		// Each node-capture player gets a revealer at the node, so every node stays visible to all
		// of them.
		for (int i = 0; i < nodeCapturePlayers.Count; i++) {
			TriggerEffect_UnitCreate(nodeCapturePlayers[i], "SpyglassRevealer", loc);
		}

		TriggerEffect_AttachEffect(buildingID, @"Effects\GamePlay\BuildHere\BuildHereTall.xml");

		// There is one repeating trigger per team. While the team's first listed player owns the
		// building, each tick adds resourceNodeGoldTrickle to every teammate's GoldTrickle var.
		// Ownership is tested only against index 0, so each team list must be non-empty.
		for (int i = 0; i < nodeCaptureTeams.Count; i++) {
			CreateTrigger(name + "GoldTrickle" + i, true, false, true, 4);

			TriggerCondition_UnitsOwned(nodeCaptureTeams[i][0], buildingID);
			// The tick is 7.5 seconds when player 3 is human and 5 seconds otherwise.
			TriggerCondition_Timer(IsPlayerHuman(3) ? 7.5f : 5);

			for (int j = 0; j < nodeCaptureTeams[i].Count; j++) {
				TriggerEffect_QuestVarModify("Player" + nodeCaptureTeams[i][j] + "GoldTrickle", Quest_Add, resourceNodeGoldTrickle);
			}
		}
	}

	/// <summary>
	/// Finds the index of the team containing the capturing player and adds victoryPointInterval to
	/// that team's VictoryPoints var. If no team contains the player, team 0 is credited; if
	/// several do, the last match wins.
	/// </summary>
	public void VictoryNodeCaptured(string trigName, int playerID, bool coop, List<List<int>> teams) {
		int team = 0;

		for (int i = 0; i < teams.Count; i++) {
			if (teams[i].Contains(playerID)) {
				team = i;
			}

			teams[i].Exists((int id) => {
				return IsPlayerHuman(id);
			});
		}

		TriggerEffect_QuestVarModify("Team" + (team + 1) + "VictoryPoints", Quest_Add, victoryPointInterval);
	}

	public void UtilsNC_PlaceVictoryNode(string name, float xLoc, float zLoc, string unit) {
		UtilsNC_PlaceVictoryNode(name, xLoc, zLoc, unit, 0, -1);
	}

	public void UtilsNC_PlaceVictoryNode(string name, float xLoc, float zLoc, string unit, float rotate) {
		UtilsNC_PlaceVictoryNode(name, xLoc, zLoc, unit, rotate, -1);
	}

	/// <summary>
	/// Works the same way as resource node placement, but with VictoryNodeCaptured as the capture
	/// callback. Each team holding the node gains 1 victory point every 5 seconds.
	/// </summary>
	public void UtilsNC_PlaceVictoryNode(string name, float xLoc, float zLoc, string unit, float rotate, int startingPlayerID) {
		ObjectDef building = new ObjectDef(name + "Building");
		building.AddItem(nodeCaptureVictoryNodeBuilding, 1, 0);
		building.SetSpecificPlacementAngle(rotate);
		building.PlaceAtLoc(startingPlayerID == -1 ? this.neutralNodePlayer : startingPlayerID, xLoc, zLoc, 1);

		int buildingID = building.GetUnitPlaced(0);
		victoryNodeBuildingIDs.Add(buildingID);

		UtilsCV_VillageDataSet dataSet = new UtilsCV_VillageDataSet {
			VillageSize = nodeCaptureSize,
			RevealWhenCaptured = false
		};

		string loc = GetTriggerLocationString(XFractionToMeters(xLoc), ZFractionToMeters(zLoc));
		currentNodeLoc = loc;

		UtilsNC_CreateLoopingNodeCapture(name, nodeCapturePlayers, neutralNodePlayer, buildingID, xLoc, zLoc, dataSet, nodeCaptureTeams, VictoryNodeCaptured, unit, startingPlayerID);

		CreateTrigger(name + "Invuln");
		TriggerEffect_UnitMakeInvulnerable(buildingID, Template_True);

		for (int i = 0; i < nodeCapturePlayers.Count; i++) {
			TriggerEffect_UnitCreate(nodeCapturePlayers[i], "SpyglassRevealer", loc);
		}

		TriggerEffect_AttachEffect(buildingID, @"Effects\GamePlay\BuildHere\BuildHereTall.xml");

		for (int i = 0; i < nodeCaptureTeams.Count; i++) {
			CreateTrigger(name + "VictoryManagement" + i, true, false, true, 4);
			
			TriggerCondition_UnitsOwned(nodeCaptureTeams[i][0], buildingID);
			TriggerCondition_Timer(5);
			
			TriggerEffect_QuestVarModify("Team" + (i + 1) + "VictoryPoints", Quest_Add, 1);
		}

		// This part applies only with an active quest. Once player 4 owns the node, a fail trigger
		// is armed. That trigger fails NO_TOWERS_LOST when the node returns to the neutral player.
		// NoTowersLostFail is shared by all victory nodes, so the objective fails at most once.
		if (nodeCaptureCurrentQuestID != -1) {
			int defendSecondaryFailTrigger = CreateTrigger(name + "SecondaryFail", false, false, false, 4);

			RandomMap.CreateTrigger(name + "SecondaryStart");

			TriggerCondition_UnitsOwned(4, buildingID);
			TriggerEffect_FireEvent(defendSecondaryFailTrigger);

			SwitchToTrigger(defendSecondaryFailTrigger);

			TriggerCondition_QuestVarCheck("NoTowersLostFail", Test_IsEqualTo, 0);
			TriggerCondition_UnitsOwned(neutralNodePlayer, buildingID);
			TriggerEffect_QuestObjectiveFail(nodeCaptureCurrentQuestID, "NO_TOWERS_LOST");
			TriggerEffect_QuestVarSet("NoTowersLostFail", 1);
		}
	}

	// The effect is capped at 300, if for some reason you need to modify this,
	// Go modify the neutral defense script too.
	public void UtilsNC_SetUpGoldTrickleTriggers() {
		// Handles players 1 to 3 only. Each firing turns one unit of a player's GoldTrickle var
		// into 1 gold while gold is below 300. Example: with trickle 3 at 298 gold, two firings
		// reach 300, and then the cap trigger sets the remaining 1 to 0, so the excess is dropped.
		for (int i = 1; i <= 3; i++) {
			CreateTrigger("Player" + i + "Gold", true, false, true, 4);

			TriggerCondition_QuestVarCheck("Player" + i + "GoldTrickle", Test_IsGreaterThan, 0);
			TriggerCondition_PlayerResourceCount(i, "gold", Test_IsLessThan, 300);
			TriggerEffect_GrantResources(i, "gold", 1);
			TriggerEffect_QuestVarModify("Player" + i + "GoldTrickle", Quest_Subtract, 1);

			CreateTrigger("Player" + i + "GoldCap", true, false, true, 4);

			TriggerCondition_PlayerResourceCount(i, "gold", Test_IsGreaterThanOrEqualTo, 300);
			TriggerEffect_QuestVarSet("Player" + i + "GoldTrickle", 0);
		}
	}

	/// <summary>
	/// Turns raw victory points into score, with one repeating trigger per team. Example: with
	/// interval 10 and 23 points, two firings leave 3 points, add 2 to Score, deploy two counter
	/// objects at the team location, and report two score increases to the AI. teamLocs is indexed
	/// by team and must cover every team.
	/// </summary>
	public void UtilsNC_SetUpVictoryPointTriggers(List<Vector<float>> teamLocs) {
		for (int i = 0; i < nodeCaptureTeams.Count; i++) {
			int player = nodeCaptureTeams[i][0];
			string teamNum = "Team" + (i + 1);

			int victoryArmyID = CreateArmy(player, teamNum + "VictoryArmy");

			CreateTrigger(teamNum + "SpawnPoints", true, false, true, 4);
			TriggerCondition_QuestVarCheck(teamNum + "VictoryPoints", Test_IsGreaterThanOrEqualTo, victoryPointInterval);
			TriggerEffect_ArmyDeploy(player, victoryArmyID, "Qst_CounterObject", GetTriggerLocationString(XFractionToMeters(teamLocs[i].X), ZFractionToMeters(teamLocs[i].Z)), 1, Template_False);
			TriggerEffect_QuestVarModify(teamNum + "VictoryPoints", Quest_Subtract, victoryPointInterval);
			// The AI receives increaseAIScore for teams whose first player is on game team 1, and
			// increaseHumanScore for all others.
			TriggerEffect_AIFunc(2, GetPlayerTeam(player) == 1 ? "increaseAIScore" : "increaseHumanScore", -1);
			TriggerEffect_QuestVarModify(teamNum + "Score", Quest_Add, 1);

			// Once Score reaches victoryPointsToWin, this trigger sets the team's Won var to 1.
			CreateTrigger(teamNum + "WinCheck", true, false, false, 4);

			TriggerCondition_QuestVarCheck(teamNum + "Score", Test_IsGreaterThanOrEqualTo, victoryPointsToWin);
			TriggerEffect_QuestVarSet(teamNum + "Won", 1);
		}
	}

	// Creates the trigger responsible for sending information to the underlying aiFunc system.
	// The passed in unit schedule is emptied by this function.
	public int UtilsNC_CreateAIFuncTrigger(List<int> unitSchedule, bool flipMode) {
		// The AI calls must follow this order: the schedule is sized first, then filled, then the
		// settings are sent, and createUnitMaintainPlan comes last.
		int aiFuncTrigger = CreateTrigger("AIFUNK", true, true);

		int maxArraySize = unitSchedule.Count;

		TriggerEffect_AIFunc(2, "initializeUnitSchedule", maxArraySize);

		// Each pass picks a random remaining entry, sends it, and removes it, so every entry is
		// sent exactly once in shuffled order. For example, [5, 7, 9] might go out as 7, 5, 9. An
		// empty list sends a size of 0 and no entries.
		for (int i = 0; i < maxArraySize; i++) {
			int indexToPop = RandInt(0, unitSchedule.Count - 1);

			TriggerEffect_AIFunc(2, "addUnitToSchedule", unitSchedule[indexToPop]);
			unitSchedule.RemoveAt(indexToPop);
		}

		if (IsPlayerHuman(3)) {
			TriggerEffect_AIFunc(2, "activateCoopStuff", -1);
		}

		TriggerEffect_AIFunc(2, "setFlipMode", flipMode ? 1 : 0);
		TriggerEffect_AIFunc(2, "setPointsToWin", victoryPointsToWin);
		// This sends whatever node ID was stored by an aiIgnore placement before this call.
		TriggerEffect_AIFunc(2, "setNodeIDToIgnore", nodeCaptureIDToIgnore);

		TriggerEffect_AIFunc(2, "createUnitMaintainPlan", -1);

		return aiFuncTrigger;
	}

	/// <summary>
	/// Maps placeholder object names in the map's object sets to civ-specific buildings and units.
	/// Player 1 is always mapped, player 2's units are always mapped, and player 3's objects are
	/// mapped only when player 3 is human.
	/// </summary>
	public void UtilsNC_SetUpAddObjectReplacements() {
		string p01Prefix = Core_GetCivPrefix(GetPlayerCiv(1));

		AddObjectReplacement("Eg_Bldg_GuardTower", UtilsCH_GetGuardtower(1));
		AddObjectReplacement("Eg_Bldg_LookoutTower", UtilsCH_GetWatchtower(1));

		// When the civ matches index 0, the plain wall names are used. Otherwise the names get the
		// civ prefix.
		if (UtilsCH_IsCivMatching(1, 0)) {
			AddObjectReplacement("Eg_WallStraight2", "WallStraight2");
			AddObjectReplacement("Eg_WallStraight5", "WallStraight5");
			AddObjectReplacement("Eg_WallConnector", "WallConnector");
		} else {
			AddObjectReplacement("Eg_WallStraight2", p01Prefix + "WallStraight2");
			AddObjectReplacement("Eg_WallStraight5", p01Prefix + "WallStraight5");
			AddObjectReplacement("Eg_WallConnector", p01Prefix + "WallConnector");
		}



		if (IsPlayerHuman(3)) {
			string p03Prefix = Core_GetCivPrefix(GetPlayerCiv(3));

			AddObjectReplacement("Pe_Bldg_GuardTower", UtilsCH_GetGuardtower(3));
			AddObjectReplacement("Pe_Bldg_LookoutTower", UtilsCH_GetWatchtower(3));

			AddObjectReplacement("Pe_Bldg_Storehouse", "Van_Cap_FlagPole");

			if (UtilsCH_IsCivMatching(3, 0)) {
				AddObjectReplacement("Pe_WallStraight2", "WallStraight2");
				AddObjectReplacement("Pe_WallStraight5", "WallStraight5");
				AddObjectReplacement("Pe_WallConnector", "WallConnector");
			} else {
				AddObjectReplacement("Pe_WallStraight2", p03Prefix + "WallStraight2");
				AddObjectReplacement("Pe_WallStraight5", p03Prefix + "WallStraight5");
				AddObjectReplacement("Pe_WallConnector", p03Prefix + "WallConnector");
			}
		} else {
			AddObjectReplacement("Pe_Bldg_LookoutTower", "");
			AddObjectReplacement("Pe_Bldg_GuardTower", "");
			AddObjectReplacement("Pe_WallStraight2", "");
			AddObjectReplacement("Pe_WallStraight5", "");
			AddObjectReplacement("Pe_WallConnector", "");
			AddObjectReplacement("Pe_Bldg_Storehouse", "");
		}

		{
			// Replace Greek units with custom units
			List<string> p01Units = Core_GetListOfNodeCaptureUnits(1);

			AddObjectReplacement("Gr_Inf_Hypaspist", p01Units[0]);
			AddObjectReplacement("Gr_Arc_Peltast", p01Units[1]);
			AddObjectReplacement("Gr_Cav_Podromos", p01Units[2]);

			AddObjectReplacement("Gr_Inf_Hoplite", "");
		}

		{
			List<string> p02Units = Core_GetListOfNodeCaptureUnits(2);

			AddObjectReplacement("Pe_Inf_Immortal", p02Units[0]);
			AddObjectReplacement("Pe_Arc_Takabara", p02Units[1]);
			AddObjectReplacement("Pe_Cav_Cataphract", p02Units[2]);

			AddObjectReplacement("Pe_Spc_Magus", "");
		}

		if (IsPlayerHuman(3)) {
			List<string> p03Units = Core_GetListOfNodeCaptureUnits(3);

			AddObjectReplacement("Ba_Inf_RoyalGuard", p03Units[0]);
			AddObjectReplacement("Ba_Arc_Bowman", p03Units[1]);
			AddObjectReplacement("Ba_Arc_MountedArcher", p03Units[2]);

			AddObjectReplacement("Ba_Inf_Sapper", "");
		}
	}

	/// <summary>
	/// Copies the keys of the player's unit dictionary into a list in enumeration order. The int
	/// values are dropped.
	/// </summary>
	public List<string> Core_GetListOfNodeCaptureUnits(int playerID) {
		Dictionary<string, int> unitDict = UtilsCH_GetNodeCaptureUnits(playerID);
		List<string> unitList = new List<string>();

		foreach (string unit in unitDict.Keys) {
			unitList.Add(unit);
		}

		return unitList;
	}
}
