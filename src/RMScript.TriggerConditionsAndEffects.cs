/*
 * Builds trigger conditions and trigger effects for a random-map script by turning typed C#
 * arguments into named parameters. Each public method opens one condition or effect with
 * AddTriggerCondition or AddTriggerEffect under a fixed display name. It then writes its arguments
 * with the matching family of Set...Param helpers, picking the plain, Int, Float, Unit or Army
 * variant by the kind of value. The setters take no handle to the item, so every method keeps the
 * Add call first and sets only that item's keys before returning, and each call builds exactly one
 * item. Most values pass through as given; a few are turned into text with the invariant culture
 * first.
 */
using System;
using System.Globalization;

public partial class RMScript : RandomMap
{
  /// <summary>
  /// An army is named by the pair of its owning player and its army number, and both go to the army
  /// setter under the key SrcArmy. ArmyIsDead below writes the same key, so the two conditions
  /// differ only in their display name.
  /// </summary>
  public void TriggerCondition_ArmyIsAlive(int armyPlayerID, int armyID)
  {
    AddTriggerCondition("Army Is Alive");
    SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
  }

  public void TriggerCondition_ArmyIsDead(int armyPlayerID, int armyID)
  {
    AddTriggerCondition("Army Is Dead");
    SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
  }

  /// <summary>
  /// The third argument is the player whose sight is tested. It goes under PlayerID, separate from
  /// the army's owning player in the SrcArmy pair.
  /// </summary>
  public void TriggerCondition_ArmyInLOS(int armyPlayerID, int armyID, int playerIDLOS)
  {
    AddTriggerCondition("Army In LOS");
    SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerConditionParamInt("PlayerID", playerIDLOS, false);
  }

  /// <summary>
  /// The position and operator arrive as strings the caller has already formatted and are written
  /// with no parsing or check, so a malformed point or operator reaches the condition unchanged.
  /// Only the distance is typed, as a float under Dist.
  /// </summary>
  public void TriggerCondition_ArmyDistanceToPoint(
    int armyPlayerID,
    int armyID,
    string strPos,
    string strOp,
    float dist)
  {
    AddTriggerCondition("Army Distance to Point");
    SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerConditionParam("DstPoint", strPos, false);
    SetTriggerConditionParam("Op", strOp, false);
    SetTriggerConditionParamFloat("Dist", dist, false);
  }

  /// <summary>
  /// The operator text and the integer Count are stored side by side as given. Zero or negative
  /// counts are not filtered here.
  /// </summary>
  public void TriggerCondition_PlayerPopulation(int playerID, string strOp, int count)
  {
    AddTriggerCondition("Player Population");
    SetTriggerConditionParamInt("PlayerID", playerID, false);
    SetTriggerConditionParam("Op", strOp, false);
    SetTriggerConditionParamInt("Count", count, false);
  }

  public void TriggerCondition_PlayerAtPopCap(int playerID)
  {
    AddTriggerCondition("Player At Pop Cap");
    SetTriggerConditionParamInt("PlayerID", playerID, false);
  }

  /// <summary>
  /// The amount is taken as a float, so a fractional value such as 12.5 passes straight through the
  /// Float setter under Count.
  /// </summary>
  public void TriggerCondition_PlayerResourceCount(
    int playerID,
    string strResource,
    string strOp,
    float numResources)
  {
    AddTriggerCondition("Player Resource Count");
    SetTriggerConditionParamInt("PlayerID", playerID, false);
    SetTriggerConditionParam("Resource", strResource, false);
    SetTriggerConditionParam("Op", strOp, false);
    SetTriggerConditionParamFloat("Count", numResources, false);
  }

  /// <summary>
  /// The unit type is named by a string under ProtoUnit and is not checked against any list here.
  /// </summary>
  public void TriggerCondition_PlayerUnitCount(
    int playerID,
    string strUnit,
    string op,
    int count)
  {
    AddTriggerCondition("Player Unit Count");
    SetTriggerConditionParamInt("PlayerID", playerID, false);
    SetTriggerConditionParam("ProtoUnit", strUnit, false);
    SetTriggerConditionParam("Op", op, false);
    SetTriggerConditionParamInt("Count", count, false);
  }

  /// <summary>
  /// Writes the same keys as PlayerUnitCount, with CoopPlayerID added between PlayerID and
  /// ProtoUnit.
  /// </summary>
  public void TriggerCondition_PlayerUnitCountCoop(
    int playerID,
    int coopPlayerID,
    string strUnit,
    string op,
    int count)
  {
    AddTriggerCondition("Player Unit Count Coop");
    SetTriggerConditionParamInt("PlayerID", playerID, false);
    SetTriggerConditionParamInt("CoopPlayerID", coopPlayerID, false);
    SetTriggerConditionParam("ProtoUnit", strUnit, false);
    SetTriggerConditionParam("Op", op, false);
    SetTriggerConditionParamInt("Count", count, false);
  }

  /// <summary>
  /// Uses the same four keys and the same order as PlayerUnitCount; only the condition name
  /// differs.
  /// </summary>
  public void TriggerCondition_PlayerIsBuilding(
    int playerID,
    string strUnit,
    string op,
    int count)
  {
    AddTriggerCondition("Player Is Building");
    SetTriggerConditionParamInt("PlayerID", playerID, false);
    SetTriggerConditionParam("ProtoUnit", strUnit, false);
    SetTriggerConditionParam("Op", op, false);
    SetTriggerConditionParamInt("Count", count, false);
  }

  public void TriggerCondition_PlayerLevel(int playerID, string op, int level)
  {
    AddTriggerCondition("Player Level");
    // The player goes under the key Player here, where most player conditions in this class use
    // PlayerID.
    SetTriggerConditionParamInt("Player", playerID, false);
    SetTriggerConditionParam("Op", op, false);
    SetTriggerConditionParamInt("Level", level, false);
  }

  public void TriggerCondition_PlayerActive(int playerID)
  {
    AddTriggerCondition("Player Active");
    SetTriggerConditionParamInt("PlayerID", playerID, false);
  }

  /// <summary>
  /// The quest variable is named by a string, and the value it is tested against is an integer
  /// written through the Int setter.
  /// </summary>
  public void TriggerCondition_QuestVarCheck(string strVar, string strOp, int val)
  {
    AddTriggerCondition("Quest Var Check");
    SetTriggerConditionParam("QuestVar", strVar, false);
    SetTriggerConditionParam("Op", strOp, false);
    SetTriggerConditionParamInt("Value", val, false);
  }

  public void TriggerCondition_Timer(float timeInSeconds)
  {
    AddTriggerCondition("Timer");
    // The seconds go under the generic key Param1 as a float, so a call with 90.5 writes 90.5 with
    // no rounding.
    SetTriggerConditionParamFloat("Param1", timeInSeconds, false);
  }

  public void TriggerCondition_UnitsInArea(
    int strDstObject,
    int playerID,
    string strUnit,
    float checkRadius,
    string op,
    int numRequiredUnits)
  {
    AddTriggerCondition("Units in Area");
    // The first integer is written through the Unit setter under DstObject as the object the area
    // centres on. The radius follows as a float under Dist, and the player uses the key Player, as
    // in PlayerLevel.
    SetTriggerConditionParamUnit("DstObject", strDstObject, false);
    SetTriggerConditionParamInt("Player", playerID, false);
    SetTriggerConditionParam("UnitType", strUnit, false);
    SetTriggerConditionParamFloat("Dist", checkRadius, false);
    SetTriggerConditionParam("Op", op, false);
    SetTriggerConditionParamInt("Count", numRequiredUnits, false);
  }

  /// <summary>
  /// Keeps the keys of UnitsInArea, except that the centre is a DstPoint string rather than a unit.
  /// The argument val ends up under Count.
  /// </summary>
  public void TriggerCondition_UnitsInAreaOfPosition(
    string strPos,
    int playerID,
    string strUnit,
    float checkDist,
    string op,
    int val)
  {
    AddTriggerCondition("Units in Area of Position");
    SetTriggerConditionParam("DstPoint", strPos, false);
    SetTriggerConditionParamInt("Player", playerID, false);
    SetTriggerConditionParam("UnitType", strUnit, false);
    SetTriggerConditionParamFloat("Dist", checkDist, false);
    SetTriggerConditionParam("Op", op, false);
    SetTriggerConditionParamInt("Count", val, false);
  }

  public void TriggerCondition_PlayerTributeReceived(
    int playerID,
    string strResource,
    string strOp,
    int numResources)
  {
    AddTriggerCondition("Player Tribute Received");
    SetTriggerConditionParamInt("PlayerID", playerID, false);
    SetTriggerConditionParam("Resource", strResource, false);
    SetTriggerConditionParam("Op", strOp, false);
    // The integer is passed as a float so Count has the same float kind as in PlayerResourceCount;
    // 500 becomes 500.0. Integers beyond 16,777,216 round to the nearest float, so 16,777,217 is
    // written as 16,777,216.
    SetTriggerConditionParamFloat("Count", numResources, false);
  }

  public void TriggerCondition_IsQuestComplete(int questID)
  {
    // The quest is named only by its integer QuestID.
    AddTriggerCondition("Is Quest Complete");
    SetTriggerConditionParamInt("QuestID", questID, false);
  }

  /// <summary>
  /// The flag arrives as text and is written unchanged. Unlike ArmyMoveToUnit, no bool formatting
  /// happens here, so the caller supplies the spelling.
  /// </summary>
  public void TriggerEffect_SetIdleProcessing(string strBoolIdleProc)
  {
    AddTriggerEffect("SetIdleProcessing");
    SetTriggerEffectParam("IdleProc", strBoolIdleProc, false);
  }

  public void TriggerEffect_SetObscuredUnits(string strBoolObscured)
  {
    AddTriggerEffect("SetObsuredUnits");
    SetTriggerEffectParam("Obscured", strBoolObscured, false);
  }

  public void TriggerEffect_StopCurrentControlActions(int unitID)
  {
    AddTriggerEffect("Stop Current Control Actions");
    // SrcObject is written through the Int setter here, not the Unit setter used by MoveToPoint
    // and the garrison effects.
    SetTriggerEffectParamInt("SrcObject", unitID, false);
  }

  /// <summary>
  /// The source unit goes through the Int setter. The loop and no-idle-pop flags are passed as
  /// caller-formatted strings, and EventID receives the caller's trigger number.
  /// </summary>
  public void TriggerEffect_SetAnimation(
    int unitID,
    string animName,
    int animVersion,
    string boolLoopIt,
    int eventTriggerID,
    string boolNoIdlePop)
  {
    AddTriggerEffect("Set Animation");
    SetTriggerEffectParamInt("SrcObject", unitID, false);
    SetTriggerEffectParam("AnimName", animName, false);
    SetTriggerEffectParamInt("AnimVersion", animVersion, false);
    SetTriggerEffectParam("LoopIt", boolLoopIt, false);
    SetTriggerEffectParamInt("EventID", eventTriggerID, false);
    SetTriggerEffectParam("NoIdlePop", boolNoIdlePop, false);
  }

  public void TriggerEffect_ArmySetAnimation(
    int armyPlayerID,
    int armyID,
    string animName,
    int animVersion,
    string boolLoopIt,
    int eventTriggerID,
    string boolNoIdlePop)
  {
    AddTriggerEffect("Army Set Animation");
    // The army pair is written under SrcObject rather than SrcArmy. The other five keys match
    // SetAnimation and keep its order.
    SetTriggerEffectParamArmy("SrcObject", armyPlayerID, armyID, false);
    SetTriggerEffectParam("AnimName", animName, false);
    SetTriggerEffectParamInt("AnimVersion", animVersion, false);
    SetTriggerEffectParam("LoopIt", boolLoopIt, false);
    SetTriggerEffectParamInt("EventID", eventTriggerID, false);
    SetTriggerEffectParam("NoIdlePop", boolNoIdlePop, false);
  }

  public void TriggerEffect_CameraTrack()
  {
  }

  public void TriggerEffect_CinematicMode()
  {
  }

  public void TriggerEffect_ForceNonCinematicModels()
  {
  }

  /// <summary>
  /// A single float under Scale, written as given.
  /// </summary>
  public void TriggerEffect_ScaleFormations(float scale)
  {
    AddTriggerEffect("Scale Formations");
    SetTriggerEffectParamFloat("Scale", scale, false);
  }

  public void TriggerEffect_FakePlayerFakify()
  {
  }

  public void TriggerEffect_FakePlayerDeFakify()
  {
  }

  public void TriggerEffect_FakePlayerFakifyArmy()
  {
  }

  public void TriggerEffect_FakePlayerDeFakifyArmy()
  {
  }

  public void TriggerEffect_UserControls()
  {
  }

  public void TriggerEffect_ChatStatus()
  {
  }

  public void TriggerEffect_RenderSky(string boolRenderFlag, string skyTexture)
  {
    // The render flag is text and the sky texture is given by its root name. Both are written
    // unchanged.
    AddTriggerEffect("Render Sky");
    SetTriggerEffectParam("Flag", boolRenderFlag, false);
    SetTriggerEffectParam("TextureRootName", skyTexture, false);
  }

  /// <summary>
  /// The percentage is not clamped here, so a value such as 150 reaches the effect as given.
  /// RenderRain below writes the same Percent key.
  /// </summary>
  public void TriggerEffect_RenderSnow(float renderPercent)
  {
    AddTriggerEffect("Render Snow");
    SetTriggerEffectParamFloat("Percent", renderPercent, false);
  }

  public void TriggerEffect_RenderRain(float renderPercent)
  {
    AddTriggerEffect("Render Rain");
    SetTriggerEffectParamFloat("Percent", renderPercent, false);
  }

  public void TriggerEffect_CameraCut()
  {
  }

  public void TriggerEffect_SoundFilename()
  {
  }

  public void TriggerEffect_SoundPlayPaused()
  {
  }

  public void TriggerEffect_SoundTimer()
  {
  }

  public void TriggerEffect_FadeOutMusic()
  {
  }

  public void TriggerEffect_PlayNextMusicTrack()
  {
  }

  public void TriggerEffect_FadeOutAllSounds()
  {
  }

  public void TriggerEffect_BlockAllSounds()
  {
  }

  public void TriggerEffect_UnblockAllSounds()
  {
  }

  public void TriggerEffect_BlockAllAmbientSounds()
  {
  }

  public void TriggerEffect_UnblockAllAmbientSounds()
  {
  }

  public void TriggerEffect_MusicFilename()
  {
  }

  public void TriggerEffect_MusicPlay()
  {
  }

  public void TriggerEffect_MusicStop()
  {
  }

  public void TriggerEffect_SetCurrentMusicSet()
  {
  }

  public void TriggerEffect_PlayDialog()
  {
  }

  public void TriggerEffect_PlayDialogue()
  {
  }

  public void TriggerEffect_MusicMood()
  {
  }

  public void TriggerEffect_TeleportUnits()
  {
  }

  /// <summary>
  /// The unit goes through the Unit setter, and the attack-move choice arrives as a string.
  /// ArmyMoveToUnit, by contrast, takes a bool and formats it itself.
  /// </summary>
  public void TriggerEffect_MoveToPoint(
    int unitID,
    string strPoint,
    int eventID,
    string strAttackMove)
  {
    AddTriggerEffect("Move To Point");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
    SetTriggerEffectParam("DstPoint", strPoint, false);
    SetTriggerEffectParamInt("EventID", eventID, false);
    SetTriggerEffectParam("AttackMove", strAttackMove, false);
  }

  public void TriggerEffect_UnitBuildBuilding()
  {
  }

  public void TriggerEffect_MoveToUnit()
  {
  }

  public void TriggerEffect_UnitWork()
  {
  }

  public void TriggerEffect_ShowBuildingDamage()
  {
  }

  /// <summary>
  /// Source and destination are both written through the Unit setter. The trigger number goes under
  /// EventID.
  /// </summary>
  public void TriggerEffect_UnitGarrison(int unitID, int targetID, int eventTriggerID)
  {
    AddTriggerEffect("Unit Garrison");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
    SetTriggerEffectParamUnit("DstObject", targetID, false);
    SetTriggerEffectParamInt("EventID", eventTriggerID, false);
  }

  /// <summary>
  /// Same two unit keys as UnitGarrison, with no EventID written.
  /// </summary>
  public void TriggerEffect_UnitImmediateGarrison(int unitID, int targetID)
  {
    AddTriggerEffect("Unit Immediate Garrison");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
    SetTriggerEffectParamUnit("DstObject", targetID, false);
  }

  /// <summary>
  /// Destroy and Kill below write the identical SrcObject key; only the effect name tells them
  /// apart.
  /// </summary>
  public void TriggerEffect_Destroy(int unitID)
  {
    AddTriggerEffect("Destroy");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
  }

  public void TriggerEffect_Kill(int unitID)
  {
    AddTriggerEffect("Kill");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
  }

  /// <summary>
  /// PlayerID here carries the player the unit is handed to, not its current owner.
  /// </summary>
  public void TriggerEffect_Convert(int unitID, int convertToPlayerID)
  {
    AddTriggerEffect("Convert");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
    SetTriggerEffectParamInt("PlayerID", convertToPlayerID, false);
  }

  /// <summary>
  /// DisableTrigger and ActivateTrigger both take one trigger number under EventID.
  /// </summary>
  public void TriggerEffect_DisableTrigger(int eventTriggerID)
  {
    AddTriggerEffect("Disable Trigger");
    SetTriggerEffectParamInt("EventID", eventTriggerID, false);
  }

  public void TriggerEffect_ActivateTrigger(int eventTriggerID)
  {
    AddTriggerEffect("Activate Trigger");
    SetTriggerEffectParamInt("EventID", eventTriggerID, false);
  }

  public void TriggerEffect_ObjectiveDiscover()
  {
  }

  public void TriggerEffect_ObjectiveComplete()
  {
  }

  public void TriggerEffect_ObjectiveShow()
  {
  }

  public void TriggerEffect_ObjectiveHide()
  {
  }

  public void TriggerEffect_UnitSpeaking()
  {
  }

  /// <summary>
  /// The text goes under Text as given, and the timeout integer is written unchanged; no unit
  /// conversion happens here.
  /// </summary>
  public void TriggerEffect_Message(string stringID, int timeoutInMilliseconds)
  {
    AddTriggerEffect("Message");
    SetTriggerEffectParam("Text", stringID, false);
    SetTriggerEffectParamInt("Timeout", timeoutInMilliseconds, false);
  }

  public void TriggerEffect_UnitHeading()
  {
  }

  public void TriggerEffect_YouWin()
  {
  }

  public void TriggerEffect_YouLose()
  {
  }

  public void TriggerEffect_CampaignDialog()
  {
  }

  /// <summary>
  /// The sending player goes under PlayerID and the text under Message.
  /// </summary>
  public void TriggerEffect_SendChat(int fromPlayerID, string stringID)
  {
    AddTriggerEffect("Send Chat");
    SetTriggerEffectParamInt("PlayerID", fromPlayerID, false);
    SetTriggerEffectParam("Message", stringID, false);
  }

  /// <summary>
  /// Uses the same Message key as SendChat but carries no player.
  /// </summary>
  public void TriggerEffect_WriteToLog(string messageStr)
  {
    AddTriggerEffect("Write To Log");
    SetTriggerEffectParam("Message", messageStr, false);
  }

  public void TriggerEffect_HighlightUnits()
  {
  }

  public void TriggerEffect_MoveByName()
  {
  }

  public void TriggerEffect_ChangeUnitType()
  {
  }

  /// <summary>
  /// The amount is written as an integer through the Int setter, unlike the float Count that
  /// PlayerTributeReceived writes.
  /// </summary>
  public void TriggerEffect_Tribute(
    int fromPlayerID,
    int toPlayerID,
    string tributeResource,
    int tributeAmount)
  {
    AddTriggerEffect("Tribute");
    SetTriggerEffectParamInt("FromPlayerID", fromPlayerID, false);
    SetTriggerEffectParamInt("ToPlayerID", toPlayerID, false);
    SetTriggerEffectParam("ResName", tributeResource, false);
    SetTriggerEffectParamInt("Amount", tributeAmount, false);
  }

  /// <summary>
  /// Only the garrisoned source unit is named; no destination is written.
  /// </summary>
  public void TriggerEffect_Ungarrison(int unitID)
  {
    AddTriggerEffect("Ungarrison");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
  }

  public void TriggerEffect_HideScore()
  {
  }

  public void TriggerEffect_PauseGame()
  {
  }

  /// <summary>
  /// The target area is a caller-formatted string under Area.
  /// </summary>
  public void TriggerEffect_ArmyTeleport(int armyPlayerID, int armyID, string areaStr)
  {
    AddTriggerEffect("Army Teleport");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParam("Area", areaStr, false);
  }

  public void TriggerEffect_ArmyMoveToUnit(
    int armyPlayerID,
    int armyID,
    int unitID,
    int eventTriggerID,
    bool attackMove)
  {
    AddTriggerEffect("Army Move to Unit");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParamUnit("DstObject", unitID, false);
    SetTriggerEffectParamInt("EventID", eventTriggerID, false);
    // The bool is turned into text before writing, so true becomes "True" and false becomes
    // "False". The string-typed attack-move of MoveToPoint gets no such conversion.
    SetTriggerEffectParam(
      "AttackMove",
      attackMove.ToString((IFormatProvider) CultureInfo.InvariantCulture),
      false);
  }

  public void TriggerEffect_ArmyWork()
  {
  }

  public void TriggerEffect_ArmyGarrison(
    int armyPlayerID,
    int armyID,
    int unitID,
    int eventID)
  {
    // The target building goes through the Unit setter under DstObject, and the trigger number
    // goes under EventID.
    AddTriggerEffect("Army Garrison");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParamUnit("DstObject", unitID, false);
    SetTriggerEffectParamInt("EventID", eventID, false);
  }

  /// <summary>
  /// ArmyDestroy and ArmyKill write the same SrcArmy key and differ only by effect name.
  /// </summary>
  public void TriggerEffect_ArmyDestroy(int armyPlayerID, int armyID)
  {
    AddTriggerEffect("Army Destroy");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  }

  public void TriggerEffect_ArmyKill(int armyPlayerID, int armyID)
  {
    AddTriggerEffect("Army Kill");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  }

  /// <summary>
  /// Duration is a float written as given.
  /// </summary>
  public void TriggerEffect_ArmyHighlight(int armyPlayerID, int armyID, float duration)
  {
    AddTriggerEffect("Army Highlight");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParamFloat("Duration", duration, false);
  }

  public void TriggerEffect_ArmyChangeType()
  {
  }

  public void TriggerEffect_ArmyHeading()
  {
  }

  public void TriggerEffect_CounterAddUnit()
  {
  }

  public void TriggerEffect_CounterAddXp()
  {
  }

  public void TriggerEffect_CounterStop()
  {
  }

  /// <summary>
  /// The CanSee text sits between the two player numbers, with Player1 and Player2 written in
  /// argument order.
  /// </summary>
  public void TriggerEffect_PlayerLOSChange(int player1, string strBoolHasLOS, int player2)
  {
    AddTriggerEffect("Player LOS Change");
    SetTriggerEffectParamInt("Player1", player1, false);
    SetTriggerEffectParam("CanSee", strBoolHasLOS, false);
    SetTriggerEffectParamInt("Player2", player2, false);
  }

  public void TriggerEffect_FlashUIStop()
  {
  }

  public void TriggerEffect_FlashUITech()
  {
  }

  public void TriggerEffect_FlashUITrain()
  {
  }

  public void TriggerEffect_FlashUICategory()
  {
  }

  /// <summary>
  /// Names one unit and a float duration.
  /// </summary>
  public void TriggerEffect_FlashUnits(int unitID, float duration)
  {
    AddTriggerEffect("Flash Units");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
    SetTriggerEffectParamFloat("Duration", duration, false);
  }

  public void TriggerEffect_FadeToColor()
  {
  }

  public void TriggerEffect_WinMessage()
  {
  }

  public void TriggerEffect_AdvanceCampaign()
  {
  }

  public void TriggerEffect_AdvanceCampaignProgress()
  {
  }

  public void TriggerEffect_AdvanceCampaignScenario()
  {
  }

  public void TriggerEffect_RateConstruction()
  {
  }

  public void TriggerEffect_RateTraining()
  {
  }

  public void TriggerEffect_RateResearch()
  {
  }

  public void TriggerEffect_RatesNormal()
  {
  }

  public void TriggerEffect_GoToMainMenu()
  {
  }

  public void TriggerEffect_PlayerSetActive()
  {
  }

  public void TriggerEffect_ShakeCamera(float duration, float strength)
  {
    // Two floats, Duration then Strength, written unchanged.
    AddTriggerEffect("Shake Camera");
    SetTriggerEffectParamFloat("Duration", duration, false);
    SetTriggerEffectParamFloat("Strength", strength, false);
  }

  public void TriggerEffect_PlayerResetBlackmap()
  {
  }

  public void TriggerEffect_ResetAllBlackmap()
  {
    // The effect carries no parameters, so only the Add call is made.
    AddTriggerEffect("Reset All Blackmap");
  }

  public void TriggerEffect_SetPlayerWon()
  {
  }

  public void TriggerEffect_PlayerSetHCAccess()
  {
  }

  public void TriggerEffect_ShowHCView()
  {
  }

  public void TriggerEffect_ShowViewWorld()
  {
  }

  public void TriggerEffect_RelicForce()
  {
  }

  public void TriggerEffect_PauseOnAgeUp()
  {
  }

  public void TriggerEffect_FakeCounterSetText()
  {
  }

  public void TriggerEffect_FakeCounterClear()
  {
  }

  public void TriggerEffect_SendSpoofedChat()
  {
  }

  public void TriggerEffect_PlayMovie()
  {
  }

  public void TriggerEffect_EndGame()
  {
  }

  /// <summary>
  /// Like ResetAllBlackmap, this effect takes no parameters and only opens the effect.
  /// </summary>
  public void TriggerEffect_RevealMap() => AddTriggerEffect("Reveal Map");

  public void TriggerEffect_BranchScenario()
  {
  }

  public void TriggerEffect_PauseInObjectiveWindow()
  {
  }

  public void TriggerEffect_UnitFaceUnit()
  {
  }

  public void TriggerEffect_CameraFaceUnit()
  {
  }

  public void TriggerEffect_CameraFollowUnit()
  {
  }

  public void TriggerEffect_UnitMakeInvulnerable(int unitID, string strBoolEnabled)
  {
    AddTriggerEffect("Unit Make Invulnerable");
    // The unit is written under DstObject, where most unit effects here use SrcObject. The Enable
    // flag is caller-formatted text.
    SetTriggerEffectParamUnit("DstObject", unitID, false);
    SetTriggerEffectParam("Enable", strBoolEnabled, false);
  }

  public void TriggerEffect_ArmyMakeInvulnerable(
    int armyPlayerID,
    int armyID,
    string strBoolEnabled)
  {
    // The army version writes SrcArmy and the same Enable text key.
    AddTriggerEffect("Army Make Invulnerable");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParam("Enable", strBoolEnabled, false);
  }

  public void TriggerEffect_ChangeName(int unitID, int stringID)
  {
    AddTriggerEffect("Change Name");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
    // The string number is wrapped in braces, so 12345 is written as "{12345}". The invariant
    // culture keeps the digits and the minus sign independent of the thread's culture, so -7
    // becomes "{-7}".
    SetTriggerEffectParam(
      "NewName",
      "{" + stringID.ToString((IFormatProvider) CultureInfo.InvariantCulture) + "}",
      false);
  }

  public void TriggerEffect_ArmyChangeName(int playerID, int armyID, int stringID)
  {
    AddTriggerEffect("Army Change Name");
    SetTriggerEffectParamArmy("SrcArmy", playerID, armyID, false);
    // Applies the same brace wrapping as ChangeName, so 42 becomes "{42}", with the army pair in
    // place of a unit.
    SetTriggerEffectParam(
      "NewName",
      "{" + stringID.ToString((IFormatProvider) CultureInfo.InvariantCulture) + "}",
      false);
  }

  public void TriggerEffect_ShowImage()
  {
  }

  public void TriggerEffect_ChoiceDialog()
  {
  }

  public void TriggerEffect_SendChatToPlayer()
  {
  }

  public void TriggerEffect_SendSpoofedChatToPlayer()
  {
  }

  public void TriggerEffect_ClearChatHistory()
  {
  }

  public void TriggerEffect_EchoStatValue()
  {
  }

  public void TriggerEffect_DamageUnitPercent(int unitID, float damagePercent)
  {
    // The four damage and hitpoint effects each take a unit and a float. They differ by effect
    // name and by the value key: DamagePct, DamageAmt, AdjustPct or AdjustAmt.
    AddTriggerEffect("Damage Unit Percent");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
    SetTriggerEffectParamFloat("DamagePct", damagePercent, false);
  }

  public void TriggerEffect_DamageUnit(int unitID, float damageAmount)
  {
    AddTriggerEffect("Damage Unit");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
    SetTriggerEffectParamFloat("DamageAmt", damageAmount, false);
  }

  public void TriggerEffect_AdjustUnitHitpointsPercent(int unitID, float damagePercent)
  {
    // The value, though named damagePercent, is written under AdjustPct unchanged, negative values
    // included.
    AddTriggerEffect("Adjust Unit Hitpoints Percent");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
    SetTriggerEffectParamFloat("AdjustPct", damagePercent, false);
  }

  public void TriggerEffect_AdjustUnitHipoints(int unitID, float damageAmount)
  {
    AddTriggerEffect("Adjust Unit Hitpoints");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
    SetTriggerEffectParamFloat("AdjustAmt", damageAmount, false);
  }

  public void TriggerEffect_DamageUnitsInArea()
  {
  }

  public void TriggerEffect_MoveFromArea()
  {
  }

  public void TriggerEffect_OverlayText()
  {
  }

  public void TriggerEffect_QuestVarCopy(string qv1, string qv2)
  {
    // The first name goes under QVName and the second under QVName2.
    AddTriggerEffect("Quest Var Copy");
    SetTriggerEffectParam("QVName", qv1, false);
    SetTriggerEffectParam("QVName2", qv2, false);
  }

  public void TriggerEffect_QuestVarModify2(string qv1, string strOp, string qv2)
  {
    // The operator sits between the two variable names under the key Oper, not the Op key the
    // conditions use.
    AddTriggerEffect("Quest Var Modify 2");
    SetTriggerEffectParam("QVName", qv1, false);
    SetTriggerEffectParam("Oper", strOp, false);
    SetTriggerEffectParam("QVName2", qv2, false);
  }

  public void TriggerEffect_QuestVarRandomize()
  {
  }

  public void TriggerEffect_GrantVp()
  {
  }

  public void TriggerEffect_EnableAnnualVpAwards()
  {
  }

  public void TriggerEffect_CreateTreaty()
  {
  }

  public void TriggerEffect_AICreateAttackPlan()
  {
  }

  public void TriggerEffect_AIKillPlan()
  {
  }

  public void TriggerEffect_AIAddArmyToPlan()
  {
  }

  public void TriggerEffect_AIDefendUnitList()
  {
  }

  public void TriggerEffect_AIAttackUnitList()
  {
  }

  public void TriggerEffect_AICommsAttackUnits()
  {
  }

  public void TriggerEffect_AICommsDefendPoint()
  {
  }

  public void TriggerEffect_AICommsRequestTribute()
  {
  }

  public void TriggerEffect_AICommsCancelOrder()
  {
  }

  public void TriggerEffect_AICommsClaimTradePost()
  {
  }

  public void TriggerEffect_AICommsTrainUnitType()
  {
  }

  public void TriggerEffect_PlayerToggleTCSpawning()
  {
  }

  public void TriggerEffect_PlayerToggleCWSpawning()
  {
  }

  public void TriggerEffect_TradeRouteSetPosition()
  {
  }

  public void TriggerEffect_TradeRouteToggleState()
  {
  }

  public void TriggerEffect_TradeRouteSetLevel()
  {
  }

  public void TriggerEffect_ShadowSetFarClippingPlane()
  {
  }

  public void TriggerEffect_ShowSPCNote()
  {
  }

  public void TriggerEffect_PlayerOverrideCultureForArt()
  {
  }

  public void TriggerEffect_PlayerOverrideCivilizationForSounds()
  {
  }

  public void TriggerEffect_LoadScenario()
  {
  }

  public void TriggerEffect_RewardNugget()
  {
  }

  public void TriggerEffect_EffectProperties()
  {
  }

  public void TriggerEffect_EffectStart()
  {
  }

  public void TriggerEffect_EffectEnd()
  {
  }

  public void TriggerEffect_PopupText(string strText, float xPos, float yPos)
  {
    // This overload fixes Name to "AdvisorSeated" and otherwise matches the four-argument form.
    // PopupText("Hi", 0.5f, 0.2f) writes the same keys as PopupText("AdvisorSeated", "Hi", 0.5f,
    // 0.2f).
    AddTriggerEffect("Popup Text");
    SetTriggerEffectParam("Name", "AdvisorSeated", false);
    SetTriggerEffectParam("Text", strText, false);
    SetTriggerEffectParamFloat("PosX", xPos, false);
    SetTriggerEffectParamFloat("PosY", yPos, false);
  }

  public void TriggerEffect_PopupText(
    string strName,
    string strText,
    float xPos,
    float yPos)
  {
    AddTriggerEffect("Popup Text");
    // The caller picks the Name, and the text and both float coordinates follow in the same order
    // as the shorter overload.
    SetTriggerEffectParam("Name", strName, false);
    SetTriggerEffectParam("Text", strText, false);
    SetTriggerEffectParamFloat("PosX", xPos, false);
    SetTriggerEffectParamFloat("PosY", yPos, false);
  }

  public void TriggerEffect_InvasionSetPointsPerKill(int pointValue)
  {
    // The single integer goes under Points, the same key InvasionAwardPoints writes.
    AddTriggerEffect("Invasion: Set Points Per Kill");
    SetTriggerEffectParamInt("Points", pointValue, false);
  }

  public void TriggerEffect_InvasionSetLevel(int levelNumber)
  {
    // The level number goes under Level, written unchanged.
    AddTriggerEffect("Invasion: Set Level");
    SetTriggerEffectParamInt("Level", levelNumber, false);
  }

  public void TriggerEffect_InvasionSetWaveNumber(int waveNumber)
  {
    // The wave number goes under Wave, written unchanged.
    AddTriggerEffect("Invasion: Set Wave Number");
    SetTriggerEffectParamInt("Wave", waveNumber, false);
  }

  public void TriggerEffect_InvasionAwardPoints(int points)
  {
    AddTriggerEffect("Invasion: Award Points");
    SetTriggerEffectParamInt("Points", points, false);
  }

  public void TriggerEffect_InvasionCalculateXpTimeBonus(
    string strTriggerName,
    int points,
    int interval)
  {
    // Name carries a trigger name as a string, followed by two integers under Points and Interval.
    AddTriggerEffect("Invasion: Calculate XP Time Bonus");
    SetTriggerEffectParam("Name", strTriggerName, false);
    SetTriggerEffectParamInt("Points", points, false);
    SetTriggerEffectParamInt("Interval", interval, false);
  }

  public void TriggerEffect_ShowProtip(string strProtipName)
  {
    // The one-argument form leaves ShowProto out entirely rather than writing an empty value.
    AddTriggerEffect("Show Protip");
    SetTriggerEffectParam("TipName", strProtipName, false);
  }

  public void TriggerEffect_ShowProtip(string strProtipName, string strShowProtoUnit)
  {
    // Adds the ShowProto unit-type text after TipName; otherwise identical to the shorter
    // overload.
    AddTriggerEffect("Show Protip");
    SetTriggerEffectParam("TipName", strProtipName, false);
    SetTriggerEffectParam("ShowProto", strShowProtoUnit, false);
  }
}
