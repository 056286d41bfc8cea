/*
 * Builds game triggers for a scenario. Each helper creates one or more triggers through
 * CreateTrigger, attaches conditions and effects to the trigger most recently created or switched
 * to, and usually returns a trigger ID so callers can chain or disable it. Generic trigger and
 * army names get m_CurrentCTTriggerIndex appended, and that shared counter is bumped after each
 * such build so later calls do not reuse a name. Several features are small state machines of
 * paired triggers that re-arm each other with TriggerEffect_FireEvent: the population buff
 * toggles, the four-stage lighting ring, the recruit building's activate/deactivate pair and quest
 * marker, and the patrol driven by a PatrolState quest variable. UtilsCT_makePlayerLegendary only
 * combines the lower-level helpers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

public partial class RMScript : RandomMap {

    /// <summary>
    /// Adds cost-change effects for every unit in UnitList to a new trigger; the effects follow
    /// CreateTrigger directly, so they attach to that new trigger. Only amounts above zero produce
    /// an effect, so 0 or a negative value leaves that cost untouched; for example (50, 0, -10, 0)
    /// yields a single CostGold effect per unit.
    /// </summary>
    public int UtilsCT_ModifyUnitCosts(int nPlayerID, List<string> UnitList, float nGold, float nWood, float nFood, float nStone) {
        int trigger = CreateTrigger("UtilsCT_UNITCOST_" + m_CurrentCTTriggerIndex, true, true);

        foreach (string unit in UnitList) {
            if (nGold > 0) {
                TriggerEffect_ModifyProtounit(nPlayerID, unit, ModifyProtoUnitFields.CostGold, nGold);
            }

            if (nWood > 0) {
                TriggerEffect_ModifyProtounit(nPlayerID, unit, ModifyProtoUnitFields.CostWood, nWood);
            }

            if (nFood > 0) {
                TriggerEffect_ModifyProtounit(nPlayerID, unit, ModifyProtoUnitFields.CostFood, nFood);
            }

            if (nStone > 0) {
                TriggerEffect_ModifyProtounit(nPlayerID, unit, ModifyProtoUnitFields.CostStone, nStone);
            }
        }

        // Bumped after use so the next UtilsCT_ helper builds a trigger with a different name.
        m_CurrentCTTriggerIndex++;
        return trigger;
    }

    /// <summary>
    /// Wraps a single unit type in a one-item list, so both overloads share the same
    /// trigger-building path.
    /// </summary>
    public int UtilsCT_ModifyUnitBuildTime(int nPlayerID, String strUnitType, float nAdjustment) {
        List<string> dummyList = new List<string>();
        dummyList.Add(strUnitType);
        return UtilsCT_ModifyUnitBuildTime(nPlayerID, dummyList, nAdjustment);
    }

    public int UtilsCT_ModifyUnitBuildTime(int nPlayerID, List<string> UnitList, float nAdjustment) {
        int trigger = CreateTrigger("UtilsCT_UNITBUILDTIME_" + m_CurrentCTTriggerIndex, true, true);

        foreach (string unit in UnitList) {
            // nAdjustment goes straight into the BuildPoints field of each listed unit. An empty
            // list still creates and returns a trigger, but that trigger has no effects.
            TriggerEffect_ModifyProtounit(nPlayerID, unit, ModifyProtoUnitFields.BuildPoints, nAdjustment);
        }

        m_CurrentCTTriggerIndex++;
        return trigger;
    }

    /// <summary>
    /// Single-unit convenience form that forwards to the list overload below.
    /// </summary>
    public int UtilsCT_ModifyUnitTrainTime(int nPlayerID, String strUnitType, float nAdjustment) {
        List<string> dummyList = new List<string>();
        dummyList.Add(strUnitType);
        return UtilsCT_ModifyUnitTrainTime(nPlayerID, dummyList, nAdjustment);
    }

    public int UtilsCT_ModifyUnitTrainTime(int nPlayerID, List<string> UnitList, float nAdjustment) {
        int trigger = CreateTrigger("UtilsCT_UNITTRAINTIME_" + m_CurrentCTTriggerIndex, true, true);

        foreach (string unit in UnitList) {
            // Same shape as the build-time helper but targets TrainPoints. It also uses up one
            // value of m_CurrentCTTriggerIndex.
            TriggerEffect_ModifyProtounit(nPlayerID, unit, ModifyProtoUnitFields.TrainPoints, nAdjustment);
        }

        m_CurrentCTTriggerIndex++;
        return trigger;
    }

    /// <summary>
    /// Grants resources once, either after nDelay seconds or right away when nDelay is zero or
    /// negative. Unlike the cost helper, any nonzero amount counts, so negatives pass through. Each
    /// float is truncated by the int cast: 99.9 gold becomes 99, and 0.5 becomes 0 but still adds
    /// an effect.
    /// </summary>
    public int UtilsCT_GrantResources(int nPlayerID, float nGold, float nWood, float nFood, float nStone, float nDelay) {
        int trigger = CreateTrigger("UtilsCT_RESOURCES_" + m_CurrentCTTriggerIndex);

        // The trigger is made current and active before its conditions are attached, so the timer
        // and effects below land on it.
        SwitchToTrigger(trigger);
        SetTriggerActive(true);

        if (nDelay > 0) {
            TriggerCondition_Timer(nDelay);
        } else {
            SetTriggerRunImmediately(true);
        }

        if (nGold != 0) {
            TriggerEffect_GrantResources(nPlayerID, "gold", (int)nGold);
        }

        if (nWood != 0) {
            TriggerEffect_GrantResources(nPlayerID, "wood", (int)nWood);
        }

        if (nFood != 0) {
            TriggerEffect_GrantResources(nPlayerID, "food", (int)nFood);
        }

        if (nStone != 0) {
            TriggerEffect_GrantResources(nPlayerID, "stone", (int)nStone);
        }

        m_CurrentCTTriggerIndex++;
        return trigger;
    }

    /// <summary>
    /// Enables every tech in TechList whose name is a key of dTechList; unknown names are skipped
    /// without a log line. The caller supplies triggerName and m_CurrentCTTriggerIndex is not
    /// touched, so repeated calls need distinct names.
    /// </summary>
    public int UtilsCT_SetTechActive(List<string> TechList, int playerID, string triggerName, float nDelay) {
        int setTechTrigger = CreateTrigger(triggerName);

        SwitchToTrigger(setTechTrigger);
        SetTriggerActive(true);

        if (nDelay > 0) {
            TriggerCondition_Timer(nDelay);
        } else {
            SetTriggerRunImmediately(true);
        }

        foreach (string strTechName in TechList) {
            if (dTechList.ContainsKey(strTechName)) {
                int techDBID = dTechList[strTechName];
                TriggerEffect_SetTechStatus(playerID, techDBID, (int)TechStatus.Enabled);
            }
        }

        return setTechTrigger;
    }

    /*
     *
     * =============================================
     * Start DPS & Tier Based Checks
     * =============================================
     * 
     */

    public void UtilsCT_AddLevelBasedDPSScaling(string uniqueTriggerName, int playerID, List<string> UnitList, int nMinLevel, int nMaxLevel, int nLevelsPerTier, float nDPSBoostPerTier, bool bIsMelee) {
        // A zero boost would add nothing, and a step below 1 would stop currentTierLevelCheck from
        // advancing. Both cases return before any trigger is created.
        if (nDPSBoostPerTier == 0 || nLevelsPerTier < 1) {
            return;
        }

        // Makes one trigger per tier. With nMinLevel 5, nMaxLevel 20 and nLevelsPerTier 5, the
        // tiers sit at levels 5, 10, 15 and 20, and each adds nDPSBoostPerTier again, so a player
        // past level 20 gets four times the boost. If nMinLevel exceeds nMaxLevel, no trigger is
        // made.
        for (int currentTierLevelCheck = nMinLevel; currentTierLevelCheck <= nMaxLevel; currentTierLevelCheck += nLevelsPerTier) {
            // The tier level is part of the name, so uniqueTriggerName must differ between calls
            // to keep names from clashing.
            CreateTrigger(uniqueTriggerName + "DPSBoostTier" + currentTierLevelCheck, true, true, false, 2, false, true);

            // Only require players to be above level X if at least one is human. 
            for (int nCheckedPlayerID = 1; nCheckedPlayerID < cNumberPlayers; nCheckedPlayerID++) {

                // Each human player adds its own level condition, so all of them must reach the
                // tier. The checks start at ID 1, so player 0 is never tested, and with no human
                // players the tier trigger gets no level condition at all.
                if (IsPlayerHuman(nCheckedPlayerID)) {
                    TriggerCondition_PlayerLevel(nCheckedPlayerID, ">=", currentTierLevelCheck);
                }
            }

            for (int nCurrUnitIndex = 0; nCurrUnitIndex < UnitList.Count; nCurrUnitIndex++) {
                // Melee units get the boost on their hand-attack bonuses and ranged units on their
                // ranged bonuses, in both cases against buildings, infantry, archers and cavalry.
                if (bIsMelee) {
                    TriggerEffect_ModifyProtounit(playerID, UnitList[nCurrUnitIndex], ModifyProtoUnitFields.HandBonusVsBuilding, nDPSBoostPerTier);
                    TriggerEffect_ModifyProtounit(playerID, UnitList[nCurrUnitIndex], ModifyProtoUnitFields.HandBonusVsAbstractInfantry, nDPSBoostPerTier);
                    TriggerEffect_ModifyProtounit(playerID, UnitList[nCurrUnitIndex], ModifyProtoUnitFields.HandBonusVsAbstractArcher, nDPSBoostPerTier);
                    TriggerEffect_ModifyProtounit(playerID, UnitList[nCurrUnitIndex], ModifyProtoUnitFields.HandBonusVsAbstractCavalry, nDPSBoostPerTier);
                }
                else {
                    TriggerEffect_ModifyProtounit(playerID, UnitList[nCurrUnitIndex], ModifyProtoUnitFields.RangedBonusVsBuilding, nDPSBoostPerTier);
                    TriggerEffect_ModifyProtounit(playerID, UnitList[nCurrUnitIndex], ModifyProtoUnitFields.RangedBonusVsAbstractInfantry, nDPSBoostPerTier);
                    TriggerEffect_ModifyProtounit(playerID, UnitList[nCurrUnitIndex], ModifyProtoUnitFields.RangedBonusVsAbstractArcher, nDPSBoostPerTier);
                    TriggerEffect_ModifyProtounit(playerID, UnitList[nCurrUnitIndex], ModifyProtoUnitFields.RangedBonusVsAbstractCavalry, nDPSBoostPerTier);
                }
            }
        }
    }

    /// <summary>
    /// Builds a pair of triggers from UtilsCT_ModifyUnitDPS, one applying +nDPS and one applying
    /// -nDPS (0.1 gives +0.1 and -0.1), and wires them into a toggle on nCheckPlayerID's
    /// population. The gain trigger, once population exceeds nCheckCount and its 11-second timer
    /// passes, fires the loss trigger. The loss trigger, once population falls below nCheckCount,
    /// fires the gain trigger again.
    /// </summary>
    public void UtilsCT_SetDPSPopCheckToggle(float nDPS, List<string> UnitList, int nModPlayerID, int nCheckPlayerID, int nCheckCount, bool bIsMelee) {
        float nIncrease = nDPS;
        float nDecrease = -1.0f * nDPS;

        int gainTrigger = UtilsCT_ModifyUnitDPS(nModPlayerID, UnitList, nIncrease, nIncrease, nIncrease, nIncrease, bIsMelee);
        int lossTrigger = UtilsCT_ModifyUnitDPS(nModPlayerID, UnitList, nDecrease, nDecrease, nDecrease, nDecrease, bIsMelee);

        // Start Toggle to Buff
        SwitchToTrigger(gainTrigger);
        // Only the gain side is armed at first, so the first change the pair can make is the gain.
        SetTriggerActive(true);
        TriggerCondition_PlayerPopulation(nCheckPlayerID, ">", nCheckCount);
        TriggerCondition_Timer(11);
        TriggerEffect_FireEvent(lossTrigger);

        // Start Toggle to Unbuff
        SwitchToTrigger(lossTrigger);
        SetTriggerActive(false);
        // Both comparisons are strict, so a population exactly equal to nCheckCount satisfies
        // neither trigger and the toggle stays in whichever state it last reached.
        TriggerCondition_PlayerPopulation(nCheckPlayerID, "<", nCheckCount);
        TriggerCondition_Timer(11);
        TriggerEffect_FireEvent(gainTrigger);

    }

    /// <summary>
    /// Same toggle as the DPS version, built on two UtilsCT_ModifyUnitHealth triggers of +nHP and
    /// -nHP; the second argument, 0, is passed unchanged to both.
    /// </summary>
    public void UtilsCT_SetUnitHealthPopCheckToggle(float nHP, List<string> UnitList, int nModPlayerID, int nCheckPlayerID, int nCheckCount) {
        float nIncrease = nHP;
        float nDecrease = -1.0f * nHP;

        int gainTrigger = UtilsCT_ModifyUnitHealth(nModPlayerID, UnitList, nIncrease, 0);
        int lossTrigger = UtilsCT_ModifyUnitHealth(nModPlayerID, UnitList, nDecrease, 0);

        // Start Toggle to Buff
        SwitchToTrigger(gainTrigger);
        SetTriggerActive(true);
        TriggerCondition_PlayerPopulation(nCheckPlayerID, ">", nCheckCount);
        TriggerCondition_Timer(11);
        TriggerEffect_FireEvent(lossTrigger);

        // Start Toggle to Unbuff
        SwitchToTrigger(lossTrigger);
        SetTriggerActive(false);
        TriggerCondition_PlayerPopulation(nCheckPlayerID, "<", nCheckCount);
        TriggerCondition_Timer(11);
        TriggerEffect_FireEvent(gainTrigger);
    }

    /*
         *
         * =============================================
         * Start TOD Checks
         * =============================================
         * 
         */

    public void UtilsCT_StartDayNightCycle(int nStartingTOD) {
        // Default holds: 120 before the first change, 230 for each daytime stage and 350 for the
        // evening stage.
        UtilsCT_StartDayNightCycle(nStartingTOD, 120.0f, 230.0f, 350.0f);
    }

    public void UtilsCT_StartDayNightCycle(int nStartingTOD, float nHoldStart, float nHoldDay, float nHoldNight) {

        // The lighting trigger names below are fixed, not indexed, so this guard is what prevents
        // a second build once m_TODStarted is set.
        if (m_TODStarted) {
            return;
        }
        m_TODStarted = true;

        // Out-of-range starting stages are normalized: zero or below picks a random stage through
        // RandInt(1, 4), and anything above 4 is clamped to 4.
        if (nStartingTOD <= 0) {
            nStartingTOD = RandInt(1, 4);
        } else if (nStartingTOD > 4) {
            nStartingTOD = 4;
        }

        int startLightingSet = CreateTrigger("UtilsCT_SET_StartLighting");
        int morningLightingSet = CreateTrigger("UtilsCT_SET_Morning");
        int noonLightingSet = CreateTrigger("UtilsCT_SET_Noon");
        int afternoonLightingSet = CreateTrigger("UtilsCT_SET_Afternoon");
        int eveningLightingSet = CreateTrigger("UtilsCT_SET_Evening");

        // The first stage uses a different lighting set when the "region" variable equals "Minoan
        // Crete"; every other region uses "Morning".
        string strFirstLighting = string.Compare(VariableGet("region", ""), "Minoan Crete") == 0 ? "MinoanMorning" : "Morning";
        string strSecondLighting = "Noon";
        string strThirdLighting = "Afternoon";
        string strFourthLighting = "Evening";

        float nFadeTime = 19.0f;

        // Set up the branching day/night/dawn/dusk TOD cycle
        SwitchToTrigger(morningLightingSet);
        // Each stage trigger is named for the lighting currently on screen. When its hold timer
        // expires, it fades to the next set and fires the next stage, so the four form a ring:
        // morning, noon, afternoon, evening, then back to the first set. All four start inactive
        // and run only when fired.
        SetTriggerActive(false);
        TriggerCondition_Timer(nHoldDay);
        TriggerEffect_SetLighting(strSecondLighting, nFadeTime);
        TriggerEffect_FireEvent(noonLightingSet);

        SwitchToTrigger(noonLightingSet);
        SetTriggerActive(false);
        TriggerCondition_Timer(nHoldDay);
        TriggerEffect_SetLighting(strThirdLighting, nFadeTime);
        TriggerEffect_FireEvent(afternoonLightingSet);

        SwitchToTrigger(afternoonLightingSet);
        SetTriggerActive(false);
        TriggerCondition_Timer(nHoldDay);
        TriggerEffect_SetLighting(strFourthLighting, nFadeTime);
        TriggerEffect_FireEvent(eveningLightingSet);

        SwitchToTrigger(eveningLightingSet);
        SetTriggerActive(false);
        // Evening alone holds for nHoldNight before fading back to the first lighting set, which
        // gives the night its own length.
        TriggerCondition_Timer(nHoldNight);
        TriggerEffect_SetLighting(strFirstLighting, nFadeTime);
        TriggerEffect_FireEvent(morningLightingSet);

        //Set up the start trigger, which starts the cycle
        string strStartLightingSet = "INVALID";

        SwitchToTrigger(startLightingSet);
        // The start trigger is the only one set active; it applies the first transition and hands
        // control to the ring.
        SetTriggerActive(true);

        if (nHoldStart > 0) {
            TriggerCondition_Timer(nHoldStart);
        }

        // nStartingTOD picks where the ring is entered. The stage's own set is shown at once, and
        // the trigger fades to the following set and fires that stage. For example, 2 shows Noon,
        // fades to Afternoon after nHoldStart, and fires the afternoon trigger, which later fades
        // to Evening.
        switch (nStartingTOD) {
            case 1:
                TriggerEffect_SetLighting(strSecondLighting, nFadeTime);
                TriggerEffect_FireEvent(noonLightingSet);
                strStartLightingSet = strFirstLighting;
                break;
            case 2:
                TriggerEffect_SetLighting(strThirdLighting, nFadeTime);
                TriggerEffect_FireEvent(afternoonLightingSet);
                strStartLightingSet = strSecondLighting;
                break;
            case 3:
                TriggerEffect_SetLighting(strFourthLighting, nFadeTime);
                TriggerEffect_FireEvent(eveningLightingSet);
                strStartLightingSet = strThirdLighting;
                break;
            case 4:
                TriggerEffect_SetLighting(strFirstLighting, nFadeTime);
                TriggerEffect_FireEvent(morningLightingSet);
                strStartLightingSet = strFourthLighting;
                break;
        }

        // Applied directly rather than through a trigger, so the starting lighting is in place
        // before any timer runs. strStartLightingSet is always reassigned, because nStartingTOD
        // lies between 1 and 4 by this point.
        SetLightingSet(strStartLightingSet);
    }

    //
    //TOD End
    //

    public int UtilsCT_CreateRecruitBuildingAndTriggers(string name, int playerID, int buildingPlayerID, string heroUnitType, float xLoc, float zLoc, string buildingType, string unitType, float timer, int max) {
        //
        // Create the building
        //
        ObjectDef playerBuildingObjectDef = new ObjectDef(name + " building");
        // Places one building of buildingType for buildingPlayerID at the fractional map position
        // (xLoc, zLoc), then one unitType for playerID six meters lower on both axes. Everything
        // afterwards keys off that building: recruits spawn beside it while a heroUnitType unit of
        // playerID stands within 9 of it, the building flashes as a cue, and a quest marker sits
        // on it until the building dies or the unit cap is reached. Returns the deploy trigger.
        playerBuildingObjectDef.AddItem(buildingType, 1, 0);
        playerBuildingObjectDef.PlaceAtLoc(buildingPlayerID, xLoc, zLoc, 1);

        ObjectDef startUnitDef = new ObjectDef(name + " starting unit");
        startUnitDef.AddItem(unitType, 1, 1);
        // PlaceAtLoc takes fractions here, so the 6-meter offset is converted to a map fraction
        // separately for each axis.
        startUnitDef.PlaceAtLoc(playerID, xLoc - XMetersToFraction(6.0f), zLoc - ZMetersToFraction(6.0f), 1);

        //Get the player's unit (don't use a protounit in the conditions and effect, since that gets ALL units
        int playerUnitID = playerBuildingObjectDef.GetUnitPlaced(0);

        int armyIndex = CreateArmy(playerID, name + " army");
        int activationTrigger = CreateTrigger(name + "_Activate");
        int deactivationTrigger = CreateTrigger(name + "_Deactivate");
        int deployUnitTrigger = CreateTrigger(name + "_Deploy");

        // These settings apply to deployUnitTrigger, the last trigger created. It loops but starts
        // inactive, and only the activation trigger turns it on.
        SetTriggerLoop(true);
        SetTriggerActive(false);

        // A max of 0 or below removes the cap from deployment, though the flash and marker
        // triggers below still compare against max.
        if (max > 0) {
            TriggerCondition_PlayerUnitCount(playerID, unitType, "<", max);
        }

        TriggerCondition_Timer(timer);

        // The spawn point is 5 meters below the building's centre on both axes, after converting
        // the fractional inputs to meters.
        string strCenterOfCastle = GetTriggerLocationString(XFractionToMeters(xLoc) - 5, ZFractionToMeters(zLoc) - 5);

        TriggerEffect_ArmyDeploy(playerID, armyIndex, unitType, strCenterOfCastle, 1, "false");

        SwitchToTrigger(activationTrigger);
        // The activation trigger fires when exactly one heroUnitType unit of playerID is within 9
        // of the building. It starts recruitment and arms the deactivation check.
        SetTriggerPriority(4);

        TriggerCondition_UnitsInArea(playerUnitID, playerID, heroUnitType, 9.0f, "==", 1);

        TriggerEffect_FireEvent(deployUnitTrigger);
        TriggerEffect_FireEvent(deactivationTrigger);

        SwitchToTrigger(deactivationTrigger);
        // The deactivation trigger waits for the hero to leave the radius, stops recruiting and
        // fires activation again, so the two alternate for as long as the hero comes and goes.
        SetTriggerActive(false);

        TriggerCondition_UnitsInArea(playerUnitID, playerID, heroUnitType, 9.0f, "==", 0);

        TriggerEffect_DisableTrigger(deployUnitTrigger);
        TriggerEffect_FireEvent(activationTrigger);

        // Looping check, once per second, that flashes the building while the hero is near and the
        // cap has not been reached.
        CreateTrigger(name + "_Flash");

        SetTriggerPriority(4);
        SetTriggerLoop(true);

        TriggerCondition_Timer(1.0f);
        TriggerCondition_UnitsInArea(playerUnitID, playerID, heroUnitType, 9.0f, "==", 1);
        TriggerCondition_PlayerUnitCount(playerID, unitType, "<", max);
        TriggerEffect_FlashUnits(playerUnitID, 0.7f);

        int spawnArrow = CreateTrigger(name + "_ArrowSpawn");
        int destroyArrow = CreateTrigger(name + "_ArrowDestory");

        int arrowArmy = CreateArmy(playerID, name + "QuestArrow");

        string strCenterArrowLocation = GetTriggerLocationString(XFractionToMeters(xLoc), ZFractionToMeters(zLoc));

        // spawnArrow runs immediately. It places the objective marker on the building while the
        // building is alive and below the cap, then arms destroyArrow.
        SwitchToTrigger(spawnArrow);
        SetTriggerRunImmediately(true);

        TriggerCondition_IsAlive(playerUnitID);
        TriggerCondition_PlayerUnitCount(playerID, unitType, "<", max);
        TriggerEffect_ArmyDeploy(playerID, arrowArmy, "Qst_ObjectiveMarkerHigh", strCenterArrowLocation, 1, "true");
        TriggerEffect_FireEvent(destroyArrow);

        SwitchToTrigger(destroyArrow);
        SetTriggerActive(false);
        SetTriggerOr(true);
        // destroyArrow is an OR trigger, so the "Always" condition is removed first; left in
        // place, it would satisfy the OR at once and remove the marker as soon as it appeared.
        RemoveTriggerCondition("Always");

        TriggerCondition_IsDead(playerUnitID);
        TriggerCondition_PlayerUnitCount(playerID, unitType, ">=", max);
        TriggerEffect_ArmyDestroy(playerID, arrowArmy);
        // Firing spawnArrow again brings the marker back if the unit count drops below max while
        // the building still stands.
        TriggerEffect_FireEvent(spawnArrow);


        // The deploy trigger is returned so callers can disable or inspect recruitment directly.
        return deployUnitTrigger;
    }

    /// <summary>
    /// Spawns one unitType for unitPlayerID at the position of the first unit placed by objectDef,
    /// in a new army named with m_CurrentCTTriggerIndex. With killWhenArmyDies, the new army is
    /// destroyed once army armyID of armyPlayerID is dead.
    /// </summary>
    public void UtilsCT_SpawnUnitNearArmy(int unitPlayerID, string unitType, ObjectDef objectDef, int armyPlayerID, int armyID, bool killWhenArmyDies) {
        int unitID = objectDef.GetUnitPlaced(0);
        // A value of -1 means objectDef placed nothing, so there is no position to use and no
        // trigger is created.
        if (unitID == -1) {
            Info("UtilsCH_SpawnUnitNearArmy: Object Def had no units");
            return;
        }

        float meterX, meterZ;
        GetUnitPosition(unitID, out meterX, out meterZ);

        // The army and both triggers share one index value, which is bumped once at the end.
        int customArmyID = CreateArmy(unitPlayerID, "SpawnUnitNearArmy" + m_CurrentCTTriggerIndex);

        CreateTrigger("SpawnUnitNearArmy_Spawn" + m_CurrentCTTriggerIndex, true, true);
        TriggerEffect_ArmyDeploy(unitPlayerID, customArmyID, unitType, GetTriggerLocationString(meterX, meterZ), 1, "false");

        if (killWhenArmyDies) {
            CreateTrigger("SpawnUnitNearArmy_Kill" + m_CurrentCTTriggerIndex, true, false, false, 4, false, false);
            TriggerCondition_ArmyIsDead(armyPlayerID, armyID);
            TriggerEffect_ArmyDestroy(unitPlayerID, customArmyID);
        }

        m_CurrentCTTriggerIndex++;
    }

    private int UtilsCT_OptionalRestrictSpecialBuildings(string specialRestrictionObjectiveName, int playerID, List<string> buildingNames, bool isOR) {
        // The quest must have stored its ID in the "QuestID" variable before this runs; without
        // it, the method logs, returns -1 and builds nothing.
        int questID = VariableGet("QuestID", -1);

        if (questID == -1) {
            Info("Failed to create trigger: " + specialRestrictionObjectiveName + "P" + playerID + ". We were not passed a vaild QuestID");
            return -1;
        }

        // isOR decides whether starting any one of the listed buildings fails the objective or
        // whether the player must be building all of them. The name carries the player ID, so one
        // objective name can be used once per player.
        int overrideSpecialBuildingsObjective = CreateTrigger(specialRestrictionObjectiveName + "P" + playerID, true, true, false, 4, false, isOR);

        for (int i = 0; i < buildingNames.Count; ++i) {
            TriggerCondition_PlayerIsBuilding(playerID, buildingNames[i], ">=", 1);
        }

        // Fails the objective named specialRestrictionObjectiveName on the quest taken from
        // QuestID.
        TriggerEffect_QuestObjectiveFail(questID, specialRestrictionObjectiveName);

        return overrideSpecialBuildingsObjective;
    }

    public void UtilsCT_makePlayerLegendary(int playerID) {
        // Player 0 and IDs at or beyond cNumberPlayers are rejected with a log line.
        if (playerID == 0 || playerID >= cNumberPlayers) {
            Info("UtilsCT_makePlayerLegendary: Invalid PlayerID!");
            return;
        }

        // The unit lists come from the player's military, split by attack type; the list overload
        // then does the work.
        List<string> meleeUnitList = UtilsCH_GetMilitaryByAttackType(playerID, UnitAttackInfo.Melee);
        List<string> rangedUnitList = UtilsCH_GetMilitaryByAttackType(playerID, UnitAttackInfo.Ranged);
        UtilsCT_makePlayerLegendary(playerID, meleeUnitList, rangedUnitList);
    }

    public void UtilsCT_makePlayerLegendary(int playerID, List<string> meleeUnitList, List<string> rangedUnitList) {
        if (playerID == 0 || playerID >= cNumberPlayers) {
            Info("UtilsCT_makePlayerLegendary: Invalid PlayerID!");
            return;
        }

        // Four tech-level upgrades are scheduled through UtilsCH_UpgradeTech, with tiers 1 to 4
        // and values 240, 450, 600 and 900.
        UtilsCH_UpgradeTech(playerID, new TechLevelSet(1), 240.0f);
        UtilsCH_UpgradeTech(playerID, new TechLevelSet(2), 450.0f);
        UtilsCH_UpgradeTech(playerID, new TechLevelSet(3), 600.0f);
        UtilsCH_UpgradeTech(playerID, new TechLevelSet(4), 900.0f);

        float dpsBuff = -0.20f;

        // 
        // Direct Boost
        //
        UtilsCT_ModifyUnitDPS(playerID, meleeUnitList, dpsBuff, dpsBuff, dpsBuff, dpsBuff, true);
        UtilsCT_ModifyUnitDPS(playerID, rangedUnitList, dpsBuff, dpsBuff, dpsBuff, dpsBuff, false);

        // Low Pop
        for (int nCheckedPlayerID = 0; nCheckedPlayerID < cNumberPlayers; nCheckedPlayerID++) {

            // For every human player, including ID 0 since this loop starts at 0, seven population
            // toggles per unit list are added: +0.1 at 30, 40 and 50, and +0.2 at 80, 120, 160 and
            // 180. At a human population of 100, the 30, 40, 50 and 80 toggles can sit in their
            // gained state, for +0.5 in total per list. Several humans each add their own set.
            if (IsPlayerHuman(nCheckedPlayerID)) {
                UtilsCT_SetDPSPopCheckToggle(0.1f, meleeUnitList, playerID, nCheckedPlayerID, 30, true);
                UtilsCT_SetDPSPopCheckToggle(0.1f, meleeUnitList, playerID, nCheckedPlayerID, 40, true);
                UtilsCT_SetDPSPopCheckToggle(0.1f, meleeUnitList, playerID, nCheckedPlayerID, 50, true);

                UtilsCT_SetDPSPopCheckToggle(0.1f, rangedUnitList, playerID, nCheckedPlayerID, 30, false);
                UtilsCT_SetDPSPopCheckToggle(0.1f, rangedUnitList, playerID, nCheckedPlayerID, 40, false);
                UtilsCT_SetDPSPopCheckToggle(0.1f, rangedUnitList, playerID, nCheckedPlayerID, 50, false);

                UtilsCT_SetDPSPopCheckToggle(0.2f, meleeUnitList, playerID, nCheckedPlayerID, 80, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f, meleeUnitList, playerID, nCheckedPlayerID, 120, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f, meleeUnitList, playerID, nCheckedPlayerID, 160, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f, meleeUnitList, playerID, nCheckedPlayerID, 180, true);

                UtilsCT_SetDPSPopCheckToggle(0.2f, rangedUnitList, playerID, nCheckedPlayerID, 80, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f, rangedUnitList, playerID, nCheckedPlayerID, 120, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f, rangedUnitList, playerID, nCheckedPlayerID, 160, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f, rangedUnitList, playerID, nCheckedPlayerID, 180, false);
            }
        }

        // The new trigger becomes current, so the tech status effects in the loop below attach to
        // it.
        CreateTrigger("p" + playerID + "setWallsAndTowersToAge4", true, true);

        // Enables the wall and tower techs for ages 1 through 4, as looked up by
        // UtilsCH_GetMiscTechByTypeAndAge.
        for (int i = 1; i <= 4; ++i) {
            TriggerEffect_SetTechStatus(playerID, UtilsCH_GetMiscTechByTypeAndAge(playerID, MiscTechType.TechWAL, i), (int)TechStatus.Enabled);
            TriggerEffect_SetTechStatus(playerID, UtilsCH_GetMiscTechByTypeAndAge(playerID, MiscTechType.TechTOW, i), (int)TechStatus.Enabled);
        }

        // Buff Fortress
        UtilsCT_ModifyUnitHealth(playerID, UtilsCH_GetFortress(playerID), 15000, 0);
        // The fortress gets 15000 through the health helper and 0.5 in three of the four ranged
        // DPS slots.
        UtilsCT_ModifyUnitRangedDPS(playerID, UtilsCH_GetFortress(playerID), 0.0f, 0.5f, 0.5f, 0.5f);
    }

    private void UtilsCT_createReliablePatrol(string uniqueName, int armyOwnerID, List<int> armyObjectDefIDs, List<Vector<float>> wayPoints, bool attackMove) {

        // Collects every object definition in armyObjectDefIDs into one new army named from
        // uniqueName and the owner, then runs the patrol on that army.
        int unitArmy = CreateArmy(armyOwnerID, uniqueName + "ArmyP" + armyOwnerID);

        for (int i = 0; i < armyObjectDefIDs.Count; i++) {
            AddUnitsToArmy(armyOwnerID, unitArmy, armyObjectDefIDs[i]);
        }
        UtilsCT_createReliablePatrol(uniqueName, armyOwnerID, unitArmy, wayPoints, attackMove);
    }

    private void UtilsCT_createReliablePatrol(string uniqueName, int armyOwnerID, int armyID, List<Vector<float>> wayPoints, bool attackMove) {
        // Defaults: a 5-second move resend and no wait at each point.
        UtilsCT_createReliablePatrol(uniqueName, armyOwnerID, armyID, wayPoints, attackMove, 5.0f, 0);
    }

    // repeatingAttackMoveDelay: How long does the unit take between z checks for "Arrived at point"
    //  - Lower value = faster response, but higher sever load
    // patrolPointWaitTime: How long does the unit sit at each new patrol point? 0 means treat the path like a roundabout
    private void UtilsCT_createReliablePatrol(string uniqueName, int armyOwnerID, int armyID, List<Vector<float>> wayPoints, bool attackMove, float repeatingAttackMoveDelay, float patrolPointWaitTime) {

        // A patrol needs at least two points to move between.
        if (wayPoints.Count < 2) {
            Info("UtilsCT_createReliablePatrol: Patrol waypoints list was empty, or had only 1 patrol point. No patrol triggers were created.");
            return;
        }

        // Init PatrolState to begin the patrol in a robust manner (always begin at point 0) regardless of how it's called
        CreateTrigger(uniqueName + "InitPatrolState", true, true);
        // PatrolState holds the index of the waypoint the army is heading to, or -1 while it rests
        // at one. Every patrol trigger checks it, so only one waypoint's triggers can act at a
        // time.
        TriggerEffect_QuestVarSet(uniqueName + "PatrolState", 0);

        int armyRestCompleteTriggerID;

        // Each non-final waypoint i gets three triggers: one that re-issues the move while
        // PatrolState is i, one that detects arrival within 10 of the point, and a rest trigger,
        // fired on arrival, that sets PatrolState to i + 1 after patrolPointWaitTime. With three
        // waypoints the state runs 0, -1, 1, -1, 2, -1 and back to 0.
        for (int i = 0; i < wayPoints.Count - 1; i++) {
            // Trigger that will try to move the army to the current waypoint every X seconds
            CreateTrigger(uniqueName + "Waypoint" + i, true, false, true);
            TriggerCondition_QuestVarCheck(uniqueName + "PatrolState", "==", i);
            TriggerCondition_Timer(repeatingAttackMoveDelay);

            TriggerEffect_ArmyMove(armyOwnerID, armyID, GetTriggerLocationString(wayPoints[i].X, wayPoints[i].Z), attackMove.ToString(CultureInfo.InvariantCulture));

            // Trigger that checks timer to see if we stay at the given point for a set amoount of time  
            armyRestCompleteTriggerID = CreateTrigger(uniqueName + "DelayAttackAtWaypoint" + i, false, false, false, 4, false);
            // The rest trigger is created with different flags from the waypoint triggers and runs
            // only when the arrival trigger fires it; a wait of 0 moves on at once.
            TriggerCondition_Timer(patrolPointWaitTime);

            // move patrol to next waypoint, then end triggerchain
            TriggerEffect_QuestVarSet(uniqueName + "PatrolState", i + 1);

            // Check if we arrived at our given waypoint. If so, move on
            CreateTrigger(uniqueName + "ArrivedAtWaypoint" + i, true, false, true);
            TriggerCondition_QuestVarCheck(uniqueName + "PatrolState", "==", i);
            // Arrival means the army is within 10 of the waypoint; until then, the move trigger
            // keeps resending the order.
            TriggerCondition_ArmyDistanceToPoint(armyOwnerID, armyID, GetTriggerLocationString(wayPoints[i].X, wayPoints[i].Z), "<=", 10);

            // Tell patrol to sit for a bit and verify we arrived before moving on
            TriggerEffect_QuestVarSet(uniqueName + "PatrolState", -1);
            TriggerEffect_FireEvent(armyRestCompleteTriggerID);
        }

        /*HANDLE ENDING WAYPOINT 
         * LOOP TO BEGINNING */
        CreateTrigger(uniqueName + "Waypoint" + (wayPoints.Count - 1), true, false, true);
        // The last waypoint mirrors the loop body, except that its rest trigger sets PatrolState
        // back to 0, which closes the loop to the first point.
        TriggerCondition_QuestVarCheck(uniqueName + "PatrolState", "==", wayPoints.Count - 1);
        TriggerCondition_Timer(repeatingAttackMoveDelay);

        TriggerEffect_ArmyMove(armyOwnerID, armyID, GetTriggerLocationString(wayPoints[wayPoints.Count - 1].X, wayPoints[wayPoints.Count - 1].Z), attackMove.ToString(CultureInfo.InvariantCulture));

        armyRestCompleteTriggerID = CreateTrigger(uniqueName + "DelayAttackAtWaypoint" + (wayPoints.Count - 1), false, false, false, 4, false);
        TriggerCondition_Timer(patrolPointWaitTime);

        // move patrol to next waypoint, then end triggerchain
        TriggerEffect_QuestVarSet(uniqueName + "PatrolState", 0);

        CreateTrigger(uniqueName + "ArrivedAtWaypoint" + (wayPoints.Count - 1), true, false, true);
        TriggerCondition_QuestVarCheck(uniqueName + "PatrolState", "==", wayPoints.Count - 1);
        TriggerCondition_ArmyDistanceToPoint(armyOwnerID, armyID, GetTriggerLocationString(wayPoints[wayPoints.Count - 1].X, wayPoints[wayPoints.Count - 1].Z), "<=", 10);

        TriggerEffect_QuestVarSet(uniqueName + "PatrolState", -1);
        TriggerEffect_FireEvent(armyRestCompleteTriggerID);
    }

    private int UtilsCT_SplashBonusResources(float nDelay, string strOptionalQV) {
        // Shows the resource-bonus popup with m_PopupTextResourceBonus and plays a sound once its
        // conditions hold: a timer when nDelay is positive, and the quest variable strOptionalQV
        // equal to 1 when a name is given. A null or empty strOptionalQV skips that check.
        int trigger = CreateTrigger("UtilsCT_SPLASH_RESOURCE_" + m_CurrentCTTriggerIndex, true, true, false, 4, false);
        TriggerEffect_PopupText("QuestObjectiveComplete", m_PopupTextResourceBonus, 0.5f, 0.2f);
        TriggerEffect_PlaySoundSet("UI_QuestReminderUpdate");

        if (nDelay > 0) {
            TriggerCondition_Timer(nDelay);
        }

        if (!string.IsNullOrEmpty(strOptionalQV)) {
            TriggerCondition_QuestVarCheck(strOptionalQV, "==", 1);
        }

        m_CurrentCTTriggerIndex++;
        return trigger;
    }

    private int UtilsCT_spawnAndReliablyMove(int playerID, string uniqueArmyName, Dictionary<string, int> unitListAndCounts, float timer, float timerAttackMoveResendRate, Vector<float> spawnLocMeters, Vector<float> destinationLocMeters, bool attackMove, string armyStance) {
        // Forwards with returnType 0, so the army ID is returned.
        return UtilsCT_spawnAndReliablyMove(playerID, uniqueArmyName, unitListAndCounts, timer, timerAttackMoveResendRate, spawnLocMeters, destinationLocMeters, attackMove, armyStance, 0);
    }

    /*
     *  Return type: Which value should we return?
     *      - 0 (Default): Returns the army ID.
     *      - 1: Returns the DeploymentTrigger, which allows you to use GetTriggerTime(delayedDeployTrigger) to get the spawn time.
     *      - 2: Returns the RepeatingForceMoveTrigger, which allows you to turn off the trigger if you need to.
     */
    private int UtilsCT_spawnAndReliablyMove(int playerID, string uniqueArmyName, Dictionary<string, int> unitListAndCounts, float timer, float timerAttackMoveResendRate, Vector<float> spawnLocMeters, Vector<float> destinationLocMeters, bool attackMove, string armyStance, int returnType) {
        // Both locations are already in meters and go to GetTriggerLocationString unchanged.
        string strSpawnLocMeters = GetTriggerLocationString(spawnLocMeters.X, spawnLocMeters.Z);
        string strDestinationLocMeters = GetTriggerLocationString(destinationLocMeters.X, destinationLocMeters.Z);
        int customArmyID = CreateArmy(playerID, uniqueArmyName);

        // The resend trigger is created with false as its second argument, unlike the deploy
        // trigger, and starts only when the deploy trigger fires it. From then on it re-issues the
        // same move every timerAttackMoveResendRate seconds.
        int repeatingForceMoveTrigger = CreateTrigger(uniqueArmyName + "RepeatMove", false, false, true);
        TriggerCondition_Timer(timerAttackMoveResendRate);
        // The bool becomes "True" or "False", the string form the move effect takes here.
        TriggerEffect_ArmyMove(playerID, customArmyID, strDestinationLocMeters, attackMove.ToString(CultureInfo.InvariantCulture));

        int delayedDeployTrigger = CreateTrigger(uniqueArmyName + "DeployAndMove");
        TriggerCondition_Timer(timer);
        // Each dictionary entry deploys entry.Value units of type entry.Key at the spawn point, so
        // two entries with counts 3 and 2 yield five units in one army.
        foreach (KeyValuePair<string, int> entry in unitListAndCounts) {
            TriggerEffect_ArmyDeploy(playerID, customArmyID, entry.Key, strSpawnLocMeters, entry.Value, "False");
        }
        TriggerEffect_ArmySetStance(playerID, customArmyID, armyStance);
        TriggerEffect_ArmyMove(playerID, customArmyID, strDestinationLocMeters, attackMove.ToString(CultureInfo.InvariantCulture));
        TriggerEffect_FireEvent(repeatingForceMoveTrigger);

        // Any returnType other than 1 or 2 falls through to the army ID.
        if (returnType == 1) {
            return delayedDeployTrigger;
        }

        if (returnType == 2) {
            return repeatingForceMoveTrigger;
        }

        return customArmyID;
    }

    private string Core_GetCivPrefix(string strCompareCiv) {
        // LastIndexOf finds the last matching civ name, and that same index then reads
        // m_CivPrefixArray, so the two arrays must line up entry for entry.
        int compareCivIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);

        // An unknown civ logs and falls back to index 0, so a prefix is still returned.
        if (compareCivIndex < 0) {
            Info("UtilsCH Core_GetCivPrefix: Invalid CivArrayIndex... Forcing to Value 0");
            compareCivIndex = 0;
        }

        string strRetVal = m_CivPrefixArray[compareCivIndex];
        Info("UtilsCH Core_GetCivPrefix: strCompareCiv [" + strCompareCiv + "][" + compareCivIndex + "][" + strRetVal + "]");
        return strRetVal;
    }
}
