/*
 * Tests hunting areas, which build a main area, place a herd in it and dress it with trees and,
 * for Greek floors, a bush or rocks. Placed reduces an area to one line made of its last terrain
 * call and its placements, so each assertion ties a region name and an area type to a floor, a
 * herd and a tree. The same region can dress differently by type: Indian Rocky gives an Indian
 * floor for a deer area but a Greek floor for a generic one.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class HuntingAreaTests
{
	// Terrain, then each placement in the area as "item units", after Place().
	private static string Placed(RMScript.HuntingArea hunt)
	{
		Assert.True(hunt.Place());
		// Place must also register the main area with RandomMap under its own name.
		Assert.Same(hunt.MainArea, RandomMap.FindArea(hunt.MainArea.Name));
		string terrain = hunt.MainArea.Calls.Last(c => c.StartsWith("SetTerrainType"));
		return terrain + " " + string.Join(" ", Game.Placements.Where(p => p.Area == hunt.MainArea.Name)
			.Select(p => p.Item + (p.Item.StartsWith("Tree") || p.Item.StartsWith("Env_") ? "" : " " + p.UnitIds.Count)));
	}

	[Fact]
	public void HuntingAreasPlaceAHerdAndDressForTheRegion()
	{
		Setup.Script();

		Assert.Equal("SetTerrainType(Indian\\ForestFloor02_df) deer 6 TreeIndianTeak", Placed(new RMScript.DeerHuntingArea("Indian Rocky", 6)));
		Assert.Equal("SetTerrainType(Celt\\forestfloor41_df) Gazelle 4 TreeCeltAlpPine", Placed(new RMScript.GenericHuntingArea("celtic alps", "Gazelle", 4)));
		Assert.Equal("SetTerrainType(Roman\\RomanCountryForestFloor01_df) deer 3 TreeRomanSycamore", Placed(new RMScript.DeerHuntingArea("Roman Country", 3)));
		// The last Greek item is either a bush or rocks, so a pattern is matched.
		Assert.Matches("^SetTerrainType\\(Greek\\\\forestfloor21_df\\) deer 5 TreeGreekOak Env_Greek(Bush|Rocks)$", Placed(new RMScript.DeerHuntingArea("Greek Inland", 5)));
		Assert.Matches("^SetTerrainType\\(Greek\\\\forestfloor11_df\\) Camel 2 TreeGreekPine Env_Greek(Bush|Rocks)$", Placed(new RMScript.GenericHuntingArea("Indian Rocky", "Camel", 2)));
	}

	[Fact]
	public void HerdKeepsOffTheEdgeAndEdgeTreesStayNearIt()
	{
		Setup.Script();
		RMScript.DeerHuntingArea hunt = new RMScript.DeerHuntingArea("Celtic Shore", 4);
		string area = hunt.MainArea.Name;

		hunt.Place();

		// The herd is one deer item with zero spacing and SetCreateHerd, kept 2 from the area's
		// edge. The constraint name reuses the area name from its thirteenth character onward.
		Assert.Equal(new[] { "AddItem(deer, 1, 1)", "SetMinDistance(0)", "SetMaxDistance(0)", "SetCreateHerd(True)", "AddConstraint(deer edge" + area.Substring(12) + "<" + area + " 2>)" },
			hunt.Animals.Calls);
		Placement trees = Game.Placements.Last();
		Assert.Equal("TreeCeltBeech", trees.Item);
		// One or two edge trees are placed, and the last constraint on their def keeps them near
		// the edge.
		Assert.InRange(trees.UnitIds.Count, 1, 2);
		Assert.Equal("AddConstraint(deer near edge" + area.Substring(12) + "<" + area + " 2>)", Game.FindObject<ObjectDef>(trees.Def).Calls.Last());
		// Calls 3 to 6 of the main area set coherence, smoothing, buffer parameters and silent
		// failure.
		Assert.Equal(new[] { "SetCoherence(0.6)", "SetSmoothDistance(3)", "SetConstraintBufferParameters(3, 0.3, 0.7)", "SetWarnFailure(False)" },
			hunt.MainArea.Calls.Skip(2).Take(4));
	}
}
