// Stand-in for the game engine: the game a map script runs in (players, scenario variables,
// map size, external objects) and the record of everything the script asked the engine for.
// Whoever runs the script (the host program, a test) sets the game up, runs it and reads the record.
using System;
using System.Collections.Generic;
using System.Globalization;

public class Player
{
	public string Civ = "Greek";
	public int Team;
	public bool Human;
	public bool Spectator;
	public float XFraction = 0.5f;
	public float ZFraction = 0.5f;
}

// One externally defined entry, read by the ExternObjGet... calls with its index.
public class ExternalObject
{
	public string Area = "";
	public int Team;
	public string Data = "";
	public bool ForceToCenter;
	public string Type = "proto";
	public string Name = "";
	public int Count = 1;
	public bool UseQuestTargetIndicator;
	public GroupingRotationType RotationType;
	public bool RotateUnitOrientations;
}

public class TriggerItem
{
	public string Name;
	// Keys in the order they were first set, each value written as text.
	public Dictionary<string, string> Params = new Dictionary<string, string>();
}

public class Trigger
{
	public int Id;
	public string Name;
	public bool Active = true;
	public bool RunImmediately;
	public bool Loop;
	public int Priority;
	public bool Not;
	public bool Or;
	public List<TriggerItem> Conditions = new List<TriggerItem>();
	public List<TriggerItem> Effects = new List<TriggerItem>();
}

public class Placement
{
	public string Def;
	public string Item;
	public int Player;
	public float XFraction;
	public float ZFraction;
	public string Area;
	public List<int> UnitIds = new List<int>();
}

public class Army
{
	public int Id;
	public int Player;
	public string Name;
	public List<int> UnitIds = new List<int>();
}

public static class Game
{
	// Set-up
	public static float XMeters;
	public static float ZMeters;
	public static List<Player> Players;
	public static Dictionary<string, string> Variables;
	public static List<ExternalObject> ExternalObjects;
	public static int NuggetCount;
	public static Random Random;

	// Record
	public static string Scenario;
	public static string StatusText;
	public static string MapType;
	public static List<string> LightingSets;
	public static List<KeyValuePair<string, string>> ObjectReplacements;
	public static List<KeyValuePair<string, string>> CliffReplacements;
	public static List<Trigger> Triggers;
	public static int CurrentTrigger;
	public static List<Placement> Placements;
	public static List<Army> Armies;
	public static Dictionary<string, Area> Areas;
	public static List<MapObject> Objects;
	public static List<string> Log;

	internal static Dictionary<int, float[]> UnitPositions;
	internal static int NextObjectDefID;

	static Game()
	{
		Reset(0);
	}

	// The default game: players 1 to 5 of civ Greek, player 1 human, player 2 the enemy on team
	// 1, players 1, 3 and 4 on team 0 and player 5 on its own team; a 400 by 400 metre map.
	public static void Reset(int seed)
	{
		XMeters = 400f;
		ZMeters = 400f;
		Players = new List<Player>();
		int[] teams = { 0, 0, 1, 0, 0, 2 };
		for (int i = 0; i < teams.Length; i++)
		{
			Player player = new Player();
			player.Team = teams[i];
			player.Human = (i == 1);
			if (i > 0)
			{
				double angle = 2.0 * Math.PI * (i - 1) / (teams.Length - 1);
				player.XFraction = 0.5f + 0.35f * (float)Math.Cos(angle);
				player.ZFraction = 0.5f + 0.35f * (float)Math.Sin(angle);
			}
			Players.Add(player);
		}
		Variables = new Dictionary<string, string>();
		ExternalObjects = new List<ExternalObject>();
		NuggetCount = 0;
		Random = new Random(seed);

		Scenario = null;
		StatusText = null;
		MapType = null;
		LightingSets = new List<string>();
		ObjectReplacements = new List<KeyValuePair<string, string>>();
		CliffReplacements = new List<KeyValuePair<string, string>>();
		Triggers = new List<Trigger>();
		CurrentTrigger = -1;
		Placements = new List<Placement>();
		Armies = new List<Army>();
		Areas = new Dictionary<string, Area>();
		Log = new List<string>();
		Objects = new List<MapObject>();
		UnitPositions = new Dictionary<int, float[]>();
		NextObjectDefID = 0;
		RandomMap.mQuestTargetConstraints.Clear();
		RandomMap.mQuestTargetPlaceAtCenter.Clear();
	}

	public static Trigger FindTrigger(string name)
	{
		return Triggers.Find(t => t.Name == name);
	}

	// The last map object of that type and name that the script made.
	public static T FindObject<T>(string name) where T : MapObject
	{
		return (T)Objects.FindLast(o => o is T && o.Name == name);
	}

	public static string Text(object value)
	{
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	internal static int PlaceUnits(Placement placement, int unitCount)
	{
		for (int i = 0; i < unitCount; i++)
		{
			int unitID = UnitPositions.Count;
			UnitPositions[unitID] = new float[] { placement.XFraction * XMeters, placement.ZFraction * ZMeters };
			placement.UnitIds.Add(unitID);
		}
		Placements.Add(placement);
		return unitCount;
	}
}
