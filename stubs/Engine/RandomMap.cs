// Stand-in for the game engine's RandomMap base class. It does not build a map: it answers the
// script's questions from the game set up in Game and writes what the script asks for (triggers,
// replacements, lighting, armies, log lines) into Game's record.
using System;
using System.Collections.Generic;
using System.Globalization;

public enum TechStatus
{
	Enabled = 2,
}

public class RandomMap
{
	public const string Test_IsEqualTo = "==";
	public const string Test_IsGreaterThan = ">";
	public const string Test_IsLessThan = "<";
	public const string Test_IsGreaterThanOrEqualTo = ">=";
	public const string Template_True = "true";
	public const string Template_False = "false";
	public const string Quest_Add = "+";
	public const string Quest_Subtract = "-";
	public const string Modify_Absolute = "Absolute";

	public static Dictionary<string, List<Constraint>> mQuestTargetConstraints = new Dictionary<string, List<Constraint>>();
	public static Dictionary<string, bool> mQuestTargetPlaceAtCenter = new Dictionary<string, bool>();

	public virtual void Main()
	{
	}

	//--------------------------------------------
	// Triggers
	//---------------------------------------------
	public static int CreateTrigger(string name)
	{
		Trigger trigger = new Trigger();
		trigger.Id = Game.Triggers.Count;
		trigger.Name = name;
		trigger.Conditions.Add(new TriggerItem { Name = "Always" });
		Game.Triggers.Add(trigger);
		Game.CurrentTrigger = trigger.Id;
		return trigger.Id;
	}

	public static void SwitchToTrigger(int triggerID)
	{
		Game.CurrentTrigger = triggerID;
	}

	private static Trigger Current
	{
		get { return Game.Triggers[Game.CurrentTrigger]; }
	}

	public static void SetTriggerActive(bool active)
	{
		Current.Active = active;
	}

	public static void SetTriggerRunImmediately(bool runImmediately)
	{
		Current.RunImmediately = runImmediately;
	}

	public static void SetTriggerLoop(bool loop)
	{
		Current.Loop = loop;
	}

	public static void SetTriggerPriority(int priority)
	{
		Current.Priority = priority;
	}

	public static void SetTriggerNot(bool isNot = true)
	{
		Current.Not = isNot;
	}

	public static void SetTriggerOr(bool isOr = true)
	{
		Current.Or = isOr;
	}

	public static void AddTriggerCondition(string name)
	{
		Current.Conditions.Add(new TriggerItem { Name = name });
	}

	public static void AddTriggerEffect(string name)
	{
		Current.Effects.Add(new TriggerItem { Name = name });
	}

	public static void RemoveTriggerCondition(string name)
	{
		Current.Conditions.RemoveAll(item => item.Name == name);
	}

	private static void SetParam(List<TriggerItem> items, string key, object value)
	{
		items[items.Count - 1].Params[key] = Game.Text(value);
	}

	public static void SetTriggerConditionParam(string key, string value, bool useVariable)
	{
		SetParam(Current.Conditions, key, value);
	}

	public static void SetTriggerConditionParamInt(string key, int value, bool useVariable)
	{
		SetParam(Current.Conditions, key, value);
	}

	public static void SetTriggerConditionParamFloat(string key, float value, bool useVariable)
	{
		SetParam(Current.Conditions, key, value);
	}

	public static void SetTriggerConditionParamUnit(string key, int unitID, bool useVariable)
	{
		SetParam(Current.Conditions, key, unitID);
	}

	public static void SetTriggerConditionParamArmy(string key, int playerID, int armyID, bool useVariable)
	{
		SetParam(Current.Conditions, key, playerID + ":" + armyID);
	}

	public static void SetTriggerEffectParam(string key, string value, bool useVariable)
	{
		SetParam(Current.Effects, key, value);
	}

	public static void SetTriggerEffectParamInt(string key, int value, bool useVariable)
	{
		SetParam(Current.Effects, key, value);
	}

	public static void SetTriggerEffectParamFloat(string key, float value, bool useVariable)
	{
		SetParam(Current.Effects, key, value);
	}

	public static void SetTriggerEffectParamUnit(string key, int unitID, bool useVariable)
	{
		SetParam(Current.Effects, key, unitID);
	}

	public static void SetTriggerEffectParamArmy(string key, int playerID, int armyID, bool useVariable)
	{
		SetParam(Current.Effects, key, playerID + ":" + armyID);
	}

	public static string GetTriggerLocationString(float xMeters, float zMeters)
	{
		return Game.Text(xMeters) + "," + Game.Text(zMeters);
	}

	//--------------------------------------------
	// Scenario variables
	//---------------------------------------------
	public static bool VariableGet(string name, bool defaultValue)
	{
		string text;
		bool value;
		return Game.Variables.TryGetValue(name, out text) && bool.TryParse(text, out value) ? value : defaultValue;
	}

	public static int VariableGet(string name, int defaultValue)
	{
		string text;
		int value;
		return Game.Variables.TryGetValue(name, out text) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
	}

	public static float VariableGet(string name, float defaultValue)
	{
		string text;
		float value;
		return Game.Variables.TryGetValue(name, out text) && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
	}

	public static string VariableGet(string name, string defaultValue)
	{
		string text;
		return Game.Variables.TryGetValue(name, out text) ? text : defaultValue;
	}

	//--------------------------------------------
	// Players
	//---------------------------------------------
	public int cNumberPlayers
	{
		get { return Game.Players.Count; }
	}

	public static int cNumberTeams
	{
		get
		{
			int teams = 0;
			foreach (Player player in Game.Players)
			{
				teams = Math.Max(teams, player.Team + 1);
			}
			return teams;
		}
	}

	public static bool IsPlayerHuman(int playerID)
	{
		return Game.Players[playerID].Human;
	}

	public static bool IsPlayerSpectator(int playerID)
	{
		return Game.Players[playerID].Spectator;
	}

	public static string GetPlayerCiv(int playerID)
	{
		return Game.Players[playerID].Civ;
	}

	public static int GetPlayerTeam(int playerID)
	{
		return Game.Players[playerID].Team;
	}

	public static float PlayerLocXFraction(int playerID)
	{
		return Game.Players[playerID].XFraction;
	}

	public static float PlayerLocZFraction(int playerID)
	{
		return Game.Players[playerID].ZFraction;
	}

	//--------------------------------------------
	// Map size and numbers
	//---------------------------------------------
	public static float XMetersToFraction(float meters)
	{
		return meters / Game.XMeters;
	}

	public static float ZMetersToFraction(float meters)
	{
		return meters / Game.ZMeters;
	}

	public static float XFractionToMeters(float fraction)
	{
		return fraction * Game.XMeters;
	}

	public static float ZFractionToMeters(float fraction)
	{
		return fraction * Game.ZMeters;
	}

	// A tile is one square metre, so the fraction is the share of the whole map's area.
	public static float AreaTilesToFraction(int tiles)
	{
		return tiles / (Game.XMeters * Game.ZMeters);
	}

	public static float DegreesToRadians(float degrees)
	{
		return degrees * (float)Math.PI / 180f;
	}

	public static int RandInt(int min, int max)
	{
		return Game.Random.Next(min, max + 1);
	}

	public static bool NoCaseCompare(string a, string b)
	{
		return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
	}

	//--------------------------------------------
	// External objects and quest targets
	//---------------------------------------------
	public static int cNumberExternalObjects
	{
		get { return Game.ExternalObjects.Count; }
	}

	public static string ExternObjGetArea(int index)
	{
		return Game.ExternalObjects[index].Area;
	}

	public static int ExternObjGetTeam(int index)
	{
		return Game.ExternalObjects[index].Team;
	}

	public static string ExternObjGetData(int index)
	{
		return Game.ExternalObjects[index].Data;
	}

	public static bool ExternObjGetForceToCenter(int index)
	{
		return Game.ExternalObjects[index].ForceToCenter;
	}

	public static string ExternObjGetType(int index)
	{
		return Game.ExternalObjects[index].Type;
	}

	public static string ExternObjGetName(int index)
	{
		return Game.ExternalObjects[index].Name;
	}

	public static int ExternObjGetCount(int index)
	{
		return Game.ExternalObjects[index].Count;
	}

	public static bool ExternObjGetUseQuestTargetIndicator(int index)
	{
		return Game.ExternalObjects[index].UseQuestTargetIndicator;
	}

	public static GroupingRotationType ExternObjGetGroupingRotationType(int index)
	{
		return Game.ExternalObjects[index].RotationType;
	}

	public static bool ExternObjGetGroupingRotateUnitOrientations(int index)
	{
		return Game.ExternalObjects[index].RotateUnitOrientations;
	}

	public static void SetQuestTargetPlaceAtCenter(string areaName, bool placeAtCenter)
	{
		mQuestTargetPlaceAtCenter[areaName] = placeAtCenter;
	}

	public static Area FindArea(string name)
	{
		Area area;
		return Game.Areas.TryGetValue(name, out area) ? area : null;
	}

	//--------------------------------------------
	// Armies and units
	//---------------------------------------------
	public static int CreateArmy(int playerID, string name)
	{
		Army army = new Army();
		army.Id = Game.Armies.Count;
		army.Player = playerID;
		army.Name = name;
		Game.Armies.Add(army);
		return army.Id;
	}

	public static void AddUnitsToArmy(int playerID, int armyID, int objectDefID)
	{
		ObjectDef def = (ObjectDef)Game.Objects.Find(o => o is ObjectDef && ((ObjectDef)o).mID == objectDefID);
		Game.Armies[armyID].UnitIds.AddRange(def.PlacedUnits);
	}

	public static void GetUnitPosition(int unitID, out float xMeters, out float zMeters)
	{
		float[] position = Game.UnitPositions[unitID];
		xMeters = position[0];
		zMeters = position[1];
	}

	//--------------------------------------------
	// Map settings and log
	//---------------------------------------------
	public static void AddObjectReplacement(string from, string to)
	{
		Game.ObjectReplacements.Add(new KeyValuePair<string, string>(from, to));
	}

	public static void AddCliffReplacement(string from, string to)
	{
		Game.CliffReplacements.Add(new KeyValuePair<string, string>(from, to));
	}

	public static void SetLightingSet(string name)
	{
		Game.LightingSets.Add(name);
	}

	public static void SetMapType(string name)
	{
		Game.MapType = name;
	}

	public static void SetStatusText(string text, float progress)
	{
		Game.StatusText = text;
	}

	public static void InitializeFromScenario(string scenario)
	{
		Game.Scenario = scenario;
	}

	public static void Info(string text)
	{
		Game.Log.Add(text);
	}
}
