/*
 * Checks the UtilsCH trigger builders by what they append to Game.Triggers in a fresh game. Most
 * trigger names end in a running number that starts at 1001. Techs and Units flatten a trigger's
 * effects into "tech:status" pairs and proto-unit lists, and Setup.Render prints a whole trigger
 * on one line. Because every call appends triggers in order, expectations pick triggers by
 * position, so adding or reordering a call shifts all later indices.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class TechGatingTests
{
	// "tech:status" for each Set Tech Status effect of the trigger.
	private static string Techs(Trigger trigger)
	{
		// Effects of any other kind are skipped, so an empty string means the trigger sets no tech
		// status.
		return string.Join(" ", trigger.Effects.Where(e => e.Name == "Set Tech Status").Select(e => e.Params["TechID"] + ":" + e.Params["Status"]));
	}

	private static string Units(Trigger trigger)
	{
		// Every effect with a ProtoUnit parameter counts, whatever its name, joined with spaces.
		return string.Join(" ", trigger.Effects.Where(e => e.Params.ContainsKey("ProtoUnit")).Select(e => e.Params["ProtoUnit"]));
	}

	[Fact]
	public void TechStatusTriggersSetAgeMiscAndChampionTechsUpToEachLevel()
	{
		RMScript script = Setup.Script();
		// The same data feeds every call below. Take(6), Skip(8) and the indices rely on each
		// call's exact trigger count.
		RMScript.TechLevelSet data = new RMScript.TechLevelSet(0) { PlayerAge = 3, WAL_TechLevel = 2, INF_TechLevel = 2 };

		script.UtilsCH_UnlockTech(1, data, 0f, false);
		script.UtilsCH_UpgradeTech(1, data, 20f);
		script.UtilsCH_UnlockAutoGrantedTech(1, data, 0f, false);
		script.UtilsCH_UpgradeTech(1, data, 0f, true);
		script.UtilsCH_UpgradeTech(1, data, 3, 0f);
		script.UtilsCH_UnlockTechAsAltCiv(1, data, 0f, 3, false);
		script.UtilsCH_UpgradeTechAsAltCiv(1, data, 0f, 0, false);

		// STATUS_1 triggers set status 1 and STATUS_2 set 2. Trigger 1005 is inactive, and the
		// AGEREQ trigger sharing its number checks tech 1 at status 2 and then fires event 4.
		Assert.Equal(new[]
		{
			"UtilsCH_SETTECH_P1_STATUS_1_1001 active now p0 | 0:1 1:1 57:1 1255:1 1245:1 1239:1",
			"UtilsCH_SETTECH_P1_STATUS_2_1002 active p0 | 0:2 1:2 57:2 1255:2 1245:2 1239:2",
			"UtilsCH_SETTECH_P1_STATUS_1_1003 active now p0 | 0:1 1:1 1255:1",
			"UtilsCH_SETTECH_P1_STATUS_2_1004 active now p0 | 1245:2 1239:2",
			"UtilsCH_SETTECH_P1_STATUS_2_1005 now p0 | 0:2 1:2 57:2 1255:2 1245:2 1239:2",
			"UtilsCH_SETTECH_AGEREQ_P1_STATUS_2_1005 active p0 | ",
		}, Game.Triggers.Take(6).Select(t => Setup.Render(new Trigger { Name = t.Name, Active = t.Active, RunImmediately = t.RunImmediately }) + " | " + Techs(t)));
		// The 20-second delay shows as a Timer 20 second condition on the first upgrade trigger.
		Assert.Equal("Timer(Param1=20)", Setup.Render(Game.Triggers[1].Conditions[1]));
		Assert.Equal(" | if Always() | if Tech Status Equals(PlayerID=1, TechID=1, Status=2) | then Fire Event(EventID=4)",
			Setup.Render(Game.Triggers[5]).Substring(Game.Triggers[5].Name.Length + " active p0".Length));
		// Trigger 6 comes from the alt-civ unlock with 3, trigger 7 from the alt-civ upgrade with
		// 0.
		Assert.StartsWith("833:2 830:1 831:1 ", Techs(Game.Triggers[6]));
		Assert.StartsWith("0:2 1:2 57:2", Techs(Game.Triggers[7]));

		script.UtilsCH_UnlockAutoGrantedTechAsAltCiv(1, data, 0f, 3, false);
		script.UtilsCH_UpgradeTech(1, data, 4, 0f, true);
		script.UtilsCH_UpgradeTechAsAltCiv(1, data, 2, 0f, 3, false);

		Assert.Equal(new[] { "UtilsCH_SETTECH_P1_STATUS_1_1008", "UtilsCH_SETTECH_P1_STATUS_2_1009", "UtilsCH_SETTECH_AGEREQ_P1_STATUS_2_1009",
			"UtilsCH_SETTECH_P1_STATUS_2_1010", "UtilsCH_SETTECH_AGEREQ_P1_STATUS_2_1010" }, Game.Triggers.Skip(8).Select(t => t.Name));
		Assert.Equal("833:2 830:1 831:1", Techs(Game.Triggers[8]).Substring(0, 17));
		// Tech 1304 is expected to be absent from the auto-granted alt-civ unlock.
		Assert.DoesNotContain("1304:", Techs(Game.Triggers[8]));
		Assert.Equal("1245:2 1239:2", Techs(Game.Triggers[9]));
		// The AGEREQ conditions check tech 2 for the level-4 upgrade and tech 830 for the alt-civ
		// upgrade with 2.
		Assert.Equal(new[] { "2", "830" }, new[] { Game.Triggers[10], Game.Triggers[12] }.Select(t => t.Conditions[1].Params["TechID"]));
	}

	[Fact]
	public void AgeCapForbidsEgyptianTemplesAndDisablesOtherCivsAgeTech()
	{
		RMScript script = Setup.Script();
		Game.Players[1].Civ = "Egyptian";
		Game.Players[3].Civ = "Persian";

		// Expected results: the Egyptian cap of 2 forbids Temple3 and Temple2, the default civ's
		// cap of 0 disables tech 0, and Persian cap 3 disables tech 832. Cap 4 adds no trigger.
		script.UtilsCH_SetAgeCap(1, 2);
		script.UtilsCH_SetAgeCap(2, 0);
		script.UtilsCH_SetAgeCap(3, 3);
		script.UtilsCH_SetAgeCap(3, 4);

		Assert.Equal(new[]
		{
			"UtilsCH_AGECAP_1001 active now p2 | if Always() | then Forbid and Disable Unit(PlayerID=1, ProtoUnit=Eg_Bldg_Temple3) | then Forbid and Disable Unit(PlayerID=1, ProtoUnit=Eg_Bldg_Temple2)",
			"UtilsCH_AGECAP_1002 active now p2 | if Always() | then Set Tech Status(PlayerID=2, TechID=0, Status=0)",
			"UtilsCH_AGECAP_1003 active now p2 | if Always() | then Set Tech Status(PlayerID=3, TechID=832, Status=0)",
		}, Game.Triggers.Select(Setup.Render));
	}

	[Fact]
	public void BulkUnlockGrantsTheCivsRosterUpToTheCapAndAnotherCivsAfterForbiddingAll()
	{
		RMScript script = Setup.Script();

		// Expected to add a bulk unlock, a wall enabler and a status-1 tech trigger, in that
		// order.
		script.UtilsCH_FullTechUnlock(1, 2, true);

		Assert.Equal(new[] { "UtilsCH_BULKUNLOCK_P1_1001", "UtilsCH_ENABLE_WALLS_P1_1002", "UtilsCH_SETTECH_P1_STATUS_1_1003" }, Game.Triggers.Select(t => t.Name));
		Assert.Equal("Gr_Bldg_Towncenter Gr_Bldg_StoreHouse Gr_Bldg_House Gr_Bldg_Lookouttower Gr_Bldg_Dock Gr_Bldg_Barracks Gr_Bldg_Market Gr_Bldg_Farm"
			+ " Gr_Bldg_GuardTower Gr_Bldg_Armory Gr_Civ_Villager Gr_Civ_FishingBoat Gr_Civ_Caravan Gr_Civ_UtilityBoat Gr_Bldg_Academy Gr_Bldg_ArcheryRange Gr_Bldg_Stables"
			+ " Gr_Inf_Spearman Gr_Inf_Hypaspist Gr_Arc_Toxotai Gr_Cav_Sarissophoroi Gr_Shp_Trireme", Units(Game.Triggers[0]));
		Assert.Equal("CWallGate WallConnector WallStraight1 WallStraight2 WallStraight5", Units(Game.Triggers[1]));

		// A new game, so trigger indices restart at 0.
		Setup.Script().UtilsCH_FullUnitUnlock(1, 4, false);

		Trigger unlock = Game.Triggers[0];
		Assert.Contains("Gr_Sie_Palintonon", Units(unlock));
		// The roster up to age 4 includes Gr_Sie_Palintonon but not Gr_Inf_Phalanx_C.
		Assert.DoesNotContain("Gr_Inf_Phalanx_C", Units(unlock));
		Assert.Equal("UtilsCH_SETTECH_P1_STATUS_1_1003", Game.Triggers[2].Name);
		Assert.DoesNotContain("1245:1", Techs(Game.Triggers[2]));

		// With these arguments player 1 first gets forbid-all-units and forbid-all-tech triggers,
		// then a Persian roster, then status 1 and status 2 tech triggers.
		Setup.Script().UtilsCH_BulkTechUnlock(1, 3, 2, 4, false, true, false);

		Assert.Equal(new[] { "UtilsCH_FORBIDUNITS_P1_1001", "UtilsCH_FORBIDTECH_P1_1002", "UtilsCH_BULKUNLOCK_P1_1003", "UtilsCH_SETTECH_P1_STATUS_1_1004", "UtilsCH_SETTECH_P1_STATUS_2_1005" },
			Game.Triggers.Select(t => t.Name));
		string persian = Units(Game.Triggers[2]);
		Assert.Contains("Pe_Bldg_ImmortalCamp Pe_Inf_Sparabara", persian);
		Assert.Contains("Pe_Inf_RoyalGuard_C Pe_Arc_RoyalArcher_C", persian);
		// The Persian roster here leaves out Kardaka and Palintonon units.
		Assert.DoesNotContain("Kardaka", persian);
		Assert.DoesNotContain("Palintonon", persian);
		Assert.StartsWith("833:2 830:1 831:1 832:1", Techs(Game.Triggers[3]));
		Assert.Equal("833:2 830:2", Techs(Game.Triggers[4]));
	}

	[Fact]
	public void BulkUnlockAddsEachCivsSpecialTechsAndBuildings()
	{
		RMScript script = Setup.Script();
		Game.Players[1].Civ = "Egyptian";
		Game.Players[2].Civ = "Celtic";
		Game.Players[3].Civ = "Babylonian";
		Game.Players[3].Human = true;
		Game.Players[4].Civ = "Norse";
		Game.Players[4].Human = true;

		// One bulk unlock per player. Per the expectations below, Egyptian gets 399:1 398:1, AI
		// Celtic 985:2, human Babylonian no techs and human Norse 1600:2.
		foreach (int player in new[] { 1, 2, 3, 4 })
		{
			script.UtilsCH_FullTechUnlock(player, 3, false);
		}

		List<Trigger> unlocks = Game.Triggers.Where(t => t.Name.StartsWith("UtilsCH_BULKUNLOCK_")).ToList();
		Assert.Equal(new[] { "399:1 398:1", "985:2", "", "1600:2" }, unlocks.Select(Techs));
		// With their players not human, Ce_Bldg_GoldMine and Ba_Bldg_StoreHouse are not in the
		// Celtic and Babylonian rosters.
		Assert.DoesNotContain("Ce_Bldg_GoldMine", Units(unlocks[1]));
		Assert.DoesNotContain("Ba_Bldg_StoreHouse", Units(unlocks[2]));
		// Once player 2 is human, the Celtic roster ends with Ce_Bldg_GoldMine.
		Game.Players[2].Human = true;
		script.UtilsCH_FullTechUnlock(2, 3, false);
		Assert.EndsWith("Ce_Bldg_GoldMine", Units(Game.Triggers.Last(t => t.Name.StartsWith("UtilsCH_BULKUNLOCK_"))));
	}

	[Fact]
	public void FactoryEnablersUnlockTheFactoryAndItsUnitsUpToTheAge()
	{
		RMScript script = Setup.Script();
		Game.Players[1].Civ = "Egyptian";

		// A civ argument of -1 uses the player's own Egyptian roster; the last call's 3 switches
		// to the Persian camp and Immortal.
		script.UtilsCH_EnableFactoryAndUnits_INF01(1, -1, 2);
		script.UtilsCH_EnableFactoryAndUnits_INF02(1, -1, 4);
		script.UtilsCH_EnableFactoryAndUnits_ARC01(1, -1, 4);
		script.UtilsCH_EnableFactoryAndUnits_ARC02(1, -1, 4);
		// An age argument of 9 still yields the age-4 camel and chariot units.
		script.UtilsCH_EnableFactoryAndUnits_CAV01(1, -1, 9);
		script.UtilsCH_EnableFactoryAndUnits_CAV02(1, -1, 2);
		script.UtilsCH_EnableFactoryAndUnits_NAV01(1, -1, 3);
		script.UtilsCH_EnableFactoryAndUnits_SIE01(1, -1, 4);
		script.UtilsCH_EnableFactoryAndUnits_SIE02(1, -1, 3);
		script.UtilsCH_EnableFactoryAndUnits_SPC01(1, -1, 4);
		script.UtilsCH_EnableFactoryAndUnits_SPC02(1, -1, 4);
		script.UtilsCH_EnableFactoryAndUnits_SPC03(1, -1, 4);
		script.UtilsCH_EnableFactoryAndUnits_OFC01(1, -1, 1);
		script.UtilsCH_EnableFactoryAndUnits_FORT(1, -1, 3);
		script.UtilsCH_EnableFactoryAndUnits_INF02(1, 3, 3);

		Assert.Equal(new[]
		{
			"Eg_Bldg_Barracks Eg_Inf_Spearman Eg_Inf_Axeman",
			"Eg_Bldg_Barracks Eg_Inf_Spearman Eg_Inf_Axeman",
			"Eg_Bldg_Barracks Eg_Arc_Slinger",
			"Eg_Bldg_Barracks Eg_Arc_Slinger",
			"Eg_Bldg_Stables Eg_Cav_CamelRider Eg_Arc_ChariotArcher",
			"Eg_Bldg_Stables Eg_Cav_CamelRider",
			"Eg_Bldg_Dock Eg_Shp_Trireme Eg_Shp_FireShip",
			"Eg_Bldg_SiegeWorkshop Eg_Sie_SiegeTower Eg_Sie_Catapult",
			"Eg_Bldg_SiegeWorkshop Eg_Sie_SiegeTower",
			"Eg_Bldg_Temple1 Eg_Spc_PriestRa",
			"Eg_Bldg_Temple2 Eg_Spc_PriestSet",
			"Eg_Bldg_Temple3 Eg_Spc_PriestPtah",
			"Eg_Bldg_Barracks Eg_Inf_Spearman",
			"Eg_Bldg_Fortress Eg_Inf_NomadInf_C Eg_Arc_NomadArc_C Eg_Cav_NomadCav_C Eg_Cav_WarElephant",
			"Pe_Bldg_ImmortalCamp Pe_Inf_Immortal",
		}, Game.Triggers.Select(Units));
		// The fifteenth trigger is numbered 1015, so each enabler adds exactly one trigger.
		Assert.Equal("UtilsCH_ENABLE_FACTORY_AND UNITS_P1_1015", Game.Triggers.Last().Name);
		Assert.Contains("UtilsCH Core_EnableFactoryAndUnits: Invalid AgeCap... Forcing to Value 0", Game.Log);
	}

	[Fact]
	public void ForbidAndDisableCoverTheWholeRosterAndTechTree()
	{
		RMScript script = Setup.Script();
		Game.Players[3].Civ = "Persian";

		// Each call returns the index of its trigger in Game.Triggers.
		int forbidGreek = script.UtilsCH_ForbidAllUnits(1);
		int forbidPersian = script.UtilsCH_ForbidAllUnits(3);
		int allTech = script.UtilsCH_DisableAllTech(1);
		int civTech = script.UtilsCH_DisableAllCivTech(1);

		string greek = Units(Game.Triggers[forbidGreek]);
		// 48 effects for the default civ's roster, each a Forbid and Disable Unit.
		Assert.Equal(16 + 5 + 21 + 6, Game.Triggers[forbidGreek].Effects.Count);
		Assert.All(Game.Triggers[forbidGreek].Effects, e => Assert.Equal("Forbid and Disable Unit", e.Name));
		Assert.StartsWith("Gr_Bldg_Towncenter ", greek);
		Assert.EndsWith(" Gr_Sie_Palintonon WallGate CWallGate WallStraight1 WallStraight2 WallStraight5 WallConnector", greek);
		Assert.EndsWith(" Pe_Sie_Palintonon Pe_WallGate Pe_CWallGate Pe_WallStraight1 Pe_WallStraight2 Pe_WallStraight5 Pe_WallConnector", Units(Game.Triggers[forbidPersian]));
		// Tech IDs 0 through 1543 each get status 0, in ascending order.
		Assert.Equal(Enumerable.Range(0, 1544).Select(id => id + ":0"), Techs(Game.Triggers[allTech]).Split(' '));
		string civ = Techs(Game.Triggers[civTech]);
		// 69 civ-tech effects, none with tech -1.
		Assert.Equal(15 + 54, Game.Triggers[civTech].Effects.Count);
		Assert.StartsWith("1245:0 1239:0 ", civ);
		Assert.EndsWith(" 1251:0 148:0", civ);
		Assert.DoesNotContain("-1:0", civ);
		Assert.Equal(new[] { "UtilsCH_FORBIDUNITS_P1_1001", "UtilsCH_FORBIDUNITS_P3_1002", "UtilsCH_FORBIDTECH_P1_1003", "UtilsCH_FORBIDCIVTECH_P1_1004" },
			Game.Triggers.Select(t => t.Name));
	}

	[Fact]
	public void AdvisorsShareOneTriggerPerAgeGatedOnThatAgesTech()
	{
		RMScript script = Setup.Script();
		List<string> advisors = new List<string> { "Advisor_Aapep", "Advisor_Agape", "Advisor_Ammon", "Advisor_Boudicca", "Advisor_Agathon", "NoSuchAdvisor" };

		// Advisors are grouped into one trigger per age. Ages 2 to 4 wait for tech 0, 1 or 2 at
		// status 2, and NoSuchAdvisor adds no effect.
		script.UtilsCH_AddAdvisors(1, advisors, 7);
		script.UtilsCH_AddAdvisors(2, advisors.Take(1).ToList(), 0);

		Assert.Equal(new[]
		{
			"UtilsCH_ADVISORS_AGE1_P1_D4 active now p2 | if Always() | then Set Tech Status(PlayerID=1, TechID=214, Status=2) | then Set Tech Status(PlayerID=1, TechID=220, Status=2)",
			"UtilsCH_ADVISORS_AGE2_P1_D4 active now p2 | if Always() | if Tech Status Equals(PlayerID=1, TechID=0, Status=2) | then Set Tech Status(PlayerID=1, TechID=211, Status=2)",
			"UtilsCH_ADVISORS_AGE3_P1_D4 active now p2 | if Always() | if Tech Status Equals(PlayerID=1, TechID=1, Status=2) | then Set Tech Status(PlayerID=1, TechID=553, Status=2)",
			"UtilsCH_ADVISORS_AGE4_P1_D4 active now p2 | if Always() | if Tech Status Equals(PlayerID=1, TechID=2, Status=2) | then Set Tech Status(PlayerID=1, TechID=692, Status=2)",
			"UtilsCH_ADVISORS_AGE1_P2_D1 active now p2 | if Always() | then Set Tech Status(PlayerID=2, TechID=124, Status=2)",
		}, Game.Triggers.Select(Setup.Render).ToArray());
	}

	[Fact]
	public void WallAndUnitTogglesNameTheUnitsOfTheCivAsked()
	{
		RMScript script = Setup.Script();
		Game.Players[3].Civ = "Persian";

		// -1 uses player 1's own walls, while 3 uses the Persian wall names; false forbids and
		// true enables.
		script.UtilsCH_SetWallsEnabled(1, -1, false);
		script.UtilsCH_SetWallsEnabled(1, 3, true);
		// Returns 2, the index of this forbid trigger after the two wall triggers.
		int forbid = script.UtilsCH_ForbidUnitTypeBySuffix(3, "Inf_Immortal");
		script.UtilsCH_EnableUnitTypeBySuffix(3, "Inf_Immortal");
		// The trailing 3 gives player 1 the Persian unit, and -1 keeps player 1's own Gr_ prefix.
		script.UtilsCH_EnableUnitTypeBySuffix(1, "Inf_Immortal", 3);
		script.UtilsCH_EnableUnitTypeBySuffix(1, "Inf_Hoplite", -1);

		Assert.Equal(new[]
		{
			"UtilsCH_ENABLE_WALLS_P1_1001 Forbid and Disable Unit: CWallGate WallConnector WallStraight1 WallStraight2 WallStraight5",
			"UtilsCH_ENABLE_WALLS_P1_1002 Unforbid and Enable Unit: Pe_WallGate Pe_WallConnector Pe_WallStraight1 Pe_WallStraight2 Pe_WallStraight5",
			"UtilsCH_FORBID_Pe_Inf_Immortal_P3_1003 Forbid and Disable Unit: Pe_Inf_Immortal",
			"UtilsCH_ENABLE_Pe_Inf_Immortal_P3_1004 Unforbid and Enable Unit: Pe_Inf_Immortal",
			"UtilsCH_ENABLE_Pe_Inf_Immortal_P1_1005 Unforbid and Enable Unit: Pe_Inf_Immortal",
			"UtilsCH_ENABLE_Gr_Inf_Hoplite_P1_1006 Unforbid and Enable Unit: Gr_Inf_Hoplite",
		}, Game.Triggers.Select(t => t.Name + " " + t.Effects[0].Name + ": " + Units(t)));
		Assert.Equal(2, forbid);
	}

	[Fact]
	public void RamsAreForbiddenFirstAndEnabledAfterTheGivenTime()
	{
		RMScript script = Setup.Script();

		// A time of 3 is rejected with only a log entry, no trigger.
		script.UtilsCH_DisableRamsEnableLater(1, 3f);
		Assert.Empty(Game.Triggers);
		Assert.Contains("UtilsCH_DisableUnitEnableLater: Please provide a time greater than 5 seconds", Game.Log);

		// The ram is forbidden at 5 seconds and enabled at 60, along with an AI Func that
		// refreshes the skirmish unit picker.
		script.UtilsCH_DisableRamsEnableLater(1, 60f);

		Assert.Equal(new[]
		{
			"UtilsCH_FORBID_Gr_Sie_BatteringRam_P1_1001 active now p2 | if Always() | if Timer(Param1=5) | then Forbid and Disable Unit(PlayerID=1, ProtoUnit=Gr_Sie_BatteringRam)",
			"UtilsCH_ENABLE_Gr_Sie_BatteringRam_P1_1002 active now p2 | if Always() | if Timer(Param1=60) | then Unforbid and Enable Unit(PlayerID=1, ProtoUnit=Gr_Sie_BatteringRam)"
				+ " | then AI Func(PlayerID=1, FnName=skirmishForceUnitPickerUpdate, Parameter=-1)",
		}, Game.Triggers.Select(Setup.Render));
	}

	[Fact]
	public void ReplacementsTurnOtherCivsUnitsAndWallsIntoThePlayersOwn()
	{
		RMScript script = Setup.Script();
		Game.Players[3].Civ = "Persian";

		// A unit of another civ maps to the Persian one. The Persian spearman adds no entry, so
		// only one replacement is expected.
		script.UtilsCH_ReplaceUnitToMatchPlayerCiv("Ro_Civ_Engineer", 3);
		script.UtilsCH_ReplaceUnitToMatchPlayerCiv("Pe_Inf_Spearman", 3);
		Assert.Equal(new[] { "Ro_Civ_Engineer>Pe_Civ_Engineer" }, Game.ObjectReplacements.Select(r => r.Key + ">" + r.Value));

		Game.ObjectReplacements.Clear();
		script.UtilsCH_ForceWallsToMatchPlayerCiv(3);
		// 40 replacements: five bare wall pieces plus five pieces from each of seven prefixed
		// civs, none of them Persian.
		Assert.Equal(5 + 7 * 5, Game.ObjectReplacements.Count);
		Assert.Equal(new[] { "CWallGate>Pe_WallGate", "WallConnector>Pe_WallConnector" }, Game.ObjectReplacements.Take(2).Select(r => r.Key + ">" + r.Value));
		Assert.Contains("Gr_WallStraight5>Pe_WallStraight5", Game.ObjectReplacements.Select(r => r.Key + ">" + r.Value));
		Assert.DoesNotContain(Game.ObjectReplacements, r => r.Key.StartsWith("Pe_"));

		Game.ObjectReplacements.Clear();
		script.UtilsCH_ForceWallsToMatchPlayerCiv(1);
		// For player 1 only the 35 prefixed pieces map, onto the bare names.
		Assert.Equal(7 * 5, Game.ObjectReplacements.Count);
		Assert.Equal(new[] { "Eg_WallGate>CWallGate", "Eg_WallConnector>WallConnector" }, Game.ObjectReplacements.Take(2).Select(r => r.Key + ">" + r.Value));
	}
}
