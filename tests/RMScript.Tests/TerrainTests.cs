/*
 * Checks how RMScript picks terrain. It builds the preset and animal-pool tables, and GetTerrain
 * turns the "region" and "lighting" game variables into a map type, a lighting set, object swaps
 * and cliff swaps. GetRandomTerrain chooses a preset, and LoadAnimalsForSkirmish fills the
 * selected terrain data. Each test builds its script through Setup and then reads the results back
 * from the shared Game state and log, so every assertion sees only what that test's own calls
 * wrote there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

public class TerrainTests
{
	/// <summary>
	/// The five presets whose AllowedInPvP is false, in the order the terrain list yields them; the
	/// random-terrain test also uses this set to show that a PvP pick never lands on one of them.
	/// </summary>
	private static readonly string[] PvPExcluded = { "CT_INVian Country", "Northern Snow", "Marshlands Marsh", "Wildwoods Forest", "Selmevo DarkGround" };
	/// <summary>
	/// The lighting sets an unknown region may fall back to; exactly one of them is chosen.
	/// </summary>
	private static readonly string[] DayLights = { "Morning", "Noon", "Afternoon", "Evening" };

	/// <summary>
	/// Reads the private selectedData field by reflection; if that field is renamed, GetField
	/// returns null and the call throws NullReferenceException instead of failing an assertion.
	/// </summary>
	private static RMScript.TerrainData Selected(RMScript script)
	{
		return (RMScript.TerrainData)typeof(RMScript).GetField("selectedData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(script);
	}

	[Fact]
	public void TerrainPickerHoldsTwentyFivePresetsAndThreeAnimalPools()
	{
		RMScript script = Setup.Script();

		script.InitializeTerrainPicker();

		Assert.Equal(25, script.terrainList.Count);
		// Assert.Equal compares the sequences in order, so this also pins where the excluded
		// presets sit in the list's enumeration order.
		Assert.Equal(PvPExcluded, script.terrainList.Where(t => !t.Value.AllowedInPvP).Select(t => t.Key));
		Assert.Equal(new[] { RMScript.TerrainPickerRegionType.Greek, RMScript.TerrainPickerRegionType.Egypt, RMScript.TerrainPickerRegionType.Celt }, script.animalList.Keys);
		// Every preset's RegionType must have a pool, or looking up its animals by region would
		// miss.
		Assert.All(script.terrainList.Values, preset => Assert.True(script.animalList.ContainsKey(preset.RegionType)));
		// A second initialisation throws, so the picker has to be set up exactly once per script.
		Assert.Throws<ArgumentException>(() => script.InitializeTerrainPicker());
	}

	[Fact]
	public void TerrainReplacesAnimalsTreesAndCliffsWithTheRegionsPreset()
	{
		RMScript script = Setup.Script();
		// The region variable overrides the "Greek Coast" argument passed below, and the lighting
		// variable becomes the only lighting set.
		Game.Variables["region"] = "Egyptian Sand";
		Game.Variables["lighting"] = "Dusk";

		Setup.Private(script, "GetTerrain", "Greek Coast");

		Assert.Equal("EgyptianSand", Game.MapType);
		Assert.Equal(new[] { "Dusk" }, Game.LightingSets);
		List<string> swaps = Game.ObjectReplacements.Select(r => r.Key + ">" + r.Value).ToList();
		// The first nine swaps send each of four huntable sources to Gazelle and each of five
		// predator sources to Lion, even where source and target already match.
		Assert.Equal(new[] { "Deer>Gazelle", "Gazelle>Gazelle", "DeerAlpine>Gazelle", "DeerCelt>Gazelle", "Wolf>Lion", "Crocodile>Lion", "Lion>Lion", "WolfAlpine>Lion", "Rhino>Lion" },
			swaps.Take(9));
		// 34 swaps in all, the first two groups being the four and five swaps above.
		Assert.Equal(4 + 5 + 13 + 12, swaps.Count);
		Assert.Contains("TreeGreekPine>TreeEgyptianPalm", swaps);
		Assert.Contains("TreeGreekPine2x2>TreeEgyptianPalm2x2", swaps);
		Assert.DoesNotContain(swaps, s => s.StartsWith("TreeEgyptianSycamore"));
		Assert.Equal(10, Game.CliffReplacements.Count(r => r.Value == "Egyptian Desert"));
		Assert.Contains("GetTerrain -- region variable: Egyptian Sand", Game.Log);
	}

	[Fact]
	public void UnknownRegionFallsBackToGreekInlandWithADayLighting()
	{
		RMScript script = Setup.Script();
		Game.Variables["region"] = "Atlantis";

		Setup.Private(script, "GetTerrain", "Greek Coast");

		// An unknown region gives GreekInland with identity animal swaps, yet the unknown name is
		// still kept in the region field.
		Assert.Equal("GreekInland", Game.MapType);
		Assert.Contains(Game.LightingSets.Single(), DayLights);
		Assert.Equal("Deer>Deer", Game.ObjectReplacements[0].Key + ">" + Game.ObjectReplacements[0].Value);
		Assert.Equal("Atlantis", typeof(RMScript).GetField("region", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(script));
	}

	[Fact]
	public void RandomTerrainPicksFromTheListOrFromEveryPvPPreset()
	{
		RMScript script = Setup.Script();
		// The log asserted below shows that a null list yields Greek Inland and that a one-entry
		// list yields that entry.
		Setup.Private(script, "GetRandomTerrain", false, null);
		Setup.Private(script, "GetRandomTerrain", false, new List<string> { "Celtic Autumn" });

		Assert.Equal(new[] { "Setting random region Greek Inland", "Setting random region Celtic Autumn" }, Game.Log.Where(l => l.StartsWith("Setting random region")));
		Assert.Equal("CelticAutumn", Game.MapType);

		HashSet<string> regions = new HashSet<string>();
		for (int seed = 0; seed < 60; seed++)
		{
			RMScript random = Setup.Script(seed);
			// With the first argument true the pick is not bound to the given list, and it never
			// yields a PvP-excluded preset, the listed Northern Snow included.
			Setup.Private(random, "GetRandomTerrain", true, new List<string> { "Northern Snow" });
			// First() is this seed's line only if each new script starts with an empty log.
			regions.Add(Game.Log.First().Substring("Setting random region ".Length));
		}
		Assert.True(regions.Count > 5);
		Assert.Empty(regions.Intersect(PvPExcluded));

		RMScript overridden = Setup.Script();
		Game.Variables["region"] = "Egyptian Sand";
		// The region variable takes priority over the random list.
		Setup.Private(overridden, "GetRandomTerrain", false, new List<string> { "Celtic Autumn" });
		Assert.Equal("EgyptianSand", Game.MapType);
	}

	[Fact]
	public void SkirmishAnimalsComeFromTheRegionsPoolWithoutTheExcludedOnes()
	{
		HashSet<bool> herdablesPlaced = new HashSet<bool>();
		// Twenty seeds are enough for PlaceHerdablesInSkirmish to come out both true and false,
		// which the final assertion requires.
		for (int seed = 0; seed < 20; seed++)
		{
			RMScript script = Setup.Script(seed);
			Game.Variables["region"] = "Celtic Autumn";
			Setup.Private(script, "GetTerrain", "Greek Coast");

			script.LoadAnimalsForSkirmish();

			RMScript.TerrainData animals = Selected(script);
			// For the Celtic pool the predator varies with the seed, each with its own count,
			// while the dangerous and huntable picks stay fixed.
			Assert.Contains(animals.PredatorType + " " + animals.SuggestedPredatorNum, new[] { "Bear 1", "WolfBrown 2", "WolfBlack 2" });
			Assert.Equal("BoarAlpine 2", animals.DangerousType + " " + animals.SuggestedDangerousNum);
			Assert.Contains(animals.HerdableType, new[] { "Sheep", "SheepBrown" });
			Assert.Equal("DeerRed 7", animals.HuntableType + " " + animals.SuggestedHuntableNum);
			Assert.Equal("CelticAutumn", animals.BaseMix);
			herdablesPlaced.Add(animals.PlaceHerdablesInSkirmish);
		}
		Assert.Equal(2, herdablesPlaced.Count);
	}
}
