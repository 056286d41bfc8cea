/*
 * Tests RMScript's per-civ lookups: factory tables, building and unit names, tech IDs, military
 * unit lists and searches by unit class and role, each resolved from the civ string set on a
 * player. FourCivs and Lookups together turn about thirty lookups into one line per player, so a
 * single assertion compares four civs side by side. Some lookups take age ranges or pick at
 * random, and those checks accept any name from a set. Several tests also check the warning lines
 * written to Game.Log when an argument is forced into range.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

public class CivLookupTests
{
	[Fact]
	public void FactoryRowsFollowTheSubTypeEnumForEveryCiv()
	{
		// The private static table is read by reflection and holds one list of factory rows per
		// civ.
		List<RMScript.FactoryTechInfo>[] factories = (List<RMScript.FactoryTechInfo>[])typeof(RMScript)
			.GetField("m_MILITARY_FACTORIES", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

		Assert.Equal(8, factories.Length);
		foreach (List<RMScript.FactoryTechInfo> civ in factories)
		{
			// Row i of every civ's list must carry SubType i for every row up to FORT, so the enum
			// value can index a list directly.
			for (int row = 0; row <= (int)RMScript.FactorySubType.FORT; row++)
			{
				Assert.Equal((RMScript.FactorySubType)row, civ[row].SubType);
			}
		}
		// The last civ's list has 17 rows.
		Assert.Equal(17, factories[7].Count);
	}

	[Fact]
	public void IndianFactoriesAndUnitsComeFromTheirOwnBuildings()
	{
		RMScript script = Setup.Script();
		// Only player 1 is Indian; player 2 keeps the default civ and gets Gr_ buildings.
		Game.Players[1].Civ = "Indian";

		Assert.Equal("In_Bldg_ArcheryRange", script.UtilsCH_GetCivFactory_ARC01(1));
		Assert.Equal("In_Bldg_Stables", script.UtilsCH_GetCivFactory_CAV01(1));
		Assert.Equal("In_Bldg_Monastery", script.UtilsCH_GetCivFactory_SPC01(1));
		Assert.Equal("In_Bldg_Fortress", script.UtilsCH_GetCivFactory_FORT(1));
		Assert.Equal("Gr_Bldg_ArcheryRange", script.UtilsCH_GetCivFactory_ARC01(2));
		// Ages 1 to 4 allow either archer, so the pick is checked against both.
		Assert.Contains(script.UtilsCH_GetCivUnitBuiltBy_ARC01(1, 1, 4), new[] { "In_Arc_Bowman", "In_Arc_Ranger" });

		// The call makes one trigger whose effects name the archery range first and then both
		// archers.
		script.UtilsCH_EnableFactoryAndUnits_ARC01(1, -1, 4);

		Assert.Equal(new[] { "In_Bldg_ArcheryRange", "In_Arc_Bowman", "In_Arc_Ranger" },
			Game.Triggers.Single().Effects.Select(e => e.Params["ProtoUnit"]));
	}

	// Players 1 to 4: a known civ, Greek (whose walls carry no prefix), a second known civ and an
	// unknown name, which reads the first civ's rows.
	private static RMScript FourCivs()
	{
		RMScript script = Setup.Script();
		Game.Players[1].Civ = "Persian";
		Game.Players[2].Civ = "Greek";
		Game.Players[3].Civ = "Norse";
		Game.Players[4].Civ = "Atlantean";
		return script;
	}

	/// <summary>
	/// The 23 name lookups come first, with the extra starting unit in brackets so that an empty
	/// answer still shows. Four numbers follow: age tech for age 3, age tech for age 1, champion
	/// tech for age 4, and the civ array index. The line ends with the first two wall names and the
	/// first three node-capture unit keys.
	/// </summary>
	private static string Lookups(RMScript s, int p)
	{
		return string.Join(" ", new object[]
		{
			s.UtilsCH_GetScout(p), s.UtilsCH_GetVillager(p), s.UtilsCH_GetTownCenter(p), s.UtilsCH_GetStoreHouse(p), "[" + s.UtilsCH_GetExtraStartingUnit(p) + "]",
			s.UtilsCH_GetWonder(p), s.UtilsCH_GetHouse(p), s.UtilsCH_GetWatchtower(p), s.UtilsCH_GetGuardtower(p), s.UtilsCH_GetCaravan(p),
			s.UtilsCH_GetUtilityBoat(p), s.UtilsCH_GetArmory(p), s.UtilsCH_GetFortress(p),
			s.UtilsCH_GetCivFactory_INF02(p), s.UtilsCH_GetCivFactory_SIE01(p), s.UtilsCH_GetCivUnitBuiltBy_INF02(p, 2, 2),
			s.UtilsCH_GetSkirmishGuardUnit(p, 2), s.UtilsCH_GetSkirmishHighResourcesUnit(p), s.UtilsCH_GetConvertingPriestUnit(p),
			s.UtilsCH_GetCustomSurvivalUnit(p), s.UtilsCH_GetCustomSiegeBuilding(p), s.UtilsCH_GetCustomSiegeUnit(p), s.UtilsCH_GetCivPalintonon(p),
			s.UtilsCH_GetAgeTechID(p, 3), s.UtilsCH_GetAgeTechID(p, 1), s.UtilsCH_GetChampionAgeTechID(p, 4), s.UtilsCH_GetCivArrayIndex(p),
			string.Join(",", s.UtilsCH_GetListOfWalls(p).Take(2)), string.Join(",", s.UtilsCH_GetNodeCaptureUnits(p).Keys.Take(3)),
		});
	}

	[Fact]
	public void LookupsNameEachCivsOwnThingsAndAnUnknownCivGetsTheFirstCivs()
	{
		RMScript script = FourCivs();

		// Read across the Persian row: age 3 gives 831, age 1 gives -1, champion age 4 gives 1180
		// and the civ index is 3. The Norse row is the only one with an extra starting unit, and
		// its siege factory slot names the fortress.
		Assert.Equal(new[]
		{
			"Pe_Cav_Scout Pe_Civ_Villager Pe_Bldg_Towncenter Pe_Bldg_StoreHouse [] Pe_Bldg_Wonder Pe_Bldg_House Pe_Bldg_Lookouttower Pe_Bldg_GuardTower Pe_Civ_Caravan"
				+ " Pe_Civ_UtilityBoat Pe_Bldg_Armory Pe_Bldg_Fortress Pe_Bldg_ImmortalCamp Pe_Bldg_SiegeWorkshop Pe_Inf_Immortal"
				+ " Pe_Inf_Kardaka_C Pe_Inf_Sparabara Pe_Spc_Magus Pe_Inf_Immortal Pe_Bldg_SiegeWorkshop Pe_Sie_BatteringRam Pe_Sie_Palintonon"
				+ " 831 -1 1180 3 Pe_WallGate,Pe_CWallGate Pe_Inf_Spearman,Pe_Arc_Bowman,Pe_Cav_Asabara",
			"Gr_Cav_Scout Gr_Civ_Villager Gr_Bldg_Towncenter Gr_Bldg_StoreHouse [] Gr_Bldg_Wonder Gr_Bldg_House Gr_Bldg_Lookouttower Gr_Bldg_GuardTower Gr_Civ_Caravan"
				+ " Gr_Civ_UtilityBoat Gr_Bldg_Armory Gr_Bldg_Fortress Gr_Bldg_Barracks Gr_Bldg_SiegeWorkshop Gr_Inf_Hypaspist"
				+ " Gr_Inf_Somatophylaz_C Gr_Inf_Hypaspist Gr_Spc_Priest Gr_Cav_Hippikon Gr_Bldg_SiegeWorkshop Gr_Sie_BatteringRam Gr_Sie_Palintonon"
				+ " 1 -1 1179 0 WallGate,CWallGate Gr_Inf_Hypaspist,Gr_Arc_Peltast,Gr_Cav_Podromos",
			"No_Inf_Scout1 No_Civ_Villager No_Bldg_Towncenter No_Bldg_StoreHouse [No_Inf_Scout2] No_Bldg_Wonder No_Bldg_House No_Bldg_Lookouttower No_Bldg_GuardTower No_Civ_Caravan"
				+ " No_Civ_UtilityBoat No_Bldg_Armory No_Bldg_Fortress No_Bldg_Barracks No_Bldg_Fortress No_Inf_ThrowingAxeman"
				+ " No_Inf_Axeman No_Inf_ThrowingAxeman No_Spc_Seer No_Inf_Berserker No_Bldg_Barracks No_Sie_Ram No_Sie_Palintonon"
				+ " 1574 -1 1648 6 No_WallGate,No_CWallGate No_Inf_Axeman,No_Arc_Skirmisher,No_Cav_Horseman",
			"Gr_Cav_Scout Gr_Civ_Villager Gr_Bldg_Towncenter Gr_Bldg_StoreHouse [] Gr_Bldg_Wonder Gr_Bldg_House Gr_Bldg_Lookouttower Gr_Bldg_GuardTower Gr_Civ_Caravan"
				+ " Gr_Civ_UtilityBoat Gr_Bldg_Armory Gr_Bldg_Fortress Gr_Bldg_Barracks Gr_Bldg_SiegeWorkshop Gr_Inf_Hypaspist"
				+ " Gr_Inf_Somatophylaz_C Gr_Inf_Hypaspist Gr_Spc_Priest Gr_Cav_Hippikon Gr_Bldg_SiegeWorkshop Gr_Sie_BatteringRam Gr_Sie_Palintonon"
				+ " 1 -1 1179 0 Gr_WallGate,Gr_CWallGate Gr_Inf_Hypaspist,Gr_Arc_Peltast,Gr_Cav_Podromos",
		}, new[] { 1, 2, 3, 4 }.Select(p => Lookups(script, p)));
		// The warning comes from player 4, whose unknown civ is forced to index 0.
		Assert.Contains("UtilsCH Core_GetCivPrefix: Invalid CivArrayIndex... Forcing to Value 0", Game.Log);
		// Player 4 reads the Greek rows above, yet its wall tech list is empty and its age 4 tower
		// tech is -1, unlike player 2.
		Assert.Equal(new[] { 57, 58 }, script.UtilsCH_GetAllResearchTechsByType(2, RMScript.MiscTechType.TechWAL));
		Assert.Empty(script.UtilsCH_GetAllResearchTechsByType(4, RMScript.MiscTechType.TechWAL));
		// For ages 4, 3 and 2 the Greek tower tech is 54, 53 and -1, so there is no tower tech at
		// age 2.
		Assert.Equal(new[] { 54, 53, -1 }, new[] { 4, 3, 2 }.Select(age => script.UtilsCH_GetMiscTechByTypeAndAge(2, RMScript.MiscTechType.TechTOW, age)));
		Assert.Equal(-1, script.UtilsCH_GetMiscTechByTypeAndAge(4, RMScript.MiscTechType.TechTOW, 4));
		// Persian player 1 matches index 3, its own index above. Player 4 does not match 0, even
		// though its lookups are forced to index 0.
		Assert.True(script.UtilsCH_IsCivMatching(1, 3));
		Assert.False(script.UtilsCH_IsCivMatching(4, 0));
	}

	[Fact]
	public void UnitAndAdvisorLookupsWidenTheirAgeRangeUntilTheyFindOne()
	{
		RMScript script = Setup.Script();
		Game.Players[1].Civ = "Egyptian";

		// Even at ages 4 to 4, the ARC01 lookup still returns a unit.
		Assert.Equal("Eg_Arc_Slinger", script.UtilsCH_GetCivUnitBuiltBy_ARC01(1, 4, 4));
		// A minimum age of 0 is forced to 1, which writes the first warning below.
		Assert.Equal("Eg_Sie_SiegeTower", script.UtilsCH_GetCivUnitBuiltBy_SIE01(1, 0, 3));
		// A minimum age of 3 above a maximum of 2 is forced to the maximum, which writes the
		// second warning.
		Assert.Equal("Eg_Inf_Axeman", script.UtilsCH_GetCivUnitBuiltBy_INF01(1, 3, 2));
		Assert.Equal("Eg_Spc_PriestPtah", script.UtilsCH_GetCivUnitBuiltBy_SPC03(1, 1, 1));
		Assert.Contains("UtilsCH Core_GetCivUnitBySubType: Invalid nMinAge... Forcing to Value 1", Game.Log);
		Assert.Contains("UtilsCH Core_GetCivUnitBySubType: Invalid nMinAge... Forcing to Value nMaxAge", Game.Log);
		Game.Players[3].Civ = "Norse";
		// For the Egyptian player the fortress gives either elephant unit at ages 1 to 2, and only
		// the elephant archer at age 4.
		Assert.Contains(script.UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(1, 1, 2), new[] { "Eg_Cav_WarElephant", "Eg_Arc_ElephantArcher" });
		Assert.Equal("Eg_Arc_ElephantArcher", script.UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(1, 4, 4));
		// Player 2, on the default civ, and Norse player 3 both get NPC_MercenaryDefender at ages
		// 3 to 4.
		Assert.Equal("NPC_MercenaryDefender", script.UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(2, 3, 4));
		Assert.Equal("NPC_MercenaryDefender", script.UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(3, 3, 4));
	}

	private static string Names(IEnumerable<string> units)
	{
		// A null list prints as "null", so a missing list still shows in the comparison. Stripping
		// the Pe_ and No_ prefixes lets Persian and Norse names read alike.
		return units == null ? "null" : string.Join(" ", units).Replace("Pe_", "").Replace("No_", "");
	}

	[Fact]
	public void MilitaryListsPickTheCivsUnitsByKindAttackAndRestriction()
	{
		RMScript script = FourCivs();

		Assert.Equal(20, script.UtilsCH_GetAllMilitaryUnits(1).Count);
		// Rows 1 to 10 are Persian player 1 and rows 11 and 12 are Norse player 3, each matching
		// the call in the same position below. Attack type Both yields only the Immortal and None
		// only the Magus.
		Assert.Equal(new[]
		{
			"Inf_Sparabara Inf_Spearman Inf_Immortal",
			"Arc_Bowman Arc_Takabara",
			"Cav_Asabara Arc_MountedArcher Cav_Cataphract",
			"Sie_BatteringRam Sie_WarWagon",
			"Spc_Magus",
			"Shp_Galley Shp_RamShip Shp_MangonelGalley Sie_BatteringRam Sie_WarWagon Arc_RoyalArcher_C Arc_ScythedChariot_C Sie_Palintonon Civ_UtilityBoat",
			"Inf_Sparabara Inf_Spearman Inf_Immortal Cav_Asabara Cav_Cataphract Shp_RamShip Sie_BatteringRam Inf_RoyalGuard_C Inf_Kardaka_C",
			"Inf_Immortal",
			"Spc_Magus",
			"Cav_Asabara Cav_Cataphract",
			"Inf_Spearman Inf_ThrowingAxeman Inf_Axeman Inf_Berserker Inf_Ulfhednar Cav_Raider Cav_Horseman",
			"Shp_Longship Shp_FireShip Spc_Seer Spc_Bard",
		}, new[]
		{
			Names(script.UtilsCH_GetInfantryMilitaryUnits(1)),
			Names(script.UtilsCH_GetArcheryMilitaryUnits(1)),
			Names(script.UtilsCH_GetCavalryMilitaryUnits(1)),
			Names(script.UtilsCH_GetSiegeMilitaryUnits(1)),
			Names(script.UtilsCH_GetSpecialMilitaryUnits(1)),
			Names(script.UtilsCH_GetHighPopCostUnits(1)),
			Names(script.UtilsCH_GetMilitaryByAttackType(1, RMScript.UnitAttackInfo.Melee)),
			Names(script.UtilsCH_GetMilitaryByAttackType(1, RMScript.UnitAttackInfo.Both)),
			Names(script.UtilsCH_GetMilitaryByAttackType(1, RMScript.UnitAttackInfo.None)),
			Names(script.UtilsCH_GetDisallowedUnits(1, false, false, true, false, false, false)),
			Names(script.UtilsCH_GetDisallowedUnits(3, true, false, true, false, false, false)),
			Names(script.UtilsCH_GetDisallowedUnits(3, false, false, false, true, true, false)),
		});
		// All six flags set disallow all 20 Persian military units, and no flags disallow nothing.
		Assert.Equal(20, script.UtilsCH_GetDisallowedUnits(1, true, true, true, true, true, true).Count);
		Assert.Empty(script.UtilsCH_GetDisallowedUnits(1, false, false, false, false, false, false));
		// After its first eight entries, the Greek high-pop-cost list ends with the utility boat,
		// the catapult and three NPC ships.
		Assert.Equal(new[] { "Gr_Civ_UtilityBoat", "Gr_Sie_Catapult", "Npc_SP_Flagship", "NPC_SP_CatapultShip", "NPC_SP_TransportShip" },
			script.UtilsCH_GetHighPopCostUnits(2).Skip(8));
		// The 20 in the Persian total matches the military count above. For Greek the walls start
		// one place later, at offset 16 + 5 + 21, and carry no prefix.
		Assert.Equal(16 + 5 + 20 + 6, script.UtilsCH_GetEverything(1).Count);
		Assert.Equal(new[] { "WallGate", "CWallGate" }, script.UtilsCH_GetEverything(2).Skip(16 + 5 + 21).Take(2));
	}

	[Fact]
	public void ClassAndRoleLookupFallsBackToSameClassOrSameRoleAsAsked()
	{
		RMScript script = Setup.Script();

		// When the last argument is false, a Ship/Ram request returns the siege battering ram,
		// which has the same role. Priest/Heavy returns the priest, which has the same class. When
		// the argument is true, Ship/Ram stays among ships.
		Assert.Equal("Gr_Spc_Priest", script.UtilsCH_GetCivUnitByClassAndRole(1, RMScript.UnitClassType.Priest, RMScript.UnitRoleType.Convert, false));
		Assert.Contains(script.UtilsCH_GetCivUnitByClassAndRole(1, RMScript.UnitClassType.Ship, RMScript.UnitRoleType.Ram, true),
			new[] { "Gr_Shp_Trireme", "Gr_Shp_FireShip", "Gr_Shp_CatTrireme" });
		Assert.Equal("Gr_Sie_BatteringRam", script.UtilsCH_GetCivUnitByClassAndRole(1, RMScript.UnitClassType.Ship, RMScript.UnitRoleType.Ram, false));
		Assert.Equal("Gr_Spc_Priest", script.UtilsCH_GetCivUnitByClassAndRole(1, RMScript.UnitClassType.Priest, RMScript.UnitRoleType.Heavy, false));
		Assert.Contains(script.UtilsCH_GetCivUnitRandomlyByClass(1, RMScript.UnitClassType.Siege),
			new[] { "Gr_Sie_BatteringRam", "Gr_Sie_Ballista", "Gr_Sie_Palintonon" });
	}
}
