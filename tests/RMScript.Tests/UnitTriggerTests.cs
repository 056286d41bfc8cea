/*
 * Checks the UtilsCT trigger helpers of RMScript, which turn one call into one or more ready-made
 * triggers. These cover stat and cost changes, resource grants, level- and population-driven DPS
 * changes, legendary players, recruit buildings, army spawns, patrols, spawn-and-move waves, and
 * restrictions on special buildings. Unnamed helper triggers share one counter starting at 1001,
 * which continues across every helper called on the same script. Most expectations compare full
 * Setup.Render strings, so any change to a condition, effect, flag, priority or order shows up
 * here.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class UnitTriggerTests
{
	/// <summary>
	/// Builds the unit-name list that the list overloads take.
	/// </summary>
	private static List<string> Units(params string[] names)
	{
		return new List<string>(names);
	}

	/// <summary>
	/// Builds the exact rendered text of one Modify ProtoUnit effect, always with
	/// Relativity=Absolute, for splicing into expected trigger strings.
	/// </summary>
	private static string Modify(int player, string unit, int field, string delta)
	{
		return " | then Modify ProtoUnit(PlayerID=" + player + ", ProtoUnit=" + unit + ", Field=" + field + ", Delta=" + delta + ", Relativity=Absolute)";
	}

	[Fact]
	public void StatTriggersTakeTheCounterSkipZeroAmountsAndWaitOnlyForAPositiveDelay()
	{
		RMScript script = Setup.Script();

		// A positive delay (30) adds a Timer condition and leaves the trigger off "now". With a
		// delay of 0, as in the next calls, the trigger runs immediately and has no timer.
		script.UtilsCT_ModifyUnitHealth(1, "Hero", 50f, 30f);
		// A unit-count threshold of 5 adds a Player Unit Count condition for player 3; the next
		// call's threshold of 0 adds none.
		script.UtilsCT_ModifyUnitHealth(1, Units("Hero"), -20f, 0f, 3, "Gr_Inf_Hoplite", ">=", 5);
		script.UtilsCT_ModifyUnitHealth(1, "Hero", 10f, 0f, 3, "Gr_Inf_Hoplite", ">=", 0);
		script.UtilsCT_ModifyUnitSpeed(2, "Hero", 1.5f);
		script.UtilsCT_ModifyUnitRange(2, Units("A", "B"), 2f);
		// Amounts map to fields 45, 40, 41 and 39 in order, and zero amounts produce no effect, so
		// (2, 0, 1, 0) gives only 45 and 41.
		script.UtilsCT_ModifyUnitMeleeDPS(1, "Hero", 2f, 0f, 1f, 0f);
		script.UtilsCT_ModifyUnitRangedDPS(1, Units("Archer"), 0f, 0.5f, 0f, 0.25f);
		// With the final argument false the ranged fields 55, 50, 51 and 49 are used; the
		// ranged-only helper above uses 50 and 49 for its two nonzero amounts.
		script.UtilsCT_ModifyUnitDPS(1, Units("Archer"), 1f, 1f, 1f, 1f, false);
		// Against ships, true gives field 44 and false gives field 54; the villager variant uses
		// field 56 and, unlike the other DPS helpers, priority 0.
		script.UtilsCT_ModifyUnitDPSVsShips(3, "Archer", 1f, true);
		script.UtilsCT_ModifyUnitDPSVsShips(3, Units("Archer"), 1f, false);
		script.UtilsCT_ModifyUnitDPSVsVillagers(3, "Archer", 2f, false);
		// Of (50, 0, -10, 5) only 50 (field 15) and 5 (field 18) produce effects.
		script.UtilsCT_ModifyUnitCosts(1, "Hero", 50f, 0f, -10f, 5f);
		script.UtilsCT_ModifyUnitBuildTime(1, "Gr_Bldg_House", 0.5f);
		script.UtilsCT_ModifyUnitTrainTime(1, "Hero", 0.75f);
		// Arguments are gold, wood, food, stone, then delay. Amounts are truncated to integers:
		// 99.9 becomes 99, and 0.5 still yields an effect with Amount=0, so the skip test runs on
		// the float before truncation. Only the wood amount of 0 is dropped.
		script.UtilsCT_GrantResources(1, 99.9f, 0f, -20f, 0.5f, 45f);
		script.UtilsCT_GrantResources(2, 0f, 100f, 0f, 0f, 0f);
		// The given name becomes the trigger name, so this call does not advance the counter,
		// which moves from 1016 to 1017 across it. The unknown tech name produces no effect, and
		// the delay of 10 becomes a timer.
		script.UtilsCT_SetTechActive(Units("TechInfAttack1", "NoSuchTech", "GreekTechRam3"), 1, "Techs", 10f);
		script.UtilsCT_ZeroOutQuestVar("QV");
		// The booleans render with capitals (True and False), as C# bool text does.
		script.UtilsCT_SetMapReveal(true, false);
		// Each listed unit gets field 6 set to -50.
		script.UtilsCT_ForcePlayerPopCosts(2, Units("A", "B"));

		Assert.Equal(new[]
		{
			"UtilsCT_UNITHEALTH_1001 active p0 | if Always() | if Timer(Param1=30)" + Modify(1, "Hero", 0, "50"),
			"UtilsCT_UNITHEALTH_1002 active now p0 | if Always() | if Player Unit Count(PlayerID=3, ProtoUnit=Gr_Inf_Hoplite, Op=>=, Count=5)" + Modify(1, "Hero", 0, "-20"),
			"UtilsCT_UNITHEALTH_1003 active now p0 | if Always()" + Modify(1, "Hero", 0, "10"),
			"UtilsCT_UNITSPEED_1004 active now p2 | if Always()" + Modify(2, "Hero", 1, "1.5"),
			"UtilsCT_UNITRANGE_1005 active now p2 | if Always()" + Modify(2, "A", 11, "2") + Modify(2, "B", 11, "2"),
			"UtilsCT_UNITDPS_P1_1006 active now p2 | if Always()" + Modify(1, "Hero", 45, "2") + Modify(1, "Hero", 41, "1"),
			"UtilsCT_UNITDPS_P1_1007 active now p2 | if Always()" + Modify(1, "Archer", 50, "0.5") + Modify(1, "Archer", 49, "0.25"),
			"UtilsCT_UNITDPS_P1_1008 active now p2 | if Always()" + Modify(1, "Archer", 55, "1") + Modify(1, "Archer", 50, "1") + Modify(1, "Archer", 51, "1") + Modify(1, "Archer", 49, "1"),
			"UtilsCT_UNITDPS_P3_1009 active now p2 | if Always()" + Modify(3, "Archer", 44, "1"),
			"UtilsCT_UNITDPS_P3_1010 active now p2 | if Always()" + Modify(3, "Archer", 54, "1"),
			"UtilsCT_UNITDPS_P3_1011 active now p0 | if Always()" + Modify(3, "Archer", 56, "2"),
			"UtilsCT_UNITCOST_1012 active now p2 | if Always()" + Modify(1, "Hero", 15, "50") + Modify(1, "Hero", 18, "5"),
			"UtilsCT_UNITBUILDTIME_1013 active now p2 | if Always()" + Modify(1, "Gr_Bldg_House", 4, "0.5"),
			"UtilsCT_UNITTRAINTIME_1014 active now p2 | if Always()" + Modify(1, "Hero", 3, "0.75"),
			"UtilsCT_RESOURCES_1015 active p0 | if Always() | if Timer(Param1=45) | then Grant Resources(PlayerID=1, ResName=gold, Amount=99)"
				+ " | then Grant Resources(PlayerID=1, ResName=food, Amount=-20) | then Grant Resources(PlayerID=1, ResName=stone, Amount=0)",
			"UtilsCT_RESOURCES_1016 active now p0 | if Always() | then Grant Resources(PlayerID=2, ResName=wood, Amount=100)",
			"Techs active p0 | if Always() | if Timer(Param1=10) | then Set Tech Status(PlayerID=1, TechID=269, Status=2) | then Set Tech Status(PlayerID=1, TechID=260, Status=2)",
			"UtilsCT_ TRIGGERQUESTVAR_1017 active p2 | if Always() | then Quest Var Set(QVName=QV, Value=0)",
			"UtilsCT_REVEALMAP_1018 active now p2 | if Always() | then Render Fog/Black Map(Fog=True, Black=False)",
			"UtilsCT_FORCEPOPCOSTS_1019 active now p2 | if Always()" + Modify(2, "A", 6, "-50") + Modify(2, "B", 6, "-50"),
		}, Game.Triggers.Select(Setup.Render));
	}

	[Fact]
	public void LevelScalingMakesOneTriggerPerTierWithALevelConditionPerHuman()
	{
		RMScript script = Setup.Script();
		// Player 1 is already treated as human, so this gives two humans, and each tier trigger
		// gets one Player Level condition per human.
		Game.Players[3].Human = true;

		// Tiers run from 5 to 20 in steps of 5, giving tiers 5, 10, 15 and 20, each named name +
		// "DPSBoostTier" + tier.
		script.UtilsCT_AddLevelBasedDPSScaling("Boost", 2, Units("Hero", "Archer"), 5, 20, 5, 0.1f, true);
		script.UtilsCT_AddLevelBasedDPSScaling("Ranged", 2, Units("Archer"), 1, 1, 5, 0.2f, false);
		// A zero amount and a step of 0 create no triggers at all, as the name list below shows.
		script.UtilsCT_AddLevelBasedDPSScaling("Zero", 2, Units("Hero"), 1, 20, 5, 0f, true);
		script.UtilsCT_AddLevelBasedDPSScaling("Step", 2, Units("Hero"), 1, 20, 0, 0.1f, true);

		Assert.Equal(new[] { "BoostDPSBoostTier5", "BoostDPSBoostTier10", "BoostDPSBoostTier15", "BoostDPSBoostTier20", "RangedDPSBoostTier1" },
			Game.Triggers.Select(t => t.Name));
		Trigger tier15 = Setup.Trigger("BoostDPSBoostTier15");
		Assert.Equal(new[] { "Player Level(Player=1, Op=>=, Level=15)", "Player Level(Player=3, Op=>=, Level=15)" },
			tier15.Conditions.Where(c => c.Name == "Player Level").Select(Setup.Render));
		// Each unit in list order receives the four melee fields with the same delta.
		Assert.Equal(string.Concat(Modify(2, "Hero", 45, "0.1"), Modify(2, "Hero", 40, "0.1"), Modify(2, "Hero", 41, "0.1"), Modify(2, "Hero", 39, "0.1"),
			Modify(2, "Archer", 45, "0.1"), Modify(2, "Archer", 40, "0.1"), Modify(2, "Archer", 41, "0.1"), Modify(2, "Archer", 39, "0.1")),
			tier15.Effects.Select(e => " | then " + Setup.Render(e)).Aggregate("", string.Concat));
		// With the melee flag false the ranged fields are used instead.
		Assert.Equal(new[] { "55", "50", "51", "49" }, Setup.Trigger("RangedDPSBoostTier1").Effects.Select(e => e.Params["Field"]));
	}

	[Fact]
	public void PopulationTogglesArmTheGainSideAndFireEachOther()
	{
		RMScript script = Setup.Script();

		// Each toggle makes a gain trigger and a loss trigger. The gain trigger starts active,
		// checks population > 30 every 11 seconds, applies the positive deltas and fires the loss
		// trigger. The loss trigger starts inactive, checks < 30, applies the negated deltas and
		// fires the gain trigger back. In this script the event ids match the triggers' indices in
		// Game.Triggers, so 0 and 1 form the DPS pair and 2 and 3 the health pair.
		script.UtilsCT_SetDPSPopCheckToggle(0.1f, Units("Hero"), 2, 1, 30, true);
		script.UtilsCT_SetUnitHealthPopCheckToggle(100f, Units("Hero"), 2, 1, 50);

		Assert.Equal(new[]
		{
			"UtilsCT_UNITDPS_P2_1001 active now p2 | if Always() | if Player Population(PlayerID=1, Op=>, Count=30) | if Timer(Param1=11)"
				+ Modify(2, "Hero", 45, "0.1") + Modify(2, "Hero", 40, "0.1") + Modify(2, "Hero", 41, "0.1") + Modify(2, "Hero", 39, "0.1") + " | then Fire Event(EventID=1)",
			"UtilsCT_UNITDPS_P2_1002 now p2 | if Always() | if Player Population(PlayerID=1, Op=<, Count=30) | if Timer(Param1=11)"
				+ Modify(2, "Hero", 45, "-0.1") + Modify(2, "Hero", 40, "-0.1") + Modify(2, "Hero", 41, "-0.1") + Modify(2, "Hero", 39, "-0.1") + " | then Fire Event(EventID=0)",
			"UtilsCT_UNITHEALTH_1003 active now p0 | if Always() | if Player Population(PlayerID=1, Op=>, Count=50) | if Timer(Param1=11)"
				+ Modify(2, "Hero", 0, "100") + " | then Fire Event(EventID=3)",
			"UtilsCT_UNITHEALTH_1004 now p0 | if Always() | if Player Population(PlayerID=1, Op=<, Count=50) | if Timer(Param1=11)"
				+ Modify(2, "Hero", 0, "-100") + " | then Fire Event(EventID=2)",
		}, Game.Triggers.Select(Setup.Render));
	}

	[Fact]
	public void LegendaryPlayerGetsUpgradesBuffsAndTogglesForEveryHuman()
	{
		RMScript script = Setup.Script();
		Game.Players[3].Human = true;

		// Players 0 and 6 are rejected with a log line and produce no triggers.
		script.UtilsCT_makePlayerLegendary(0);
		script.UtilsCT_makePlayerLegendary(6, Units("Hero"), Units("Archer"));
		Assert.Empty(Game.Triggers);
		Assert.Equal(2, Game.Log.Count(line => line == "UtilsCT_makePlayerLegendary: Invalid PlayerID!"));

		script.UtilsCT_makePlayerLegendary(2);

		// Four age-tech triggers for player 2, with timers of 240, 450, 600 and 900 seconds.
		Assert.Equal(new[] { "240", "450", "600", "900" },
			Game.Triggers.Where(t => t.Name.StartsWith("UtilsCH_SETTECH_P2_STATUS_2_")).Select(t => t.Conditions[1].Params["Param1"]));
		List<Trigger> dps = Game.Triggers.Where(t => t.Name.StartsWith("UtilsCT_UNITDPS_P2_")).ToList();
		// Two direct boosts, two triggers for each of 14 toggles per human, and the fortress.
		Assert.Equal(2 + 2 * 14 * 2 + 1, dps.Count);
		// The first DPS trigger lowers field 45 by 0.2 on each unit
		// UtilsCH_GetMilitaryByAttackType returns for melee.
		Assert.Equal(script.UtilsCH_GetMilitaryByAttackType(2, RMScript.UnitAttackInfo.Melee).Select(u => u + " -0.2"),
			dps[0].Effects.Where(e => e.Params["Field"] == "45").Select(e => e.Params["ProtoUnit"] + " " + e.Params["Delta"]));
		Assert.Equal(8, Setup.Trigger("p2setWallsAndTowersToAge4").Effects.Count);
		// The fortress is the only health target, with a delta of 15000.
		Assert.Equal("Gr_Bldg_Fortress 15000", Game.Triggers.Where(t => t.Name.StartsWith("UtilsCT_UNITHEALTH_")).Select(t => t.Effects[0])
			.Select(e => e.Params["ProtoUnit"] + " " + e.Params["Delta"]).Single());

		Game.Reset(1);
		// Passing unit lists makes them the targets of the two direct boosts, Hero first and
		// Archer second. The expected count of 31 matches a single human's set of toggles.
		new RMScript().UtilsCT_makePlayerLegendary(2, Units("Hero"), Units("Archer"));

		Assert.Equal(new[] { "Hero", "Archer" }, Game.Triggers.Where(t => t.Name.StartsWith("UtilsCT_UNITDPS_P2_")).Take(2).Select(t => t.Effects[0].Params["ProtoUnit"]));
		Assert.Equal(2 + 14 * 2 + 1, Game.Triggers.Count(t => t.Name.StartsWith("UtilsCT_UNITDPS_P2_")));
	}

	[Fact]
	public void RecruitBuildingSpawnsWhileTheHeroIsNearAndMarksTheBuildingCentre()
	{
		RMScript script = Setup.Script();

		// Arguments here are the name, the owner player 1, the building's player 0, the hero that
		// activates it, the building's x and z fractions, the building def, the recruited unit,
		// the spawn interval of 10 seconds and the unit cap of 5. The call returns the index of
		// the Deploy trigger, 2.
		int deploy = script.UtilsCT_CreateRecruitBuildingAndTriggers("Camp", 1, 0, "Hero", 0.5f, 0.25f, "Bldg_Camp", "Gr_Inf_Hoplite", 10f, 5);
		script.UtilsCT_CreateRecruitBuildingAndTriggers("Free", 1, 0, "Hero", 0.5f, 0.25f, "Bldg_Camp", "Gr_Inf_Hoplite", 10f, 0);

		// The starting unit is placed 0.015 below the building on each axis.
		Assert.Equal(new[] { "Camp building 0 (0.5, 0.25)", "Camp starting unit 1 (0.485, 0.235)" },
			Game.Placements.Take(2).Select(p => p.Def + " " + p.Player + " (" + p.XFraction + ", " + p.ZFraction + ")"));
		int building = Game.Placements[0].UnitIds.Single();
		string centre = RandomMap.GetTriggerLocationString(200f, 100f);
		// The spawn point lies 5 units below the building's centre on each axis, while the marker
		// uses the centre itself.
		string spawn = RandomMap.GetTriggerLocationString(195f, 95f);
		string inArea = "Units in Area(DstObject=" + building + ", Player=1, UnitType=Hero, Dist=9, Op===, ";
		// Activate fires Deploy and Deactivate, and Deactivate disables Deploy and re-arms
		// Activate, so spawning runs only while the hero is within range. ArrowSpawn and
		// ArrowDestory fire each other, adding or removing the objective marker in army 1:1 as the
		// unit count crosses the cap or the building dies.
		Assert.Equal(new[]
		{
			"Camp_Activate active p4 | if Always() | if " + inArea + "Count=1) | then Fire Event(EventID=2) | then Fire Event(EventID=1)",
			"Camp_Deactivate p0 | if Always() | if " + inArea + "Count=0) | then Disable Trigger(EventID=2) | then Fire Event(EventID=0)",
			"Camp_Deploy loop p0 | if Always() | if Player Unit Count(PlayerID=1, ProtoUnit=Gr_Inf_Hoplite, Op=<, Count=5) | if Timer(Param1=10)"
				+ " | then Army Deploy(SrcArmy=1:0, ProtoName=Gr_Inf_Hoplite, Location=" + spawn + ", Count=1, Heading=0, Clear=false)",
			"Camp_Flash active loop p4 | if Always() | if Timer(Param1=1) | if " + inArea + "Count=1) | if Player Unit Count(PlayerID=1, ProtoUnit=Gr_Inf_Hoplite, Op=<, Count=5)"
				+ " | then Flash Units(SrcObject=" + building + ", Duration=0.7)",
			"Camp_ArrowSpawn active now p0 | if Always() | if Is Alive(SrcObject=" + building + ") | if Player Unit Count(PlayerID=1, ProtoUnit=Gr_Inf_Hoplite, Op=<, Count=5)"
				+ " | then Army Deploy(SrcArmy=1:1, ProtoName=Qst_ObjectiveMarkerHigh, Location=" + centre + ", Count=1, Heading=0, Clear=true) | then Fire Event(EventID=5)",
			"Camp_ArrowDestory or p0 | if Is Dead(SrcObject=" + building + ") | if Player Unit Count(PlayerID=1, ProtoUnit=Gr_Inf_Hoplite, Op=>=, Count=5)"
				+ " | then Army Destroy(SrcArmy=1:1) | then Fire Event(EventID=4)",
		}, Game.Triggers.Take(6).Select(Setup.Render));
		Assert.Equal(2, deploy);
		// A cap of 0 leaves Deploy without a unit-count condition.
		Assert.Equal(new[] { "Always", "Timer" }, Setup.Trigger("Free_Deploy").Conditions.Select(c => c.Name));
	}

	[Fact]
	public void SpawnNearArmyDeploysAtThePlacedUnitAndCanDieWithTheArmy()
	{
		RMScript script = Setup.Script();
		ObjectDef guard = new ObjectDef("Guard");
		guard.AddItem("Gr_Inf_Hoplite", 1);
		// The placed guard's location (0.25, 0.5) corresponds to the (100, 200) trigger location
		// in the expectations below.
		guard.PlaceAtLoc(2, 0.25f, 0.5f, 1);
		int army = RandomMap.CreateArmy(2, "Guards");

		// The spawn goes into a new army for player 1 each time (1:1, then 1:2). Only a true final
		// argument adds a Kill trigger that destroys that army once the guards' army 2:0 is dead.
		script.UtilsCT_SpawnUnitNearArmy(1, "Hero", guard, 2, army, true);
		script.UtilsCT_SpawnUnitNearArmy(1, "Hero", guard, 2, army, false);
		// An ObjectDef with no units creates no triggers and only writes a log line.
		script.UtilsCT_SpawnUnitNearArmy(1, "Hero", new ObjectDef("Empty"), 2, army, true);

		Assert.Equal(new[]
		{
			"SpawnUnitNearArmy_Spawn1001 active now p2 | if Always() | then Army Deploy(SrcArmy=1:1, ProtoName=Hero, Location="
				+ RandomMap.GetTriggerLocationString(100f, 200f) + ", Count=1, Heading=0, Clear=false)",
			"SpawnUnitNearArmy_Kill1001 active p4 | if Always() | if Army Is Dead(SrcArmy=2:0) | then Army Destroy(SrcArmy=1:1)",
			"SpawnUnitNearArmy_Spawn1002 active now p2 | if Always() | then Army Deploy(SrcArmy=1:2, ProtoName=Hero, Location="
				+ RandomMap.GetTriggerLocationString(100f, 200f) + ", Count=1, Heading=0, Clear=false)",
		}, Game.Triggers.Select(Setup.Render));
		Assert.Contains("UtilsCH_SpawnUnitNearArmy: Object Def had no units", Game.Log);
	}

	/// <summary>
	/// Reads the arguments as x, z pairs; an odd count would index past the end.
	/// </summary>
	private static List<RMScript.Vector<float>> Points(params float[] xz)
	{
		List<RMScript.Vector<float>> points = new List<RMScript.Vector<float>>();
		for (int i = 0; i < xz.Length; i += 2)
		{
			points.Add(new RMScript.Vector<float>(xz[i], xz[i + 1]));
		}
		return points;
	}

	[Fact]
	public void PatrolWalksItsWaypointsInARing()
	{
		RMScript script = Setup.Script();
		ObjectDef guards = new ObjectDef("Guards");
		guards.AddItem("Gr_Inf_Hoplite", 3);
		guards.PlaceAtLoc(2, 0.5f, 0.5f, 1);

		// A single waypoint is rejected with a log line and creates no triggers.
		Setup.Private(script, "UtilsCT_createReliablePatrol", "Short", 2, new List<int> { guards.mID }, Points(10f, 10f), true);
		Assert.Empty(Game.Triggers);
		Assert.Contains("UtilsCT_createReliablePatrol: Patrol waypoints list was empty, or had only 1 patrol point. No patrol triggers were created.", Game.Log);

		Setup.Private(script, "UtilsCT_createReliablePatrol", "Ring", 2, new List<int> { guards.mID }, Points(10f, 10f, 20f, 30f, 40f, 50f), true);

		Army army = Game.Armies.Single(a => a.Name == "RingArmyP2");
		// The patrol army RingArmyP2 ends with the unit placed from the guard def.
		Assert.Equal(guards.GetUnitPlaced(2), army.UnitIds.Last());
		Assert.Equal("RingInitPatrolState active now p2 | if Always() | then Quest Var Set(QVName=RingPatrolState, Value=0)", Setup.Render("RingInitPatrolState"));
		// For each waypoint i, Waypoint i moves the army there every 5 seconds while the state is
		// i. Once the army is within 10, Arrived i sets the state to -1 and fires Delay i, which
		// sets the state to (i + 1) mod 3. For example, i = 2 wraps back to 0, closing the ring.
		for (int i = 0; i < 3; i++)
		{
			string point = RandomMap.GetTriggerLocationString(new[] { 10f, 20f, 40f }[i], new[] { 10f, 30f, 50f }[i]);
			string state = "Quest Var Check(QuestVar=RingPatrolState, Op===, Value=" + i + ")";
			int delay = Setup.Trigger("RingDelayAttackAtWaypoint" + i).Id;
			Assert.Equal("RingWaypoint" + i + " active loop p2 | if Always() | if " + state + " | if Timer(Param1=5) | then Army Move(SrcArmy=2:" + army.Id + ", DstPoint=" + point + ", AttackMove=True)",
				Setup.Render("RingWaypoint" + i));
			Assert.Equal("RingDelayAttackAtWaypoint" + i + " p4 | if Always() | if Timer(Param1=0) | then Quest Var Set(QVName=RingPatrolState, Value=" + (i + 1) % 3 + ")",
				Setup.Render("RingDelayAttackAtWaypoint" + i));
			Assert.Equal("RingArrivedAtWaypoint" + i + " active loop p2 | if Always() | if " + state + " | if Army Distance to Point(SrcArmy=2:" + army.Id + ", DstPoint=" + point + ", Op=<=, Dist=10)"
				+ " | then Quest Var Set(QVName=RingPatrolState, Value=-1) | then Fire Event(EventID=" + delay + ")", Setup.Render("RingArrivedAtWaypoint" + i));
		}

		// This overload takes an existing army id. Its false turns off attack-move, 2 replaces the
		// 5-second waypoint timer and 15 replaces the zero delay at each waypoint.
		Setup.Private(script, "UtilsCT_createReliablePatrol", "Slow", 2, army.Id, Points(10f, 10f, 20f, 30f), false, 2f, 15f);

		Assert.Equal("Timer(Param1=2)", Setup.Render(Setup.Trigger("SlowWaypoint1").Conditions[2]));
		Assert.Equal("False", Setup.Trigger("SlowWaypoint1").Effects[0].Params["AttackMove"]);
		Assert.Equal("Timer(Param1=15)", Setup.Render(Setup.Trigger("SlowDelayAttackAtWaypoint1").Conditions[1]));
	}

	[Fact]
	public void SpawnAndMoveDeploysEveryEntryThenKeepsResendingTheMove()
	{
		RMScript script = Setup.Script();
		Dictionary<string, int> units = new Dictionary<string, int> { { "Gr_Inf_Hoplite", 3 }, { "Gr_Arc_Toxotes", 2 } };
		RMScript.Vector<float> from = new RMScript.Vector<float>(10f, 20f);
		RMScript.Vector<float> to = new RMScript.Vector<float>(200f, 300f);

		// With no selector the call returns the army id (0). A selector of 1 returns the
		// DeployAndMove trigger and 2 the RepeatMove trigger.
		int army = (int)Setup.Private(script, "UtilsCT_spawnAndReliablyMove", 2, "Wave", units, 60f, 5f, from, to, true, "Aggressive");
		int deploy = (int)Setup.Private(script, "UtilsCT_spawnAndReliablyMove", 2, "Second", units, 60f, 5f, from, to, true, "Aggressive", 1);
		int repeat = (int)Setup.Private(script, "UtilsCT_spawnAndReliablyMove", 2, "Third", units, 60f, 5f, from, to, false, "Passive", 2);

		string start = RandomMap.GetTriggerLocationString(10f, 20f);
		string end = RandomMap.GetTriggerLocationString(200f, 300f);
		// RepeatMove is created first and starts inactive. DeployAndMove waits 60 seconds, deploys
		// every dictionary entry at the start point, sets the stance, moves the army and then
		// fires event 0 to start the 5-second repeat.
		Assert.Equal(new[]
		{
			"WaveRepeatMove loop p2 | if Always() | if Timer(Param1=5) | then Army Move(SrcArmy=2:0, DstPoint=" + end + ", AttackMove=True)",
			"WaveDeployAndMove active p0 | if Always() | if Timer(Param1=60)"
				+ " | then Army Deploy(SrcArmy=2:0, ProtoName=Gr_Inf_Hoplite, Location=" + start + ", Count=3, Heading=0, Clear=False)"
				+ " | then Army Deploy(SrcArmy=2:0, ProtoName=Gr_Arc_Toxotes, Location=" + start + ", Count=2, Heading=0, Clear=False)"
				+ " | then Army Set Stance(SrcArmy=2:0, Stance=Aggressive) | then Army Move(SrcArmy=2:0, DstPoint=" + end + ", AttackMove=True) | then Fire Event(EventID=0)",
		}, Game.Triggers.Take(2).Select(Setup.Render));
		Assert.Equal(0, army);
		Assert.Equal(Setup.Trigger("SecondDeployAndMove").Id, deploy);
		Assert.Equal(Setup.Trigger("ThirdRepeatMove").Id, repeat);
	}

	[Fact]
	public void SplashAndSpecialBuildingTriggersAddOnlyTheConditionsAsked()
	{
		RMScript script = Setup.Script();

		// A positive delay adds a Timer condition and a quest-variable name adds a check that it
		// equals 1; 0 and null add neither.
		Setup.Private(script, "UtilsCT_SplashBonusResources", 30f, "Bonus");
		Setup.Private(script, "UtilsCT_SplashBonusResources", 0f, null);
		// Without a QuestID game variable no trigger is made; the call logs and returns -1.
		Assert.Equal(-1, Setup.Private(script, "UtilsCT_OptionalRestrictSpecialBuildings", "NoWonder", 1, Units("Gr_Bldg_Wonder"), true));
		Game.Variables["QuestID"] = "7";
		// With true the trigger is an or-trigger, so any one listed building fails the objective;
		// with false, in the next call, all listed buildings are required. The return value is the
		// new trigger's index, here 2 after the two splash triggers.
		int any = (int)Setup.Private(script, "UtilsCT_OptionalRestrictSpecialBuildings", "NoTemples", 1, Units("Gr_Bldg_Temple", "Gr_Bldg_Shrine"), true);
		Setup.Private(script, "UtilsCT_OptionalRestrictSpecialBuildings", "NotBoth", 3, Units("Gr_Bldg_Temple", "Gr_Bldg_Shrine"), false);

		string splash = " | then Popup Text(Name=QuestObjectiveComplete, Text={61954}, PosX=0.5, PosY=0.2) | then Play SoundSet(SetName=UI_QuestReminderUpdate)";
		Assert.Equal(new[]
		{
			"UtilsCT_SPLASH_RESOURCE_1001 active now p4 | if Always() | if Timer(Param1=30) | if Quest Var Check(QuestVar=Bonus, Op===, Value=1)" + splash,
			"UtilsCT_SPLASH_RESOURCE_1002 active now p4 | if Always()" + splash,
			"NoTemplesP1 active now or p4 | if Player Is Building(PlayerID=1, ProtoUnit=Gr_Bldg_Temple, Op=>=, Count=1) | if Player Is Building(PlayerID=1, ProtoUnit=Gr_Bldg_Shrine, Op=>=, Count=1)"
				+ " | then Quest Objective : Fail(QuestID=7, ObjectiveName=NoTemples)",
			"NotBothP3 active now p4 | if Always() | if Player Is Building(PlayerID=3, ProtoUnit=Gr_Bldg_Temple, Op=>=, Count=1) | if Player Is Building(PlayerID=3, ProtoUnit=Gr_Bldg_Shrine, Op=>=, Count=1)"
				+ " | then Quest Objective : Fail(QuestID=7, ObjectiveName=NotBoth)",
		}, Game.Triggers.Select(Setup.Render));
		Assert.Equal(2, any);
		Assert.Contains("Failed to create trigger: NoWonderP1. We were not passed a vaild QuestID", Game.Log);
	}
}
