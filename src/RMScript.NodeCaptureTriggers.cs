/*
 * Generates game triggers for node-capture maps: each method creates triggers, and the conditions
 * and effects that follow attach to whichever trigger was last created or passed to
 * SwitchToTrigger, so call order decides which trigger owns what. Triggers cooperate only through
 * named quest variables and by firing, activating or disabling one another's handles. The village
 * capture network keeps 0/1 occupancy and ownership flags per player and counts capture or
 * neutralization progress in one-second loops. Spawned attacks share the SpawnedUnitsTimer
 * cooldown, which only the adaptive spawn setup counts down, and Team1Score, Team2Score and
 * Team1Won are only read, never written, by these methods.
 */
using System.Collections.Generic;

partial class RMScript : RandomMap {
    /// <summary>
    /// Builds the whole trigger network for one village and each player in conquerers: occupancy
    /// and ownership flip-flops, then a neutralize countdown and a capture countdown per player,
    /// plus two sound triggers at the end. Every player in conquerers must belong to some list in
    /// teams, because each loop calls Contains or indexes the result of teams.Find.
    /// </summary>
    public void UtilsNC_CreateLoopingNodeCapture(string villageName, List<int> conquerers,
            int villagePlayerID, int villageUnitID, float xLoc, float zLoc, UtilsCV_VillageDataSet data,
            List<List<int>> teams, AdditionalTriggerEffectsHandler triggerFunc, string specificCaptureUnit,
            int startingPlayerID) {
        // xLoc and zLoc are map fractions, converted to meters for the location string that the
        // minimap flare and the reveal units use.
        string nodeLocation = GetTriggerLocationString(XFractionToMeters(xLoc), ZFractionToMeters(zLoc));
        Dictionary<int, int> conquered = new Dictionary<int, int>();
        Dictionary<int, int> looper = new Dictionary<int, int>();
        Dictionary<int, int> neutrals = new Dictionary<int, int>();
        Dictionary<int, int> looperNeutral = new Dictionary<int, int>();

        // Fired by every Neutralized trigger; its condition reads the copy of player 4's Converted
        // flag taken just before that flag is cleared, so the flare only shows when that copy is
        // 1.
        int flare = CreateTrigger(villageName + "FlareMinimap", false, false, false, 4, false, false);
        TriggerCondition_QuestVarCheck(villageName + " Player 4 ConvertedCopy", "==", 1);
        TriggerEffect_FlareMinimap(1, 2, nodeLocation, "true");

        // All four triggers for every player are created before any wiring, because each player's
        // Occupy triggers must disable or fire the Loop, NeutralLoop, Conquer and Neutral handles
        // of players on other teams.
        foreach (int i in conquerers) {
            conquered[i] = CreateTrigger(villageName + " Player " + i.ToString() + " Conquer", true, false, true, 4,
                    false, false);
            looper[i] = CreateTrigger(villageName + " Player " + i.ToString() + " Loop", false, true, true, 4,
                    false, false);
            neutrals[i] = CreateTrigger(villageName + " Player " + i.ToString() + " Neutral", true, false, true, 4,
                    false, false);
            looperNeutral[i] = CreateTrigger(villageName + " Player " + i.ToString() + " NeutralLoop",
                    false, false, true, 4, false, false);
        }

        foreach (int i in conquerers) {
            List<int> myTeam = teams.Find(t => t.Contains(i));

            // Set up checks for starting and stopping each player's independent countdown
            string eventName = villageName + " Player " + i.ToString() + " Occupy";

            // The Occupy pair is a flip-flop that keeps the "Occupy" quest variable at 0 or 1:
            // each trigger, once satisfied, sets the flag and fires its partner. The starting
            // player begins by waiting for military to arrive, and every other player begins by
            // waiting for it to be absent.
            int occupyFalse = CreateTrigger(eventName + " False");
            int occupyTrue = CreateTrigger(eventName + " True");

            SwitchToTrigger(occupyFalse);
            SetTriggerActive(i != startingPlayerID);
            SetTriggerPriority(4);
            // The detection radius is 1.25 times the village size, so a VillageSize of 20 checks
            // within 25.
            TriggerCondition_UnitsInArea(villageUnitID, i, "Military", data.VillageSize * 1.25f, "==", 0);

            TriggerEffect_QuestVarSet(eventName, 0);
            // When this player's military leaves, its capture entry is re-armed and its running
            // capture loop stops, so progress cannot continue while the area is empty of its
            // military.
            TriggerEffect_FireEvent(conquered[i]);
            TriggerEffect_DisableTrigger(looper[i]);

            TriggerEffect_FireEvent(occupyTrue);

            SwitchToTrigger(occupyTrue);
            SetTriggerActive(i == startingPlayerID);
            // With the Or mode set, a leftover Always condition would satisfy the trigger at once,
            // so it is removed before the real unit check is added.
            SetTriggerOr();
            SetTriggerPriority(4);
            RemoveTriggerCondition("Always");
            TriggerCondition_UnitsInArea(villageUnitID, i, "Military", data.VillageSize * 1.25f, ">=", 1);

            // Arrival of this player's military stops every other-team player's capture and
            // neutralize loops and re-arms their entry triggers; those entries set their counters
            // back to 0 when they start again, so contested progress is lost.
            foreach (int j in conquerers) {
                if (!myTeam.Contains(j)) {
                    TriggerEffect_DisableTrigger(looper[j]);
                    TriggerEffect_DisableTrigger(looperNeutral[j]);
                    TriggerEffect_FireEvent(conquered[j]);
                    TriggerEffect_FireEvent(neutrals[j]);
                }
            }

            TriggerEffect_QuestVarSet(eventName, 1);
            TriggerEffect_FireEvent(occupyFalse);

            // Set up checks for starting and stopping each player's independent hero countdown
            string heroEventName = villageName + " Player " + i.ToString() + " HeroOccupy";

            // Same flip-flop as Occupy but it counts only specificCaptureUnit. Every player starts
            // on the False side, so each player's HeroOccupy flag is first set to 0.
            int heroOccupyFalse = CreateTrigger(heroEventName + " False");
            int heroOccupyTrue = CreateTrigger(heroEventName + " True");

            SwitchToTrigger(heroOccupyFalse);
            SetTriggerActive(true);
            SetTriggerPriority(4);
            TriggerCondition_UnitsInArea(villageUnitID, i, specificCaptureUnit, data.VillageSize * 1.25f, "==", 0);

            TriggerEffect_QuestVarSet(heroEventName, 0);
            TriggerEffect_FireEvent(conquered[i]);
            TriggerEffect_DisableTrigger(looper[i]);

            TriggerEffect_FireEvent(heroOccupyTrue);

            SwitchToTrigger(heroOccupyTrue);
            SetTriggerActive(false);
            SetTriggerOr();
            SetTriggerPriority(4);
            RemoveTriggerCondition("Always");
            TriggerCondition_UnitsInArea(villageUnitID, i, specificCaptureUnit, data.VillageSize * 1.25f, ">=", 1);

            foreach (int j in conquerers) {
                if (!myTeam.Contains(j)) {
                    TriggerEffect_DisableTrigger(looper[j]);
                    TriggerEffect_DisableTrigger(looperNeutral[j]);
                    TriggerEffect_FireEvent(conquered[j]);
                    TriggerEffect_FireEvent(neutrals[j]);
                }
            }

            TriggerEffect_QuestVarSet(heroEventName, 1);
            TriggerEffect_FireEvent(heroOccupyFalse);

            // Set up triggers to detect if the node is converted
            string convertedEventName = villageName + " Player " + i.ToString() + " Converted";

            // The Converted pair mirrors ownership of the village unit into a 0/1 flag. The False
            // side is negated, so it fires when player i no longer owns the unit.
            int convertedFalse = CreateTrigger(convertedEventName + " False");
            int convertedTrue = CreateTrigger(convertedEventName + " True");

            SwitchToTrigger(convertedFalse);
            SetTriggerActive(i != startingPlayerID);
            SetTriggerNot();
            SetTriggerPriority(4);
            RemoveTriggerCondition("Always");
            TriggerCondition_UnitsOwned(i, villageUnitID);

            TriggerEffect_QuestVarSet(convertedEventName, 0);
            TriggerEffect_FireEvent(convertedTrue);

            SwitchToTrigger(convertedTrue);
            SetTriggerActive(i == startingPlayerID);
            SetTriggerPriority(4);
            TriggerCondition_UnitsOwned(i, villageUnitID);

            TriggerEffect_QuestVarSet(convertedEventName, 1);
            TriggerEffect_FireEvent(convertedFalse);
        }

        foreach (int i in conquerers) {
            List<int> myTeam = teams.Find(t => t.Contains(i));
            string eventName = villageName + " Player " + i.ToString() + " Conquer";

            // Set up neutralization of the node
            SwitchToTrigger(neutrals[i]);
            // Neutralizing requires all of the following: the own team's first player does not
            // hold the node, this player's military is present, no other-team player has military
            // there, and every other team's first player has its Converted flag set, so only a
            // node held by another team can be neutralized.
            TriggerCondition_QuestVarCheck(villageName + " Player " + myTeam[0].ToString() + " Converted", "==", 0);
            TriggerCondition_QuestVarCheck(villageName + " Player " + i.ToString() + " Occupy", "==", 1);

            foreach (int j in conquerers) {
                if (!myTeam.Contains(j)) {
                    TriggerCondition_QuestVarCheck(villageName + " Player " + j.ToString() + " Occupy", "==", 0);
                }
            }
            foreach (List<int> otherTeam in teams) {
                if (otherTeam != myTeam) {
                    TriggerCondition_QuestVarCheck(villageName + " Player " + otherTeam[0].ToString() + " Converted",
                            "==", 1);
                }
            }

            // The counter is reset and the entry disabled before the loop starts, so one
            // neutralization runs at a time per player.
            TriggerEffect_QuestVarSet(eventName + "NeutralQV", 0);
            TriggerEffect_DisableTrigger(neutrals[i]);
            TriggerEffect_FireEvent(looperNeutral[i]);

            // Each pass needs this player's military still present plus a one-second timer, so
            // NeutralQV grows by about one per second of presence; with nodeNeutralTime 10 the
            // node turns neutral after about ten passes.
            SwitchToTrigger(looperNeutral[i]);
            TriggerCondition_UnitsInArea(villageUnitID, i, "Military", data.VillageSize * 1.25f, ">=", 1);
            TriggerCondition_Timer(1);

            TriggerEffect_QuestVarModify(eventName + "NeutralQV", "+", 1);
            TriggerEffect_FlashUnits(villageUnitID, 0.5f);

            // The completion trigger is kept current without a stored handle: it stops the loop,
            // re-arms both entry triggers, zeroes the counter and converts the unit to
            // villagePlayerID.
            CreateTrigger(eventName + "Neutralized", true, false, true, 4, false, false);
            TriggerCondition_QuestVarCheck(eventName + "NeutralQV", ">=", nodeNeutralTime);

            TriggerEffect_DisableTrigger(looperNeutral[i]);
            TriggerEffect_ActivateTrigger(conquered[i]);
            TriggerEffect_ActivateTrigger(neutrals[i]);
            TriggerEffect_QuestVarSet(eventName + "NeutralQV", 0);

            TriggerEffect_Convert(villageUnitID, villagePlayerID);
            foreach (List<int> otherTeam in teams) {
                if (otherTeam != myTeam) {
                    // Each other team's Converted flag is copied before it is cleared, so the
                    // flare trigger fired next can still see who held the node.
                    TriggerEffect_QuestVarCopy(villageName + " Player " + otherTeam[0].ToString() + " ConvertedCopy",
                            villageName + " Player " + otherTeam[0].ToString() + " Converted");
                    TriggerEffect_QuestVarSet(villageName + " Player " + otherTeam[0].ToString() + " Converted", 0);
                }
            }
            TriggerEffect_FireEvent(flare);

            // Set up conversion for node
            SwitchToTrigger(conquered[i]);
            // Capturing needs the own team's first player not to hold the node, this player's
            // specificCaptureUnit to be present, and every other-team player to be absent and
            // without ownership.
            TriggerCondition_QuestVarCheck(villageName + " Player " + myTeam[0].ToString() + " Converted", "==", 0);
            TriggerCondition_QuestVarCheck(villageName + " Player " + i.ToString() + " HeroOccupy", "==", 1);

            foreach (int j in conquerers) {
                if (!myTeam.Contains(j)) {
                    TriggerCondition_QuestVarCheck(villageName + " Player " + j.ToString() + " Occupy", "==", 0);
                    TriggerCondition_QuestVarCheck(villageName + " Player " + j.ToString() + " Converted", "==", 0);
                }
            }
            TriggerEffect_QuestVarSet(eventName + "QV", 0);
            TriggerEffect_DisableTrigger(conquered[i]);
            TriggerEffect_FireEvent(looper[i]);

            SwitchToTrigger(looper[i]);
            TriggerCondition_UnitsInArea(villageUnitID, i, specificCaptureUnit, data.VillageSize * 1.25f, ">=", 1);
            TriggerCondition_Timer(1);

            // Each tick zeroes the ConquerQV counters of players on other teams, so an opposing
            // capture restarts from 0 rather than resuming.
            TriggerEffect_QuestVarModify(eventName + "QV", "+", 1);

            foreach (int j in conquerers) {
                if (!myTeam.Contains(j)) {
                    TriggerEffect_QuestVarSet(villageName + " Player " + j.ToString() + " ConquerQV", 0);
                }
            }
            TriggerEffect_FlashUnits(villageUnitID, 0.25f);

            // The Convert trigger fires once QV reaches nodeCaptureTime, for example after about
            // 30 one-second ticks for a value of 30. It hands the unit to myTeam[0] whichever team
            // member captured it, and sets that player's Converted flag to 1.
            CreateTrigger(eventName + "Convert", true, false, true, 4, false, false);
            TriggerCondition_QuestVarCheck(eventName + "QV", ">=", nodeCaptureTime);
            TriggerEffect_DisableTrigger(looper[i]);
            TriggerEffect_ActivateTrigger(conquered[i]);
            TriggerEffect_ActivateTrigger(neutrals[i]);
            TriggerEffect_QuestVarSet(eventName + "QV", 0);

            TriggerEffect_Convert(villageUnitID, myTeam[0]);
            TriggerEffect_QuestVarSet(villageName + " Player " + myTeam[0].ToString() + " Converted", 1);

            // IsPlayerHuman is evaluated while the script is generated, so the sound effect is
            // only written into the Convert trigger for players who are human at that point.
            if (IsPlayerHuman(i)) {
                TriggerEffect_PlaySoundSet("UI_QuestBonus_Survival");
            }

            // When an AI player captures and the data set asks for it, a revealer is created at
            // the node for each human player in conquerers.
            if (!IsPlayerHuman(i) && data.RevealWhenCaptured) {
                foreach (int j in conquerers) {
                    if (IsPlayerHuman(j)) {
                        TriggerEffect_UnitCreate(j, "SpyglassRevealer", nodeLocation);
                    }
                }
            }

            // The callback runs while the Convert trigger is still current, so any effects it adds
            // fire on capture; it receives the Conquer event base name, the capturing player and
            // teams.
            if (triggerFunc != null) {
                triggerFunc(eventName, i, true, teams);
            }
        }

        // Remember when player 4 controls the village
        CreateTrigger(villageName + "SoundCheck", true, false, true, 4, false, false);
        // Sets the HumanControlled flag whenever player 4 owns the village, giving the next
        // trigger a record of that ownership.
        TriggerCondition_UnitsOwned(4, villageUnitID);
        TriggerEffect_QuestVarSet(villageName + "HumanControlled", 1);

        // Play a warning when the village turns neutral after being held by player 4
        CreateTrigger(villageName + "PlaySound", true, false, true, 4, false, false);
        // The warning needs both neutral ownership and the flag, and clearing the flag afterwards
        // means the sound plays once for each loss of a village that player 4 held.
        TriggerCondition_UnitsOwned(neutralNodePlayer, villageUnitID);
        TriggerCondition_QuestVarCheck(villageName + "HumanControlled", "==", 1);
        TriggerEffect_PlaySoundSet("UI_QuestBonus_Enemies");
        TriggerEffect_QuestVarSet(villageName + "HumanControlled", 0);
    }

    /// <summary>
    /// Sends reinforcements for player 2 while player 4 holds enough buildings, sized to the
    /// counter unit classes the coop players field, and pulls them back once player 4's building
    /// count falls to numNodesEnd.
    /// </summary>
    public void UtilsNC_SetUpAdaptiveArmySpawn(int numNodesStart, int numNodesEnd, float time,
            int maxUnitsPerType, Vector<float> spawnLoc, bool traditionalCounters) {
        int spawnArmyReset = CreateTrigger("SpawnArmyReset", true, false, false);
        int checkForArmySpawn = CreateTrigger("CheckForArmySpawn", true, false, true);
        int moveSpawnArmy = CreateTrigger("MoveSpawnArmy", false, false, false);
        int deleteSpawnArmy = CreateTrigger("DeleteSpawnArmy", false, false);

        // Every 15 seconds while player 4 has at least numNodesStart buildings, ArmySpawnQV gains
        // 1; the reset trigger zeroes it if the count drops below, so only continuous holding
        // builds up a wave.
        SwitchToTrigger(checkForArmySpawn);
        TriggerCondition_PlayerUnitCount(4, "Building", ">=", numNodesStart);
        TriggerCondition_Timer(15);
        TriggerEffect_QuestVarModify("ArmySpawnQV", "+", 1);
        TriggerEffect_FireEvent(spawnArmyReset);

        SwitchToTrigger(spawnArmyReset);
        TriggerCondition_PlayerUnitCount(4, "Building", "<", numNodesStart);
        TriggerEffect_QuestVarSet("ArmySpawnQV", 0);

        Dictionary<string, int> nodeUnits = UtilsCH_GetNodeCaptureUnits(2);
        List<int> triggers = new List<int>();
        int myArmy = CreateArmy(2, "reaction army");
        string spawnLocation = GetTriggerLocationString(spawnLoc.X, spawnLoc.Z);

        // The first three node unit keys each get maxUnitsPerType / 3 triggers, and trigger j
        // deploys 3 units when the counted class reaches 3 * j. With 9, thresholds are 3, 6 and 9,
        // for up to 9 units per type; integer division means a value below 3 creates none.
        int i = 0;
        foreach (string u in nodeUnits.Keys) {
            if (i < 3) {
                for (int j = 1; j <= maxUnitsPerType / 3; j++) {
                    triggers.Add(CreateTrigger("Spawn" + u + j.ToString(), false, false));
                    // Each of the three unit slots is tied to one unit class, and
                    // traditionalCounters chooses which class: slot 0 counts cavalry or infantry,
                    // slot 1 infantry or archers, slot 2 archers or cavalry.
                    switch (i) {
                    case 0:
                        TriggerCondition_PlayerUnitCountCoop(1, 3,
                                traditionalCounters ? "AbstractCavalry" : "AbstractInfantry", ">=", j * 3);
                        break;
                    case 1:
                        TriggerCondition_PlayerUnitCountCoop(1, 3,
                                traditionalCounters ? "AbstractInfantry" : "AbstractArcher", ">=", j * 3);
                        break;
                    case 2:
                        TriggerCondition_PlayerUnitCountCoop(1, 3,
                                traditionalCounters ? "AbstractArcher" : "AbstractCavalry", ">=", j * 3);
                        break;
                    }
                    TriggerEffect_ArmyDeploy(2, myArmy, u, spawnLocation, 3, "false");
                }
            } else {
                // Keys after the third get one trigger with no condition, deploying (i - 3) * 4
                // units: 0 for the fourth key, 4 for the fifth, 8 for the sixth.
                triggers.Add(CreateTrigger("Spawn" + u, false, false));
                TriggerEffect_ArmyDeploy(2, myArmy, u, spawnLocation, (i - 3) * 4, "false");
            }
            i++;
        }

        CreateTrigger("FireSpawnTriggers", true, false, true);
        // The wave needs time / 15 truncated ticks, so a time of 100 needs 6, together with an
        // expired shared cooldown.
        TriggerCondition_QuestVarCheck("ArmySpawnQV", ">=", (int) (time / 15));
        TriggerCondition_QuestVarCheck("SpawnedUnitsTimer", "<=", 0);
        foreach (int trigger in triggers) {
            TriggerEffect_FireEvent(trigger);
        }

        // The bookkeeping rides on the last spawn trigger so it runs once per wave; with three or
        // fewer unit keys that trigger keeps its counter condition. The list must be non-empty or
        // the index fails.
        SwitchToTrigger(triggers[triggers.Count - 1]);
        // Setting the counter to -2 instead of 0 makes the next wave wait two more 15-second
        // ticks.
        TriggerEffect_QuestVarSet("ArmySpawnQV", -2);
        TriggerEffect_QuestVarSet("SpawnedUnitsTimer", 60);
        TriggerEffect_AIFunc(2, "setSendHeroWithSpawnedAttack", 1);
        TriggerEffect_AIFunc(2, "startUsingSpawnedUnits", myArmy);

        TriggerEffect_FireEvent(moveSpawnArmy);

        // Once player 4 holds numNodesEnd buildings or fewer, the AI stops using the army and it
        // is moved back to the spawn point, with the delete trigger handed to the move.
        SwitchToTrigger(moveSpawnArmy);
        TriggerCondition_PlayerUnitCount(4, "Building", "<=", numNodesEnd);
        TriggerEffect_AIFunc(2, "stopUsingSpawnedUnits", -1);
        TriggerEffect_ArmyMove(2, myArmy, spawnLocation, "false", deleteSpawnArmy);

        SwitchToTrigger(deleteSpawnArmy);
        TriggerEffect_ArmyDestroy(2, myArmy);

        // Counts the shared cooldown down by 5 every 5 seconds, so the 60 set by a wave lasts
        // about twelve ticks, roughly a minute.
        CreateTrigger("UpdateSpawnedUnitsTimer", true, false, true, 4, false, false);
        TriggerCondition_QuestVarCheck("SpawnedUnitsTimer", ">", 0);
        TriggerCondition_Timer(5);
        TriggerEffect_QuestVarModify("SpawnedUnitsTimer", "-", 5);
    }

    /// <summary>
    /// Launches one attack by player 2 the first time Team1Score leads Team2Score by at least
    /// pointDiff while the shared cooldown is expired; pointDiff is built into every name, so calls
    /// with different values stay apart.
    /// </summary>
    public void UtilsNC_PointDifferenceAttack(int pointDiff, int unitCount, Vector<float> spawnLoc) {
        int currentTrig = CreateTrigger("PointDiff" + pointDiff.ToString(), true, false);
        int setup = CreateTrigger("PointDiffSetup" + pointDiff.ToString(), true, false, true);
        int retreat = CreateTrigger("PointDiffRetreat" + pointDiff.ToString(), false, false);
        int kill = CreateTrigger("PointDiffKill" + pointDiff.ToString(), false, false);
        string diffVar = "DiffTemp" + pointDiff.ToString();

        SwitchToTrigger(setup);
        // Every 5 seconds the current score difference is recomputed into a per-threshold
        // variable, for example 40 minus 25 gives 15.
        TriggerCondition_Timer(5);
        TriggerEffect_QuestVarCopy(diffVar, "Team1Score");
        TriggerEffect_QuestVarModify2(diffVar, "-", "Team2Score");

        SwitchToTrigger(currentTrig);
        TriggerCondition_QuestVarCheck(diffVar, ">=", pointDiff);
        TriggerCondition_QuestVarCheck("SpawnedUnitsTimer", "<=", 0);

        int myArmy = CreateArmy(2, "Point Diff Army" + pointDiff);
        List<string> nodeUnits = Core_GetListOfNodeCaptureUnits(2);
        // The unit type is picked by RandInt at generation time, so it is fixed for the generated
        // map, not chosen each time the trigger fires.
        TriggerEffect_ArmyDeploy(2, myArmy, nodeUnits[RandInt(0, 2)],
                GetTriggerLocationString(spawnLoc.X, spawnLoc.Z), unitCount, "true");
        TriggerEffect_AIFunc(2, "setSendHeroWithSpawnedAttack", 0);
        TriggerEffect_AIFunc(2, "startUsingSpawnedUnits", myArmy);
        // Setting the shared cooldown also holds back the adaptive spawn and other
        // point-difference attacks for about 60 seconds.
        TriggerEffect_QuestVarSet("SpawnedUnitsTimer", 60);

        // Disabling itself makes this a one-time attack; 90 seconds later the army is recalled to
        // the spawn point and then destroyed.
        TriggerEffect_DisableTrigger(currentTrig);
        TriggerEffect_FireEvent(retreat);

        SwitchToTrigger(retreat);
        TriggerCondition_Timer(90);
        TriggerEffect_AIFunc(2, "stopUsingSpawnedUnits", -1);
        TriggerEffect_ArmyMove(2, myArmy, GetTriggerLocationString(spawnLoc.X, spawnLoc.Z), "false", kill);

        SwitchToTrigger(kill);
        TriggerEffect_ArmyDestroy(2, myArmy);
    }

    /// <summary>
    /// Creates objective triggers for the active side: isFlipMode selects the set, and most
    /// objectives pair a check trigger that sets a Fail flag with a Complete trigger that needs
    /// Team1Won at 1 and that flag at 0.
    /// </summary>
    public void UtilsNC_GlobalObjectives(bool isFlipMode, bool isMapCoop, string cityName) {
        if (isFlipMode) {
            // Victory!
            int bigVictoryCheck = CreateTrigger("Global_AnyEvil_BigVictory_Check", false, false);
            CreateTrigger("Global_AnyEvil_BigVictory_SetUp", true, false);
            TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
            // The margin is computed only after victory, so a 50 to 15 win gives 35, which meets
            // the 30 threshold.
            TriggerEffect_QuestVarCopy("BigVictoryHelper", "Team1Score");
            TriggerEffect_QuestVarModify2("BigVictoryHelper", "-", "Team2Score");
            TriggerEffect_FireEvent(bigVictoryCheck);

            SwitchToTrigger(bigVictoryCheck);
            TriggerCondition_QuestVarCheck("BigVictoryHelper", ">=", 30);

            TriggerEffect_QuestObjectiveComplete(nodeCaptureAnyEvilBigVictoryID, "BIG_VICTORY_COMPLETE");

            // No Upgrades!
            CreateTrigger("Global_AnyEvil_NoUpgrades_Check", true, false, false, 2, false, true);

            // One tech-status condition is added for each listed tech except id 2526.
            foreach (int id in nodeCaptureEvilTechs) {
                if (id != 2526) {
                    TriggerCondition_TechStatusEquals(1, id, m_TechStatusActive);
                }
            }

            TriggerEffect_QuestVarSet("Global_AnyEvil_NoUpgrades_Fail", 1);

            CreateTrigger("Global_AnyEvil_NoUpgrades_Complete");
            TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
            TriggerCondition_QuestVarCheck("Global_AnyEvil_NoUpgrades_Fail", "==", 0);

            TriggerEffect_QuestObjectiveComplete(nodeCaptureAnyEvilNoUpgradesID, "NO_UPGRADES_COMPLETE");

            // Evil co-op victory
            if (isMapCoop) {
                CreateTrigger("Global_AllModes_Evil_Complete");
                TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
                TriggerEffect_QuestObjectiveComplete(nodeCaptureAllCoopEvilID, cityName + "_EVIL_COOP");
            }

            // No towers lost
            CreateTrigger("Global_AllNoTowersFall_Evil_Complete");
            TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
            TriggerCondition_QuestVarCheck("NoTowersLostFail", "==", 0);
            TriggerEffect_QuestObjectiveComplete(nodeCaptureAllNoTowersFallEvilID,
                    cityName + "_EVIL_NOTOWERSFALL");
        } else {
            // Never training capture units
            CreateTrigger("Global_AnyGood_HeroOnly_Check", true, false, false, 2, false, true);

            // Player 1 training any of its node capture units meets a condition and fails the
            // hero-only objective.
            foreach (string u in UtilsCH_GetNodeCaptureUnits(1).Keys) {
                TriggerCondition_PlayerIsBuilding(1, u, ">=", 1);
            }

            TriggerEffect_QuestVarSet("Global_AnyGood_HeroOnly_Fail", 1);

            CreateTrigger("Global_AnyGood_HeroOnly_Complete");
            TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
            TriggerCondition_QuestVarCheck("Global_AnyGood_HeroOnly_Fail", "==", 0);

            TriggerEffect_QuestObjectiveComplete(nodeCaptureAnyGoodHeroOnlyID, "HERO_ONLY_COMPLETE");
        
            // Only building one treasury
            CreateTrigger("Global_AnyGood_OneTreasury_Check", true, false);
            // Player 4 owning more than one resource node building at any point fails this
            // objective for good.
            TriggerCondition_PlayerUnitCount(4, nodeCaptureResourceNodeBuilding, ">", 1);

            TriggerEffect_QuestVarSet("Global_AnyGood_OneTreasury_Fail", 1);

            CreateTrigger("Global_AnyGood_OneTreasury_Complete");
            TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
            TriggerCondition_QuestVarCheck("Global_AnyGood_OneTreasury_Fail", "==", 0);

            TriggerEffect_QuestObjectiveComplete(nodeCaptureAnyGoodOneTreasuryID, "ONE_TREASURY_COMPLETE");

            // Never falling behind on score
            CreateTrigger("Global_AnyGood_NeverBehind_Check");

            // Any moment at which Team2Score exceeds Team1Score fails this objective, even if the
            // game is won later.
            TriggerCondition_QuestVarCompare("Team2Score", ">", "Team1Score");

            TriggerEffect_QuestVarSet("Global_AnyGood_NeverBehind_Fail", 1);

            CreateTrigger("Global_AnyGood_NeverBehind_Complete");
            TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
            TriggerCondition_QuestVarCheck("Global_AnyGood_NeverBehind_Fail", "==", 0);

            TriggerEffect_QuestObjectiveComplete(nodeCaptureAnyGoodNeverBehindID, "NEVER_BEHIND_COMPLETE");

            // Defense milestone on victory
            CreateTrigger("Global_DefendMilestone01_Increment");
            TriggerCondition_QuestVarCheck("Team1Won", "==", 1);

            TriggerEffect_QuestObjectiveComplete(nodeCaptureDefendMilestone01ID, "DEFENSE_COMPLETE");
        }
    }

    /// <summary>
    /// Treats player 2's stone as a signal: whenever it is exactly 1, tech 1647 turns on for 8
    /// seconds, then off. Removing one stone returns it to 0 and the on trigger is re-armed, so
    /// each single stone grant produces one activation; a count of 2 or more never matches.
    /// </summary>
    public void UtilsCH_SetUpEnemyHeroAbilityTriggers() {
        int abilityOn = CreateTrigger("EnemyHeroAbility1On", true, false, false, 3, false, false);
        int abilityOff = CreateTrigger("EnemyHeroAbility1Off", false, false, false, 3, false, false);

        SwitchToTrigger(abilityOn);
        TriggerCondition_PlayerResourceCount(2, "stone", "==", 1);

        TriggerEffect_SetTechStatus(2, 1647, m_TechStatusActive);
        TriggerEffect_FireEvent(abilityOff);

        SwitchToTrigger(abilityOff);
        TriggerCondition_Timer(8);

        TriggerEffect_SetTechStatus(2, 1647, m_TechStatusInactive);
        TriggerEffect_GrantResources(2, "stone", -1);
        TriggerEffect_FireEvent(abilityOn);
    }

    /// <summary>
    /// Places a group of numUnits defenders for player 2 at each location, each group of one node
    /// unit type picked at generation time, adds it to its own army and gives that army a defend
    /// plan. Locations are in meters: they are converted to fractions for placement but passed
    /// directly to the defend plan.
    /// </summary>
    public void UtilsCH_PlaceStartingDefendersAtNodes(List<Vector<int>> startingLocs, int numUnits) {
        List<string> defenders = Core_GetListOfNodeCaptureUnits(2);

        for (int vil = 0; vil < startingLocs.Count; vil++) {
            ObjectDef obj = new ObjectDef("StartingDefenders" + vil.ToString());
            obj.AddItem(defenders[RandInt(0, 2)], numUnits, 3);
            int myArmy = CreateArmy(2, "StartingArmy" + vil.ToString());

            obj.PlaceAtLoc(2, XMetersToFraction(startingLocs[vil].X), ZMetersToFraction(startingLocs[vil].Z), 1);
            AddUnitsToArmy(2, myArmy, obj.mID);

            CreateTrigger("StartingArmyPlan" + vil.ToString(), true, true);
            TriggerEffect_AICreateDefendPlan(2, myArmy, "StartingDefend" + vil.ToString(),
                    GetTriggerLocationString(startingLocs[vil].X, startingLocs[vil].Z), 20, 5, 20);
        }
    }
}
