/*
 * Pins the trigger-building API of RMScript: what CreateTrigger's flags produce, which trigger
 * later conditions and effects attach to, and the display name and ordered keys that each
 * condition and effect wrapper writes. Triggers are kept in Game.Triggers and turned into one
 * comparable string by Setup.Render. That string holds the name, then the flags that are set, then
 * "p" and the priority, then " | if ..." for each condition and " | then ..." for each effect. The
 * wrapper table serves as one long expected-output list for a single trigger.
 */
using System;
using System.Linq;
using Xunit;

public class TriggerBuildingTests
{
	[Fact]
	public void EveryCreateTriggerFormSetsItsFlagsAndOrTriggersLoseAlways()
	{
		RMScript script = Setup.Script();

		// Arguments map as (name, active, runImmediately, loop, priority, not, or), and the
		// priority defaults to 2. For example, "Five", false, true, true, 4 renders as "Five now
		// loop p4".
		script.CreateTrigger("Three", false, true);
		script.CreateTrigger("Four", true, false, true);
		script.CreateTrigger("Five", false, true, true, 4);
		script.CreateTrigger("Six", true, false, false, 3, true);
		script.CreateTrigger("SevenAnd", true, true, true, 1, true, false);
		script.CreateTrigger("SevenOr", false, false, false, 4, false, true);

		// Only the or-trigger lacks the Always() condition that every other form starts with, so
		// an or-trigger fires only on conditions added to it later.
		Assert.Equal(new[]
		{
			"Three now p2 | if Always()",
			"Four active loop p2 | if Always()",
			"Five now loop p4 | if Always()",
			"Six active not p3 | if Always()",
			"SevenAnd active now loop not p1 | if Always()",
			"SevenOr or p4",
		}, Game.Triggers.Select(Setup.Render));
	}

	[Fact]
	public void ConditionsAndEffectsAttachToTheCurrentTrigger()
	{
		RMScript script = Setup.Script();
		// CreateTrigger returns the trigger's index in Game.Triggers, which SwitchToTrigger and
		// Game.Triggers[...] both accept.
		int first = script.CreateTrigger("First", true, false);
		script.CreateTrigger("Second", true, false);

		// Creating Second made it the current trigger, so the Timer lands there and not on First.
		script.TriggerCondition_Timer(5f);
		// Switching back sends the following effect to First; the wrappers have no trigger
		// argument and always write to whichever trigger is current.
		RandomMap.SwitchToTrigger(first);
		script.TriggerEffect_FireEvent(1);

		Assert.Equal("First active p2 | if Always() | then Fire Event(EventID=1)", Setup.Render("First"));
		// The new condition follows the built-in Always(), and conditions render before effects.
		Assert.Equal("Second active p2 | if Always() | if Timer(Param1=5)", Setup.Render("Second"));
	}

	// Each wrapper adds exactly one condition or effect to the current trigger, under its display
	// name, with its keys in order.
	private static readonly Tuple<Action<RMScript>, string>[] Wrappers =
	{
		W(s => s.TriggerCondition_Always(), "Always()"),
		W(s => s.TriggerCondition_TimerMs(1500f), "Timer ms(Param1=1500)"),
		W(s => s.TriggerCondition_DistanceToUnit(3, 4, "<", 12.5f), "Distance to Unit(SrcObject=3, DstObject=4, Op=<, Dist=12.5)"),
		W(s => s.TriggerCondition_IsAlive(7), "Is Alive(SrcObject=7)"),
		W(s => s.TriggerCondition_IsDead(7), "Is Dead(SrcObject=7)"),
		W(s => s.TriggerCondition_TechStatusEquals(2, 57, 1), "Tech Status Equals(PlayerID=2, TechID=57, Status=1)"),
		W(s => s.TriggerCondition_PercentComplete(7, ">=", 50), "Percent Complete(SrcObject=7, Op=>=, Percent=50)"),
		W(s => s.TriggerCondition_PercentDamaged(7, ">", 25), "Percent Damaged(SrcObject=7, Op=>, Percent=25)"),
		W(s => s.TriggerCondition_ObjectWorked(7), "Object Worked(Object=7)"),
		W(s => s.TriggerCondition_UnitsSelected(7), "Unit Selected(SrcObject=7)"),
		W(s => s.TriggerCondition_UnitTypeSelected("Gr_Inf_Hoplite"), "Unit Type Selected(ProtoUnit=Gr_Inf_Hoplite)"),
		W(s => s.TriggerCondition_DiplomacyChange(2, "enemy", 1), "Diplomacy Change(Player1=2, Status=enemy, Player2=1)"),
		W(s => s.TriggerCondition_UnitsOwned(4, 7), "Units Owned(Player=4, SrcObject=7)"),
		W(s => s.TriggerCondition_UnitsNotOwned(4, 7), "Units Not Owned(Player=4, SrcObject=7)"),
		W(s => s.TriggerCondition_QuestVarCompare("A", ">", "B"), "Quest Var Compare(QuestVar=A, Op=>, QuestVar2=B)"),
		W(s => s.TriggerCondition_ArmyDistanceToUnit(2, 3, 7, "<=", 10f), "Army Distance to Unit(SrcArmy=2:3, DstObject=7, Op=<=, Dist=10)"),
		W(s => s.TriggerCondition_ArmyOwned(2, 3, 4), "Army Owned(Player=4, SrcArmy=2:3)"),
		W(s => s.TriggerCondition_ArmyIsAlive(2, 3), "Army Is Alive(SrcArmy=2:3)"),
		W(s => s.TriggerCondition_ArmyIsDead(2, 3), "Army Is Dead(SrcArmy=2:3)"),
		W(s => s.TriggerCondition_ArmyInLOS(2, 3, 1), "Army In LOS(SrcArmy=2:3, PlayerID=1)"),
		W(s => s.TriggerCondition_ArmyDistanceToPoint(2, 3, "10,20", "<", 5f), "Army Distance to Point(SrcArmy=2:3, DstPoint=10,20, Op=<, Dist=5)"),
		W(s => s.TriggerCondition_PlayerPopulation(1, ">", 30), "Player Population(PlayerID=1, Op=>, Count=30)"),
		W(s => s.TriggerCondition_PlayerAtPopCap(1), "Player At Pop Cap(PlayerID=1)"),
		W(s => s.TriggerCondition_PlayerResourceCount(1, "gold", "<", 12.5f), "Player Resource Count(PlayerID=1, Resource=gold, Op=<, Count=12.5)"),
		W(s => s.TriggerCondition_PlayerUnitCount(1, "Hero", "==", 0), "Player Unit Count(PlayerID=1, ProtoUnit=Hero, Op===, Count=0)"),
		W(s => s.TriggerCondition_PlayerUnitCountCoop(1, 3, "Hero", "<", 2), "Player Unit Count Coop(PlayerID=1, CoopPlayerID=3, ProtoUnit=Hero, Op=<, Count=2)"),
		W(s => s.TriggerCondition_PlayerIsBuilding(1, "Gr_Bldg_Farm", ">", 0), "Player Is Building(PlayerID=1, ProtoUnit=Gr_Bldg_Farm, Op=>, Count=0)"),
		W(s => s.TriggerCondition_PlayerLevel(1, ">=", 20), "Player Level(Player=1, Op=>=, Level=20)"),
		W(s => s.TriggerCondition_PlayerActive(2), "Player Active(PlayerID=2)"),
		W(s => s.TriggerCondition_QuestVarCheck("QV", "==", 1), "Quest Var Check(QuestVar=QV, Op===, Value=1)"),
		W(s => s.TriggerCondition_Timer(90.5f), "Timer(Param1=90.5)"),
		W(s => s.TriggerCondition_UnitsInArea(7, 1, "Military", 20f, ">=", 1), "Units in Area(DstObject=7, Player=1, UnitType=Military, Dist=20, Op=>=, Count=1)"),
		W(s => s.TriggerCondition_UnitsInAreaOfPosition("10,20", 1, "Unit", 8f, "==", 0), "Units in Area of Position(DstPoint=10,20, Player=1, UnitType=Unit, Dist=8, Op===, Count=0)"),
		W(s => s.TriggerCondition_PlayerTributeReceived(1, "wood", ">", 500), "Player Tribute Received(PlayerID=1, Resource=wood, Op=>, Count=500)"),
		W(s => s.TriggerCondition_IsQuestComplete(42), "Is Quest Complete(QuestID=42)"),
		W(s => s.TriggerEffect_SetIdleProcessing("false"), "SetIdleProcessing(IdleProc=false)"),
		W(s => s.TriggerEffect_SetObscuredUnits("true"), "SetObsuredUnits(Obscured=true)"),
		W(s => s.TriggerEffect_StopCurrentControlActions(7), "Stop Current Control Actions(SrcObject=7)"),
		W(s => s.TriggerEffect_SetAnimation(7, "Idle", 2, "true", 5, "false"), "Set Animation(SrcObject=7, AnimName=Idle, AnimVersion=2, LoopIt=true, EventID=5, NoIdlePop=false)"),
		W(s => s.TriggerEffect_ArmySetAnimation(2, 3, "Idle", 2, "true", 5, "false"), "Army Set Animation(SrcObject=2:3, AnimName=Idle, AnimVersion=2, LoopIt=true, EventID=5, NoIdlePop=false)"),
		W(s => s.TriggerEffect_ScaleFormations(1.5f), "Scale Formations(Scale=1.5)"),
		W(s => s.TriggerEffect_RenderSky("true", "Sky01"), "Render Sky(Flag=true, TextureRootName=Sky01)"),
		W(s => s.TriggerEffect_RenderSnow(150f), "Render Snow(Percent=150)"),
		W(s => s.TriggerEffect_RenderRain(40f), "Render Rain(Percent=40)"),
		W(s => s.TriggerEffect_MoveToPoint(7, "10,20", 5, "true"), "Move To Point(SrcObject=7, DstPoint=10,20, EventID=5, AttackMove=true)"),
		W(s => s.TriggerEffect_UnitGarrison(7, 8, 5), "Unit Garrison(SrcObject=7, DstObject=8, EventID=5)"),
		W(s => s.TriggerEffect_UnitImmediateGarrison(7, 8), "Unit Immediate Garrison(SrcObject=7, DstObject=8)"),
		W(s => s.TriggerEffect_Destroy(7), "Destroy(SrcObject=7)"),
		W(s => s.TriggerEffect_Kill(7), "Kill(SrcObject=7)"),
		W(s => s.TriggerEffect_Convert(7, 4), "Convert(SrcObject=7, PlayerID=4)"),
		W(s => s.TriggerEffect_DisableTrigger(5), "Disable Trigger(EventID=5)"),
		W(s => s.TriggerEffect_ActivateTrigger(5), "Activate Trigger(EventID=5)"),
		W(s => s.TriggerEffect_Message("{123}", 3000), "Message(Text={123}, Timeout=3000)"),
		W(s => s.TriggerEffect_SendChat(2, "{124}"), "Send Chat(PlayerID=2, Message={124})"),
		W(s => s.TriggerEffect_WriteToLog("hello"), "Write To Log(Message=hello)"),
		W(s => s.TriggerEffect_Tribute(1, 3, "gold", 100), "Tribute(FromPlayerID=1, ToPlayerID=3, ResName=gold, Amount=100)"),
		W(s => s.TriggerEffect_Ungarrison(8), "Ungarrison(SrcObject=8)"),
		W(s => s.TriggerEffect_ArmyTeleport(2, 3, "Area1"), "Army Teleport(SrcArmy=2:3, Area=Area1)"),
		W(s => s.TriggerEffect_ArmyMoveToUnit(2, 3, 7, 5, true), "Army Move to Unit(SrcArmy=2:3, DstObject=7, EventID=5, AttackMove=True)"),
		W(s => s.TriggerEffect_ArmyGarrison(2, 3, 8, 5), "Army Garrison(SrcArmy=2:3, DstObject=8, EventID=5)"),
		W(s => s.TriggerEffect_ArmyDestroy(2, 3), "Army Destroy(SrcArmy=2:3)"),
		W(s => s.TriggerEffect_ArmyKill(2, 3), "Army Kill(SrcArmy=2:3)"),
		W(s => s.TriggerEffect_ArmyHighlight(2, 3, 2.5f), "Army Highlight(SrcArmy=2:3, Duration=2.5)"),
		W(s => s.TriggerEffect_PlayerLOSChange(1, "true", 2), "Player LOS Change(Player1=1, CanSee=true, Player2=2)"),
		W(s => s.TriggerEffect_FlashUnits(7, 0.5f), "Flash Units(SrcObject=7, Duration=0.5)"),
		W(s => s.TriggerEffect_ShakeCamera(1f, 0.3f), "Shake Camera(Duration=1, Strength=0.3)"),
		W(s => s.TriggerEffect_ResetAllBlackmap(), "Reset All Blackmap()"),
		W(s => s.TriggerEffect_RevealMap(), "Reveal Map()"),
		W(s => s.TriggerEffect_UnitMakeInvulnerable(7, "true"), "Unit Make Invulnerable(DstObject=7, Enable=true)"),
		W(s => s.TriggerEffect_ArmyMakeInvulnerable(2, 3, "false"), "Army Make Invulnerable(SrcArmy=2:3, Enable=false)"),
		W(s => s.TriggerEffect_ChangeName(7, 67969), "Change Name(SrcObject=7, NewName={67969})"),
		W(s => s.TriggerEffect_ArmyChangeName(2, 3, -7), "Army Change Name(SrcArmy=2:3, NewName={-7})"),
		W(s => s.TriggerEffect_DamageUnitPercent(7, 10f), "Damage Unit Percent(SrcObject=7, DamagePct=10)"),
		W(s => s.TriggerEffect_DamageUnit(7, 25f), "Damage Unit(SrcObject=7, DamageAmt=25)"),
		W(s => s.TriggerEffect_AdjustUnitHitpointsPercent(7, -10f), "Adjust Unit Hitpoints Percent(SrcObject=7, AdjustPct=-10)"),
		W(s => s.TriggerEffect_AdjustUnitHipoints(7, 30f), "Adjust Unit Hitpoints(SrcObject=7, AdjustAmt=30)"),
		W(s => s.TriggerEffect_QuestVarCopy("A", "B"), "Quest Var Copy(QVName=A, QVName2=B)"),
		W(s => s.TriggerEffect_QuestVarModify2("A", "-", "B"), "Quest Var Modify 2(QVName=A, Oper=-, QVName2=B)"),
		W(s => s.TriggerEffect_PopupText("Hi", 0.5f, 0.2f), "Popup Text(Name=AdvisorSeated, Text=Hi, PosX=0.5, PosY=0.2)"),
		W(s => s.TriggerEffect_PopupText("Quest", "Hi", 0.5f, 0.2f), "Popup Text(Name=Quest, Text=Hi, PosX=0.5, PosY=0.2)"),
		W(s => s.TriggerEffect_InvasionSetPointsPerKill(3), "Invasion: Set Points Per Kill(Points=3)"),
		W(s => s.TriggerEffect_InvasionSetLevel(2), "Invasion: Set Level(Level=2)"),
		W(s => s.TriggerEffect_InvasionSetWaveNumber(4), "Invasion: Set Wave Number(Wave=4)"),
		W(s => s.TriggerEffect_InvasionAwardPoints(10), "Invasion: Award Points(Points=10)"),
		W(s => s.TriggerEffect_InvasionCalculateXpTimeBonus("Bonus", 5, 60), "Invasion: Calculate XP Time Bonus(Name=Bonus, Points=5, Interval=60)"),
		W(s => s.TriggerEffect_ShowProtip("TIP"), "Show Protip(TipName=TIP)"),
		W(s => s.TriggerEffect_ShowProtip("TIP", "Hero"), "Show Protip(TipName=TIP, ShowProto=Hero)"),
		W(s => s.TriggerEffect_PlayerSetAge(1, 2), "Player : SetAge(Player=1, Age=2)"),
		W(s => s.TriggerEffect_AICreateDefendPlan(2, 3, "Plan", "10,20", 20f, 5, 15f), "AI Create Defend Plan(SrcArmy=2:3, PlanName=Plan, Area=10,20, EngageRange=20, EvaluationFrequency=5, GatherDistance=15)"),
		W(s => s.TriggerEffect_QuestVarEcho("QV"), "Quest Var Echo(QVName=QV)"),
		W(s => s.TriggerEffect_QuestVarModify("QV", "+", 5), "Quest Var Modify(QVName=QV, Oper=+, Value=5)"),
		W(s => s.TriggerEffect_QuestVarSet("QV", 1), "Quest Var Set(QVName=QV, Value=1)"),
		W(s => s.TriggerEffect_QuestObjectiveFail(7, "OBJ"), "Quest Objective : Fail(QuestID=7, ObjectiveName=OBJ)"),
		W(s => s.TriggerEffect_QuestObjectiveComplete(7, "OBJ"), "Quest Objective : Complete(QuestID=7, ObjectiveName=OBJ)"),
		W(s => s.TriggerEffect_ForbidAndDisableUnit(1, "Gr_Inf_Hoplite"), "Forbid and Disable Unit(PlayerID=1, ProtoUnit=Gr_Inf_Hoplite)"),
		W(s => s.TriggerEffect_ModifyProtounit(1, "Hero", RMScript.ModifyProtoUnitFields.Speed, 4f), "Modify ProtoUnit(PlayerID=1, ProtoUnit=Hero, Field=1, Delta=4, Relativity=Absolute)"),
		W(s => s.TriggerEffect_ModifyProtounit(1, "Hero", RMScript.ModifyProtoUnitFields.CostGold, 15f, "Assign"), "Modify ProtoUnit(PlayerID=1, ProtoUnit=Hero, Field=15, Delta=15, Relativity=Assign)"),
		W(s => s.TriggerEffect_UnforbidAndEnableUnit(1, "Gr_Inf_Hoplite"), "Unforbid and Enable Unit(PlayerID=1, ProtoUnit=Gr_Inf_Hoplite)"),
		W(s => s.TriggerEffect_SetPlayerDefeated(2), "Set Player Defeated(Player=2)"),
		W(s => s.TriggerEffect_PlayerDestroyAllUnits(2), "Player Destroy All Units(Player=2)"),
		W(s => s.TriggerEffect_PlayerDestroyAllBuildings(2), "Player Destroy All Buildings(Player=2)"),
		W(s => s.TriggerEffect_FlareMinimap(1, 2f, "10,20", "true"), "Flare Minimap(PlayerID=1, Duration=2, Position=10,20, Flash=true)"),
		W(s => s.TriggerEffect_FlashUI("Button", 3, 1f, 0.5f, 0f), "Flash UI(Name=Button, FlashLimit=3, ColorR=1, ColorG=0.5, ColorB=0)"),
		W(s => s.TriggerEffect_CounterAddTimer("Clock", 60, 0, "{5}", 5), "Counter:Add Timer(Name=Clock, Start=60, Stop=0, Msg={5}, Event=5)"),
		W(s => s.TriggerEffect_SetLighting("Noon", 19f), "Set Lighting(SetName=Noon, FadeTime=19)"),
		W(s => s.TriggerEffect_ArmyBuildBuilding(2, 3, "Gr_Bldg_House", "10,20"), "Army Build Building(SrcArmy=2:3, ProtoUnit=Gr_Bldg_House, DstPoint=10,20)"),
		W(s => s.TriggerEffect_ArmyFlash(2, 3, 1f), "Army Flash(SrcArmy=2:3, Duration=1)"),
		W(s => s.TriggerEffect_ArmyConvert(5, 3, 1), "Army Convert(SrcArmy=5:3, PlayerID=1)"),
		W(s => s.TriggerEffect_ArmyMove(2, 3, "10,20", "True"), "Army Move(SrcArmy=2:3, DstPoint=10,20, AttackMove=True)"),
		W(s => s.TriggerEffect_ArmyMove(2, 3, "10,20", "false", 5), "Army Move(SrcArmy=2:3, DstPoint=10,20, AttackMove=false, EventID=5)"),
		W(s => s.TriggerEffect_ArmyDeploy(2, 3, "Hero", "10,20", 1, "true"), "Army Deploy(SrcArmy=2:3, ProtoName=Hero, Location=10,20, Count=1, Heading=0, Clear=true)"),
		W(s => s.TriggerEffect_ArmyDeploy(2, 3, "Hero", "10,20", 2, 90, "false"), "Army Deploy(SrcArmy=2:3, ProtoName=Hero, Location=10,20, Count=2, Heading=90, Clear=false)"),
		W(s => s.TriggerEffect_ArmySetStance(2, 3, "Passive"), "Army Set Stance(SrcArmy=2:3, Stance=Passive)"),
		W(s => s.TriggerEffect_Diplomacy(1, "ally", 3), "Diplomacy(Player1=1, Status=ally, Player2=3)"),
		W(s => s.TriggerEffect_DiplomacyOneWay(1, "enemy", 2), "Diplomacy One Way(Player1=1, Status=enemy, Player2=2)"),
		W(s => s.TriggerEffect_GrantResources(1, "gold", -25), "Grant Resources(PlayerID=1, ResName=gold, Amount=-25)"),
		W(s => s.TriggerEffect_RevealerCreate(1, "Eye", "10,20", 30f, "false"), "Revealer : Create(PlayerID=1, RevealerName=Eye, RevealerLoc=10,20, RevealerLOS=30, BlackmapOnly=false)"),
		W(s => s.TriggerEffect_RevealerSetActiveState("Eye", "true"), "Revealer : Set Active State(RevealerName=Eye, ActiveState=true)"),
		W(s => s.TriggerEffect_AIFunc(2, "setFlipMode", 1), "AI Func(PlayerID=2, FnName=setFlipMode, Parameter=1)"),
		W(s => s.TriggerEffect_UnitCreateMulti(1, "Hero", "10,20", 3, 45), "Unit Create Multi(PlayerID=1, ProtoName=Hero, Location=10,20, Count=3, Heading=45)"),
		W(s => s.TriggerEffect_UnitCreate(1, "SpyglassRevealer", "10,20"), "Unit Create(PlayerID=1, ProtoName=SpyglassRevealer, Location=10,20)"),
		W(s => s.TriggerEffect_SetTechStatus(1, 57, 2), "Set Tech Status(PlayerID=1, TechID=57, Status=2)"),
		W(s => s.TriggerEffect_FireEvent(5), "Fire Event(EventID=5)"),
		W(s => s.TriggerEffect_RenderFogBlackMap("true", "false"), "Render Fog/Black Map(Fog=true, Black=false)"),
		W(s => s.TriggerEffect_PlaySoundSet("UI_QuestBonus_Survival"), "Play SoundSet(SetName=UI_QuestBonus_Survival)"),
		W(s => s.TriggerEffect_AttachEffect(7, "Effects\\Glow.xml"), "Attach Effect(SrcObject=7, Filename=Effects\\Glow.xml)"),
	};

	/// <summary>
	/// Pairs a wrapper call with its expected rendered text, so each table row stays on one line.
	/// </summary>
	private static Tuple<Action<RMScript>, string> W(Action<RMScript> call, string expected)
	{
		return Tuple.Create(call, expected);
	}

	[Fact]
	public void EachWrapperAddsOneItemUnderItsNameWithItsKeys()
	{
		RMScript script = Setup.Script();
		// The or flag keeps the trigger free of a built-in Always(), so every condition on it
		// comes from a wrapper. All wrappers run against this one trigger in table order.
		Trigger trigger = Game.Triggers[script.CreateTrigger("Wrappers", true, false, false, 2, false, true)];

		// The expected strings show the wrappers' formatting rules. Army arguments render as
		// "player:army", string ids in ChangeName gain braces, and a C# bool renders as True where
		// string flags pass through unchanged. ModifyProtounit writes the enum as its number and
		// defaults Relativity to Absolute. Short overloads fill in fixed values, such as
		// Name=AdvisorSeated in the three-argument PopupText and Heading=0 in ArmyDeploy.
		string[] made = Wrappers.Select(wrapper =>
		{
			// Counting conditions and effects together catches a wrapper that adds to the wrong
			// list, or that adds twice or not at all.
			int before = trigger.Conditions.Count + trigger.Effects.Count;
			wrapper.Item1(script);
			Assert.Equal(before + 1, trigger.Conditions.Count + trigger.Effects.Count);
			// The last effect is read once any effect exists. This works only because every
			// condition wrapper precedes the first effect wrapper in the table; a later condition
			// would be compared against the old last effect.
			TriggerItem item = trigger.Effects.Count > 0 ? trigger.Effects.Last() : trigger.Conditions.Last();
			return Setup.Render(item);
		}).ToArray();

		// The comparison is in order, so a mismatch points at the first wrapper whose output
		// differs.
		Assert.Equal(Wrappers.Select(wrapper => wrapper.Item2), made);
		// 35 is the number of condition wrappers in the table, confirming that none of them wrote
		// an effect.
		Assert.Equal(35, trigger.Conditions.Count);
	}
}
