/*
 * Builds capturable villages and the triggers that hand them over, plus the setup for node-capture
 * maps. A village is made in two stages. First UtilsCV_CreateCustomVillage places buildings for
 * one player and defenders for another in two new armies around a center. Then a trigger builder
 * places a center marker and creates per-player occupation flag triggers, plus one conquer trigger
 * per contender that converts the village once the defenders are gone.
 * UtilsCV_PlaceVillageWithCustomDelegate chains both stages using a layout delegate. The UtilsNC
 * methods share node-capture fields, and UtilsNC_SetUpPlayers must run before
 * UtilsNC_SetUpTrainingCamp, which walks the player list it fills.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	/// <summary>
	/// Hands back the two new army IDs through out parameters. Every entry is checked against the
	/// size from UtilsCV_GetVillageSize on each axis: if that were 20, an offset of (14, -14) is
	/// placed and (25, 0) is skipped with an Info message. Positions are center plus offset in
	/// meters, converted to map fractions. The indices in names and messages count skipped entries
	/// too.
	/// </summary>
	public void UtilsCV_CreateCustomVillage(UtilsCV_VillageSize size, Vector<float> center, int unitPlayerID, List<UtilsCV_ObjectLocationPair> unitsToKill, int villagePlayerID, List<UtilsCV_ObjectLocationPair> buildingsToConvert, out int unitArmyID, out int villageArmyID, bool buildAreas)
	{
		// m_CurrentVillageID keeps army, trigger and area names apart between villages; it is
		// incremented only at the very end.
		string villageLabel = "Village " + this.m_CurrentVillageID;
		villageArmyID = RandomMap.CreateArmy(villagePlayerID, villageLabel + " village army");
		unitArmyID = RandomMap.CreateArmy(unitPlayerID, villageLabel + " unit army");
		int villageSize = this.UtilsCV_GetVillageSize(size);
		for (int i = 0; i < buildingsToConvert.Count; i++)
		{
			UtilsCV_ObjectLocationPair building = buildingsToConvert[i];
			if (Math.Abs(building.LocationOffset.X) > villageSize || Math.Abs(building.LocationOffset.Z) > villageSize)
			{
				RandomMap.Info("Building " + i + " has an offset larger than the specified size and will not be placed.");
			}
			else
			{
				ObjectDef buildingDef = new ObjectDef(villageLabel + " Building " + i);
				buildingDef.AddItem(building.ObjectName, building.ObjectCount, building.ClusterDistance);
				buildingDef.SetMaxDistance(0f);
				buildingDef.SetMinDistance(0f);
				buildingDef.PlaceAtLoc(villagePlayerID, RandomMap.XMetersToFraction(center.X + building.LocationOffset.X), RandomMap.ZMetersToFraction(center.Z + building.LocationOffset.Z), 1);
				// Placed buildings join the village army, which the one-shot capture triggers
				// convert as a whole.
				RandomMap.AddUnitsToArmy(villagePlayerID, villageArmyID, buildingDef.mID);
			}
		}
		for (int j = 0; j < unitsToKill.Count; j++)
		{
			UtilsCV_ObjectLocationPair unit = unitsToKill[j];
			if (Math.Abs(unit.LocationOffset.X) > villageSize || Math.Abs(unit.LocationOffset.Z) > villageSize)
			{
				RandomMap.Info("Unit " + j + " has an offset larger than the specified size and will not be placed.");
			}
			else
			{
				ObjectDef unitDef = new ObjectDef(villageLabel + " Unit " + j);
				unitDef.AddItem(unit.ObjectName, unit.ObjectCount, unit.ClusterDistance);
				unitDef.SetMaxDistance(0f);
				unitDef.SetMinDistance(0f);
				unitDef.PlaceAtLoc(unitPlayerID, RandomMap.XMetersToFraction(center.X + unit.LocationOffset.X), RandomMap.ZMetersToFraction(center.Z + unit.LocationOffset.Z), 1);
				// Defenders join the unit army, whose death the conquer trigger waits for.
				RandomMap.AddUnitsToArmy(unitPlayerID, unitArmyID, unitDef.mID);
			}
		}
		string triggerLocationString = RandomMap.GetTriggerLocationString(center.X, center.Z);
		// Creating and switching to a new trigger makes the defend plan and Passive stance effects
		// below land in it.
		RandomMap.SwitchToTrigger(RandomMap.CreateTrigger(villageLabel + " Army Defend"));
		TriggerEffect_AICreateDefendPlan(unitPlayerID, unitArmyID, villageLabel + " Defend", triggerLocationString, villageSize, 5, villageSize);
		TriggerEffect_ArmySetStance(unitPlayerID, unitArmyID, "Passive");
		if (buildAreas)
		{
			Area area = new Area(villageLabel + " area");
			area.SetLocation(RandomMap.XMetersToFraction(center.X), RandomMap.ZMetersToFraction(center.Z));
			// Area size is half the village size in meters per axis; 20 gives 10 meters, converted
			// to fractions.
			area.SetSize(RandomMap.XMetersToFraction(villageSize / 2f), RandomMap.ZMetersToFraction(villageSize / 2f));
			area.SetCoherence(1f);
			area.SetWarnFailure(false);
			area.AddToClass(this.mClassVillages);
			area.Build();
		}
		this.m_CurrentVillageID++;
	}

	/// <summary>
	/// xLoc and zLoc are map fractions; they are converted back to meters only for the reveal
	/// location string.
	/// </summary>
	public void UtilsCV_CreateVillageTriggersFromArmyNames(string villageName, List<int> conquerers, int unitPlayerID, int villagePlayerID, int unitArmy, int villageArmy, float xLoc, float zLoc, UtilsCV_VillageDataSet data, bool coop, List<List<int>> teams, AdditionalTriggerEffectsHandler triggerFunc)
	{
		string triggerLocationString = RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(xLoc), RandomMap.ZFractionToMeters(zLoc));
		// With one conquerer, or coop with a single team, nobody can contest the village, so
		// occupation flags are neither created nor checked.
		bool singleContender = conquerers.Count == 1 || (coop && teams.Count == 1);
		ObjectDef centerDef = new ObjectDef(villageName + " center");
		// AIStart object placed for player 0 at the center; its unit ID anchors every area
		// condition below, with radius VillageSize * 1.25.
		centerDef.AddItem("AIStart", 1, 0f);
		centerDef.PlaceAtLoc(0, xLoc, zLoc, 1);
		int centerUnitID = centerDef.GetUnitPlaced(0);
		if (!singleContender)
		{
			// Each contender gets a pair of triggers that pass control back and forth. The active
			// False trigger sets the Occupy variable to 0 while the player has no units in the
			// radius and fires the True trigger. That one sets it to 1 once the player has at
			// least one unit there and fires the False trigger back.
			foreach (int playerID in conquerers)
			{
				string occupyVar = villageName + " Player " + playerID.ToString() + " Occupy";
				int falseTriggerID = RandomMap.CreateTrigger(occupyVar + " False");
				int trueTriggerID = RandomMap.CreateTrigger(occupyVar + " True");
				RandomMap.SwitchToTrigger(falseTriggerID);
				RandomMap.SetTriggerActive(true);
				TriggerCondition_UnitsInArea(centerUnitID, playerID, "Unit", data.VillageSize * 1.25f, "==", 0);
				TriggerEffect_QuestVarSet(occupyVar, 0);
				TriggerEffect_FireEvent(trueTriggerID);
				RandomMap.SwitchToTrigger(trueTriggerID);
				RandomMap.SetTriggerActive(false);
				TriggerCondition_UnitsInArea(centerUnitID, playerID, "Unit", data.VillageSize * 1.25f, ">=", 1);
				TriggerEffect_QuestVarSet(occupyVar, 1);
				TriggerEffect_FireEvent(falseTriggerID);
			}
		}
		// Shared by all contenders' conquer triggers; the first to fire sets it to 1, which blocks
		// the rest.
		string conqueredVar = villageName + " Conquered";
		foreach (int conquerer in conquerers)
		{
			string conquerTriggerName = villageName + " Player " + conquerer.ToString() + " Conquer";
			RandomMap.SwitchToTrigger(RandomMap.CreateTrigger(conquerTriggerName));
			RandomMap.SetTriggerPriority(3);
			// Conquest needs the defending army dead and no units of unitPlayerID left inside the
			// radius.
			TriggerCondition_ArmyIsDead(unitPlayerID, unitArmy);
			TriggerCondition_UnitsInArea(centerUnitID, unitPlayerID, "Unit", data.VillageSize * 1.25f, "==", 0);
			TriggerCondition_QuestVarCheck(conqueredVar, "==", 0);
			// When contested, the conquerer must occupy the center and every other contender must
			// be absent.
			if (!singleContender)
			{
				TriggerCondition_QuestVarCheck(villageName + " Player " + conquerer.ToString() + " Occupy", "==", 1);
				foreach (int otherPlayer in conquerers)
				{
					if (otherPlayer != conquerer)
					{
						TriggerCondition_QuestVarCheck(villageName + " Player " + otherPlayer.ToString() + " Occupy", "==", 0);
					}
				}
			}
			TriggerEffect_ArmyConvert(villagePlayerID, villageArmy, conquerer);
			TriggerEffect_QuestVarSet(conqueredVar, 1);
			// Resources are split by integer division across the conquerer's team, e.g. 100 food
			// for a team of 3 grants 33 each; without coop the conquerer gets the full amounts.
			if (coop)
			{
				foreach (List<int> team in teams)
				{
					if (team.Contains(conquerer))
					{
						int foodReward = data.GrantedFood / team.Count;
						int woodReward = data.GrantedWood / team.Count;
						int goldReward = data.GrantedGold / team.Count;
						int stoneReward = data.GrantedStone / team.Count;
						foreach (int member in team)
						{
							TriggerEffect_GrantResources(member, "food", foodReward);
							TriggerEffect_GrantResources(member, "wood", woodReward);
							TriggerEffect_GrantResources(member, "gold", goldReward);
							TriggerEffect_GrantResources(member, "stone", stoneReward);
						}
					}
				}
			}
			else
			{
				TriggerEffect_GrantResources(conquerer, "food", data.GrantedFood);
				TriggerEffect_GrantResources(conquerer, "wood", data.GrantedWood);
				TriggerEffect_GrantResources(conquerer, "gold", data.GrantedGold);
				TriggerEffect_GrantResources(conquerer, "stone", data.GrantedStone);
			}
			// When a non-human player takes the village, each human contender gets a
			// SpyglassRevealer at the center.
			if (!RandomMap.IsPlayerHuman(conquerer))
			{
				foreach (int viewer in conquerers)
				{
					if (RandomMap.IsPlayerHuman(viewer))
					{
						TriggerEffect_UnitCreate(viewer, "SpyglassRevealer", triggerLocationString);
					}
				}
			}
			// The conquer trigger is still the current one, so effects the handler adds go into
			// it.
			if (triggerFunc != null)
			{
				triggerFunc(conquerTriggerName, conquerer, coop, teams);
			}
		}
	}

	public void UtilsCV_CreateLoopingVillageTriggersFromArmyNames(string villageName, List<int> conquerers, int unitPlayerID, int villagePlayerID, int unitArmy, int villageUnitID, float xLoc, float zLoc, UtilsCV_VillageDataSet data, bool coop, List<List<int>> teams, AdditionalTriggerEffectsHandler triggerFunc, bool ignoreBuildingsForOccupation)
	{
		// Uses "Unit" as the capture unit, so a human conquerer needs any unit inside the radius.
		this.UtilsCV_CreateLoopingVillageTriggersFromArmyNames(villageName, conquerers, unitPlayerID, villagePlayerID, unitArmy, villageUnitID, xLoc, zLoc, data, coop, teams, triggerFunc, ignoreBuildingsForOccupation, "Unit");
	}

	/// <summary>
	/// Here the village is the single unit villageUnitID rather than an army, and the conquer
	/// triggers loop so the village can change hands again. A unitArmy of -1 drops the army-dead
	/// condition.
	/// </summary>
	public void UtilsCV_CreateLoopingVillageTriggersFromArmyNames(string villageName, List<int> conquerers, int unitPlayerID, int villagePlayerID, int unitArmy, int villageUnitID, float xLoc, float zLoc, UtilsCV_VillageDataSet data, bool coop, List<List<int>> teams, AdditionalTriggerEffectsHandler triggerFunc, bool ignoreBuildingsForOccupation, string specificCaptureUnit)
	{
		string triggerLocationString = RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(xLoc), RandomMap.ZFractionToMeters(zLoc));
		bool singleContender = conquerers.Count == 1 || (coop && teams.Count == 1);
		ObjectDef centerDef = new ObjectDef(villageName + " center");
		centerDef.AddItem("AIStart", 1, 0f);
		centerDef.PlaceAtLoc(0, xLoc, zLoc, 1);
		int centerUnitID = centerDef.GetUnitPlaced(0);
		if (!singleContender)
		{
			foreach (int playerID in conquerers)
			{
				string occupyVar = villageName + " Player " + playerID.ToString() + " Occupy";
				int falseTriggerID = RandomMap.CreateTrigger(occupyVar + " False");
				int trueTriggerID = RandomMap.CreateTrigger(occupyVar + " True");
				RandomMap.SwitchToTrigger(falseTriggerID);
				RandomMap.SetTriggerActive(true);
				RandomMap.SetTriggerPriority(4);
				TriggerCondition_UnitsInArea(centerUnitID, playerID, "Unit", data.VillageSize * 1.25f, "==", 0);
				// Unless ignoreBuildingsForOccupation is set, buildings count as presence. The
				// False trigger requires no units and no buildings. The True trigger is set to OR
				// with its Always condition removed, so one unit or one building is enough.
				if (!ignoreBuildingsForOccupation)
				{
					TriggerCondition_UnitsInArea(centerUnitID, playerID, "Building", data.VillageSize * 1.25f, "==", 0);
				}
				TriggerEffect_QuestVarSet(occupyVar, 0);
				TriggerEffect_FireEvent(trueTriggerID);
				RandomMap.SwitchToTrigger(trueTriggerID);
				RandomMap.SetTriggerActive(false);
				RandomMap.SetTriggerOr(true);
				RandomMap.SetTriggerPriority(4);
				RandomMap.RemoveTriggerCondition("Always");
				TriggerCondition_UnitsInArea(centerUnitID, playerID, "Unit", data.VillageSize * 1.25f, ">=", 1);
				if (!ignoreBuildingsForOccupation)
				{
					TriggerCondition_UnitsInArea(centerUnitID, playerID, "Building", data.VillageSize * 1.25f, ">=", 1);
				}
				TriggerEffect_QuestVarSet(occupyVar, 1);
				TriggerEffect_FireEvent(falseTriggerID);
			}
		}
		foreach (int playerID in conquerers)
		{
			// Per-player ownership flag; the variable name, spelled as here, must match the checks
			// and sets in the conquer triggers below.
			string convertedVar = villageName + " Player " + playerID.ToString() + " Coverted";
			int falseTriggerID = RandomMap.CreateTrigger(convertedVar + " False");
			int trueTriggerID = RandomMap.CreateTrigger(convertedVar + " True");
			RandomMap.SwitchToTrigger(falseTriggerID);
			RandomMap.SetTriggerActive(true);
			// The False trigger differs from the True one only by SetTriggerNot and the removed
			// Always condition, around the same UnitsOwned check; the pair sets the flag to 0 and
			// 1 in turn and fires each other.
			RandomMap.SetTriggerNot(true);
			RandomMap.SetTriggerPriority(4);
			RandomMap.RemoveTriggerCondition("Always");
			TriggerCondition_UnitsOwned(playerID, villageUnitID);
			TriggerEffect_QuestVarSet(convertedVar, 0);
			TriggerEffect_FireEvent(trueTriggerID);
			RandomMap.SwitchToTrigger(trueTriggerID);
			RandomMap.SetTriggerActive(false);
			RandomMap.SetTriggerPriority(4);
			TriggerCondition_UnitsOwned(playerID, villageUnitID);
			TriggerEffect_QuestVarSet(convertedVar, 1);
			TriggerEffect_FireEvent(falseTriggerID);
		}
		foreach (int conquerer in conquerers)
		{
			List<int> conquererTeam = null;
			if (coop)
			{
				// In coop the conquerer's team is looked up once; its first member stands in for
				// the whole team in the Coverted flag and as the new owner.
				conquererTeam = teams.Find((List<int> team) => team.Contains(conquerer));
			}
			string conquerTriggerName = villageName + " Player " + conquerer.ToString() + " Conquer";
			RandomMap.SwitchToTrigger(RandomMap.CreateTrigger(conquerTriggerName));
			RandomMap.SetTriggerLoop(true);
			RandomMap.SetTriggerPriority(4);
			if (unitArmy != -1)
			{
				TriggerCondition_ArmyIsDead(unitPlayerID, unitArmy);
			}
			// Only human conquerers must bring a specificCaptureUnit into the radius; a null or
			// empty name skips this check.
			if (!string.IsNullOrEmpty(specificCaptureUnit) && RandomMap.IsPlayerHuman(conquerer))
			{
				TriggerCondition_UnitsInArea(centerUnitID, conquerer, specificCaptureUnit, data.VillageSize * 1.25f, ">=", 1);
			}
			TriggerCondition_UnitsInArea(centerUnitID, unitPlayerID, "Unit", data.VillageSize * 1.25f, "==", 0);
			// The converted check keeps a player or team that already owns the village from firing
			// the looping conquest again.
			if (coop)
			{
				TriggerCondition_QuestVarCheck(villageName + " Player " + conquererTeam[0].ToString() + " Coverted", "==", 0);
			}
			else
			{
				TriggerCondition_QuestVarCheck(villageName + " Player " + conquerer.ToString() + " Coverted", "==", 0);
			}
			if (!singleContender)
			{
				TriggerCondition_QuestVarCheck(villageName + " Player " + conquerer.ToString() + " Occupy", "==", 1);
				foreach (int otherPlayer in conquerers)
				{
					if (otherPlayer != conquerer)
					{
						// In coop, teammates are not required to be absent.
						if (!coop || !conquererTeam.Contains(otherPlayer))
						{
							TriggerCondition_QuestVarCheck(villageName + " Player " + otherPlayer.ToString() + " Occupy", "==", 0);
						}
					}
				}
			}
			if (coop)
			{
				// Ownership goes to the team's first member: with team [4, 1, 3], a conquest by
				// player 1 converts the village to player 4.
				TriggerEffect_Convert(villageUnitID, conquererTeam[0]);
				TriggerEffect_QuestVarSet(villageName + " Player " + conquererTeam[0].ToString() + " Coverted", 1);
			}
			else
			{
				TriggerEffect_Convert(villageUnitID, conquerer);
				TriggerEffect_QuestVarSet(villageName + " Player " + conquerer.ToString() + " Coverted", 1);
			}
			// Reveal happens only when data.RevealWhenCaptured is set.
			if (!RandomMap.IsPlayerHuman(conquerer) && data.RevealWhenCaptured)
			{
				foreach (int viewer in conquerers)
				{
					if (RandomMap.IsPlayerHuman(viewer))
					{
						TriggerEffect_UnitCreate(viewer, "SpyglassRevealer", triggerLocationString);
					}
				}
			}
			if (triggerFunc != null)
			{
				triggerFunc(conquerTriggerName, conquerer, coop, teams);
			}
		}
	}

	/// <summary>
	/// Runs the layout delegate for the unit player, builds the village, then its one-shot
	/// triggers, passing the center converted from meters to fractions as the trigger builder
	/// expects.
	/// </summary>
	public void UtilsCV_PlaceVillageWithCustomDelegate(CustomVillageObjectListGetter unitsFunc, string villageName, UtilsCV_VillageSize size, Vector<float> center, int unitPlayerID, int villagePlayerID, List<int> conquerers, UtilsCV_VillageDataSet data, bool buildAreas, bool coop, List<List<int>> teams, AdditionalTriggerEffectsHandler triggerFunc)
	{
		List<UtilsCV_ObjectLocationPair> unitsToKill;
		List<UtilsCV_ObjectLocationPair> buildingsToConvert;
		unitsFunc(unitPlayerID, out unitsToKill, out buildingsToConvert);
		int unitArmyID;
		int villageArmyID;
		this.UtilsCV_CreateCustomVillage(size, center, unitPlayerID, unitsToKill, villagePlayerID, buildingsToConvert, out unitArmyID, out villageArmyID, buildAreas);
		this.UtilsCV_CreateVillageTriggersFromArmyNames(villageName, conquerers, unitPlayerID, villagePlayerID, unitArmyID, villageArmyID, RandomMap.XMetersToFraction(center.X), RandomMap.ZMetersToFraction(center.Z), data, coop, teams, triggerFunc);
	}

	/// <summary>
	/// Layout delegate: four watchtowers at the (±14, ±14) corners, three house entries (the last
	/// placing 2), two factories and two groups of 5 defenders at the center. The village size must
	/// be at least 15, since one house sits at -15, or UtilsCV_CreateCustomVillage skips pieces.
	/// </summary>
	public void UtilsCV_CustomInfantryRangedVillage(int playerID, out List<UtilsCV_ObjectLocationPair> unitArmy, out List<UtilsCV_ObjectLocationPair> buildingArmy)
	{
		buildingArmy = new List<UtilsCV_ObjectLocationPair>();
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetWatchtower(playerID), 14f, 14f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetWatchtower(playerID), -14f, 14f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetWatchtower(playerID), 14f, -14f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetWatchtower(playerID), -14f, -14f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetHouse(playerID), -14f, -2f, 1, 2f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetHouse(playerID), -8f, -15f, 1, 2f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetHouse(playerID), 2f, -14f, 2, 4f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetCivFactory_ARC01(playerID), 14f, 2f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetCivFactory_INF01(playerID), 2f, 14f, 1, 1f));
		unitArmy = new List<UtilsCV_ObjectLocationPair>();
		unitArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetCivUnitBuiltBy_ARC01(playerID, 2, 2), 0f, 0f, 5, 6f));
		unitArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetCivUnitBuiltBy_INF01(playerID, 2, 2), 0f, 0f, 5, 6f));
	}

	/// <summary>
	/// Same layout with a cavalry factory instead of the archery one; defenders are 3 cavalry-built
	/// and 6 infantry-built units.
	/// </summary>
	public void UtilsCV_CustomCavInfantryVillage(int playerID, out List<UtilsCV_ObjectLocationPair> unitArmy, out List<UtilsCV_ObjectLocationPair> buildingArmy)
	{
		buildingArmy = new List<UtilsCV_ObjectLocationPair>();
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetWatchtower(playerID), 14f, 14f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetWatchtower(playerID), -14f, 14f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetWatchtower(playerID), 14f, -14f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetWatchtower(playerID), -14f, -14f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetHouse(playerID), -14f, -2f, 1, 2f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetHouse(playerID), -8f, -15f, 1, 2f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetHouse(playerID), 2f, -14f, 2, 4f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetCivFactory_CAV01(playerID), 14f, 2f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetCivFactory_INF01(playerID), 2f, 14f, 1, 1f));
		unitArmy = new List<UtilsCV_ObjectLocationPair>();
		unitArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetCivUnitBuiltBy_CAV01(playerID, 2, 2), 0f, 0f, 3, 6f));
		unitArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetCivUnitBuiltBy_INF01(playerID, 2, 2), 0f, 0f, 6, 6f));
	}

	/// <summary>
	/// Same layout with archery and cavalry factories; defenders are 6 archery-built and 3
	/// cavalry-built units.
	/// </summary>
	public void UtilsCV_CustomRangedCavVillage(int playerID, out List<UtilsCV_ObjectLocationPair> unitArmy, out List<UtilsCV_ObjectLocationPair> buildingArmy)
	{
		buildingArmy = new List<UtilsCV_ObjectLocationPair>();
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetWatchtower(playerID), 14f, 14f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetWatchtower(playerID), -14f, 14f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetWatchtower(playerID), 14f, -14f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetWatchtower(playerID), -14f, -14f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetHouse(playerID), -14f, -2f, 1, 2f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetHouse(playerID), -8f, -15f, 1, 2f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetHouse(playerID), 2f, -14f, 2, 4f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetCivFactory_ARC01(playerID), 14f, 2f, 1, 1f));
		buildingArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetCivFactory_CAV01(playerID), 2f, 14f, 1, 1f));
		unitArmy = new List<UtilsCV_ObjectLocationPair>();
		unitArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetCivUnitBuiltBy_ARC01(playerID, 2, 2), 0f, 0f, 6, 6f));
		unitArmy.Add(new UtilsCV_ObjectLocationPair(this.UtilsCH_GetCivUnitBuiltBy_CAV01(playerID, 2, 2), 0f, 0f, 3, 6f));
	}

	/// <summary>
	/// Stores the QuestID variable, with -1 passed to VariableGet as its default. Places a marker
	/// for player 1 at x, z; flip mode picks AILandPoint2 instead of AILandPoint1.
	/// </summary>
	public void UtilsNC_Initialize(bool isFlipMode, float x, float z)
	{
		this.nodeCaptureCurrentQuestID = RandomMap.VariableGet("QuestID", -1);
		ObjectDef objectDef = new ObjectDef("SecondaryObjectiveViewer");
		objectDef.AddItem(isFlipMode ? "AILandPoint2" : "AILandPoint1", 1, 0f);
		objectDef.PlaceAtLoc(1, x, z, 1);
	}

	/// <summary>
	/// Fixed roster: players 1, 2 and 4, with 4 and 1 on one team and 2 alone; coop adds player 3
	/// to the first team. Player 5 is recorded as the neutral node owner.
	/// </summary>
	public void UtilsNC_SetUpPlayers(bool isCoop)
	{
		this.nodeCapturePlayers = new List<int>
		{
			1,
			2,
			4
		};
		this.nodeCaptureTeams = new List<List<int>>
		{
			new List<int>
			{
				4,
				1
			},
			new List<int>
			{
				2
			}
		};
		if (isCoop)
		{
			this.nodeCapturePlayers.Add(3);
			this.nodeCaptureTeams[0].Add(3);
		}
		this.neutralNodePlayer = 5;
		this.UtilsNC_SetUpGoldTrickleTriggers();
	}

	public void UtilsNC_SetNodeBuildings(string victoryNode, string resourceNode, int pointInterval, int pointsToWin)
	{
		this.nodeCaptureVictoryNodeBuilding = victoryNode;
		this.nodeCaptureResourceNodeBuilding = resourceNode;
		// Integer division by 5: 60 gives 12, and any interval under 5 gives 0.
		this.victoryPointInterval = pointInterval / 5;
		this.victoryPointsToWin = pointsToWin;
	}

	/// <summary>
	/// Zero or negative amounts create nothing. Player 1's trigger grants the gold on a 10 second
	/// timer condition; player 3 gets its own trigger only when human.
	/// </summary>
	public void UtilsNC_CreateGoldTrickle(int goldPerTen)
	{
		if (goldPerTen <= 0)
		{
			return;
		}
		CreateTrigger("Player1Trickle", true, false, true, 4, false, false);
		TriggerCondition_Timer(10f);
		TriggerEffect_GrantResources(1, "gold", goldPerTen);
		if (RandomMap.IsPlayerHuman(3))
		{
			CreateTrigger("Player3Trickle", true, false, true, 4, false, false);
			TriggerCondition_Timer(10f);
			TriggerEffect_GrantResources(3, "gold", goldPerTen);
		}
	}

	/// <summary>
	/// Skips player 4. Every other player has all units and civ techs forbidden. A setup trigger
	/// then sets age 2 and re-enables only the node capture units, with food, wood and stone costs
	/// at 0 and the gold cost taken from the dictionary.
	/// </summary>
	public void UtilsNC_SetUpTrainingCamp(bool humansAreEvil, bool isMapCoop)
	{
		foreach (int playerID in this.nodeCapturePlayers)
		{
			if (playerID != 4)
			{
				UtilsCH_ForbidAllUnits(playerID);
				UtilsCH_DisableAllCivTech(playerID);
				CreateTrigger("Player" + playerID.ToString() + "Setup", true, true);
				TriggerEffect_PlayerSetAge(playerID, 2);
				Dictionary<string, int> nodeCaptureUnits = UtilsCH_GetNodeCaptureUnits(playerID);
				foreach (string unitName in nodeCaptureUnits.Keys)
				{
					// NPC_MercenaryDefender is unlocked only for humans, but the stat changes
					// after this loop apply to it for every player.
					if (unitName != "NPC_MercenaryDefender" || RandomMap.IsPlayerHuman(playerID))
					{
						TriggerEffect_UnforbidAndEnableUnit(playerID, unitName);
						TriggerEffect_ModifyProtounit(playerID, unitName, ModifyProtoUnitFields.CostFood, 0f, "Assign");
						TriggerEffect_ModifyProtounit(playerID, unitName, ModifyProtoUnitFields.CostWood, 0f, "Assign");
						TriggerEffect_ModifyProtounit(playerID, unitName, ModifyProtoUnitFields.CostStone, 0f, "Assign");
						TriggerEffect_ModifyProtounit(playerID, unitName, ModifyProtoUnitFields.CostGold, nodeCaptureUnits[unitName], "Assign");
						// Train points scale to 0.5 for humans and 0.25 for AI.
						TriggerEffect_ModifyProtounit(playerID, unitName, ModifyProtoUnitFields.TrainPoints, RandomMap.IsPlayerHuman(playerID) ? 0.5f : 0.25f, "Percentage");
						// Units with NPC in the name keep their own build limit; the mercenary
						// defender and healer get theirs below.
						if (!unitName.Contains("NPC"))
						{
							TriggerEffect_ModifyProtounit(playerID, unitName, ModifyProtoUnitFields.BuildLimit, 15f, "Assign");
						}
					}
				}
				TriggerEffect_ModifyProtounit(playerID, "NPC_MercenaryDefender", ModifyProtoUnitFields.HandAttackHack, -5.2f);
				TriggerEffect_ModifyProtounit(playerID, "NPC_MercenaryDefender", ModifyProtoUnitFields.BuildLimit, 5f, "Assign");
				TriggerEffect_ModifyProtounit(playerID, "NPC_MercenaryDefender", ModifyProtoUnitFields.TrainPoints, 5f);
				TriggerEffect_ModifyProtounit(playerID, "NPC_MercenaryDefender", ModifyProtoUnitFields.Hitpoints, 122.5f);
				TriggerEffect_ModifyProtounit(playerID, "NPC_MercenaryDefender", ModifyProtoUnitFields.HandBonusVsBuilding, 1f, "Assign");
				TriggerEffect_UnforbidAndEnableUnit(playerID, "NPC_CityDefenseFactory");
				// Pop cap addition: 20 for a human in coop, 30 for a human otherwise, 200 for AI.
				TriggerEffect_ModifyProtounit(playerID, "NPC_CityDefenseFactory", ModifyProtoUnitFields.PopCapAddition, RandomMap.IsPlayerHuman(playerID) ? (isMapCoop ? 20 : 30) : 200);
				// A human with humansAreEvil false gets the good techs as obtainable, and an AI
				// with humansAreEvil true gets them active. Any other case, a human when humans
				// are evil or an AI when they are not, gets the evil techs as obtainable.
				if (RandomMap.IsPlayerHuman(playerID) && !humansAreEvil)
				{
					foreach (int tech in this.nodeCaptureGoodTechs)
					{
						TriggerEffect_SetTechStatus(playerID, tech, m_TechStatusObtainable);
					}
				}
				else if (!RandomMap.IsPlayerHuman(playerID) && humansAreEvil)
				{
					foreach (int tech in this.nodeCaptureGoodTechs)
					{
						TriggerEffect_SetTechStatus(playerID, tech, m_TechStatusActive);
					}
				}
				else
				{
					foreach (int tech in this.nodeCaptureEvilTechs)
					{
						TriggerEffect_SetTechStatus(playerID, tech, m_TechStatusObtainable);
					}
				}
				TriggerEffect_ModifyProtounit(playerID, "NPC_MercenaryHealer", ModifyProtoUnitFields.BuildLimit, 2f, "Assign");
			}
		}
		// Separate trigger changing NPC_CityDefenseVictory pierce attack with the BasePercentage
		// mode, for players 4 and 2 only.
		CreateTrigger("ModifyTowers", true, true);
		TriggerEffect_ModifyProtounit(4, "NPC_CityDefenseVictory", ModifyProtoUnitFields.RangedAttackPierce, 0.5f, "BasePercentage");
		TriggerEffect_ModifyProtounit(2, "NPC_CityDefenseVictory", ModifyProtoUnitFields.RangedAttackPierce, 0.5f, "BasePercentage");
	}
}
