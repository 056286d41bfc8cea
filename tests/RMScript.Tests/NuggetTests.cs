/*
 * Checks nugget placement through the static Game record. Each test starts a fresh game with
 * Setup.Script and sets Game.NuggetCount. It then calls the script's nugget generators and reads
 * back four things: Game.Placements, the calls recorded on each Nugget found by name, Game.Log and
 * Game.Triggers. Expected names such as Nugget0 follow the order of the generator calls, so
 * reordering the calls changes every expectation.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class NuggetTests
{
	private static string Nuggets()
	{
		// Space-joined Defs of the placements whose Def starts with "Nugget", in placement order,
		// so defender placements such as extraNuggetDefense0 are left out.
		return string.Join(" ", Game.Placements.Where(p => p.Def.StartsWith("Nugget")).Select(p => p.Def));
	}

	[Fact]
	public void NuggetsCountBySizeKeepTheirDistancesAndStopWhenIndicesRunOut()
	{
		RMScript script = Setup.Script();
		// The first assertion expects these four calls to place only Nugget0 through Nugget8, even
		// though ten indices are allowed.
		Game.NuggetCount = 10;
		Class players = new Class("players"), quests = new Class("quests"), cliffs = new Class("cliffs");
		// Passed to the overload that takes a list; Nugget4 is expected to carry this avoidWater
		// constraint instead of the all, quest and cliff avoidances.
		List<Constraint> extra = new List<Constraint> { new ClassDistanceConstraint("avoidWater", new Class("water"), 15f) };

		script.GenerateNuggets("large", players, quests, cliffs, false);
		script.GenerateNuggets("Medium", players, extra, false);
		script.GenerateNuggetsAwayFromPlayer("Small", players, quests, cliffs, false);
		script.GenerateNuggetsAwayFromPlayer("Medium", players, quests, cliffs, true);

		// Numbering runs on across calls, so every size and the away-from-player variants draw
		// from one shared index.
		Assert.Equal("Nugget0 Nugget1 Nugget2 Nugget3 Nugget4 Nugget5 Nugget6 Nugget7 Nugget8", Nuggets());
		Placement first = Game.Placements[0];
		// Nugget0 is owned by player 0 and centred at 0.5 by 0.5.
		Assert.Equal(new[] { 0f, 0.5f, 0.5f }, new[] { first.Player, first.XFraction, first.ZFraction });
		// Expected call order for a large nugget: distances 0 to 200, the nugget class, then
		// avoidances of players 60, all 5, nugget 30, quests 10 and cliffs 10.
		Assert.Equal(new[]
		{
			"SetMinDistance(0)", "SetMaxDistance(200)", "AddToClass(nugget)", "AddConstraint(avoidPlayer<players 60>)", "AddConstraint(avoidAll<All 5>)",
			"AddConstraint(avoidNugget<nugget 30>)", "AddConstraint(avoidQuest<quests 10>)", "AddConstraint(avoidCliff<cliffs 10>)",
		}, CallsOf(script, "Nugget0"));
		Assert.Equal(new[] { "AddConstraint(avoidPlayer<players 60>)", "AddConstraint(avoidNugget<nugget 30>)", "AddConstraint(avoidWater<water 15>)" },
			CallsOf(script, "Nugget4").Where(c => c.StartsWith("AddConstraint")));
		// Nugget7 comes from the away-from-player Medium call with true, and its player avoidance
		// is 120 instead of 60.
		Assert.Contains("AddConstraint(avoidPlayer<players 120>)", CallsOf(script, "Nugget7"));

		// Raising the count to 12 lets the next call continue at Nugget9 and end at Nugget11.
		Game.NuggetCount = 12;
		script.GenerateNuggetsAwayFromPlayer("Medium", players, quests, cliffs, false);

		Assert.EndsWith("Nugget8 Nugget9 Nugget10 Nugget11", Nuggets());
		// The away-from-player Medium call with false now expects a player distance of 180.
		Assert.Contains("AddConstraint(avoidPlayer<players 180>)", CallsOf(script, "Nugget9"));
	}

	private static List<string> CallsOf(RMScript script, string nugget)
	{
		// Looks the nugget up by name in the static game; the script argument is not used.
		return Game.FindObject<Nugget>(nugget).Calls;
	}

	[Fact]
	public void NuggetAtLocationIsPinnedAndAnInvalidOneIsOnlyLogged()
	{
		RMScript script = Setup.Script();
		// Only one index, so the second call below is expected to fail and just log.
		Game.NuggetCount = 1;

		// A pinned nugget is expected at exactly 0.25, 0.75 with max distance 0, joined to the
		// given class instead of nugget.
		script.GenerateNuggetAtLoc(new Class("treasure"), 0.25f, 0.75f);
		script.GenerateNuggetAtLoc(null, 0.5f, 0.5f);

		Placement nugget = Game.Placements.Single();
		Assert.Equal(new[] { 0.25f, 0.75f }, new[] { nugget.XFraction, nugget.ZFraction });
		Assert.Equal(new[] { "SetMinDistance(0)", "SetMaxDistance(0)", "AddToClass(treasure)" }, CallsOf(script, "Nugget0"));
		// The log names the rejected nugget nugget1, the index after the one already used.
		Assert.Contains("nuggetUtils: GenerateNuggetAtLoc: Could not place the invalid nugget1", Game.Log);
	}

	[Fact]
	public void LegendaryNuggetBringsItsDefendersAndStrengthensRaiderChiefsOnce()
	{
		RMScript script = Setup.Script();
		// Three indices for four calls, so the last call is expected to return false.
		Game.NuggetCount = 3;
		Class legendary = new Class("legendary");

		// An empty defender string yields a Nuggets\legendaryNuggetDefense placement for player 5
		// at 0.3, 0.6, and NuggetArea0 is built there with the custom constraint.
		Assert.True(script.placeLegendaryNugget(new List<Constraint> { new ClassDistanceConstraint("far", legendary, 50f) }, legendary, 0.3f, 0.6f, 0.01f, 0.02f, 5, "", false));
		// A negative x fraction leaves NuggetArea1 without SetLocation and Nugget1 at the centre;
		// no defender placement is expected for this call.
		Assert.True(script.placeLegendaryNugget(null, null, -1f, 0.6f, 0.01f, 0.02f, 5, "Nuggets\\guards", true));
		// A null defender string gives a defender placement whose Item prints empty.
		Assert.True(script.placeLegendaryNugget(null, null, 0.3f, 0.6f, 0.01f, 0.02f, 5, null, false));
		Assert.False(script.placeLegendaryNugget(null, null, 0.3f, 0.6f, 0.01f, 0.02f, 5, "", false));

		Assert.Equal(new[]
		{
			"extraNuggetDefense0 [Nuggets\\legendaryNuggetDefense] 5 0.3 0.6",
			"Nugget0 [Nugget0] 0 0.3 0.6",
			"Nugget1 [Nugget1] 0 0.5 0.5",
			"extraNuggetDefense2 [] 5 0.3 0.6",
			"Nugget2 [Nugget2] 0 0.3 0.6",
		}, Game.Placements.Select(p => p.Def + " [" + p.Item + "] " + p.Player + " " + p.XFraction + " " + p.ZFraction));
		Assert.Equal(new[] { "SetLocation(0.3, 0.6)", "SetSize(0.01, 0.02)", "SetCoherence(1)", "AddConstraint(far<legendary 50>)", "Build()" },
			RandomMap.FindArea("NuggetArea0").Calls);
		Assert.DoesNotContain("SetLocation", string.Concat(RandomMap.FindArea("NuggetArea1").Calls));
		Assert.Equal("AddToClass(legendary)", CallsOf(script, "Nugget0").Last());
		Assert.Contains("nuggetUtils: placeLegendaryNugget: Failed to place nugget 2 defenders!", Game.Log);
		Assert.Contains("nuggetUtils: placeLegendaryNugget: Nugget3 was invalid and could not be placed!", Game.Log);
		// Only two triggers appear, the health one and the DPS one for player 0.
		Assert.Equal(new[] { "UtilsCT_UNITHEALTH_1001", "UtilsCT_UNITDPS_P0_1002" }, Game.Triggers.Select(t => t.Name));
		// Player 0's Nugget_Npc_RaiderChief gets field 0 raised by 1200.
		Assert.Equal(new[] { "0 Nugget_Npc_RaiderChief 0 1200" }, Game.Triggers[0].Effects.Select(e => e.Params["PlayerID"] + " " + e.Params["ProtoUnit"] + " " + e.Params["Field"] + " " + e.Params["Delta"]));
		Assert.Equal(new[] { "45 2", "40 1", "41 1", "39 1" }, Game.Triggers[1].Effects.Select(e => e.Params["Field"] + " " + e.Params["Delta"]));

		// Calling again adds no trigger, so the strengthening happens once per game.
		script.makeNuggetsLegendary();
		Assert.Equal(2, Game.Triggers.Count);
	}
}
