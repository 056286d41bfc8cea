/*
 * Builds scenario trigger effects and places conquerable villages on a random map. Each
 * TriggerEffect_ wrapper calls AddTriggerEffect with an effect name, then sets that effect's named
 * parameters, always passing false as the last argument. UtilsCV_GetVillageDataSet turns a village
 * type and size into building counts, unit counts, granted resources and one random resource type.
 * UtilsCV_PlaceVillage places towers, factories, houses, storehouses with resources and units from
 * that data, then switches to a new trigger and adds a defend-plan effect to it.
 * m_CurrentVillageID is shared by every placement: it prefixes all names for one village and is
 * raised only after that village is finished.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	public void TriggerEffect_PlayerSetAge(int playerID, int age)
	{
		AddTriggerEffect("Player : SetAge");
		SetTriggerEffectParamInt("Player", playerID, false);
		SetTriggerEffectParamInt("Age", age, false);
	}

	/// <summary>
	/// The army is passed as a player/army pair through SetTriggerEffectParamArmy, and strPos is a
	/// location string such as GetTriggerLocationString returns. UtilsCV_PlaceVillage passes an
	/// engage range of 1.5 × VillageSize, a frequency of 5 and a gather distance of VillageSize;
	/// for a Small village (15) that is 22.5 and 15.
	/// </summary>
	public void TriggerEffect_AICreateDefendPlan(int armyPlayerID, int armyID, string strPlanName, string strPos, float engageRange, int evaluationFrequency, float gatherDist)
	{
		AddTriggerEffect("AI Create Defend Plan");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		SetTriggerEffectParam("PlanName", strPlanName, false);
		SetTriggerEffectParam("Area", strPos, false);
		SetTriggerEffectParamFloat("EngageRange", engageRange, false);
		SetTriggerEffectParamInt("EvaluationFrequency", evaluationFrequency, false);
		SetTriggerEffectParamFloat("GatherDistance", gatherDist, false);
	}

	public void TriggerEffect_QuestVarEcho(string strQuestVar)
	{
		AddTriggerEffect("Quest Var Echo");
		SetTriggerEffectParam("QVName", strQuestVar, false);
	}

	/// <summary>
	/// strOp is passed as text under "Oper" and is not checked here, so it must already be in the
	/// form the effect expects.
	/// </summary>
	public void TriggerEffect_QuestVarModify(string strQuestVar, string strOp, int val)
	{
		AddTriggerEffect("Quest Var Modify");
		SetTriggerEffectParam("QVName", strQuestVar, false);
		SetTriggerEffectParam("Oper", strOp, false);
		SetTriggerEffectParamInt("Value", val, false);
	}

	public void TriggerEffect_QuestVarSet(string strQuestVar, int val)
	{
		AddTriggerEffect("Quest Var Set");
		SetTriggerEffectParam("QVName", strQuestVar, false);
		SetTriggerEffectParamInt("Value", val, false);
	}

	/// <summary>
	/// Fail and Complete take the same parameters and differ only in the effect name.
	/// </summary>
	public void TriggerEffect_QuestObjectiveFail(int questID, string strObjectiveName)
	{
		AddTriggerEffect("Quest Objective : Fail");
		SetTriggerEffectParamInt("QuestID", questID, false);
		SetTriggerEffectParam("ObjectiveName", strObjectiveName, false);
	}

	public void TriggerEffect_QuestObjectiveComplete(int questID, string strObjectiveName)
	{
		AddTriggerEffect("Quest Objective : Complete");
		SetTriggerEffectParamInt("QuestID", questID, false);
		SetTriggerEffectParam("ObjectiveName", strObjectiveName, false);
	}

	public void TriggerEffect_ForbidAndDisableUnit(int playerID, string strUnit)
	{
		AddTriggerEffect("Forbid and Disable Unit");
		SetTriggerEffectParamInt("PlayerID", playerID, false);
		SetTriggerEffectParam("ProtoUnit", strUnit, false);
	}

	public void TriggerEffect_ModifyUnit()
	{
	}

	/// <summary>
	/// Short overload that fills in "Absolute" as the relativity.
	/// </summary>
	public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta)
	{
		this.TriggerEffect_ModifyProtounit(playerID, strUnit, field, delta, "Absolute");
	}

	public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta, string strRelativity)
	{
		AddTriggerEffect("Modify ProtoUnit");
		SetTriggerEffectParamInt("PlayerID", playerID, false);
		SetTriggerEffectParam("ProtoUnit", strUnit, false);
		// The enum is cast to int, so the effect gets the numeric value of the
		// ModifyProtoUnitFields member.
		SetTriggerEffectParamInt("Field", (int)field, false);
		SetTriggerEffectParamFloat("Delta", delta, false);
		SetTriggerEffectParam("Relativity", strRelativity, false);
	}

	public void TriggerEffect_UnforbidAndEnableUnit(int playerID, string strUnit)
	{
		AddTriggerEffect("Unforbid and Enable Unit");
		SetTriggerEffectParamInt("PlayerID", playerID, false);
		SetTriggerEffectParam("ProtoUnit", strUnit, false);
	}

	public void TriggerEffect_SetPlayerDefeated(int playerID)
	{
		AddTriggerEffect("Set Player Defeated");
		SetTriggerEffectParamInt("Player", playerID, false);
	}

	public void TriggerEffect_PlayerDestroyAllUnits(int playerID)
	{
		AddTriggerEffect("Player Destroy All Units");
		SetTriggerEffectParamInt("Player", playerID, false);
	}

	public void TriggerEffect_PlayerDestroyAllBuildings(int playerID)
	{
		AddTriggerEffect("Player Destroy All Buildings");
		SetTriggerEffectParamInt("Player", playerID, false);
	}

	/// <summary>
	/// strFlashBool is passed as text rather than as a bool, as with every other strBool...
	/// parameter in these wrappers.
	/// </summary>
	public void TriggerEffect_FlareMinimap(int playerID, float duration, string strPos, string strFlashBool)
	{
		AddTriggerEffect("Flare Minimap");
		SetTriggerEffectParamInt("PlayerID", playerID, false);
		SetTriggerEffectParamFloat("Duration", duration, false);
		SetTriggerEffectParam("Position", strPos, false);
		SetTriggerEffectParam("Flash", strFlashBool, false);
	}

	public void TriggerEffect_FlashUI(string strName, int flashLimit, float colorR, float colorG, float colorB)
	{
		AddTriggerEffect("Flash UI");
		SetTriggerEffectParam("Name", strName, false);
		SetTriggerEffectParamInt("FlashLimit", flashLimit, false);
		SetTriggerEffectParamFloat("ColorR", colorR, false);
		SetTriggerEffectParamFloat("ColorG", colorG, false);
		SetTriggerEffectParamFloat("ColorB", colorB, false);
	}

	/// <summary>
	/// The timer's start and stop are passed as the ints "Start" and "Stop"; eventID is set as
	/// "Event", not "EventID" as in the Army Move and Fire Event wrappers.
	/// </summary>
	public void TriggerEffect_CounterAddTimer(string strName, int startTime, int endTime, string strMsg, int eventID)
	{
		AddTriggerEffect("Counter:Add Timer");
		SetTriggerEffectParam("Name", strName, false);
		SetTriggerEffectParamInt("Start", startTime, false);
		SetTriggerEffectParamInt("Stop", endTime, false);
		SetTriggerEffectParam("Msg", strMsg, false);
		SetTriggerEffectParamInt("Event", eventID, false);
	}

	public void TriggerEffect_SetLighting(string setName, float fadeTime)
	{
		AddTriggerEffect("Set Lighting");
		SetTriggerEffectParam("SetName", setName, false);
		SetTriggerEffectParamFloat("FadeTime", fadeTime, false);
	}

	public void TriggerEffect_ArmyBuildBuilding(int armyPlayerID, int armyID, string strUnit, string strPos)
	{
		AddTriggerEffect("Army Build Building");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		SetTriggerEffectParam("ProtoUnit", strUnit, false);
		SetTriggerEffectParam("DstPoint", strPos, false);
	}

	public void TriggerEffect_ArmyFlash(int armyPlayerID, int armyID, float duration)
	{
		AddTriggerEffect("Army Flash");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		SetTriggerEffectParamFloat("Duration", duration, false);
	}

	public void TriggerEffect_ArmyConvert(int armyPlayerID, int armyID, int playerIDConvert)
	{
		AddTriggerEffect("Army Convert");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		SetTriggerEffectParamInt("PlayerID", playerIDConvert, false);
	}

	/// <summary>
	/// Adds no event parameter; the overload below is the same but also sets "EventID".
	/// </summary>
	public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove)
	{
		AddTriggerEffect("Army Move");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		SetTriggerEffectParam("DstPoint", strDestPos, false);
		SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
	}

	public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove, int eventID)
	{
		AddTriggerEffect("Army Move");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		SetTriggerEffectParam("DstPoint", strDestPos, false);
		SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
		SetTriggerEffectParamInt("EventID", eventID, false);
	}

	/// <summary>
	/// Short overload that sets a heading of 0.
	/// </summary>
	public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, string strBoolClear)
	{
		this.TriggerEffect_ArmyDeploy(armyPlayerID, armyID, strUnit, strPos, count, 0, strBoolClear);
	}

	public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, int heading, string strBoolClear)
	{
		AddTriggerEffect("Army Deploy");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		SetTriggerEffectParam("ProtoName", strUnit, false);
		SetTriggerEffectParam("Location", strPos, false);
		SetTriggerEffectParamInt("Count", count, false);
		SetTriggerEffectParamInt("Heading", heading, false);
		SetTriggerEffectParam("Clear", strBoolClear, false);
	}

	public void TriggerEffect_ArmySetStance(int armyPlayerID, int armyID, string stanceStr)
	{
		AddTriggerEffect("Army Set Stance");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		SetTriggerEffectParam("Stance", stanceStr, false);
	}

	/// <summary>
	/// Same parameter layout as DiplomacyOneWay; only the effect name differs.
	/// </summary>
	public void TriggerEffect_Diplomacy(int player1ID, string strStatus, int player2ID)
	{
		AddTriggerEffect("Diplomacy");
		SetTriggerEffectParamInt("Player1", player1ID, false);
		SetTriggerEffectParam("Status", strStatus, false);
		SetTriggerEffectParamInt("Player2", player2ID, false);
	}

	public void TriggerEffect_DiplomacyOneWay(int player1ID, string strStatus, int player2ID)
	{
		AddTriggerEffect("Diplomacy One Way");
		SetTriggerEffectParamInt("Player1", player1ID, false);
		SetTriggerEffectParam("Status", strStatus, false);
		SetTriggerEffectParamInt("Player2", player2ID, false);
	}

	public void TriggerEffect_GrantResources(int playerID, string strResource, int amount)
	{
		AddTriggerEffect("Grant Resources");
		SetTriggerEffectParamInt("PlayerID", playerID, false);
		SetTriggerEffectParam("ResName", strResource, false);
		SetTriggerEffectParamInt("Amount", amount, false);
	}

	public void TriggerEffect_RevealerCreate(int playerID, string strRevealerName, string strPos, float distLOS, string strBoolBlackmapOnly)
	{
		AddTriggerEffect("Revealer : Create");
		SetTriggerEffectParamInt("PlayerID", playerID, false);
		SetTriggerEffectParam("RevealerName", strRevealerName, false);
		SetTriggerEffectParam("RevealerLoc", strPos, false);
		SetTriggerEffectParamFloat("RevealerLOS", distLOS, false);
		SetTriggerEffectParam("BlackmapOnly", strBoolBlackmapOnly, false);
	}

	public void TriggerEffect_RevealerSetActiveState(string strRevealerName, string strBool)
	{
		AddTriggerEffect("Revealer : Set Active State");
		SetTriggerEffectParam("RevealerName", strRevealerName, false);
		SetTriggerEffectParam("ActiveState", strBool, false);
	}

	public void TriggerEffect_AIFunc(int playerID, string strFuncName, int parameter)
	{
		AddTriggerEffect("AI Func");
		SetTriggerEffectParamInt("PlayerID", playerID, false);
		SetTriggerEffectParam("FnName", strFuncName, false);
		SetTriggerEffectParamInt("Parameter", parameter, false);
	}

	public void TriggerEffect_UnitCreateMulti(int playerID, string strUnit, string strPos, int count, int heading)
	{
		AddTriggerEffect("Unit Create Multi");
		SetTriggerEffectParamInt("PlayerID", playerID, false);
		SetTriggerEffectParam("ProtoName", strUnit, false);
		SetTriggerEffectParam("Location", strPos, false);
		SetTriggerEffectParamInt("Count", count, false);
		SetTriggerEffectParamInt("Heading", heading, false);
	}

	public void TriggerEffect_UnitCreate(int playerID, string strUnit, string strPos)
	{
		AddTriggerEffect("Unit Create");
		SetTriggerEffectParamInt("PlayerID", playerID, false);
		SetTriggerEffectParam("ProtoName", strUnit, false);
		SetTriggerEffectParam("Location", strPos, false);
	}

	/// <summary>
	/// statusToSet is passed as a raw int, so the caller must supply the number the effect expects.
	/// </summary>
	public void TriggerEffect_SetTechStatus(int playerID, int techID, int statusToSet)
	{
		AddTriggerEffect("Set Tech Status");
		SetTriggerEffectParamInt("PlayerID", playerID, false);
		SetTriggerEffectParamInt("TechID", techID, false);
		SetTriggerEffectParamInt("Status", statusToSet, false);
	}

	/// <summary>
	/// The triggerID argument is written to the "EventID" parameter.
	/// </summary>
	public void TriggerEffect_FireEvent(int triggerID)
	{
		AddTriggerEffect("Fire Event");
		SetTriggerEffectParamInt("EventID", triggerID, false);
	}

	public void TriggerEffect_RenderFogBlackMap(string boolShowFog, string boolShowBlackMap)
	{
		AddTriggerEffect("Render Fog/Black Map");
		SetTriggerEffectParam("Fog", boolShowFog, false);
		SetTriggerEffectParam("Black", boolShowBlackMap, false);
	}

	public void TriggerEffect_PlaySoundSet(string strSetName)
	{
		AddTriggerEffect("Play SoundSet");
		SetTriggerEffectParam("SetName", strSetName, false);
	}

	/// <summary>
	/// The unit is set through SetTriggerEffectParamUnit rather than as a plain int.
	/// </summary>
	public void TriggerEffect_AttachEffect(int unitID, string filename)
	{
		AddTriggerEffect("Attach Effect");
		SetTriggerEffectParamUnit("SrcObject", unitID, false);
		SetTriggerEffectParam("Filename", filename, false);
	}

	/// <summary>
	/// Maps a size to a radius in meters: Tiny 9, Small 15, Large 19, Huge 24. Any value without
	/// its own case falls into default and returns the Small radius of 15.
	/// </summary>
	public int UtilsCV_GetVillageSize(UtilsCV_VillageSize size)
	{
		switch (size)
		{
			case(UtilsCV_VillageSize.Tiny):
				return 9;
			case(UtilsCV_VillageSize.Small):
			default:
				return 15;
			case(UtilsCV_VillageSize.Large):
				return 19;
			case(UtilsCV_VillageSize.Huge):
				return 24;
		}
	}

	/// <summary>
	/// Builds the data for one village. The unit types come from the civ of playerID, and the
	/// counts come from the size. For example, Small Cavalry gives 1 factory, 4 houses, 200 food,
	/// wood and gold, 4 cavalry (6 − 2) and 4 archers.
	/// </summary>
	public UtilsCV_VillageDataSet UtilsCV_GetVillageDataSet(int playerID, UtilsCV_VillageType type, UtilsCV_VillageSize size)
	{
		UtilsCV_VillageDataSet dataSet = new UtilsCV_VillageDataSet();
		int unitQty = 0;
		int archerQty = 0;

		// Huge has no case here, so it falls into default and gets the Large counts, but its
		// VillageSize below is 24, not 19.
		switch (size)
		{
			case UtilsCV_VillageSize.Tiny:
				dataSet.FactoryCount = 0;
				unitQty = 4;
				archerQty = 2;
				dataSet.HouseCount = 1;
				dataSet.GrantedFood = 50;
				dataSet.GrantedWood = 50;
				dataSet.GrantedGold = 50;
				dataSet.GrantedStone = 0;
				break;

			case UtilsCV_VillageSize.Small:
				dataSet.FactoryCount = 1;
				unitQty = 6;
				archerQty = 4;
				dataSet.HouseCount = 4;
				dataSet.GrantedFood = 200;
				dataSet.GrantedWood = 200;
				dataSet.GrantedGold = 200;
				dataSet.GrantedStone = 0;
				break;

			case UtilsCV_VillageSize.Large:
			default:
				dataSet.FactoryCount = 2;
				unitQty = 10;
				archerQty = 8;
				dataSet.HouseCount = 6;
				dataSet.GrantedFood = 300;
				dataSet.GrantedWood = 300;
				dataSet.GrantedGold = 300;
				dataSet.GrantedStone = 0;
				break;
		}

		// The radius comes from the separate size mapping, not from the switch above.
		dataSet.VillageSize = UtilsCV_GetVillageSize(size);

		// unitQty and archerQty are the primary and secondary counts. In the Ranged case,
		// archerQty is applied to infantry.
		switch(type)
		{
			case UtilsCV_VillageType.Infantry:
				dataSet.FactoryName = UtilsCH_GetCivFactory_INF01(playerID);
				dataSet.Units[UtilsCH_GetCivUnitBuiltBy_INF01(playerID, 2, 2)] = unitQty;
				dataSet.Units[UtilsCH_GetCivUnitBuiltBy_ARC01(playerID, 2, 2)] = archerQty;
				break;

			case UtilsCV_VillageType.Ranged:
				dataSet.FactoryName = UtilsCH_GetCivFactory_ARC01(playerID);
				dataSet.Units[UtilsCH_GetCivUnitBuiltBy_ARC01(playerID, 2, 2)] = unitQty;
				dataSet.Units[UtilsCH_GetCivUnitBuiltBy_INF01(playerID, 1, 1)] = archerQty;
				break;
			case UtilsCV_VillageType.Cavalry:
				// Cavalry villages get two fewer primary units, e.g. Large 10 → 8 and Tiny 4 → 2.
				unitQty -= 2;
				dataSet.FactoryName = UtilsCH_GetCivFactory_CAV01(playerID);
				// Which builder arguments are used for the cavalry unit depends on the
				// UtilsCH_IsCivMatching check.
				if (UtilsCH_IsCivMatching(playerID, 2))
				{
					dataSet.Units[UtilsCH_GetCivUnitBuiltBy_CAV01(playerID, 3, 3)] = unitQty;
				}
				else
				{
					dataSet.Units[UtilsCH_GetCivUnitBuiltBy_CAV01(playerID, 2, 2)] = unitQty;
				}
				dataSet.Units[UtilsCH_GetCivUnitBuiltBy_ARC01(playerID, 2, 2)] = archerQty;
				break;
			case UtilsCV_VillageType.Econ:
				// A null FactoryName makes UtilsCV_PlaceVillage skip factory placement. Econ
				// villages add only villagers (archerQty is unused) and get 200 more stone, so
				// Small gives 200 stone.
				dataSet.FactoryName = null;
				dataSet.Units[UtilsCH_GetVillager(playerID)] = unitQty;
				dataSet.GrantedStone += 200;
				break;
			case UtilsCV_VillageType.Siege:
				dataSet.FactoryName = UtilsCH_GetCivFactory_SIE01(playerID);
				dataSet.Units[UtilsCH_GetCivUnitBuiltBy_INF01(playerID, 3, 3)] = unitQty;
				dataSet.Units[UtilsCH_GetCivUnitBuiltBy_ARC01(playerID, 2, 2)] = archerQty;
				break;
			case UtilsCV_VillageType.Priest:
				dataSet.FactoryName = UtilsCH_GetCivFactory_SPC01(playerID);
				dataSet.Units[UtilsCH_GetCivUnitBuiltBy_INF01(playerID, 3, 3)] = unitQty;
				dataSet.Units[UtilsCH_GetCivUnitBuiltBy_SPC01(playerID, 3, 3)] = archerQty;
				break;
		}

		// Exactly one resource entry is added. It is a random int cast to the resource enum, so
		// the possible values depend on RandInt's bounds and the enum's numbering.
		int resourceCount = RandomMap.RandInt(0, 3);
		dataSet.Resources.Add((UtilsCV_VillageDataSet.UtilsCV_VillageDataSetResourceTypes)resourceCount);
		return dataSet;
	}

	/// <summary>
	/// Convenience overload: builds the data from unitPlayerID's civ, with coop false and no teams,
	/// trigger handler or build area.
	/// </summary>
	public void UtilsCV_PlaceVillage(List<int> conquerers, int unitPlayerID, int villagePlayerID, float xLoc, float zLoc, UtilsCV_VillageType type, UtilsCV_VillageSize size)
	{
		UtilsCV_PlaceVillage(conquerers, unitPlayerID, villagePlayerID, xLoc, zLoc, UtilsCV_GetVillageDataSet(unitPlayerID, type, size), false, null, null, false);
	}

	/// <summary>
	/// Uses caller-supplied data; coop, teams, handler and build area get the same defaults as
	/// above.
	/// </summary>
	public void UtilsCV_PlaceVillage(List<int> conquerers, int unitPlayerID, int villagePlayerID, float xLoc, float zLoc, UtilsCV_VillageDataSet data)
	{
		UtilsCV_PlaceVillage(conquerers, unitPlayerID, villagePlayerID, xLoc, zLoc, data, false, null, null, false);
	}

	/// <summary>
	/// Like the first overload, but passes coop and teams through.
	/// </summary>
	public void UtilsCV_PlaceVillage(List<int> conquerers, int unitPlayerID, int villagePlayerID, float xLoc, float zLoc, UtilsCV_VillageType type, UtilsCV_VillageSize size, bool coop, List<List<int>> teams)
	{
		UtilsCV_PlaceVillage(conquerers, unitPlayerID, villagePlayerID, xLoc, zLoc, UtilsCV_GetVillageDataSet(unitPlayerID, type, size), coop, teams, null, false);
	}

	/// <summary>
	/// Also passes through the extra trigger-effects handler.
	/// </summary>
	public void UtilsCV_PlaceVillage(List<int> conquerers, int unitPlayerID, int villagePlayerID, float xLoc, float zLoc, UtilsCV_VillageType type, UtilsCV_VillageSize size, bool coop, List<List<int>> teams, AdditionalTriggerEffectsHandler triggerFunc)
	{
		UtilsCV_PlaceVillage(conquerers, unitPlayerID, villagePlayerID, xLoc, zLoc, UtilsCV_GetVillageDataSet(unitPlayerID, type, size), coop, teams, triggerFunc, false);
	}

	public void UtilsCV_PlaceVillage(List<int> conquerers, int unitPlayerID, int villagePlayerID, float xLoc, float zLoc, UtilsCV_VillageDataSet data, bool coop, List<List<int>> teams)
	{
		UtilsCV_PlaceVillage(conquerers, unitPlayerID, villagePlayerID, xLoc, zLoc, data, coop, teams, null, false);
	}

	/// <summary>
	/// Main placement routine. Buildings belong to villagePlayerID and collect in the village army.
	/// Units belong to unitPlayerID and collect in the unit army. Both armies, the data, coop,
	/// teams and triggerFunc are then passed to UtilsCV_CreateVillageTriggersFromArmyNames.
	/// </summary>
	public void UtilsCV_PlaceVillage(List<int> conquerers, int unitPlayerID, int villagePlayerID, float xLoc, float zLoc, UtilsCV_VillageDataSet data, bool coop, List<List<int>> teams, AdditionalTriggerEffectsHandler triggerFunc, bool buildArea)
	{
		// House and tower types follow unitPlayerID's civ even though the buildings are placed for
		// villagePlayerID; the storehouse below uses villagePlayerID's civ.
		string houseType = UtilsCH_GetHouse(unitPlayerID);
		string watchTowerType = UtilsCH_GetWatchtower(unitPlayerID);
		// xLoc and zLoc are map fractions, so the radius in meters is converted to a fraction
		// here. It is used for tower offsets and for the optional area size.
		float normalizedSize = RandomMap.XMetersToFraction(data.VillageSize);
		// The counter makes every class, constraint, object, army and trigger name for this
		// village distinct from earlier villages.
		string name = "Village " + m_CurrentVillageID;
		Class towerClass = new Class(name + " class towers");
		Class factoryClass = new Class(name + " class factories");
		Class houseClass = new Class(name + " class houses");
		// Spacing rules: 8 from towers, 10 from factories and 4 from houses. Factories avoid
		// towers, houses avoid factories and towers, and storehouses and their resources avoid all
		// three.
		Constraint avoidTower = new ClassDistanceConstraint(name + " avoid towers", towerClass, 8.0f);
		Constraint avoidFactories = new ClassDistanceConstraint(name + " avoid factories", factoryClass, 10.0f);
		Constraint avoidHouses = new ClassDistanceConstraint(name + " avoid houses", houseClass, 4.0f);
		// Two armies are kept: one owned by the village player for buildings and one owned by the
		// unit player for units.
		int villageArmy = RandomMap.CreateArmy(villagePlayerID, name + " village army");
		int unitArmy = RandomMap.CreateArmy(unitPlayerID, name + " unit army");

		if (data.PlaceWatchtowers)
		{
			ObjectDef watchTowerObj = new ObjectDef(name + " tower");
			watchTowerObj.AddItem(watchTowerType, 1, 1);
			watchTowerObj.SetMaxDistance(1);
			watchTowerObj.SetMinDistance(0);
			watchTowerObj.AddToClass(towerClass);

			// One tower goes at each corner of a square offset by ±normalizedSize on both axes
			// from the centre.
			watchTowerObj.PlaceAtLoc(villagePlayerID, xLoc + normalizedSize, zLoc + normalizedSize, 1);
			watchTowerObj.PlaceAtLoc(villagePlayerID, xLoc + normalizedSize, zLoc - normalizedSize, 1);
			watchTowerObj.PlaceAtLoc(villagePlayerID, xLoc - normalizedSize, zLoc + normalizedSize, 1);
			watchTowerObj.PlaceAtLoc(villagePlayerID, xLoc - normalizedSize, zLoc - normalizedSize, 1);
			RandomMap.AddUnitsToArmy(villagePlayerID, villageArmy, watchTowerObj.mID);
		}

		if (!string.IsNullOrEmpty(data.FactoryName))
		{
			ObjectDef factoryObj = new ObjectDef(name + " Factories");
			factoryObj.AddItem(data.FactoryName, 1, 0.0f);
			// Factories go in a ring between 90% and 100% of the radius, e.g. 13.5 to 15 for a
			// Small village. A Tiny village asks for FactoryCount 0 copies.
			factoryObj.SetMaxDistance(data.VillageSize);
			factoryObj.SetMinDistance(data.VillageSize * 0.9f);
			factoryObj.AddConstraint(avoidTower);
			factoryObj.AddToClass(factoryClass);

			factoryObj.PlaceAtLoc(villagePlayerID, xLoc, zLoc, data.FactoryCount);
			RandomMap.AddUnitsToArmy(villagePlayerID, villageArmy, factoryObj.mID);
		}

		// Guarded so no house object is made when the data asks for none.
		if (data.HouseCount > 0)
		{
			ObjectDef houseObj = new ObjectDef(name + " Houses");
			houseObj.AddItem(houseType, 1, 0.0f);
			houseObj.SetMaxDistance(data.VillageSize);
			houseObj.SetMinDistance(data.VillageSize * 0.9f);
			houseObj.AddConstraint(avoidFactories);
			houseObj.AddConstraint(avoidTower);
			houseObj.AddToClass(houseClass);

			houseObj.PlaceAtLoc(villagePlayerID, xLoc, zLoc, data.HouseCount);
			RandomMap.AddUnitsToArmy(villagePlayerID, villageArmy, houseObj.mID);
		}

		// One storehouse is placed per resource entry, just outside the building ring (VillageSize
		// to 1.1 × VillageSize), and it joins the village army.
		foreach (UtilsCV_VillageDataSet.UtilsCV_VillageDataSetResourceTypes resourceType in data.Resources)
		{
			ObjectDef storehouse = new ObjectDef(name + " Storehouse");
			storehouse.AddItem(UtilsCH_GetPlayerCivUnitBySuffix(villagePlayerID, "Bldg_Storehouse"), 1, 0.0f);
			storehouse.SetMaxDistance(data.VillageSize * 1.1f);
			storehouse.SetMinDistance(data.VillageSize);
			storehouse.AddConstraint(avoidFactories);
			storehouse.AddConstraint(avoidTower);
			storehouse.AddConstraint(avoidHouses);
			storehouse.PlaceAtLoc(villagePlayerID, xLoc, zLoc, 1);
			RandomMap.AddUnitsToArmy(villagePlayerID, villageArmy, storehouse.mID);
			// A result of -1 means the storehouse could not be placed, and its resource is then
			// skipped.
			if (storehouse.GetUnitPlaced(0) != -1)
			{
				ObjectDef resourceObj = new ObjectDef(name + " Resources");
				// A resource type with no case here adds no item to resourceObj.
				switch (resourceType)
				{
					case UtilsCV_VillageDataSet.UtilsCV_VillageDataSetResourceTypes.Berries:
						resourceObj.AddItem("BerryBush", 3, 2.0f);
						break;
					case UtilsCV_VillageDataSet.UtilsCV_VillageDataSetResourceTypes.GoldMine:
						resourceObj.AddItem("MineGold", 1, 0.0f);
						break;
					case UtilsCV_VillageDataSet.UtilsCV_VillageDataSetResourceTypes.StoneMine:
						resourceObj.AddItem("MineStone", 1, 0.0f);
						break;
					case UtilsCV_VillageDataSet.UtilsCV_VillageDataSetResourceTypes.Trees:
						resourceObj.AddItem(this.stragglerTreeType, 3, 3.0f);
						break;
				}

				// The -1 values are only starting values; GetUnitPosition overwrites them through
				// its out parameters.
				float unitX = -1;
				float unitZ = -1;

				// The storehouse position comes back in meters and is converted back to fractions
				// for PlaceAtLoc. The resources are placed 6 to 7 away from it under player 0.
				RandomMap.GetUnitPosition(storehouse.GetUnitPlaced(0), out unitX, out unitZ);
				resourceObj.SetMinDistance(6);
				resourceObj.SetMaxDistance(7);
				resourceObj.AddConstraint(avoidFactories);
				resourceObj.AddConstraint(avoidTower);
				resourceObj.AddConstraint(avoidHouses);
				resourceObj.PlaceAtLoc(0, RandomMap.XMetersToFraction(unitX), RandomMap.ZMetersToFraction(unitZ), 1);
			}
		}

		// All unit kinds share one object, clustered within half the radius, and it is placed once
		// at the village centre for unitPlayerID.
		ObjectDef unitObj = new ObjectDef(name + " Units");
		foreach (KeyValuePair<string, int> unitKV in data.Units)
		{
			unitObj.AddItem(unitKV.Key, unitKV.Value, data.VillageSize * 0.5f);
		}
		unitObj.SetMaxDistance(0);
		unitObj.SetMinDistance(0);
		unitObj.PlaceAtLoc(unitPlayerID, xLoc, zLoc, 1);
		RandomMap.AddUnitsToArmy(unitPlayerID, unitArmy, unitObj.mID);

		// The centre is turned from fractions into meters to build the location string for the
		// defend plan.
		string stringLoc = RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(xLoc), RandomMap.ZFractionToMeters(zLoc));
		// The new trigger is made current before the effect is added, so the defend plan is added
		// to this trigger.
		int defendTrigger = RandomMap.CreateTrigger(name + " Army Defend");
		RandomMap.SwitchToTrigger(defendTrigger);
		this.TriggerEffect_AICreateDefendPlan(unitPlayerID, unitArmy, name + " Defend", stringLoc, data.VillageSize * 1.5f, 5, data.VillageSize);

		// The remaining village triggers are created from the village name, the conquerers, both
		// armies, the data, coop, teams and triggerFunc.
		this.UtilsCV_CreateVillageTriggersFromArmyNames(name, conquerers, unitPlayerID, villagePlayerID, unitArmy, villageArmy, xLoc, zLoc, data, coop, teams, triggerFunc);

		// Only the full overload can request the area; the other overloads pass false. The area
		// covers normalizedSize in both dimensions with full coherence, and it joins
		// mClassVillages.
		if (buildArea)
		{
			Area buildingArea = new Area(name + " area");

			buildingArea.SetLocation(xLoc, zLoc);
			buildingArea.SetSize(normalizedSize, normalizedSize);
			buildingArea.SetCoherence(1.0f);
			buildingArea.SetWarnFailure(false);
			buildingArea.AddToClass(this.mClassVillages);

			buildingArea.Build();
		}
		// Raised last, so the next call gets a new name prefix.
		m_CurrentVillageID++;
	}
}
