/*
 * Tests how RMScript places villages and capture nodes and builds their triggers. Each test
 * creates a script through Setup, may adjust the shared Game players or map size, then calls the
 * placement or trigger builders. It then reads back Game.Placements, Game.Armies, triggers (often
 * flattened to one line by Setup.Render) and RandomMap areas. Villages placed within one test are
 * named Village 0, Village 1, Village 2 in call order, and those names prefix their placements,
 * armies and trigger names.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class VillageTests
{
	[Fact]
	public void LocationStringsUseTheZScaleOnAMapLongerInX()
	{
		RMScript script = Setup.Script();
		// The map is longer in X than in Z, so a wrong axis scale would change the location
		// string.
		Game.XMeters = 400f;
		Game.ZMeters = 200f;
		// Fractions 0.25 and 0.75 scale to 0.25 × 400 = 100 m and 0.75 × 200 = 150 m, each axis by
		// its own size.
		string expected = RandomMap.GetTriggerLocationString(100f, 150f);
		List<int> conquerers = new List<int> { 1, 2 };
		// Only VillageSize is set; every other field keeps its default.
		RMScript.UtilsCV_VillageDataSet data = new RMScript.UtilsCV_VillageDataSet { VillageSize = 16 };

		script.UtilsNC_CreateLoopingNodeCapture("Node", conquerers, 5, 0, 0.25f, 0.75f, data,
			new List<List<int>> { new List<int> { 1 }, new List<int> { 2 } }, null, "Hero", -1);
		script.UtilsCV_CreateVillageTriggersFromArmyNames("Plain", conquerers, 3, 5, 0, 1, 0.25f, 0.75f, data, false, null, null);
		script.UtilsCV_CreateLoopingVillageTriggersFromArmyNames("Looping", conquerers, 3, 5, 0, 1, 0.25f, 0.75f, data, false, null, null, true);
		script.UtilsCV_PlaceVillage(conquerers, 3, 5, 0.25f, 0.75f, data);

		// The node flare, both conquer revealers and the defend area must all resolve to the same
		// location string.
		Assert.Equal(expected, Setup.Trigger("NodeFlareMinimap").Effects.Single().Params["Position"]);
		Assert.Equal(expected, Setup.Trigger("Plain Player 2 Conquer").Effects.Single(e => e.Name == "Unit Create").Params["Location"]);
		Assert.Equal(expected, Setup.Trigger("Looping Player 2 Conquer").Effects.Single(e => e.Name == "Unit Create").Params["Location"]);
		Assert.Equal(expected, Setup.Trigger("Village 0 Army Defend").Effects.Single().Params["Area"]);
	}

	/// <summary>
	/// Renders the unit list as space-separated Key=Value pairs in the collection's enumeration
	/// order, so the assertions also fix that order.
	/// </summary>
	private static string Units(RMScript.UtilsCV_VillageDataSet data)
	{
		return string.Join(" ", data.Units.Select(u => u.Key + "=" + u.Value));
	}

	[Fact]
	public void VillageDataFollowsItsSizeAndType()
	{
		RMScript script = Setup.Script();
		// Player 3 becomes Celtic, so its cavalry set below uses Ce_ names while player 1 gets Gr_
		// ones.
		Game.Players[3].Civ = "Celtic";

		// The sizes map to Tiny 9, Small 15, Large 19 and Huge 24.
		Assert.Equal(new[] { 9, 15, 19, 24 }, new[] { RMScript.UtilsCV_VillageSize.Tiny, RMScript.UtilsCV_VillageSize.Small, RMScript.UtilsCV_VillageSize.Large,
			RMScript.UtilsCV_VillageSize.Huge }.Select(script.UtilsCV_GetVillageSize));

		RMScript.UtilsCV_VillageDataSet infantry = script.UtilsCV_GetVillageDataSet(1, RMScript.UtilsCV_VillageType.Infantry, RMScript.UtilsCV_VillageSize.Small);
		RMScript.UtilsCV_VillageDataSet ranged = script.UtilsCV_GetVillageDataSet(1, RMScript.UtilsCV_VillageType.Ranged, RMScript.UtilsCV_VillageSize.Tiny);
		RMScript.UtilsCV_VillageDataSet econ = script.UtilsCV_GetVillageDataSet(1, RMScript.UtilsCV_VillageType.Econ, RMScript.UtilsCV_VillageSize.Huge);

		// A Small infantry village has one barracks, four houses, size 15, 200 each of food, wood
		// and gold, and no stone.
		Assert.Equal("Gr_Bldg_Barracks 1 4 15 200 200 200 0 Gr_Inf_Hypaspist=6 Gr_Arc_Toxotai=4", infantry.FactoryName + " " + infantry.FactoryCount + " " + infantry.HouseCount + " "
			+ infantry.VillageSize + " " + infantry.GrantedFood + " " + infantry.GrantedWood + " " + infantry.GrantedGold + " " + infantry.GrantedStone + " " + Units(infantry));
		// A Tiny ranged village has no factories; only food and stone are compared here.
		Assert.Equal("Gr_Bldg_ArcheryRange 0 1 9 50 0 Gr_Arc_Toxotai=4 Gr_Inf_Spearman=2", ranged.FactoryName + " " + ranged.FactoryCount + " " + ranged.HouseCount + " "
			+ ranged.VillageSize + " " + ranged.GrantedFood + " " + ranged.GrantedStone + " " + Units(ranged));
		// An econ village has an empty factory name (hence the leading space) and still counts two
		// factories. It grants 300 food and 200 stone and brings villagers.
		Assert.Equal(" 2 6 24 300 200 Gr_Civ_Villager=10", econ.FactoryName + " " + econ.FactoryCount + " " + econ.HouseCount + " " + econ.VillageSize + " "
			+ econ.GrantedFood + " " + econ.GrantedStone + " " + Units(econ));
		// A Balanced village yields an empty factory name and no units, which renders as a lone
		// space.
		Assert.Equal(new[]
		{
			"Gr_Bldg_Stables Gr_Cav_Sarissophoroi=8 Gr_Arc_Toxotai=8",
			"Ce_Bldg_Stables Ce_Cav_Horseman=8 Ce_Arc_Slinger=8",
			"Gr_Bldg_SiegeWorkshop Gr_Inf_Hoplite=10 Gr_Arc_Toxotai=8",
			"Gr_Bldg_Temple Gr_Inf_Hoplite=10 Gr_Spc_Priest=8",
			" ",
		}, new[]
		{
			script.UtilsCV_GetVillageDataSet(1, RMScript.UtilsCV_VillageType.Cavalry, RMScript.UtilsCV_VillageSize.Large),
			script.UtilsCV_GetVillageDataSet(3, RMScript.UtilsCV_VillageType.Cavalry, RMScript.UtilsCV_VillageSize.Large),
			script.UtilsCV_GetVillageDataSet(1, RMScript.UtilsCV_VillageType.Siege, RMScript.UtilsCV_VillageSize.Large),
			script.UtilsCV_GetVillageDataSet(1, RMScript.UtilsCV_VillageType.Priest, RMScript.UtilsCV_VillageSize.Large),
			script.UtilsCV_GetVillageDataSet(1, RMScript.UtilsCV_VillageType.Balanced, RMScript.UtilsCV_VillageSize.Large),
		}.Select(data => data.FactoryName + " " + Units(data)));
		Assert.Single(infantry.Resources);
	}

	[Fact]
	public void VillageIsGuardedByItsArmyAndWonByTheOnlyOccupier()
	{
		RMScript script = Setup.Script(3);

		// Players 1 and 2 compete for a Small infantry village guarded by player 5. It sits at
		// fractions (0.5, 0.25) on a map that is 400 m on both axes, as the location at (200, 100)
		// shows.
		script.UtilsCV_PlaceVillage(new List<int> { 1, 2 }, 5, 0, 0.5f, 0.25f, RMScript.UtilsCV_VillageType.Infantry, RMScript.UtilsCV_VillageSize.Small);

		// The towers sit 15 m, the Small size, from the centre on both axes: 15 / 400 = 0.0375 in
		// fraction, one tower per sign combination.
		float offset = 15f / 400f;
		Assert.Equal(new[]
		{
			"Village 0 tower 0 " + (0.5f + offset) + " " + (0.25f + offset) + " 1",
			"Village 0 tower 0 " + (0.5f + offset) + " " + (0.25f - offset) + " 1",
			"Village 0 tower 0 " + (0.5f - offset) + " " + (0.25f + offset) + " 1",
			"Village 0 tower 0 " + (0.5f - offset) + " " + (0.25f - offset) + " 1",
			"Village 0 Factories 0 0.5 0.25 1",
			"Village 0 Houses 0 0.5 0.25 4",
			"Village 0 Storehouse 0 0.5 0.25 1",
		}, Game.Placements.Take(7).Select(p => p.Def + " " + p.Player + " " + p.XFraction + " " + p.ZFraction + " " + p.UnitIds.Count));
		// Player 5's ten units are the Small infantry set: 6 Hypaspist + 4 Toxotai.
		Assert.Equal("Village 0 Units 5 10", Game.Placements.Where(p => p.Def == "Village 0 Units").Select(p => p.Def + " " + p.Player + " " + p.UnitIds.Count).Single());
		// The village army of player 0 holds 10 units: 4 towers + 1 factory + 4 houses + 1
		// storehouse.
		Assert.Equal(new[] { "Village 0 village army 0 10", "Village 0 unit army 5 10" }, Game.Armies.Select(a => a.Name + " " + a.Player + " " + a.UnitIds.Count));

		string location = RandomMap.GetTriggerLocationString(200f, 100f);
		int center = Game.Placements.Single(p => p.Def == "Village 0 center").UnitIds.Single();
		string inArea = "Units in Area(DstObject=" + center + ", Player=";
		// Here the engage range of 22.5 equals 1.5 times the village size of 15, and the gather
		// distance equals the size.
		Assert.Equal("Village 0 Army Defend active p0 | if Always() | then AI Create Defend Plan(SrcArmy=5:1, PlanName=Village 0 Defend, Area=" + location
			+ ", EngageRange=22.5, EvaluationFrequency=5, GatherDistance=15)", Setup.Render("Village 0 Army Defend"));
		// The occupy check radius of 18.75 equals 1.25 × 15. With no player 1 units present, the
		// flag is set to 0 and the paired True trigger is fired.
		Assert.Equal("Village 0 Player 1 Occupy False active p0 | if Always() | if " + inArea + "1, UnitType=Unit, Dist=18.75, Op===, Count=0)"
			+ " | then Quest Var Set(QVName=Village 0 Player 1 Occupy, Value=0) | then Fire Event(EventID=" + Setup.Trigger("Village 0 Player 1 Occupy True").Id + ")",
			Setup.Render("Village 0 Player 1 Occupy False"));
		// The Small infantry grant of 200/200/200/0 goes wholly to player 2, as a lone conquerer.
		string grants = " | then Grant Resources(PlayerID=2, ResName=food, Amount=200) | then Grant Resources(PlayerID=2, ResName=wood, Amount=200)"
			+ " | then Grant Resources(PlayerID=2, ResName=gold, Amount=200) | then Grant Resources(PlayerID=2, ResName=stone, Amount=0)";
		// The conquest needs the guard army dead, no player 5 units left, the village unconquered,
		// player 2 occupying and player 1 not. It then converts the village army, marks the
		// village conquered, grants resources and gives player 1 a revealer at the village.
		Assert.Equal("Village 0 Player 2 Conquer active p3 | if Always() | if Army Is Dead(SrcArmy=5:1) | if " + inArea + "5, UnitType=Unit, Dist=18.75, Op===, Count=0)"
			+ " | if Quest Var Check(QuestVar=Village 0 Conquered, Op===, Value=0) | if Quest Var Check(QuestVar=Village 0 Player 2 Occupy, Op===, Value=1)"
			+ " | if Quest Var Check(QuestVar=Village 0 Player 1 Occupy, Op===, Value=0) | then Army Convert(SrcArmy=0:0, PlayerID=2)"
			+ " | then Quest Var Set(QVName=Village 0 Conquered, Value=1)" + grants + " | then Unit Create(PlayerID=1, ProtoName=SpyglassRevealer, Location=" + location + ")",
			Setup.Render("Village 0 Player 2 Conquer"));
		// Player 1's conquest, unlike player 2's, creates no revealer.
		Assert.DoesNotContain("Unit Create", Setup.Render("Village 0 Player 1 Conquer"));

		// An econ village with a single conquerer.
		script.UtilsCV_PlaceVillage(new List<int> { 1 }, 5, 0, 0.5f, 0.5f, script.UtilsCV_GetVillageDataSet(5, RMScript.UtilsCV_VillageType.Econ, RMScript.UtilsCV_VillageSize.Tiny), false, null);

		// The empty econ factory name yields no factories placement.
		Assert.DoesNotContain(Game.Placements, p => p.Def == "Village 1 Factories");
		// With one conquerer no Occupy False trigger is built, though a Conquer trigger still is.
		Assert.Null(Game.FindTrigger("Village 1 Player 1 Occupy False"));
		Setup.Trigger("Village 1 Player 1 Conquer");
	}

	[Fact]
	public void CoopVillageSplitsTheSpoilsAcrossTheWinningTeam()
	{
		RMScript script = Setup.Script();
		Game.Players[3].Human = true;
		List<string> captured = new List<string>();
		// Records each handler call as its name, player, coop flag and team count.
		RMScript.AdditionalTriggerEffectsHandler record = (name, player, coop, teams) => captured.Add(name + " " + player + " " + coop + " " + teams.Count);
		List<List<int>> allies = new List<List<int>> { new List<int> { 1, 3 } };

		// A coop village for players 1 and 3 on one team, with the recording handler attached.
		script.UtilsCV_PlaceVillage(new List<int> { 1, 3 }, 5, 0, 0.5f, 0.5f, RMScript.UtilsCV_VillageType.Ranged, RMScript.UtilsCV_VillageSize.Small, true, allies, record);
		script.UtilsCV_PlaceVillage(new List<int> { 1, 3, 2 }, 5, 0, 0.25f, 0.25f, RMScript.UtilsCV_VillageType.Ranged, RMScript.UtilsCV_VillageSize.Large, true,
			new List<List<int>> { new List<int> { 1, 3 }, new List<int> { 2 } });
		script.UtilsCV_PlaceVillage(new List<int> { 1 }, 5, 0, 0.75f, 0.75f, script.UtilsCV_GetVillageDataSet(5, RMScript.UtilsCV_VillageType.Ranged, RMScript.UtilsCV_VillageSize.Small), true, allies, null, true);

		// When the only conquerers share one team, no occupy toggling is built.
		Assert.Null(Game.FindTrigger("Village 0 Player 1 Occupy False"));
		// The Small grant of 200 per resource is split over the two team members: 200 / 2 = 100
		// each.
		Assert.Equal(new[] { "1 food 100", "1 wood 100", "1 gold 100", "1 stone 0", "3 food 100", "3 wood 100", "3 gold 100", "3 stone 0" },
			Setup.Trigger("Village 0 Player 3 Conquer").Effects.Where(e => e.Name == "Grant Resources").Select(e => e.Params["PlayerID"] + " " + e.Params["ResName"] + " " + e.Params["Amount"]));
		// The handler runs once per conquerer, with coop set and one team.
		Assert.Equal(new[] { "Village 0 Player 1 Conquer 1 True 1", "Village 0 Player 3 Conquer 3 True 1" }, captured);
		// With three conquerers, the occupy checks after the fourth condition follow the conquerer
		// order 1, 3, 2.
		Assert.Equal(new[] { "Village 1 Player 1 Occupy", "Village 1 Player 3 Occupy", "Village 1 Player 2 Occupy" },
			Setup.Trigger("Village 1 Player 1 Conquer").Conditions.Skip(4).Select(c => c.Params["QuestVar"]));
		// Player 2 is alone on its team, so its grant is not split.
		Assert.Equal(new[] { "2 food 300", "2 wood 300", "2 gold 300", "2 stone 0" },
			Setup.Trigger("Village 1 Player 2 Conquer").Effects.Where(e => e.Name == "Grant Resources").Select(e => e.Params["PlayerID"] + " " + e.Params["ResName"] + " " + e.Params["Amount"]));
		// The final true argument places an area sized 15 / 400 = 0.0375, the Small size in
		// fraction, at the village location.
		Assert.Equal(new[] { "SetLocation(0.75, 0.75)", "SetSize(0.0375, 0.0375)", "SetCoherence(1)", "SetWarnFailure(False)", "AddToClass(Class Villages)", "Build()" },
			RandomMap.FindArea("Village 2 area").Calls);
		// Villages placed without that argument get no area.
		Assert.Null(RandomMap.FindArea("Village 0 area"));
	}

	[Fact]
	public void CustomVillagesPlaceTheirGettersObjectsWithinTheVillageSize()
	{
		RMScript script = Setup.Script();
		RMScript.UtilsCV_VillageDataSet data = script.UtilsCV_GetVillageDataSet(5, RMScript.UtilsCV_VillageType.Infantry, RMScript.UtilsCV_VillageSize.Large);
		RMScript.Vector<float> center = new RMScript.Vector<float>(200f, 100f);

		// The custom layout is centred at (200 m, 100 m), which is (0.5, 0.25) on the 400 m map.
		script.UtilsCV_PlaceVillageWithCustomDelegate(script.UtilsCV_CustomInfantryRangedVillage, "Custom", RMScript.UtilsCV_VillageSize.Large, center, 5, 0,
			new List<int> { 1 }, data, true, false, null, null);

		Assert.Equal(new[] { "Village 0 village army 0 10", "Village 0 unit army 5 10" }, Game.Armies.Select(a => a.Name + " " + a.Player + " " + a.UnitIds.Count));
		// Building 7 sits at offset (14, 2) m, giving (214 / 400, 102 / 400).
		Placement factory = Game.Placements.Single(p => p.Def == "Village 0 Building 7");
		Assert.Equal("Gr_Bldg_ArcheryRange 0 " + (214f / 400f) + " " + (102f / 400f), factory.Item + " " + factory.Player + " " + factory.XFraction + " " + factory.ZFraction);
		// Each unit group is placed at the centre as one group of 5.
		Assert.Equal(new[] { "Gr_Arc_Toxotai 5 0.5 0.25", "Gr_Inf_Hypaspist 5 0.5 0.25" },
			Game.Placements.Where(p => p.Def.StartsWith("Village 0 Unit ")).Select(p => p.Item + " " + p.UnitIds.Count + " " + p.XFraction + " " + p.ZFraction));
		// For the Large size 19, both the engage range and the gather distance are 19, and a
		// passive stance effect follows the defend plan.
		Assert.Equal("Village 0 Army Defend active p0 | if Always() | then AI Create Defend Plan(SrcArmy=5:1, PlanName=Village 0 Defend, Area=" + RandomMap.GetTriggerLocationString(200f, 100f)
			+ ", EngageRange=19, EvaluationFrequency=5, GatherDistance=19) | then Army Set Stance(SrcArmy=5:1, Stance=Passive)", Setup.Render("Village 0 Army Defend"));
		// The area size is 9.5 m, half of 19, as a fraction of 400 m.
		Assert.Equal(new[] { "SetLocation(0.5, 0.25)", "SetSize(" + (9.5f / 400f) + ", " + (9.5f / 400f) + ")" }, RandomMap.FindArea("Village 0 area").Calls.Take(2));
		// Conquer triggers take the given prefix, while placements keep the Village N names.
		Assert.Contains("Army Convert(SrcArmy=0:0, PlayerID=1)", Setup.Trigger("Custom Player 1 Conquer").Effects.Select(Setup.Render));

		// At Tiny size (9), every building offset exceeds the size, so no building is placed and
		// each is logged instead.
		script.UtilsCV_PlaceVillageWithCustomDelegate(script.UtilsCV_CustomCavInfantryVillage, "Tiny", RMScript.UtilsCV_VillageSize.Tiny, center, 5, 0,
			new List<int> { 1 }, data, false, false, null, null);

		Assert.DoesNotContain(Game.Placements, p => p.Def.StartsWith("Village 1 Building"));
		Assert.Equal(9, Game.Log.Count(line => line.EndsWith("has an offset larger than the specified size and will not be placed.")));
		// Units are still placed even though all buildings were skipped.
		Assert.Equal(new[] { "Gr_Cav_Sarissophoroi 3", "Gr_Inf_Hypaspist 6" }, Game.Placements.Where(p => p.Def.StartsWith("Village 1 Unit ")).Select(p => p.Item + " " + p.UnitIds.Count));
		Assert.Null(RandomMap.FindArea("Village 1 area"));

		List<RMScript.UtilsCV_ObjectLocationPair> units, buildings;
		// Calling the layout directly shows its offsets: buildings 7 and 8 mirror each other at
		// (14, 2) and (2, 14).
		script.UtilsCV_CustomRangedCavVillage(1, out units, out buildings);
		Assert.Equal(new[] { "Gr_Bldg_ArcheryRange 14,2", "Gr_Bldg_Stables 2,14" }, buildings.Skip(7).Select(b => b.ObjectName + " " + b.LocationOffset.X + "," + b.LocationOffset.Z));
		Assert.Equal(new[] { "Gr_Arc_Toxotai 6", "Gr_Cav_Sarissophoroi 3" }, units.Select(u => u.ObjectName + " " + u.ObjectCount));
	}

	[Fact]
	public void LoopingVillageConvertsTheVillageToTheConquerersTeamLeader()
	{
		RMScript script = Setup.Script();
		Game.Players[3].Human = true;
		// A size of 8 gives a check radius of 10 m = 1.25 × 8.
		RMScript.UtilsCV_VillageDataSet data = new RMScript.UtilsCV_VillageDataSet { VillageSize = 8 };

		// Solo: players 1 and 2 compete for object 42, guarded by army 5:3.
		script.UtilsCV_CreateLoopingVillageTriggersFromArmyNames("Solo", new List<int> { 1, 2 }, 5, 0, 3, 42, 0.5f, 0.5f, data, false, null, null, false);
		// Team: army -1 and a Hero unit type, with players 1 and 3 forming one team.
		script.UtilsCV_CreateLoopingVillageTriggersFromArmyNames("Team", new List<int> { 1, 3, 2 }, 5, 0, -1, 43, 0.5f, 0.5f, data, true,
			new List<List<int>> { new List<int> { 1, 3 }, new List<int> { 2 } }, null, true, "Hero");

		int solo = Game.Placements.Single(p => p.Def == "Solo center").UnitIds.Single();
		string inArea = "Units in Area(DstObject=" + solo + ", Player=";
		// Occupation needs both a unit and a building of player 1 within 10 m. It sets the flag to
		// 1 and fires the paired False trigger, so the two toggle each other.
		Assert.Equal("Solo Player 1 Occupy True or p4 | if " + inArea + "1, UnitType=Unit, Dist=10, Op=>=, Count=1) | if " + inArea + "1, UnitType=Building, Dist=10, Op=>=, Count=1)"
			+ " | then Quest Var Set(QVName=Solo Player 1 Occupy, Value=1) | then Fire Event(EventID=" + Setup.Trigger("Solo Player 1 Occupy False").Id + ")", Setup.Render("Solo Player 1 Occupy True"));
		Assert.Equal("Solo Player 2 Coverted False active not p4 | if Units Owned(Player=2, SrcObject=42) | then Quest Var Set(QVName=Solo Player 2 Coverted, Value=0)"
			+ " | then Fire Event(EventID=" + Setup.Trigger("Solo Player 2 Coverted True").Id + ")", Setup.Render("Solo Player 2 Coverted False"));
		// The looping conquest converts object 42 only while it is not already marked as converted
		// for player 1, and marks it once done.
		Assert.Equal("Solo Player 1 Conquer active loop p4 | if Always() | if Army Is Dead(SrcArmy=5:3) | if " + inArea + "1, UnitType=Unit, Dist=10, Op=>=, Count=1)"
			+ " | if " + inArea + "5, UnitType=Unit, Dist=10, Op===, Count=0) | if Quest Var Check(QuestVar=Solo Player 1 Coverted, Op===, Value=0)"
			+ " | if Quest Var Check(QuestVar=Solo Player 1 Occupy, Op===, Value=1) | if Quest Var Check(QuestVar=Solo Player 2 Occupy, Op===, Value=0)"
			+ " | then Convert(SrcObject=42, PlayerID=1) | then Quest Var Set(QVName=Solo Player 1 Coverted, Value=1)", Setup.Render("Solo Player 1 Conquer"));
		// When player 2 conquers, its last effect creates a revealer for player 1 at (200 m, 200
		// m), the centre (0.5, 0.5) of a 400 m map.
		Assert.Equal("Unit Create(PlayerID=1, ProtoName=SpyglassRevealer, Location=" + RandomMap.GetTriggerLocationString(200f, 200f) + ")",
			Setup.Render(Setup.Trigger("Solo Player 2 Conquer").Effects.Last()));

		// Player 3 shares a team with player 1, so its conquest converts object 43 to player 1 and
		// checks player 1's converted flag.
		Trigger team = Setup.Trigger("Team Player 3 Conquer");
		Assert.Equal(new[] { "Units in Area", "Units in Area", "Quest Var Check", "Quest Var Check", "Quest Var Check" }, team.Conditions.Skip(1).Select(c => c.Name));
		// The custom unit type replaces Unit in the occupier's presence check.
		Assert.Equal("Hero", team.Conditions[1].Params["UnitType"]);
		Assert.Equal(new[] { "Team Player 1 Coverted", "Team Player 3 Occupy", "Team Player 2 Occupy" }, team.Conditions.Skip(3).Select(c => c.Params["QuestVar"]));
		Assert.Equal(new[] { "Convert(SrcObject=43, PlayerID=1)", "Quest Var Set(QVName=Team Player 1 Coverted, Value=1)" }, team.Effects.Select(Setup.Render));
		Assert.Single(Setup.Trigger("Team Player 1 Occupy False").Conditions, c => c.Name == "Units in Area");
		// Army -1 drops the Army Is Dead condition, and player 2's trigger keeps a single Units in
		// Area check.
		Assert.Equal(new[] { "Always", "Units in Area", "Quest Var Check", "Quest Var Check", "Quest Var Check", "Quest Var Check" },
			Setup.Trigger("Team Player 2 Conquer").Conditions.Select(c => c.Name));
	}

	[Fact]
	public void GoldTrickleGrantsEachHumanEveryTenSeconds()
	{
		RMScript script = Setup.Script();
		// An amount of 0 creates no trigger, so only the trigger for 25 appears.
		script.UtilsNC_CreateGoldTrickle(0);
		script.UtilsNC_CreateGoldTrickle(25);

		// Only player 1 is human by default, so only player 1 gets a looping 10-second grant.
		Assert.Equal(new[] { "Player1Trickle active loop p4 | if Always() | if Timer(Param1=10) | then Grant Resources(PlayerID=1, ResName=gold, Amount=25)" },
			Game.Triggers.Select(Setup.Render));

		Game.Players[3].Human = true;
		// After player 3 becomes human, the newest trigger grants gold to player 3.
		script.UtilsNC_CreateGoldTrickle(10);

		Assert.Equal("Player3Trickle active loop p4 | if Always() | if Timer(Param1=10) | then Grant Resources(PlayerID=3, ResName=gold, Amount=10)", Setup.Render(Game.Triggers.Last()));
	}
}
