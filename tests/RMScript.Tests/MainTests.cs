/*
 * Runs Program.Main with command-line style arguments and checks the scenario it builds: the
 * capture nodes and their per-player triggers, the coop extras, and the node-capture units that
 * Player1Setup unforbids. Node finds the single placement whose Def is a node name plus Building.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class MainTests
{
	private static readonly string[] Nodes =
	{
		"SouthEastResource", "NorthEastResource", "NorthWestResource", "SouthWestResource", "CenterResource",
		"EastVictory", "WestVictory", "CenterVictory", "NorthVictory", "SouthVictory",
	};

	// Runs the host as the engine would be run, with its printout thrown away.
	private static void Host(params string[] args)
	{
		TextWriter output = Console.Out;
		Console.SetOut(TextWriter.Null);
		try
		{
			// Main must return 0 for each run.
			Assert.Equal(0, Program.Main(args));
		}
		finally
		{
			Console.SetOut(output);
		}
	}

	private static Placement Node(string name)
	{
		return Game.Placements.Single(p => p.Def == name + "Building");
	}

	[Fact]
	public void SoloAndCoopFlipRunsBuildTheNodesForTheirPlayers()
	{
		// In the default run every node belongs to player 5 and has four triggers for each of
		// players 1, 2 and 4, but none for player 3.
		Host();

		Assert.Equal("B04\\B04_Arc4_Mode4A_Sparta", Game.Scenario);
		foreach (string node in Nodes)
		{
			Assert.Equal(5, Node(node).Player);
			foreach (int player in new[] { 1, 2, 4 })
			{
				foreach (string suffix in new[] { " Conquer", " Loop", " Neutral", " NeutralLoop" })
				{
					Setup.Trigger(node + " Player " + player + suffix);
				}
			}
			Assert.Null(Game.FindTrigger(node + " Player 3 Conquer"));
		}
		Assert.DoesNotContain(Game.Placements, p => p.Def == "Player3Hero" || p.Def == "Coop TC");
		Assert.Null(Game.FindTrigger("HeroMustSurviveCheck"));

		// With flip mode and humans 1 and 3, the seven nodes checked here go to player 2 while
		// EastVictory stays with 5. Player 3 gains conquer triggers, the coop hero and town
		// centre, and a survival check tied to QuestID 7.
		Host("isFlipMode=true", "isRepeatable=true", "humans=1,3", "QuestID=7");

		Assert.Equal(new[] { 2, 2, 2, 2, 2, 2, 2 }, Nodes.Skip(2).Where(n => n != "EastVictory").Select(n => Node(n).Player));
		Assert.Equal(5, Node("EastVictory").Player);
		foreach (string node in Nodes)
		{
			Setup.Trigger(node + " Player 3 Conquer");
		}
		Assert.Equal(new[] { 3, 3 }, Game.Placements.Where(p => p.Def == "Player3Hero" || p.Def == "Coop TC").Select(p => p.Player));
		Assert.Equal("7", Setup.Trigger("HeroMustSurviveCheck").Effects.Single().Params["QuestID"]);
	}

	[Fact]
	public void TrainingCampUnforbidsTheNodeCaptureUnitsThatItForbade()
	{
		Host("civs=Celtic");

		// The units forbidden for player 1 are intersected with those Player1Setup unforbids; the
		// overlap must be exactly the three Celtic node-capture units.
		string[] forbidden = Game.Triggers.Single(t => t.Name.StartsWith("UtilsCH_FORBIDUNITS_P1_")).Effects.Select(e => e.Params["ProtoUnit"]).ToArray();
		Assert.Equal(new[] { "Ce_Inf_LongSwordsman", "Ce_Arc_Slinger", "Ce_Cav_Horseman" },
			Setup.Trigger("Player1Setup").Effects.Where(e => e.Name == "Unforbid and Enable Unit").Select(e => e.Params["ProtoUnit"]).Intersect(forbidden));
	}
}
