// Does the engine's part for one run: sets up the stand-in's game from the command line, creates
// RMScript, calls Main() and prints what the stand-in recorded.
//
// Every name=value argument is a scenario variable, except these, which set up the game:
//   humans=1,3          human players (default 1)
//   civs=Greek,Persian  civilisation of players 1, 2, ... (default Greek)
//   seed=N              random seed (default 0)
//   mapX=M, mapZ=M      map size in metres (default 400 each)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

public static class Program
{
	/// <summary>
	/// Returns 2 at the first malformed argument, before any game setup; otherwise sets up the
	/// game, runs the script, prints the results and returns 0.
	/// </summary>
	public static int Main(string[] args)
	{
		Dictionary<string, string> options = new Dictionary<string, string>();
		foreach (string arg in args)
		{
			int equals = arg.IndexOf('=');
			// A zero index means an empty name, so "=5" is rejected just like an argument with no
			// '='.
			if (equals <= 0)
			{
				Console.Error.WriteLine("expected name=value, got: " + arg);
				return 2;
			}
			// Only the first '=' splits, so "a=b=c" gives name "a" and value "b=c", and a repeated
			// name keeps its last value.
			options[arg.Substring(0, equals)] = arg.Substring(equals + 1);
		}

		// Each Take removes its key, so seed, mapX and mapZ never reach the scenario variables
		// copied below.
		Game.Reset(Take(options, "seed", 0));
		Game.XMeters = Take(options, "mapX", Game.XMeters);
		Game.ZMeters = Take(options, "mapZ", Game.ZMeters);
		string humans;
		if (options.Remove("humans", out humans))
		{
			// int.Parse throws on a non-numeric entry. With "humans=1,3", players 1 and 3 become
			// human and every other player, index 0 included, is set to non-human.
			HashSet<int> ids = new HashSet<int>(humans.Split(',').Select(int.Parse));
			for (int i = 0; i < Game.Players.Count; i++)
			{
				Game.Players[i].Human = ids.Contains(i);
			}
		}
		string civs;
		if (options.Remove("civs", out civs))
		{
			string[] names = civs.Split(',');
			// Civ names start at player 1, so names[0] goes to player 1; names beyond the last
			// player are dropped, e.g. three players take only the first two names.
			for (int i = 0; i < names.Length && i + 1 < Game.Players.Count; i++)
			{
				Game.Players[i + 1].Civ = names[i];
			}
		}
		// Only names not removed above are left here.
		foreach (KeyValuePair<string, string> variable in options)
		{
			Game.Variables[variable.Key] = variable.Value;
		}

		new RMScript().Main();
		Print();
		return 0;
	}

	private static T Take<T>(Dictionary<string, string> options, string name, T defaultValue)
	{
		string text;
		// InvariantCulture makes "0.5" parse the same on every locale; an unparsable value throws
		// instead of falling back to the default.
		return options.Remove(name, out text) ? (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture) : defaultValue;
	}

	private static void Print()
	{
		Console.WriteLine("scenario: " + Game.Scenario);
		Console.WriteLine();
		Console.WriteLine("object replacements:");
		foreach (KeyValuePair<string, string> replacement in Game.ObjectReplacements)
		{
			Console.WriteLine("  " + replacement.Key + " -> " + replacement.Value);
		}
		foreach (KeyValuePair<string, string> replacement in Game.CliffReplacements)
		{
			Console.WriteLine("  cliff " + replacement.Key + " -> " + replacement.Value);
		}
		Console.WriteLine();
		Console.WriteLine("placements:");
		foreach (Placement placement in Game.Placements)
		{
			// A placement with an Area prints that area; otherwise it prints its X and Z
			// fractions.
			string where = placement.Area != null ? "area " + placement.Area : "(" + Game.Text(placement.XFraction) + ", " + Game.Text(placement.ZFraction) + ")";
			Console.WriteLine("  " + placement.Def + " [" + placement.Item + "] player " + placement.Player + " at " + where + " units " + string.Join(",", placement.UnitIds));
		}
		Console.WriteLine();
		Console.WriteLine("armies:");
		foreach (Army army in Game.Armies)
		{
			Console.WriteLine("  " + army.Id + " " + army.Name + " player " + army.Player + " units " + string.Join(",", army.UnitIds));
		}
		Console.WriteLine();
		Console.WriteLine("lighting: " + string.Join(", ", Game.LightingSets));
		Console.WriteLine("map type: " + Game.MapType);
		Console.WriteLine();
		Console.WriteLine("triggers:");
		foreach (Trigger trigger in Game.Triggers)
		{
			Console.WriteLine("  " + trigger.Id + " " + trigger.Name + " active=" + trigger.Active + " runImmediately=" + trigger.RunImmediately
				+ " loop=" + trigger.Loop + " priority=" + trigger.Priority + " not=" + trigger.Not + " or=" + trigger.Or);
			foreach (TriggerItem condition in trigger.Conditions)
			{
				Console.WriteLine("    if   " + Item(condition));
			}
			foreach (TriggerItem effect in trigger.Effects)
			{
				Console.WriteLine("    then " + Item(effect));
			}
		}
		Console.WriteLine();
		Console.WriteLine("log:");
		foreach (string line in Game.Log)
		{
			Console.WriteLine("  " + line);
		}
	}

	private static string Item(TriggerItem item)
	{
		// Formats an item as name(key: value, ...), with "name()" when there are no params.
		return item.Name + "(" + string.Join(", ", item.Params.Select(p => p.Key + ": " + p.Value)) + ")";
	}
}
