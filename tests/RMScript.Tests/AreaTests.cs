/*
 * Tests player areas, starting-unit groupings and objects taken from Game.ExternalObjects, each
 * starting from Setup.Script(). Private methods are run by name through Setup.Private. The tests
 * then read back what was recorded: the Calls lists of areas, object defs and groupings, the
 * Game.Placements list, and the quest-target dictionaries on RandomMap. The first test depends on
 * call order: CreatePlayerAreas must run before PlaceExternalObjects, so that the Player1 area and
 * its centre flag exist when the guards are placed.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class AreaTests
{
	[Fact]
	public void PlayerAreaIsPlacedAtCentreUnderItsOwnName()
	{
		RMScript script = Setup.Script();
		// Player 1 is made a computer and player 3 a human, so the first area, named Player1, goes
		// to player 3; area numbers follow the order in which human players are found, not their
		// player numbers.
		Game.Players[1].Human = false;
		Game.Players[3].Human = true;
		// The entry targets the area name Player1 rather than a player number, so it is placed
		// wherever that area's owner starts.
		Game.ExternalObjects.Add(new ExternalObject { Area = "Player1", Data = "Gr_Inf_Hoplite", Name = "guards", Count = 2 });

		// The number is the area size in tiles; the third test turns such a size into a fraction
		// with AreaTilesToFraction to check SetSize.
		Setup.Private(script, "CreatePlayerAreas", new Class("player areas"), 100);
		Setup.Private(script, "PlaceExternalObjects", null, 0f);

		Assert.Equal(3, RandomMap.FindArea("Player1").PlayerID);
		Assert.Equal(new[] { "Player1" }, RandomMap.mQuestTargetPlaceAtCenter.Keys);
		Placement guards = Game.Placements.Single();
		// CreatePlayerAreas registered Player1 for centre placement, so the guards get no Area and
		// take player 3's location instead.
		Assert.Null(guards.Area);
		Assert.Equal(Game.Players[3].XFraction, guards.XFraction);
		// Count 2 gives one placement holding two unit IDs.
		Assert.Equal(2, guards.UnitIds.Count);
	}

	[Fact]
	public void StartingUnitsGroupEveryPlayerAtTheirLocation()
	{
		RMScript script = Setup.Script();

		script.PlaceStartingUnits();
		script.PlaceStartingUnits("Custom_Start");

		// Each call adds one placement per player, in order 1 to 5, with no regard to who is
		// human; two calls therefore give the sequence twice, and every placement sits on its
		// player's start fractions.
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 1, 2, 3, 4, 5 }, Game.Placements.Select(p => p.Player));
		Assert.All(Game.Placements, p => Assert.Equal(new[] { Game.Players[p.Player].XFraction, Game.Players[p.Player].ZFraction }, new[] { p.XFraction, p.ZFraction }));
		Assert.Equal(new[] { "Shared_Start_Small", "Custom_Start" }, Game.Placements.Select(p => p.Item).Distinct());
		// Index 7 is the third entry of the second call, which is player 3; the grouping def name
		// ends in that player number.
		Assert.Equal("Player Grouping3", Game.Placements[7].Def);
		Assert.Equal(new[] { "SetGroupingPlaceOffMapOK(True)", "AddToClass(player Grouping)", "SetRotationType(M_90)", "SetRotateUnitOrientations(False)" },
			Game.FindObject<Grouping>("Player Grouping3").Calls);
	}

	[Fact]
	public void PlayerAreasSkipSpectatorsAndByDefaultComputerPlayers()
	{
		// Players 1 and 3 are the only humans who are not spectators; player 4 is human but a
		// spectator and gets no area.
		RMScript script = Setup.Script();
		Game.Players[3].Human = true;
		Game.Players[4].Human = true;
		Game.Players[4].Spectator = true;
		Class areas = new Class("player areas");

		Setup.Private(script, "CreatePlayerAreas", areas, 400);

		Assert.Equal(new[] { "Player1 1", "Player2 3" }, Game.Areas.Values.Select(a => a.Name + " " + a.PlayerID));
		float size = RandomMap.AreaTilesToFraction(400);
		// The call order shows the area being sized by fraction, joined to the class, kept to one
		// blob, tied to the owner's start location, marked as a quest area and then built.
		Assert.Equal(new[] { "SetAsPlayersArea(3)", "SetSize(" + size + ", " + size + ")", "AddToClass(player areas)", "SetCoherence(1)", "SetMinBlobs(1)",
			"SetMaxBlobs(1)", "SetToPlayerLoc(3)", "SetWarnFailure(False)", "SetQuest(True)", "Build()" }, RandomMap.FindArea("Player2").Calls);

		// A true fifth argument also records a SetTerrainType call for the city tile.
		Setup.Private(script, "CreatePlayerAreas", areas, 400, true);
		Assert.Contains("SetTerrainType(greek\\citytile01_df)", RandomMap.FindArea("Player1").Calls);

		// The areas are cleared so that the next call's results are compared on their own.
		Game.Areas.Clear();
		// A false sixth argument takes in computer players as well: players 1, 2, 3 and 5 get
		// areas, numbered in player order, while spectator 4 is still left out; with terrain off,
		// no SetTerrainType call is recorded.
		Setup.Private(script, "CreatePlayerAreas", areas, 400, false, false);
		Assert.Equal(new[] { "Player1 1", "Player2 2", "Player3 3", "Player4 5" }, Game.Areas.Values.Select(a => a.Name + " " + a.PlayerID));
		Assert.DoesNotContain(RandomMap.FindArea("Player4").Calls, c => c.StartsWith("SetTerrainType"));
	}

	[Fact]
	public void ExternalObjectsArePlacedInTheirAreaAndBadEntriesSkipped()
	{
		RMScript script = Setup.Script();
		Area north = new Area("North");
		north.SetLocation(0.2f, 0.8f);
		north.Build();
		// South gets no location, yet the centred placement expected for it below is (0.5, 0.5).
		new Area("South").Build();
		RandomMap.SetQuestTargetPlaceAtCenter("South", true);
		// Constraints filed under an area name turn up on defs placed in that area, as the towers
		// and camp calls below show.
		RandomMap.mQuestTargetConstraints["North"] = new List<Constraint> { new ClassDistanceConstraint("avoidRoad", new Class("road"), 6f) };
		// Of these ten entries, four are placed: towers and camp in North, centred moved to
		// North's location, and south centred in South. lost names no area, teamless has team -1,
		// dataless has no Data, none and nogroup ask for zero units, and odd has Type unit; none
		// of these is placed.
		Game.ExternalObjects.AddRange(new[]
		{
			new ExternalObject { Area = "North", Team = 1, Data = "Gr_Bldg_GuardTower", Name = "towers", Count = 2, UseQuestTargetIndicator = true },
			new ExternalObject { Area = "North", Team = 2, Data = "Groupings\\camp", Name = "camp", Type = "group", RotationType = GroupingRotationType.M_90, RotateUnitOrientations = true },
			new ExternalObject { Area = "North", Team = 0, Data = "Gr_Inf_Hoplite", Name = "centred", ForceToCenter = true },
			new ExternalObject { Area = "South", Team = 0, Data = "Gr_Inf_Toxotai", Name = "south" },
			new ExternalObject { Area = "Missing", Team = 0, Data = "Gr_Inf_Hoplite", Name = "lost" },
			new ExternalObject { Area = "North", Team = -1, Data = "Gr_Inf_Hoplite", Name = "teamless" },
			new ExternalObject { Area = "North", Team = 0, Data = "", Name = "dataless" },
			new ExternalObject { Area = "North", Team = 0, Data = "Gr_Inf_Hoplite", Name = "none", Count = 0 },
			new ExternalObject { Area = "North", Team = 0, Data = "Groupings\\camp", Name = "nogroup", Type = "group", Count = 0 },
			new ExternalObject { Area = "North", Team = 0, Data = "Gr_Inf_Hoplite", Name = "odd", Type = "unit" },
		});

		// The class comes back as AddToClass(quest) and the 4f as the last AddItem argument of the
		// towers def.
		object set = Setup.Private(script, "PlaceExternalObjects", new Class("quest"), 4f);

		// Team becomes the placement's Player, so towers go to 1, camp to 2 and the rest to 0; the
		// camp grouping yields one unit ID.
		Assert.Equal(new[] { "towers 1 North 2", "camp 2 North 1", "centred 0 (0.2, 0.8) 1", "south 0 (0.5, 0.5) 1" },
			Game.Placements.Select(p => p.Def + " " + p.Player + " " + (p.Area ?? "(" + p.XFraction + ", " + p.ZFraction + ")") + " " + p.UnitIds.Count));
		Assert.Equal(new[] { "SetQuestTargetIndicator(Effects\\GamePlay\\Highlight\\Highlight.xml)", "AddItem(Gr_Bldg_GuardTower, 1, 4)", "AddToClass(quest)",
			"AddConstraint(avoidRoad<road 6>)" }, Game.FindObject<ObjectDef>("towers").Calls);
		Assert.Equal(new[] { "SetGroupingPlaceOffMapOK(True)", "AddToClass(quest)", "SetRotationType(M_90)", "SetRotateUnitOrientations(True)", "AddConstraint(avoidRoad<road 6>)" },
			Game.FindObject<Grouping>("camp").Calls);
		// The returned set is read by field name; ObjectList and GroupingList are keyed by Name in
		// entry order and include the zero-count entries none and nogroup, but not odd.
		Assert.Equal(new[] { "towers", "centred", "south", "none" }, ((Dictionary<string, ObjectDef>)set.GetType().GetField("ObjectList").GetValue(set)).Keys);
		Assert.Equal(new[] { "camp", "nogroup" }, ((Dictionary<string, Grouping>)set.GetType().GetField("GroupingList").GetValue(set)).Keys);

		Game.Placements.Clear();
		// A second run with no class gives the same four placements, and the towers def found by
		// that name no longer carries the quest class.
		Setup.Private(script, "PlaceExternalObjects", null, 0f);
		Assert.Equal(4, Game.Placements.Count);
		Assert.DoesNotContain("AddToClass(quest)", Game.FindObject<ObjectDef>("towers").Calls);
	}
}
