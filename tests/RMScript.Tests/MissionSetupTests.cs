/*
 * Tests UtilsGT_Init, which turns Game.Variables into quest triggers. These cover tier and level
 * stages, nugget scaling, forced levels, enemies-defeated tracking, optional restriction fail
 * checks, completion trackers, AI data and market trading for computer players. Init stores
 * name=value pairs and then runs UtilsGT_Init on a script from Setup.Script(). The empty-name
 * checks show that each Init call starts from no triggers. Assertions compare trigger names in
 * creation order, or whole triggers rendered by Setup.Render.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class MissionSetupTests
{
	private static RMScript Init(params string[] variables)
	{
		RMScript script = Setup.Script();
		foreach (string variable in variables)
		{
			// Each argument is split on '=' and only its second piece is stored; no value in these
			// tests contains another '='.
			string[] pair = variable.Split('=');
			Game.Variables[pair[0]] = pair[1];
		}
		script.UtilsGT_Init();
		return script;
	}

	private static string[] Names(string prefix)
	{
		// An empty prefix returns every trigger name in creation order.
		return Game.Triggers.Where(t => t.Name.StartsWith(prefix)).Select(t => t.Name).ToArray();
	}

	[Fact]
	public void InitBuildsTierNuggetAndAITriggersOnlyOnce()
	{
		RMScript script = Setup.Script();
		script.UtilsGT_PreInit();
		script.UtilsGT_PreInit();
		// PreInit, even when called twice, creates no triggers.
		Assert.Empty(Game.Triggers);

		script.UtilsGT_Init();

		// Init creates five tier triggers, three level triggers, five nugget triggers and one AI
		// data trigger, in that order.
		Assert.Equal(new[]
		{
			"UtilsGT_SetPlayerTier_1", "UtilsGT_SetPlayerTier_2", "UtilsGT_SetPlayerTier_3", "UtilsGT_SetPlayerTier_4", "UtilsGT_SetPlayerTier_5",
			"UtilsGT_PlayerLevel_1", "UtilsGT_PlayerLevel_8", "UtilsGT_PlayerLevel_16",
			"UtilsGT_SetNuggetDifficulty_1", "UtilsGT_SetNuggetDifficulty_2", "UtilsGT_SetNuggetDifficulty_3", "UtilsGT_SetNuggetDifficulty_4", "UtilsGT_SetNuggetDifficulty_5",
			"UtilsGT_SetAIData",
		}, Game.Triggers.Select(t => t.Name));
		// Tier 3 fires when player 1 reaches level 30. It adds 1 to GT_PlayerTier and passes 30 to
		// each computer player, 2 to 5.
		Assert.Equal("UtilsGT_SetPlayerTier_3 active now p2 | if Always() | if Player Level(Player=1, Op=>=, Level=30)"
			+ " | then Quest Var Modify(QVName=GT_PlayerTier, Oper=+, Value=1) | then AI Func(PlayerID=2, FnName=RMUpdate_SetPlayerLevel, Parameter=30)"
			+ " | then AI Func(PlayerID=3, FnName=RMUpdate_SetPlayerLevel, Parameter=30) | then AI Func(PlayerID=4, FnName=RMUpdate_SetPlayerLevel, Parameter=30)"
			+ " | then AI Func(PlayerID=5, FnName=RMUpdate_SetPlayerLevel, Parameter=30)", Setup.Render("UtilsGT_SetPlayerTier_3"));
		Trigger nuggets = Setup.Trigger("UtilsGT_SetNuggetDifficulty_5");
		Assert.Equal("Quest Var Check(QuestVar=GT_PlayerTier, Op=>=, Value=5)", Setup.Render(nuggets.Conditions[1]));
		// The tier 5 nugget trigger has 46 × 7 = 322 effects. Effect 0 sets field 0 of
		// Nugget_Npc_Hoplite to 700, and effects 1 and 5 set fields 40 and 49 to 0.7.
		Assert.Equal(46 * 7, nuggets.Effects.Count);
		Assert.Equal(new[] { "0 Nugget_Npc_Hoplite 0 700", "0 Nugget_Npc_Hoplite 40 0.7", "0 Nugget_Npc_Hoplite 49 0.7" },
			nuggets.Effects.Where((e, i) => i == 0 || i == 1 || i == 5).Select(e => e.Params["PlayerID"] + " " + e.Params["ProtoUnit"] + " " + e.Params["Field"] + " " + e.Params["Delta"]));
		// Tier 1 uses smaller deltas: 150, 0.18 and 0.15 at effects 0, 1 and 4.
		Assert.Equal(new[] { "150", "0.18", "0.15" }, Setup.Trigger("UtilsGT_SetNuggetDifficulty_1").Effects.Where((e, i) => i == 0 || i == 1 || i == 4).Select(e => e.Params["Delta"]));
		int count = Game.Triggers.Count;

		script.UtilsGT_Init();

		// A second Init on the same script adds no triggers.
		Assert.Equal(count, Game.Triggers.Count);
		Init("RestrictNuggetScaling=true");
		// RestrictNuggetScaling removes every nugget trigger.
		Assert.Empty(Names("UtilsGT_SetNuggetDifficulty_"));
	}

	[Fact]
	public void EveryLevelTriggerCallsTheSameAIFunction()
	{
		Init();

		foreach (Trigger trigger in Game.Triggers.Where(t => t.Name.StartsWith("UtilsGT_PlayerLevel_") || t.Name.StartsWith("UtilsGT_SetPlayerTier_")))
		{
			Assert.Equal(new[] { "RMUpdate_SetPlayerLevel" }, trigger.Effects.Where(e => e.Name == "AI Func").Select(e => e.Params["FnName"]).Distinct());
		}
	}

	[Fact]
	public void ForcedPlayerLevelReplacesTheStagesAndGivesTierOneFromTheStartLevel()
	{
		Init("ForcedPlayerLevel=20");

		// Level 20 assigns tier 1 with "=" instead of adding to it.
		TriggerItem tier = Setup.Trigger("UtilsGT_ForcedPlayerLevel").Effects.First();
		Assert.Equal("Quest Var Modify", tier.Name);
		Assert.Equal(new[] { "GT_PlayerTier", "=", "1" }, tier.Params.Values);

		Init("ForcedPlayerLevel=32");

		Assert.Equal(new[] { "GT_PlayerTier", "=", "3" }, Setup.Trigger("UtilsGT_ForcedPlayerLevel").Effects.First().Params.Values);
		// Level 32 assigns tier 3 and passes 32 to players 2 to 5. The staged tier and level
		// triggers are then not built at all.
		Assert.Equal(new[] { "2 32", "3 32", "4 32", "5 32" }, Setup.Trigger("UtilsGT_ForcedPlayerLevel").Effects.Skip(1).Select(e => e.Params["PlayerID"] + " " + e.Params["Parameter"]));
		Assert.Empty(Names("UtilsGT_SetPlayerTier_"));
		Assert.Empty(Names("UtilsGT_PlayerLevel_"));

		Init("ForcedPlayerLevel=19");

		// Level 19 assigns no tier, so the first effect is already an AI Func.
		Assert.Equal("AI Func", Setup.Trigger("UtilsGT_ForcedPlayerLevel").Effects.First().Name);
	}

	[Fact]
	public void EnemiesDefeatedTracksEachEnemyTeamOrTheListedPlayers()
	{
		Init("EnemiesDefeatedQuestID=0");
		// A quest ID of 0 builds no enemies-defeated triggers.
		Assert.Empty(Names("UtilsGT_DM_"));

		Init("EnemiesDefeatedQuestID=12", "EnemiesDefeatedIncludeMilitaryBuildings=true");

		// The enemies here are player 2 on team 1 and player 5 on team 2. The main trigger waits
		// for both team variables to be 1, then sets ENEMIES_DEFEATED and completes objective
		// EnemiesDefeated of quest 12. The military-buildings flag makes the fallback also require
		// no stables, archery range, barracks or siege workshop, along with fewer than 8
		// needed-for-victory units. The fallback then marks the team and forces a resign.
		Assert.Equal(new[]
		{
			"UtilsGT_DM_AllowAutoResign active p0 | if Always() | then AI Func(PlayerID=2, FnName=RMUpdate_AllowAutoResign, Parameter=1) | then AI Func(PlayerID=5, FnName=RMUpdate_AllowAutoResign, Parameter=1)",
			"UtilsGT_DM_MAIN active p0 | if Always() | if Quest Var Check(QuestVar=TEAM1_DefeatedOrNonEnemy, Op===, Value=1) | if Quest Var Check(QuestVar=TEAM2_DefeatedOrNonEnemy, Op===, Value=1)"
				+ " | then Quest Var Set(QVName=ENEMIES_DEFEATED, Value=1) | then Quest Objective : Complete(QuestID=12, ObjectiveName=EnemiesDefeated)",
			"UtilsGT_DM_T1_Fallback active p0 | if Always() | if Player Unit Count(PlayerID=2, ProtoUnit=UnitTypeBldgTownCenter, Op=<, Count=1)"
				+ " | if Player Unit Count(PlayerID=2, ProtoUnit=UnitTypeBldgStables, Op=<, Count=1) | if Player Unit Count(PlayerID=2, ProtoUnit=UnitTypeBldgArcheryRange, Op=<, Count=1)"
				+ " | if Player Unit Count(PlayerID=2, ProtoUnit=UnitTypeBldgBarracks, Op=<, Count=1) | if Player Unit Count(PlayerID=2, ProtoUnit=UnitTypeBldgSiegeWorkshop, Op=<, Count=1)"
				+ " | if Player Unit Count(PlayerID=2, ProtoUnit=LogicalTypeNeededForVictory, Op=<, Count=8)"
				+ " | then Quest Var Set(QVName=TEAM1_DefeatedOrNonEnemy, Value=1) | then AI Func(PlayerID=2, FnName=RMUpdate_ForcedResign, Parameter=1)",
			"UtilsGT_DM_T1_P2_Case1 active not p2 | if Player Active(PlayerID=2) | then Quest Var Set(QVName=TEAM1_DefeatedOrNonEnemy, Value=1)",
			"UtilsGT_DM_T1_P2_Case2 active not p2 | if Diplomacy Change(Player1=2, Status=enemy, Player2=1) | then Quest Var Set(QVName=TEAM1_DefeatedOrNonEnemy, Value=1)",
		}, Game.Triggers.Where(t => t.Name.StartsWith("UtilsGT_DM_")).Take(5).Select(Setup.Render));
		// Team 2 gets the same fallback and two case triggers, for player 5.
		Assert.Equal(new[] { "UtilsGT_DM_T2_Fallback", "UtilsGT_DM_T2_P5_Case1", "UtilsGT_DM_T2_P5_Case2" }, Names("UtilsGT_DM_").Skip(5));

		// A list of IDs switches to tracking each listed player: PLAYER2_ and PLAYER4_ variables
		// replace the team ones. With a minimum count of 1 and no buildings flag, the fallback
		// checks only the town centre and fewer than 1 victory unit. The space in "2, 4" still
		// parses.
		Init("EnemiesDefeatedQuestID=12", "EnemiesDefeatedID=2, 4", "EnemiesDefeatedMinUnitCount=1");

		Assert.Empty(Names("UtilsGT_DM_"));
		Assert.Equal(new[]
		{
			"UtilsGT_SpecificEnemiesDefeated_AllowAutoResign active now p4 | if Always() | then AI Func(PlayerID=2, FnName=RMUpdate_AllowAutoResign, Parameter=1) | then AI Func(PlayerID=4, FnName=RMUpdate_AllowAutoResign, Parameter=1)",
			"UtilsGT_SpecificEnemiesDefeated active now p4 | if Always() | if Quest Var Check(QuestVar=PLAYER2_DefeatedOrNonEnemy, Op===, Value=1) | if Quest Var Check(QuestVar=PLAYER4_DefeatedOrNonEnemy, Op===, Value=1)"
				+ " | then Quest Var Set(QVName=ENEMIES_DEFEATED, Value=1) | then Quest Objective : Complete(QuestID=12, ObjectiveName=EnemiesDefeated)",
			"UtilsGT_SpecificEnemiesDefeated_P2_Fallback active p0 | if Always() | if Player Unit Count(PlayerID=2, ProtoUnit=UnitTypeBldgTownCenter, Op=<, Count=1)"
				+ " | if Player Unit Count(PlayerID=2, ProtoUnit=LogicalTypeNeededForVictory, Op=<, Count=1)"
				+ " | then Quest Var Set(QVName=PLAYER2_DefeatedOrNonEnemy, Value=1) | then AI Func(PlayerID=2, FnName=RMUpdate_ForcedResign, Parameter=1)",
		}, Game.Triggers.Where(t => t.Name.StartsWith("UtilsGT_SpecificEnemiesDefeated")).Take(3).Select(Setup.Render));
		Assert.Equal("UtilsGT_SpecificEnemiesDefeated_P4_Fallback", Names("UtilsGT_SpecificEnemiesDefeated").Last());

		Game.Reset(1);
		Game.Players[4].Human = true;
		Game.Variables["EnemiesDefeatedQuestID"] = "12";
		Game.Variables["EnemiesDefeatedID"] = "2,4";
		new RMScript().UtilsGT_Init();
		// Once player 4 is human, no fallback is built for it, although it is still listed.
		Assert.DoesNotContain("UtilsGT_SpecificEnemiesDefeated_P4_Fallback", Names("UtilsGT_SpecificEnemiesDefeated"));
	}

	private static readonly string[] Restrictions =
	{
		"OptionalRestrictTraining", "OptionalRestrictInf", "OptionalRestrictWall", "OptionalRestrictGuardTowers", "OptionalRestrictTownCenter",
		"OptionalRestrictFortress", "OptionalRestrictConvertingPriest", "OptionalRestrictCaravans", "OptionalRestrictFarms", "OptionalRestrictResource",
		"OptionalNoStone", "OptionalRestrictTime", "OptionalRestrictMarkets", "OptionalRestrictSpearmen", "OptionalRestrictCavAndSpearmen",
		"OptionalRestrictNoSwanships", "OptionalRestrictBuildNothing", "OptionalRestrictAge2", "OptionalRestrictAge3", "OptionalRestrictAge4",
		"OptionalRestrictLoseNoFactories", "OptionalRestrictPalintonon",
	};

	[Fact]
	public void OptionalRestrictionsBuildATeamFailTriggerAndOneFlagTriggerPerPlayer()
	{
		RMScript script = Setup.Script();
		// Player 3 is human, so it gets its own per-player trigger for each restriction alongside
		// player 1.
		Game.Players[3].Human = true;
		foreach (string flag in Restrictions)
		{
			Game.Variables[flag] = "true";
		}
		Game.Variables["QuestID"] = "7";
		Game.Variables["TimeFailedMinutes"] = "30";
		Game.Variables["InfFactoryCount"] = "2";

		script.UtilsGT_Init();

		// The names follow the order of the Restrictions flags. Most restrictions add one shared
		// fail trigger and then one trigger per human, players 1 and 3. The no-stone restriction
		// adds trickle and milestone triggers per player. Time adds one timer, BuildNothing
		// repeats one name, each age restriction adds one trigger per player, and LoseNoFactories
		// adds a single trigger.
		Assert.Equal(new[]
		{
			"UtilsGT_OR_TrainingRestriction_Fail", "P1_Utils_Disallowed_OptionalRestriction", "P3_Utils_Disallowed_OptionalRestriction",
			"UtilsGT_OR_Build_No_Walls_Fail", "UtilsGT_OR_P1_Build_No_Walls", "UtilsGT_OR_P3_Build_No_Walls",
			"UtilsGT_OR_Build_No_GuardTowers_Fail", "UtilsGT_OR_P1_Build_No_GuardTowers", "UtilsGT_OR_P3_Build_No_GuardTowers",
			"UtilsGT_OR_Build_No_TownCenter_Fail", "UtilsGT_OR_P1_Build_No_TownCenter", "UtilsGT_OR_P3_Build_No_TownCenter",
			"UtilsGT_OR_Build_No_Fortress_Fail", "UtilsGT_OR_P1_Build_No_Fortress", "UtilsGT_OR_P3_Build_No_Fortress",
			"UtilsGT_OR_Build_No_ConvertingPriest_Fail", "UtilsGT_OR_P1_Build_No_ConvertingPriest", "UtilsGT_OR_P3_Build_No_ConvertingPriest",
			"UtilsGT_CaravansFailed", "UtilsGT_OR_P1_No_Caravans", "UtilsGT_OR_P3_No_Caravans",
			"UtilsGT_OR_Build_No_Farms_Fail", "UtilsGT_OR_P1_Build_No_Farms", "UtilsGT_OR_P3_Build_No_Farms",
			"UtilsGT_OR_P1_DisableResourceTrickleMilestone", "UtilsGT_OR_P1_RemoveMilestoneStone", "UtilsGT_OR_Accumulate_No_Stone_Fail", "UtilsGT_OR_P1_Accumulate_No_Stone",
			"UtilsGT_OR_P3_DisableResourceTrickleMilestone", "UtilsGT_OR_P3_RemoveMilestoneStone", "UtilsGT_OR_P3_Accumulate_No_Stone",
			"UtilsGT_OR_TimeFailed",
			"UtilsGT_OR_Build_No_Markets_Fail", "UtilsGT_OR_P1_Build_No_Markets", "UtilsGT_OR_P3_Build_No_Markets",
			"UtilsGT_OR_BuildOnlySpearmen_Fail", "UtilsGT_OR_P1_Build_Only_Spearmen", "UtilsGT_OR_P3_Build_Only_Spearmen",
			"UtilsGT_OR_BuildOnlyCavAndSpearmen_Fail", "UtilsGT_OR_P1_Build_Only_CavAndSpearmen", "UtilsGT_OR_P3_Build_Only_CavAndSpearmen",
			"UtilsGT_OR_Train_No_Swanships_Fail", "UtilsGT_OR_P1_Train_No_Swanships", "UtilsGT_OR_P3_Train_No_Swanships",
			"UtilsGT_OR_BuildNothing_Fail", "UtilsGT_OR_BuildNothing", "UtilsGT_OR_BuildNothing",
			"UtilsGT_OR_Age2_P1", "UtilsGT_OR_Age2_P3", "UtilsGT_OR_Age3_P1", "UtilsGT_OR_Age3_P3", "UtilsGT_OR_Age4_P1", "UtilsGT_OR_Age4_P3",
			"UtilsGT_OR_LoseNoFactories",
			"UtilsGT_OR_Build_No_Palintonon_Fail", "UtilsGT_OR_P1_Build_No_Palintonon", "UtilsGT_OR_P3_Build_No_Palintonon",
		}, Game.Triggers.Select(t => t.Name).Where(n => n.StartsWith("UtilsGT_OR") || n.StartsWith("UtilsGT_Caravans") || n.Contains("_Utils_Disallowed_")));

		// The shared fail trigger reads both the MainPlayer_ and CoopPlayer_ variables and fails
		// objective OptionalRestrictWall of quest 7.
		Assert.Equal("UtilsGT_OR_Build_No_Walls_Fail active now or p4 | if Quest Var Check(QuestVar=MainPlayer_Failed_RestrictWall, Op===, Value=1)"
			+ " | if Quest Var Check(QuestVar=CoopPlayer_Failed_RestrictWall, Op===, Value=1) | then Quest Objective : Fail(QuestID=7, ObjectiveName=OptionalRestrictWall)",
			Setup.Render("UtilsGT_OR_Build_No_Walls_Fail"));
		// Player 3 starting a Greek fortress sets the coop fail variable.
		Assert.Equal("UtilsGT_OR_P3_Build_No_Fortress active p0 | if Always() | if Player Is Building(PlayerID=3, ProtoUnit=Gr_Bldg_Fortress, Op=>, Count=0)"
			+ " | then Quest Var Set(QVName=CoopPlayer_Failed_RestrictFortress, Value=1)", Setup.Render("UtilsGT_OR_P3_Build_No_Fortress"));
		// The disallowed-training conditions list six Greek infantry units for player 1.
		Assert.Equal(new[] { "Gr_Inf_Spearman", "Gr_Inf_Hypaspist", "Gr_Inf_Hoplite", "Gr_Inf_Somatophylaz_C", "Gr_Inf_Phalanx_C", "Gr_Inf_Pezhetairoi_C" },
			Setup.Trigger("P1_Utils_Disallowed_OptionalRestriction").Conditions.Select(c => c.Params["ProtoUnit"]));
		// The only-spearmen trigger has 20 conditions, none of them on the spearman. The
		// cavalry-and-spearmen version also leaves out every Gr_Cav_ unit.
		Assert.Equal(20, Setup.Trigger("UtilsGT_OR_P1_Build_Only_Spearmen").Conditions.Count);
		Assert.DoesNotContain(Setup.Trigger("UtilsGT_OR_P1_Build_Only_Spearmen").Conditions, c => c.Params["ProtoUnit"] == "Gr_Inf_Spearman");
		Assert.DoesNotContain(Setup.Trigger("UtilsGT_OR_P1_Build_Only_CavAndSpearmen").Conditions, c => c.Params["ProtoUnit"].StartsWith("Gr_Cav_"));
		// TimeFailedMinutes 30 becomes Timer 1800, that is 30 × 60.
		Assert.Equal("UtilsGT_OR_TimeFailed active now p4 | if Timer(Param1=1800) | then Quest Objective : Fail(QuestID=7, ObjectiveName=TimeFailed)", Setup.Render("UtilsGT_OR_TimeFailed"));
		Assert.Equal("Tech Status Equals(PlayerID=3, TechID=1, Status=2)", Setup.Render(Setup.Trigger("UtilsGT_OR_Age3_P3").Conditions[1]));
		// InfFactoryCount 2 becomes a check that player 1 has fewer than 2 barracks.
		Assert.Equal("Player Unit Count(PlayerID=1, ProtoUnit=Gr_Bldg_Barracks, Op=<, Count=2)", Setup.Render(Setup.Trigger("UtilsGT_OR_LoseNoFactories").Conditions.Single()));
		Assert.Equal("Grant Resources(PlayerID=3, ResName=stone, Amount=-25)", Setup.Render(Setup.Trigger("UtilsGT_OR_P3_RemoveMilestoneStone").Effects.Single()));
	}

	[Fact]
	public void OptionalRestrictionsNeedAQuestAndSkipAComputerCoopPlayer()
	{
		RMScript script = Setup.Script();
		foreach (string flag in Restrictions)
		{
			Game.Variables[flag] = "true";
		}
		Game.Variables["InfFactoryCount"] = "1";

		// Without a QuestID no restriction trigger is built, and two lines are logged instead.
		script.UtilsGT_Init();

		Assert.DoesNotContain(Game.Triggers, t => t.Name.Contains("_OR_") || t.Name.Contains("Disallowed") || t.Name.Contains("Caravans"));
		Assert.Contains("There wasn't a valid QuestID", Game.Log);
		Assert.Contains("Invalid QuestID", Game.Log);

		Init(Restrictions.Select(flag => flag + "=true").Concat(new[] { "QuestID=7" }).ToArray());

		// With quest 7 set but player 3 a computer, only player 1's triggers are built.
		Assert.DoesNotContain(Game.Triggers, t => t.Name.Contains("P3"));
		Assert.Contains("UtilsGT_OR_P1_Build_No_Walls", Game.Triggers.Select(t => t.Name));
	}

	[Fact]
	public void QuestTypeAndEventCreditGoToTheHighestTierOnly()
	{
		Init("QuestID=7", "IsLEGENDARY=true", "bIsELITE=true", "EventID=Summer", "IsCOOPGAME=true");

		// Legendary and elite are both set, and only the legendary tracker is built. Summer adds
		// the event legendary tracker, and IsCOOPGAME adds the event coop tracker, each with its
		// own quest IDs.
		Assert.Equal(new[]
		{
			"UtilsGT_LegendaryCompleteTracker active p0 | if Always() | if Is Quest Complete(QuestID=7)"
				+ " | then Quest Objective : Complete(QuestID=10103, ObjectiveName=LegendaryCompleteTracker) | then Quest Objective : Complete(QuestID=99001, ObjectiveName=LegendaryCompleteTracker)",
			"UtilsGT_Event_LegendaryCompleteTracker active p0 | if Always() | if Is Quest Complete(QuestID=7)"
				+ " | then Quest Objective : Complete(QuestID=105727, ObjectiveName=EventLegendaryCompleteTracker) | then Quest Objective : Complete(QuestID=105728, ObjectiveName=EventLegendaryCompleteTracker)",
			"UtilsGT_Event_CoopCompleteTracker active p0 | if Always() | if Is Quest Complete(QuestID=7) | then Quest Objective : Complete(QuestID=105726, ObjectiveName=EventCoopCompleteTracker)",
		}, Game.Triggers.Where(t => t.Name.Contains("CompleteTracker")).Select(Setup.Render));

		Init("QuestID=7", "bIsELITE=true", "IsREPEAT=true", "EventID=Winter");
		Assert.Equal(new[] { "UtilsGT_EliteCompleteTracker", "UtilsGT_Event_EliteCompleteTracker" }, Names("").Where(n => n.Contains("CompleteTracker")));
		// With elite and repeat set, elite wins, and the Winter event tracker completes quest
		// 109107.
		Assert.Equal("109107", Setup.Trigger("UtilsGT_Event_EliteCompleteTracker").Effects.Single().Params["QuestID"]);

		Game.Reset(1);
		Game.Players[3].Human = true;
		Game.Variables["QuestID"] = "7";
		Game.Variables["IsREPEAT"] = "true";
		Game.Variables["EventID"] = "AshokaGlobal";
		Game.Variables["MainPlayerID"] = "1";
		Game.Variables["CoopPlayerID"] = "3";
		// With a human coop player 3 and AshokaGlobal, the repeat trackers are built and the event
		// one completes quest 99001.
		new RMScript().UtilsGT_Init();
		Assert.Equal(new[] { "UtilsGT_RepeatCompleteTracker", "UtilsGT_Event_RepeatCompleteTracker" }, Names("").Where(n => n.Contains("CompleteTracker")));
		Assert.Equal("99001", Setup.Trigger("UtilsGT_Event_RepeatCompleteTracker").Effects.Single().Params["QuestID"]);

		Init("QuestID=7", "IsLEGENDARY=true", "EventID=Spring");
		Assert.Equal(new[] { "UtilsGT_LegendaryCompleteTracker" }, Names("").Where(n => n.Contains("CompleteTracker")));
		// An unknown event, Spring, is logged and builds no event tracker.
		Assert.Contains("Invalid EventID Spring", Game.Log);

		Init("IsLEGENDARY=true", "EventID=Summer");
		// Without a QuestID no tracker is built.
		Assert.DoesNotContain(Names(""), n => n.Contains("CompleteTracker"));
	}

	[Fact]
	public void AIDataSendsOnlyTheSettingsGivenToComputerPlayers()
	{
		RMScript script = Setup.Script();
		Game.Players[3].Human = true;
		foreach (string variable in new[] { "P2TrainBonusMod=3", "P2AttackDelayMod=2", "P2AllowTCBuilding=false", "P2IncreaseTCPopSlots=5", "P2AddMarketManager=true",
			"P4HatedEnemyOverride=1", "P4AllowTCAge1=true", "P3TrainBonusMod=9", "P5ForceTransportUsage=true" })
		{
			Game.Variables[variable.Split('=')[0]] = variable.Split('=')[1];
		}

		script.UtilsGT_Init();

		Trigger data = Setup.Trigger("UtilsGT_SetAIData");
		string[] calls = data.Effects.Where(e => e.Name == "AI Func").Select(e => e.Params["PlayerID"] + " " + e.Params["FnName"] + " " + e.Params["Parameter"]).ToArray();
		// For player 2, TrainBonusMod passes through as given and AllowTCBuilding false becomes 0.
		// ForceTransports is 0 because P2ForceTransportUsage is unset.
		Assert.Equal(new[] { "2 RMUpdate_TrainBonusMod 3", "2 RMUpdate_AllowTCBuilding 0", "2 RMUpdate_ForceTransports 0" },
			calls.Where(c => c.StartsWith("2 ") && !c.Contains("AttackDelay") && !c.Contains("RandomSeed")));
		int delay = int.Parse(calls.Single(c => c.StartsWith("2 RMUpdate_AttackDelayMod")).Split(' ')[2]);
		// AttackDelayMod 2 comes out as a value between 120000 and 150000, not 2 itself.
		Assert.InRange(delay, 120000, 150000);
		// For player 4, true becomes 1, and the override passes through as given.
		Assert.Equal(new[] { "4 RMUpdate_AllowTCAge1 1", "4 RMUpdate_HatedEnemyOverride 1", "4 RMUpdate_ForceTransports 0" },
			calls.Where(c => c.StartsWith("4 ") && !c.Contains("RandomSeed")));
		Assert.Contains("5 RMUpdate_ForceTransports 1", calls);
		// Player 3 is human, so its P3 setting sends nothing.
		Assert.DoesNotContain(calls, c => c.StartsWith("3 "));
		// Each computer player, 2, 4 and 5, gets one RandomSeed call.
		Assert.Equal(3, calls.Count(c => c.Contains("RandomSeed")));
		// IncreaseTCPopSlots 5 is the first effect: it sets field 7 of player 2's town centre to
		// 5.
		Assert.Equal("Modify ProtoUnit(PlayerID=2, ProtoUnit=Gr_Bldg_Towncenter, Field=7, Delta=5, Relativity=Absolute)", Setup.Render(data.Effects[0]));
		// Field 6 is changed by -50 on 13 units for each of the three computer players, 39 effects
		// in all.
		Assert.Equal(3 * 13, data.Effects.Count(e => e.Name == "Modify ProtoUnit" && e.Params["Field"] == "6" && e.Params["Delta"] == "-50"));

		// P2AddMarketManager adds five trade triggers for player 2.
		Assert.Equal(new[] { "UtilsGT_P2_MM_food_TO_gold", "UtilsGT_P2_MM_wood_TO_gold", "UtilsGT_P2_MM_stone_TO_gold", "UtilsGT_P2_MM_gold_TO_food", "UtilsGT_P2_MM_gold_TO_wood" },
			Names("UtilsGT_P2_"));
		// Every Timer 34, with a market, more than 1500 wood and less than 1000 gold, player 2
		// trades 1000 wood for 600 gold.
		Assert.Equal("UtilsGT_P2_MM_wood_TO_gold active loop p2 | if Always() | if Timer(Param1=34) | if Player Unit Count(PlayerID=2, ProtoUnit=AbstractMarket, Op=>, Count=0)"
			+ " | if Player Resource Count(PlayerID=2, Resource=wood, Op=>, Count=1500) | if Player Resource Count(PlayerID=2, Resource=gold, Op=<, Count=1000)"
			+ " | then Grant Resources(PlayerID=2, ResName=wood, Amount=-1000) | then Grant Resources(PlayerID=2, ResName=gold, Amount=600)", Setup.Render("UtilsGT_P2_MM_wood_TO_gold"));
	}

	[Fact]
	public void MarketManagerTradesForComputerPlayersOfTheTeamWithValidDeltas()
	{
		RMScript script = Setup.Script();
		// Player 4 joins team 1, so the first call trades for computer players 2 and 4.
		Game.Players[4].Team = 1;
		Game.Players[4].Civ = "Persian";

		script.UtilsEC_AddMarketManager(1, 1000, 200, -100, 50, 60f);
		script.UtilsEC_AddMarketManager(1000, 200, 100, 50, 60f, 3);
		script.UtilsEC_AddMarketManager(1000, 200, -100, -50, 60f, 3);

		Assert.Equal(new[]
		{
			"UtilsEC_P2_START_food_TO_gold", "UtilsEC_P2_START_wood_TO_gold", "UtilsEC_P2_START_stone_TO_gold", "UtilsEC_P2_START_gold_TO_food", "UtilsEC_P2_START_gold_TO_wood",
			"UtilsEC_P4_START_food_TO_gold", "UtilsEC_P4_START_wood_TO_gold", "UtilsEC_P4_START_stone_TO_gold", "UtilsEC_P4_START_gold_TO_food", "UtilsEC_P4_START_gold_TO_wood",
		}, Game.Triggers.Select(t => t.Name));
		// Player 4's Persian civ puts Pe_Bldg_Market in the market check. The surplus delta -100
		// and need delta 50 become the gold and food grants.
		Assert.Equal("UtilsEC_P4_START_gold_TO_food active loop p2 | if Always() | if Timer(Param1=88) | if Player Unit Count(PlayerID=4, ProtoUnit=Pe_Bldg_Market, Op=>, Count=0)"
			+ " | if Player Resource Count(PlayerID=4, Resource=gold, Op=>, Count=1000) | if Player Resource Count(PlayerID=4, Resource=food, Op=<, Count=200)"
			+ " | then Grant Resources(PlayerID=4, ResName=gold, Amount=-100) | then Grant Resources(PlayerID=4, ResName=food, Amount=50)", Setup.Render("UtilsEC_P4_START_gold_TO_food"));
		// The two later calls are rejected with these log lines and add none of the ten triggers
		// listed above.
		Assert.Contains("UtilsEC_AddMarketManager: INVALID nSurplusDelta:[100] - this should be a negative number.", Game.Log);
		Assert.Contains("UtilsEC_AddMarketManager: INVALID nNeedDelta:[-50] - this should be a positive number.", Game.Log);
	}
}
