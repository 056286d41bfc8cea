/*
 * Builds game triggers that fail optional quest objectives, and adds shared helpers for map
 * coordinates, attack ordering, computer market trades and trigger setup. Most restriction methods
 * follow one pattern: when called for player 1 they also create a team-wide OR trigger that fails
 * the objective once either the "MainPlayer_Failed_..." or "CoopPlayer_Failed_..." quest variable
 * equals 1, and for each player they create a trigger that sets that player's flag when the rule
 * is broken. The age, time and factory-loss restrictions instead fail the objective straight from
 * their own trigger. Every condition and effect helper takes no trigger ID, so it attaches to the
 * trigger most recently made by CreateTrigger and must be called before the next CreateTrigger.
 * The three- to seven-argument CreateTrigger overloads all end in the seven-argument form,
 * which also removes the default "Always" condition from OR triggers.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap {
    #region CUSTOM CODE FOR RANDOM MAPS
    #region CUSTOM CODE FOR INITIALIZING QUEST MILESTONES

    /// <summary>
    /// Fails the "OptionalRestrictTownCenter" objective when the player starts a town center. The
    /// team-wide fail trigger is built only on the playerId 1 call, so that call must happen for
    /// the per-player flags to have any effect.
    /// </summary>
    private void Core_OptionalRestrictTownCenter(int playerId) {
        // Once _gtInitComplete is set this returns before creating anything, so restriction
        // triggers are only added while initialization is still running.
        if (_gtInitComplete) return;

        // A QuestID of 0, which is also the default when the variable is unset, is treated as no
        // quest, and nothing is built.
        int questIdx = VariableGet("QuestID", 0);

        if (questIdx == 0) {
            Info("There wasn't a valid QuestID");
            return;
        }

        if (playerId == 1) {
            // Trigger that fails the quest once the main or the coop player has built a town center
            // i.e. only one player needs to fail this quest for the whole team to fail localized quest
            // This bit of code is player independent i.e. does not need to run for every player.
            CreateTrigger("UtilsGT_OR_Build_No_TownCenter_Fail", true, true, false, 4, false, true);
            TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictTownCenter", "==", 1);
            TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictTownCenter", "==", 1);
            TriggerEffect_QuestObjectiveFail(questIdx, "OptionalRestrictTownCenter");

        }

        // This is an AND trigger (isOr false), so the default Always condition stays and the
        // building check is the one that matters. Player 1 sets the Main flag and any other id
        // sets the Coop flag, so playerId 2 and playerId 3 would both write
        // "CoopPlayer_Failed_RestrictTownCenter".
        CreateTrigger("UtilsGT_OR_P" + playerId + "_Build_No_TownCenter", true, true, false, 4, false, false);
        TriggerEffect_QuestVarSet(playerId == 1 ? "MainPlayer_Failed_RestrictTownCenter" : "CoopPlayer_Failed_RestrictTownCenter", 1);

        // The condition holds while the player has more than zero of the town center prototype
        // that UtilsCH_GetTownCenter returns for this player's civ in progress.
        TriggerCondition_PlayerIsBuilding(playerId, UtilsCH_GetTownCenter(playerId), ">", 0);

        Info("TownCenter Restriction Trigger built");

    }

    /// Restrict Cavalry and spearmen ONLY!
    private void Core_OptionalRestrictToCavAndSpearmenOnly(int playerId) {
        // Same guard as the other restriction builders: nothing is added after initialization
        // completes.
        if (_gtInitComplete) return;

        int questIdx = VariableGet("QuestID", 0);

        if (questIdx == 0) {
            Info("There wasn't a valid QuestID");
            return;
        }

        if (playerId == 1) {
            // Trigger that checks if the main or the coop player has failed this quest.
            // i.e. only one player needs to fail this quest for the whole team to fail localized quest
            // This bit of code is player independent i.e. does not need to run for every player.
            CreateTrigger("UtilsGT_OR_BuildOnlyCavAndSpearmen_Fail", true, true, false, 4, false, true);
            TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictCavAndSpearmen", "==", 1);
            TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictCavAndSpearmen", "==", 1);
            TriggerEffect_QuestObjectiveFail(questIdx, "OptionalRestrictCavAndSpearmen");
        }

        // The flag order follows the call at the Core_OptionalRestrictUnits list lookup (infantry,
        // ranged, cavalry, naval, priests, siege). Here cavalry is false, so cavalry units are
        // never in the list and stay allowed, while infantry is included so that the spearman can
        // be filtered out below.
        List<string> disallowed = UtilsCH_GetDisallowedUnits(playerId, true, true, false, true, true, true);
        string civ = GetPlayerCiv(playerId);
        string civPfx = Core_GetCivPrefix(civ);
        // isOr is true, so each unit condition added in the loop is OR-ed: training any single
        // listed unit sets this player's flag.
        CreateTrigger("UtilsGT_OR_P" + playerId + "_Build_Only_CavAndSpearmen", true, true, false, 4, false, true);
        TriggerEffect_QuestVarSet(playerId == 1 ? "MainPlayer_Failed_RestrictCavAndSpearmen" : "CoopPlayer_Failed_RestrictCavAndSpearmen", 1);

        // The spearman is skipped by an exact string match on the civ prefix plus "Inf_Spearman".
        // With a prefix P, only the entry P + "Inf_Spearman" is left out, so a prototype named any
        // other way would still count as a breach.
        for (int i = 0; i < disallowed.Count; i++) {
            if (!disallowed[i].Equals(civPfx + "Inf_Spearman"))
                TriggerCondition_PlayerIsBuilding(playerId, disallowed[i], ">", 0);
        }
    }

    /// Restrict Spearmen ONLY!
    private void Core_OptionalRestrictToSpearmenOnly(int playerId) {
        // Same as the cavalry-and-spearmen rule except that every category flag is true, so only
        // the civ's spearman is left allowed.
        if (_gtInitComplete) return;

        int questIdx = VariableGet("QuestID", 0);

        if (questIdx == 0) {
            Info("There wasn't a valid QuestID");
            return;
        }

        if (playerId == 1) {
            // Trigger that checks if the main or the coop player has failed this quest.
            // i.e. only one player needs to fail this quest for the whole team to fail localized quest
            // This bit of code is player independent i.e. does not need to run for every player.
            CreateTrigger("UtilsGT_OR_BuildOnlySpearmen_Fail", true, true, false, 4, false, true);
            TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictSpearmen", "==", 1);
            TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictSpearmen", "==", 1);
            TriggerEffect_QuestObjectiveFail(questIdx, "OptionalRestrictSpearmen");
        }

        // All six category flags are true, so the list covers infantry, ranged, cavalry, naval,
        // priests and siege, and the loop removes only the spearman.
        List<string> disallowed = UtilsCH_GetDisallowedUnits(playerId, true, true, true, true, true, true);
        string civ = GetPlayerCiv(playerId);
        string civPfx = Core_GetCivPrefix(civ);
        CreateTrigger("UtilsGT_OR_P" + playerId + "_Build_Only_Spearmen", true, true, false, 4, false, true);
        TriggerEffect_QuestVarSet(playerId == 1 ? "MainPlayer_Failed_RestrictSpearmen" : "CoopPlayer_Failed_RestrictSpearmen", 1);

        for (int i = 0; i < disallowed.Count; i++) {
            if (!disallowed[i].Equals(civPfx + "Inf_Spearman"))
                TriggerCondition_PlayerIsBuilding(playerId, disallowed[i], ">", 0);
        }
    }

    /// Restricts training of units belonging to a specific category of units (Infantry, Ranged, Cavalry, Naval, Priests, Siege)
    private void Core_OptionalRestrictUnits(int playerId) {
        // The categories come from quest variables instead of fixed arguments. A category whose
        // variable is false or unset is left out of the list and stays trainable.
        if (_gtInitComplete) return;

        int questIdx = VariableGet("QuestID", 0);

        if (questIdx == 0) {
            Info("There wasn't a vaild QuestID");
            return;
        }

        if (playerId == 1) {
            // Trigger that checks if the main or the coop player has failed this quest.
            // i.e. only one player needs to fail this quest for the whole team to fail localized quest
            // This bit of code is player independent i.e. does not need to run for every player.
            CreateTrigger("UtilsGT_OR_TrainingRestriction_Fail", true, true, false, 4, false, true);
            TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictTraining", "==", 1);
            TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictTraining", "==", 1);
            TriggerEffect_QuestObjectiveFail(questIdx, "OptionalRestrictTraining");
        }

        // Each flag defaults to false, so a quest that sets none of these variables gets an empty
        // list and a fail trigger with no unit conditions.
        bool restrictInf = VariableGet("OptionalRestrictInf", false);
        bool restrictArc = VariableGet("OptionalRestrictArc", false);
        bool restrictCav = VariableGet("OptionalRestrictCav", false);
        bool restrictShp = VariableGet("OptionalRestrictShp", false);
        bool restrictSpc = VariableGet("OptionalRestrictSpc", false);
        bool restrictSie = VariableGet("OptionalRestrictSie", false);

        Info("Optional restriction: Infantry: " + restrictInf);
        Info("Optional restriction: Ranged: " + restrictArc);
        Info("Optional restriction: Cavalry: " + restrictCav);
        Info("Optional restriction: Naval: " + restrictShp);
        Info("Optional restriction: Priests: " + restrictSpc);
        Info("Optional restriction: Siege: " + restrictSie);

        // The six booleans are passed in the order the Info lines log them: infantry, ranged,
        // cavalry, naval, priests, siege.
        List<string> disallowed = UtilsCH_GetDisallowedUnits(playerId, restrictInf, restrictArc, restrictCav, restrictShp, restrictSpc, restrictSie);

        // This per-player trigger uses a "P<id>_Utils_..." name and priority 2, while the other
        // restriction triggers in this region use priority 4. Its conditions are OR-ed.
        CreateTrigger("P" + playerId + "_Utils_Disallowed_OptionalRestriction", true, true, false, 2, false, true);

        if (playerId == 1) {
            TriggerEffect_QuestVarSet("MainPlayer_Failed_RestrictTraining", 1);
        } else {
            TriggerEffect_QuestVarSet("CoopPlayer_Failed_RestrictTraining", 1);
        }

        // trigger conditions (OR)
        for (int i = 0; i < disallowed.Count; i++) {
            // Each disallowed prototype adds one OR condition, so the trigger fires as soon as any
            // of them is being built.
            TriggerCondition_PlayerIsBuilding(playerId, disallowed[i], ">", 0);
        }
    }

    /// <summary>
    /// Fails a separate objective for each of stone, food, wood and gold that the player must never
    /// hold any of. Each resource is switched on by its own "OptionalNo..." quest variable.
    /// </summary>
    private void Core_OptionalNoAccumulateResources(int playerId) {
        if (_gtInitComplete) return;

        int qIndex = VariableGet("QuestID", 0);
        // Unlike the other builders this rejects any value below 1, so negative QuestIDs are also
        // refused.
        if (qIndex < 1) {
            Info("There wasn't a valid QuestID.");
            return;
        }

        bool b_Stone = VariableGet("OptionalNoStone", false);
        bool b_Food = VariableGet("OptionalNoFood", false);
        bool b_Wood = VariableGet("OptionalNoWood", false);
        bool b_Gold = VariableGet("OptionalNoGold", false);
        // When any of the four resource restrictions is on, a one-shot trigger sets tech 1196 to
        // status 0 for this player. It is created at most once per call, however many resources
        // are restricted.
        if (b_Stone || b_Food || b_Wood || b_Gold) {
            CreateTrigger("UtilsGT_OR_P" + playerId + "_DisableResourceTrickleMilestone", true, true, false, 4, false, false);
            TriggerEffect_SetTechStatus(playerId, 1196, m_TechStatusInactive);
        }

        // The stone rule also gets a one-shot trigger that, once tech 1183 has status 2 for the
        // player, grants -25 stone, taking that amount away.
        if (b_Stone) {
            CreateTrigger("UtilsGT_OR_P" + playerId + "_RemoveMilestoneStone", true, true, false, 4, false, false);
            TriggerCondition_TechStatusEquals(playerId, 1183, m_TechStatusActive);
            TriggerEffect_GrantResources(playerId, "stone", -25);

            if (playerId == 1) {
                // Trigger that checks if the main or the coop player has failed this quest.
                // i.e. only one player needs to fail this quest for the whole team to fail localized quest
                // This bit of code is player independent i.e. does not need to run for every player.
                CreateTrigger("UtilsGT_OR_Accumulate_No_Stone_Fail", true, true, false, 4, false, true);
                TriggerCondition_QuestVarCheck("MainPlayer_Failed_Accumulate_No_Stone", "==", 1);
                TriggerCondition_QuestVarCheck("CoopPlayer_Failed_Accumulate_No_Stone", "==", 1);
                TriggerEffect_QuestObjectiveFail(qIndex, "OptionalNoStone");

            }

            // The per-player check fires as soon as the player's stone count is above 0. The
            // Always condition is removed so that the resource count is the trigger's only
            // condition.
            CreateTrigger("UtilsGT_OR_P" + playerId + "_Accumulate_No_Stone", true, true, false, 4, false, false);
            RemoveTriggerCondition("Always");
            TriggerCondition_PlayerResourceCount(playerId, "Stone", ">", 0f);
            if (playerId == 1) {
                TriggerEffect_QuestVarSet("MainPlayer_Failed_Accumulate_No_Stone", 1);
            } else {
                TriggerEffect_QuestVarSet("CoopPlayer_Failed_Accumulate_No_Stone", 1);
            }

        }

        // The food, wood and gold blocks repeat the stone pattern without the tech-based removal
        // trigger: a team fail trigger when playerId is 1, then a per-player check on that
        // resource.
        if (b_Food) {

            if (playerId == 1) {
                // Trigger that checks if the main or the coop player has failed this quest.
                // i.e. only one player needs to fail this quest for the whole team to fail localized quest
                // This bit of code is player independent i.e. does not need to run for every player.
                CreateTrigger("UtilsGT_OR_Accumulate_No_Food_Fail", true, true, false, 4, false, true);
                TriggerCondition_QuestVarCheck("MainPlayer_Failed_Accumulate_No_Food", "==", 1);
                TriggerCondition_QuestVarCheck("CoopPlayer_Failed_Accumulate_No_Food", "==", 1);
                TriggerEffect_QuestObjectiveFail(qIndex, "OptionalNoFood");

            }
            CreateTrigger("UtilsGT_OR_P" + playerId + "_Accumulate_No_Food", true, true, false, 4, false, false);
            RemoveTriggerCondition("Always");
            // Any food above zero at all sets the flag, so even the smallest amount breaches the
            // restriction.
            TriggerCondition_PlayerResourceCount(playerId, "Food", ">", 0f);

            if (playerId == 1) {
                TriggerEffect_QuestVarSet("MainPlayer_Failed_Accumulate_No_Food", 1);
            } else {
                TriggerEffect_QuestVarSet("CoopPlayer_Failed_Accumulate_No_Food", 1);
            }
        }

        if (b_Wood) {
            if (playerId == 1) {
                // Trigger that checks if the main or the coop player has failed this quest.
                // i.e. only one player needs to fail this quest for the whole team to fail localized quest
                // This bit of code is player independent i.e. does not need to run for every player.
                CreateTrigger("UtilsGT_OR_Accumulate_No_Wood_Fail", true, true, false, 4, false, true);
                TriggerCondition_QuestVarCheck("MainPlayer_Failed_Accumulate_No_Wood", "==", 1);
                TriggerCondition_QuestVarCheck("CoopPlayer_Failed_Accumulate_No_Wood", "==", 1);
                TriggerEffect_QuestObjectiveFail(qIndex, "OptionalNoWood");
            }

            CreateTrigger("UtilsGT_OR_P" + playerId + "_Accumulate_No_Wood", true, true, false, 4, false, false);
            RemoveTriggerCondition("Always");
            // Any wood above zero sets this player's wood flag.
            TriggerCondition_PlayerResourceCount(playerId, "Wood", ">", 0f);

            if (playerId == 1) {
                TriggerEffect_QuestVarSet("MainPlayer_Failed_Accumulate_No_Wood", 1);
            } else {
                TriggerEffect_QuestVarSet("CoopPlayer_Failed_Accumulate_No_Wood", 1);
            }

        }

        if (b_Gold) {

            if (playerId == 1) {
                // Trigger that checks if the main or the coop player has failed this quest.
                // i.e. only one player needs to fail this quest for the whole team to fail localized quest
                // This bit of code is player independent i.e. does not need to run for every player.
                CreateTrigger("UtilsGT_OR_Accumulate_No_Gold_Fail", true, true, false, 4, false, true);
                TriggerCondition_QuestVarCheck("MainPlayer_Failed_Accumulate_No_Gold", "==", 1);
                TriggerCondition_QuestVarCheck("CoopPlayer_Failed_Accumulate_No_Gold", "==", 1);
                TriggerEffect_QuestObjectiveFail(qIndex, "OptionalNoGold");

            }

            CreateTrigger("UtilsGT_OR_P" + playerId + "_Accumulate_No_Gold", true, true, false, 4, false, false);
            RemoveTriggerCondition("Always");
            // Any gold above zero sets this player's gold flag, which the team trigger turns into
            // an objective failure.
            TriggerCondition_PlayerResourceCount(playerId, "Gold", ">", 0f);

            if (playerId == 1) {
                TriggerEffect_QuestVarSet("MainPlayer_Failed_Accumulate_No_Gold", 1);
            } else {
                TriggerEffect_QuestVarSet("CoopPlayer_Failed_Accumulate_No_Gold", 1);
            }
        }
    }

    /// Restricts playing the game to a set time
    private void Core_OptionalRestrictTime() {
        // Takes no player id and builds one global timer trigger, so a second call would create
        // another trigger with the same name.
        if (_gtInitComplete) return;

        // note: this does not check if this player is a Human. It is up to the calling method to ensure that this only get called for Human players

        int questIdx = VariableGet("QuestID", 0);

        if (questIdx == 0) {
            Info("There wasn't a valid QuestID");
            return;
        }

        // Hours, minutes and seconds are read separately and may be combined. For example 0 h, 30
        // m, 15 s gives 0 + 1800 + 15 = 1815 seconds.
        int timerHours = VariableGet("TimeFailedHours", 0);
        int timerMinutes = VariableGet("TimeFailedMinutes", 0);
        int timerSeconds = VariableGet("TimeFailedSeconds", 0);

        // When all three values are 0 or unset, no time limit is created at all.
        if (timerHours > 0 || timerMinutes > 0 || timerSeconds > 0) {
            CreateTrigger("UtilsGT_OR_TimeFailed", true, true, false, 4, false, false);
            RemoveTriggerCondition("Always");
            // The sum is computed in float seconds: 3600 per hour and 60 per minute. For example 1
            // h 0 m 30 s becomes 3630.
            TriggerCondition_Timer((3600f * timerHours) + (60f * timerMinutes) + timerSeconds);
            TriggerEffect_QuestObjectiveFail(questIdx, "TimeFailed");
        }

    }

    /// Restricts building of warships ONLY
    private void Core_OptionalRestrictNoSwanships(int playerId) {
        // Fails "OptionalRestrictSwanships" when either player trains the "ce_shp_warship"
        // prototype, using the same Main/Coop flag pattern as the other unit rules.
        if (_gtInitComplete) return;

        int questIdx = VariableGet("QuestID", 0);

        if (questIdx == 0) {
            Info("There wasn't a valid QuestID");
            return;
        }

        if (playerId == 1) {
            CreateTrigger("UtilsGT_OR_Train_No_Swanships_Fail", true, true, false, 4, false, true);
            TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictSwanships", "==", 1);
            TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictSwanships", "==", 1);
            TriggerEffect_QuestObjectiveFail(questIdx, "OptionalRestrictSwanships");

        }

        CreateTrigger("UtilsGT_OR_P" + playerId + "_Train_No_Swanships", true, true, false, 4, false, false);
        RemoveTriggerCondition("Always");
        // The prototype name is a fixed literal instead of a per-civ lookup, so only that exact
        // prototype triggers the flag.
        TriggerCondition_PlayerIsBuilding(playerId, "ce_shp_warship", ">", 0);
        if (playerId == 1) {
            TriggerEffect_QuestVarSet("MainPlayer_Failed_RestrictSwanships", 1);
        } else {
            TriggerEffect_QuestVarSet("CoopPlayer_Failed_RestrictSwanships", 1);
        }
    }

    /// <summary>
    /// Fails "OptionalRestrictBuildNothing" when the player starts anything in the list that
    /// UtilsCH_GetEverything returns for them.
    /// </summary>
    private void Core_OptionalRestrictBuildNothing(int playerId) {
        if (_gtInitComplete) {
            return;
        }

        int questIdx = VariableGet("QuestID", 0);

        if (questIdx == 0) {
            Info("There wasn't a valid QuestID");
            return;
        }

        List<string> restricted = UtilsCH_GetEverything(playerId);

        // A null list skips everything, including the team-wide fail trigger for player 1.
        if (restricted != null) {

            if (playerId == 1) {
                CreateTrigger("UtilsGT_OR_BuildNothing_Fail", true, true, false, 4, false, true);
                TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictBuildNothing", "==", 1);
                TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictBuildNothing", "==", 1);
                TriggerEffect_QuestObjectiveFail(questIdx, "OptionalRestrictBuildNothing");
            }

            // An OR trigger: each prototype in the list adds one condition, so building any one of
            // them sets the player's flag.
            CreateTrigger("UtilsGT_OR_BuildNothing", true, true, false, 4, false, true);

            if (playerId == 1) {
                TriggerEffect_QuestVarSet("MainPlayer_Failed_RestrictBuildNothing", 1);
            } else {
                TriggerEffect_QuestVarSet("CoopPlayer_Failed_RestrictBuildNothing", 1);
            }

            for (int i = 0; i < restricted.Count; i++) {
                TriggerCondition_PlayerIsBuilding(playerId, restricted[i], ">", 0);
            }
        }
    }

    /// Restricts age up to Age II = Classical
    private void Core_OptionalRestrictAge2(int playerId) {
        // Unlike the unit and resource rules this has no _gtInitComplete guard and no Main/Coop
        // flags. Each player's trigger fails the objective directly, so either player reaching the
        // age is enough.
        int questIdx = VariableGet("QuestID", 0);

        if (questIdx == 0) {
            Info("There wasn't a valid QuestID");
            return;
        }

        CreateTrigger("UtilsGT_OR_Age2_P" + playerId, true, true, false, 4, false, false);

        // Compares this player's age tech, looked up for their civ by UtilsCH_GetAgeTechID,
        // against status 2. The trigger is not looping, so it fails the objective at most once.
        TriggerCondition_TechStatusEquals(playerId, UtilsCH_GetAgeTechID(playerId, 2), 2); // Age 2

        TriggerEffect_QuestObjectiveFail(questIdx, "OptionalRestrictAge2");
    }

    /// Restricts age up to Age = Heroic
    private void Core_OptionalRestrictAge3(int playerId) {
        // Same shape as the age 2 rule, using age number 3 and the objective
        // "OptionalRestrictAge3".
        int questIdx = VariableGet("QuestID", 0);

        if (questIdx == 0) {
            Info("There wasn't a valid QuestID");
            return;
        }

        CreateTrigger("UtilsGT_OR_Age3_P" + playerId, true, true, false, 4, false, false);
        TriggerCondition_TechStatusEquals(playerId, UtilsCH_GetAgeTechID(playerId, 3), 2); // Age 3

        TriggerEffect_QuestObjectiveFail(questIdx, "OptionalRestrictAge3");
    }

    /// Restricts age up to Age = Mythic
    private void Core_OptionalRestrictAge4(int playerId) {
        // Same shape as the age 2 rule, using age number 4 and the objective
        // "OptionalRestrictAge4".
        int questIdx = VariableGet("QuestID", 0);

        if (questIdx == 0) {
            Info("There wasn't a valid QuestID");
            return;
        }
        CreateTrigger("UtilsGT_OR_Age4_P" + playerId, true, true, false, 4, false, false);
        TriggerCondition_TechStatusEquals(playerId, UtilsCH_GetAgeTechID(playerId, 4), 2); // Age 4

        TriggerEffect_QuestObjectiveFail(questIdx, "OptionalRestrictAge4");
    }

    /// Player Controlled Lose Condtions
    private void Core_OptionalRestrictLoseNoFactories() {
        // note: this does not check if this player is a Human. It is up to the calling method to ensure that this only get called for Human players

        int numInf = VariableGet("InfFactoryCount", 0);
        // Each count is the number of that factory type the human player is expected to keep. A
        // count of 0, which is also the default, adds no condition for that type.
        int numArc = VariableGet("ArcFactoryCount", 0);
        int numCav = VariableGet("CavFactoryCount", 0);
        int numSie = VariableGet("SieFactoryCount", 0);
        int numNav = VariableGet("NavFactoryCount", 0);
        int questIdx = VariableGet("QuestID", 0);

        if (questIdx == 0) {
            Info("Invalid QuestID");
            return;
        }

        // NOTE: there isn't any trigger executed for Computer Players. Those lose this mission if the Human player loose this mission.
        CreateTrigger("UtilsGT_OR_LoseNoFactories", true, true, false, 4, false, true);

        // For example, with InfFactoryCount = 2 the trigger fires once player 1 owns fewer than 2
        // of the civ's first infantry factory type. Every check uses player 1 only.
        if (numInf > 0) {
            TriggerCondition_PlayerUnitCount(1, UtilsCH_GetCivFactory_INF01(1), "<", numInf);
        }

        if (numArc > 0) {
            TriggerCondition_PlayerUnitCount(1, UtilsCH_GetCivFactory_ARC01(1), "<", numArc);
        }

        if (numCav > 0) {
            TriggerCondition_PlayerUnitCount(1, UtilsCH_GetCivFactory_CAV01(1), "<", numCav);
        }

        if (numSie > 0) {
            TriggerCondition_PlayerUnitCount(1, UtilsCH_GetCivFactory_SIE01(1), "<", numSie);
        }

        if (numNav > 0) {
            TriggerCondition_PlayerUnitCount(1, UtilsCH_GetCivFactory_NAV01(1), "<", numNav);
        }

        TriggerEffect_QuestObjectiveFail(questIdx, "OptionalRestrictLoseNoFactories");
    }

    /// <summary>
    /// Fails "OptionalRestrictPalintonon" when either player starts the civ-specific palintonon
    /// that UtilsCH_GetCivPalintonon returns, using the usual team trigger plus per-player flag.
    /// </summary>
    private void Core_OptionalRestrictPalintonon(int playerId) {
        if (_gtInitComplete) return;

        int questIdx = VariableGet("QuestID", 0);

        if (questIdx == 0) {
            Info("There wasn't a valid QuestID");
            return;
        }

        if (playerId == 1) {
            CreateTrigger("UtilsGT_OR_Build_No_Palintonon_Fail", true, true, false, 4, false, true);
            TriggerCondition_QuestVarCheck("MainPlayer_Failed_RestrictPalintonon", "==", 1);
            TriggerCondition_QuestVarCheck("CoopPlayer_Failed_RestrictPalintonon", "==", 1);
            TriggerEffect_QuestObjectiveFail(questIdx, "OptionalRestrictPalintonon");
        }

        CreateTrigger("UtilsGT_OR_P" + playerId + "_Build_No_Palintonon", true, true, false, 4, false, false);
        // The flag is set before the condition is added. Both attach to the trigger just created,
        // so this order does not change what the trigger checks.
        TriggerEffect_QuestVarSet(playerId == 1 ? "MainPlayer_Failed_RestrictPalintonon" : "CoopPlayer_Failed_RestrictPalintonon", 1);
        TriggerCondition_PlayerIsBuilding(playerId, UtilsCH_GetCivPalintonon(playerId), ">", 0);

        Info("Palintonon Restriction Trigger built");
    }


    #endregion CUSTOM CODE FOR QUEST MILESTONES START/COMPLETE

    #region Map Functions that can be used on both Primary RM, Support RM and template RM

    /** Converts a vector expressed in meters to its corresponding fraction representation
       Example:
       Input:
           v.X= 234
           v.Z= 239
       Output:
           v.X= 0.456454
           v.Z= 0.456454
    */
    public Vector<float> VectorMetersToFraction(Vector<float> v) {
        // X and Z go through separate axis helpers, so the two axes can scale differently, as the
        // example's different outputs show. Only X and Z are set on the returned vector.
        return new Vector<float>() {
            X = XMetersToFraction(v.X),
            Z = ZMetersToFraction(v.Z)
        };
    }

    /** Converts a vector expressed in its corresponding fraction representation to its corresponding meter representation

       Example:
       Input:
           v.X= 0.456454
           v.Z= 0.456454
       Output:
           v.X= 234
           v.Z= 239
    */
    public Vector<float> VectorFractionToMeters(Vector<float> v) {
        // The inverse of VectorMetersToFraction, again converting X and Z independently with the
        // axis-specific helpers.
        return new Vector<float>() {
            X = XFractionToMeters(v.X),
            Z = ZFractionToMeters(v.Z)
        };
    }

    /** Calculates distance between two vectors: a and b.
       Example:
       Input:
           a.X= 253
           a.Z= 223
           b.X= 234
           b.Z= 239
       Output:
           d= 24.839484696748443
    */
    public float VectorDistance(Vector<float> a, Vector<float> b) {
        // Distance in the X–Z plane only, so both inputs must use the same units (both meters or
        // both fractions).
        float dx = a.X - b.X;
        float dz = a.Z - b.Z;
        return (float)Math.Sqrt(dx * dx + dz * dz);
    }

    /**
       Following function is used by Support RM scripts for attack patterns generated by Primary RM Scripts
    */
    public List<int> GenerateRandomAttackIndexList(int numAttacks) {
        // Starts from the ordered list 0 .. numAttacks-1. A zero or negative numAttacks leaves it
        // empty and the method returns an empty list.
        List<int> numList = new List<int>();
        for (int i = 0; i < numAttacks; i++) {
            numList.Add(i);
        }

        List<int> randList = new List<int>();
        // count always equals the last valid index of numList, because one entry is removed in
        // each pass. Each index is therefore drawn exactly once, and the result is a shuffle.
        int count = numAttacks - 1;
        while (count >= 0) {
            // pick a random number between 0 and count
            int randIndex = RandInt(0, count);

            // add that row to the end of the new list
            randList.Add(numList[randIndex]);

            // remove that row from the starting list
            numList.RemoveAt(randIndex);

            // Enusre that we don't pick the same number again
            count = count - 1;
        }

        return randList;
    }

    /** Adds market exchange triggers for every computer player on the given team.
    */
    public void UtilsEC_AddMarketManager(int nTEAM, int nCheckSurplusAmt, int nCheckNeedAmt, int nSurplusDelta, int nNeedDelta, float nBaseInterval) {
        // Player indices start at 1, so index 0 is never given market triggers. Only computer
        // players whose team equals nTEAM get them.
        for (int i = 1; i < cNumberPlayers; i++) {
            if (GetPlayerTeam(i) == nTEAM) {
                // check to see if they are a human
                if (IsPlayerHuman(i) == false) {
                    // Hands off to the single-player overload, which takes the same amounts with
                    // the player id moved to the end.
                    UtilsEC_AddMarketManager(nCheckSurplusAmt, nCheckNeedAmt, nSurplusDelta, nNeedDelta, nBaseInterval, i);
                }
            }
        }
    }

    /** Adds looping triggers for a computer player that own a market:
     *  - when a resource is above nCheckSurplusAmt and another is below nCheckNeedAmt,
     *    nSurplusDelta is granted of the first one and nNeedDelta of the second one.
    */
    public void UtilsEC_AddMarketManager(int nCheckSurplusAmt, int nCheckNeedAmt, int nSurplusDelta, int nNeedDelta, float nBaseInterval, int nPlayer) {
        // The surplus delta is granted as is, so it must be zero or negative to remove the surplus
        // resource. A positive value stops the method before any trigger is built.
        if (nSurplusDelta > 0) {
            Info("UtilsEC_AddMarketManager: INVALID nSurplusDelta:[" + nSurplusDelta + "] - this should be a negative number.");
            return;
        }

        // The need delta must be zero or positive so that it adds the scarce resource. A negative
        // value stops the method before any trigger is built.
        if (nNeedDelta < 0) {
            Info("UtilsEC_AddMarketManager: INVALID nNeedDelta:[" + nNeedDelta + "] - this should be a positive number.");
            return;
        }

        // Five fixed exchanges: 1 food→gold (the defaults), 2 wood→gold, 3 stone→gold, 4
        // gold→food, 5 gold→wood. resourceFrom is the resource sold and resourceTo the one
        // bought.
        for (int i = 1; i < 6; i++) {
            string resourceFrom = "food";
            string resourceTo = "gold";
            if (i == 2) {
                resourceFrom = "wood";
                resourceTo = "gold";
            }
            else if (i == 3) {
                resourceFrom = "stone";
                resourceTo = "gold";
            }
            else if (i == 4) {

                resourceFrom = "gold";
                resourceTo = "food";
            }
            else if (i == 5) {
                resourceFrom = "gold";
                resourceTo = "wood";
            }

            // Resolves the civ-specific market prototype by suffix. It gives the same value in
            // every pass and is only used to require that the player owns a market.
            string marketUnit = UtilsCH_GetPlayerCivUnitBySuffix(nPlayer, "Bldg_Market");
            // Active, not run immediately and looping, with the three-argument form's remaining
            // defaults: priority 2, no NOT and no OR, so all conditions below must hold together.
            CreateTrigger("UtilsEC_P" + nPlayer + "_START_" + resourceFrom + "_TO_" + resourceTo, true, false, true);	//  (looping)
            // The timers are staggered 7 apart so that the exchanges don't all fire together. For
            // example, a base of 60 gives 67, 74, 81, 88 and 95.
            TriggerCondition_Timer(nBaseInterval + (7 * i));             //  Timer using the base interval + seven per exchange
            TriggerCondition_PlayerUnitCount(nPlayer, marketUnit, ">", 0);
            // Example: with nCheckSurplusAmt 1000 and nCheckNeedAmt 200, the food→gold trigger
            // fires only when food is above 1000 and gold is below 200. With deltas -100 and +50
            // it then removes 100 food and adds 50 gold.
            TriggerCondition_PlayerResourceCount(nPlayer, resourceFrom, ">", nCheckSurplusAmt);
            TriggerCondition_PlayerResourceCount(nPlayer, resourceTo, "<", nCheckNeedAmt);
            TriggerEffect_GrantResources(nPlayer, resourceFrom, nSurplusDelta);
            TriggerEffect_GrantResources(nPlayer, resourceTo, nNeedDelta);
        }

    }

    #endregion Map Functions that can be used on both Primary RM, Support RM and template RM

    #endregion // Custom Code

    #region Internal RM Script Script Flags for use in internal scripts only

    /** Shortcut functions used in the Script to build triggers.

        Util Example:
            CreateTrigger("UtilSiteMarketBuyWood", false, true)
            CreateTrigger("UtilSiteMarketBuyWood", false, true, false, 2, false, false) */

    public int CreateTrigger(string name, bool isActive, bool runImmediately) {
        // Fills in the defaults: not looping, priority 2, no NOT, no OR.
        return CreateTrigger(name, isActive, runImmediately, false, 2, false, false);
    }

    /// <summary>
    /// Same defaults as the three-argument form, except that looping is chosen by the caller.
    /// </summary>
    public int CreateTrigger(string name, bool isActive, bool runImmediately, bool isLooping) {
        return CreateTrigger(name, isActive, runImmediately, isLooping, 2, false, false);
    }

    /// <summary>
    /// Same defaults as the four-argument form, except that the priority is chosen by the caller.
    /// </summary>
    public int CreateTrigger(string name, bool isActive, bool runImmediately, bool isLooping, int priority) {
        return CreateTrigger(name, isActive, runImmediately, isLooping, priority, false, false);
    }

    /// <summary>
    /// Same as the five-argument form with NOT chosen by the caller; OR stays false.
    /// </summary>
    public int CreateTrigger(string name, bool isActive, bool runImmediately, bool isLooping, int priority, bool isNot) {
        return CreateTrigger(name, isActive, runImmediately, isLooping, priority, isNot, false);
    }

    /// <summary>
    /// The Set* calls pass no trigger id and follow CreateTrigger(name) directly, so they configure
    /// the trigger just created. Every condition or effect helper called afterwards attaches to
    /// that same trigger until the next CreateTrigger.
    /// </summary>
    public int CreateTrigger(string name, bool isActive, bool runImmediately, bool isLooping, int priority, bool isNot, bool isOr) {
        int trigID = CreateTrigger(name);
        SetTriggerActive(isActive);
        SetTriggerRunImmediately(runImmediately);
        SetTriggerLoop(isLooping);
        SetTriggerPriority(priority);
        SetTriggerNot(isNot);
        SetTriggerOr(isOr);

        // In an OR trigger an Always condition would satisfy the OR by itself and fire the trigger
        // at once, making every real condition pointless. AND triggers keep Always, since it
        // doesn't change an AND.
        if (isOr == true) {
            // Remove "Always()" when a trigger is being set as an "OR" condition
            RemoveTriggerCondition("Always");
        }
        return trigID;
    }

    /// NO PARAMETERS
    public void TriggerCondition_Always() {
        // Re-adds the Always condition, for example to an OR trigger from which CreateTrigger
        // removed it.
        AddTriggerCondition("Always");
    }

    /// Parameters for Timer ms
    public void TriggerCondition_TimerMs(float timeInMilliseconds) {
        // Adds a timer condition that takes its time as "Param1" in milliseconds, unlike
        // TriggerCondition_Timer, to which the time restriction passes seconds.
        AddTriggerCondition("Timer ms");
        SetTriggerConditionParamFloat("Param1", timeInMilliseconds, false);
    }

    /// Parameters for Distance to Unit
    public void TriggerCondition_DistanceToUnit(int srcUnitID, int dstUnitID, string strOp, float dist) {
        // Compares the distance between two units with strOp (for example ">" or "<", as used
        // elsewhere in this class) against dist.
        AddTriggerCondition("Distance to Unit");
        SetTriggerConditionParamUnit("SrcObject", srcUnitID, false);
        SetTriggerConditionParamUnit("DstObject", dstUnitID, false);
        SetTriggerConditionParam("Op", strOp, false);
        SetTriggerConditionParamFloat("Dist", dist, false);
    }

    public void TriggerCondition_DistanceToPoint() {
    }

    /// Parameters for IsAlive
    public void TriggerCondition_IsAlive(int unitID) {
        // Adds an "Is Alive" condition on one unit, given by its id.
        AddTriggerCondition("Is Alive");
        SetTriggerConditionParamUnit("SrcObject", unitID, false);
    }

    /// Parameters for IsDead
    public void TriggerCondition_IsDead(int unitID) {
        // Adds an "Is Dead" condition on one unit, given by its id.
        AddTriggerCondition("Is Dead");
        SetTriggerConditionParamUnit("SrcObject", unitID, false);
    }

    public void TriggerCondition_VisibleToPlayer() {
    }

    public void TriggerCondition_UnitsInLOS() {
    }

    public void TriggerCondition_TechAvailable() {
    }

    public void TriggerCondition_TechResearching() {
    }

    /// Parameters for Tech Status Equals
    public void TriggerCondition_TechStatusEquals(int playerID, int techID, int status) {
        // The status is compared as a plain integer. The restriction builders above pass
        // m_TechStatusActive (2) for age techs and for tech 1183.
        AddTriggerCondition("Tech Status Equals");
        SetTriggerConditionParamInt("PlayerID", playerID, false);
        SetTriggerConditionParamInt("TechID", techID, false);
        SetTriggerConditionParamInt("Status", status, false);
    }

    /// Parameters for Percent Complete
    public void TriggerCondition_PercentComplete(int unitID, string strOp, int percent) {
        // Compares a unit's completion percentage with strOp against an integer percent.
        AddTriggerCondition("Percent Complete");
        SetTriggerConditionParamUnit("SrcObject", unitID, false);
        SetTriggerConditionParam("Op", strOp, false);
        SetTriggerConditionParamInt("Percent", percent, false);
    }

    /// Parameters for Percent Damaged
    public void TriggerCondition_PercentDamaged(int unitID, string strOp, int percent) {
        // Compares a unit's damage percentage with strOp against an integer percent.
        AddTriggerCondition("Percent Damaged");
        SetTriggerConditionParamUnit("SrcObject", unitID, false);
        SetTriggerConditionParam("Op", strOp, false);
        SetTriggerConditionParamInt("Percent", percent, false);
    }

    public void TriggerCondition_AllUnitsDead() {
    }

    public void TriggerCondition_AllBuildingsDead() {
    }

    public void TriggerCondition_AllUnitsAndBuildingsDead() {
    }

    public void TriggerCondition_BuildingIsOnCursor() {
    }

    public void TriggerCondition_PlayerCurrentXp() {
    }

    public void TriggerCondition_PlayerControlsSocket() {
    }

    public void TriggerCondition_PlayerIsVisitingHomeCityOfPlayer() {
    }

    public void TriggerCondition_PlayerIsSelectingHomeCityBuilding() {
    }

    public void TriggerCondition_PlayerHasSentAHomeCityShipment() {
    }

    public void TriggerCondition_PlayerSendsAHomeCityShipment() {
    }

    /// Parameters for Object Worked
    public void TriggerCondition_ObjectWorked(int unitID) {
        // Adds an "Object Worked" condition on one unit, passed as the "Object" parameter.
        AddTriggerCondition("Object Worked");
        SetTriggerConditionParamUnit("Object", unitID, false);
    }

    public void TriggerCondition_PlayerDefeated() {
    }

    public void TriggerCondition_UnitsGarrisoned() {
    }

    /// Parameters for Unit Selected
    public void TriggerCondition_UnitsSelected(int unitID) {
        // Checks whether one specific unit, given by id, is selected.
        AddTriggerCondition("Unit Selected");
        SetTriggerConditionParamUnit("SrcObject", unitID, false);
    }

    /// Parameters for Unit Type Selected
    public void TriggerCondition_UnitTypeSelected(string protoName) {
        // Checks selection by prototype name instead of by unit id.
        AddTriggerCondition("Unit Type Selected");
        SetTriggerConditionParam("ProtoUnit", protoName, false);
    }

    /// Parameters for Diplomacy Change
    public void TriggerCondition_DiplomacyChange(int player1ID, string strStatus, int player2ID) {
        // The status string is placed between the two player ids, in the same order as the
        // arguments.
        AddTriggerCondition("Diplomacy Change");
        SetTriggerConditionParamInt("Player1", player1ID, false);
        SetTriggerConditionParam("Status", strStatus, false);
        SetTriggerConditionParamInt("Player2", player2ID, false);
    }

    /// Parameters for Unit Owned
    public void TriggerCondition_UnitsOwned(int playerID, int unitID) {
        // Checks that the unit with id unitID belongs to playerID.
        AddTriggerCondition("Units Owned");
        SetTriggerConditionParamInt("Player", playerID, false);
        SetTriggerConditionParamUnit("SrcObject", unitID, false);
    }

    /// Parameters for Unit NOT Owned
    public void TriggerCondition_UnitsNotOwned(int playerID, int unitID) {
        // The opposite check: the unit with id unitID does not belong to playerID.
        AddTriggerCondition("Units Not Owned");
        SetTriggerConditionParamInt("Player", playerID, false);
        SetTriggerConditionParamUnit("SrcObject", unitID, false);
    }

    public void TriggerCondition_AbortCinematic() {
    }

    public void TriggerCondition_DifficultyLevel() {
    }

    public void TriggerCondition_GadgetVisible() {
    }

    public void TriggerCondition_ArmyVisibleToPlayer() {
    }

    public void TriggerCondition_ChatContains() {
    }

    public void TriggerCondition_StatValue() {
    }

    public void TriggerCondition_UnitIsGarrisonedIn() {
    }

    public void TriggerCondition_PlayerVPCount() {
    }

    /// Parameters for Quest Var Compare
    public void TriggerCondition_QuestVarCompare(string qv1, string op, string qv2) {
        // Compares two quest variables, named qv1 and qv2, with op, instead of comparing one
        // variable against a number.
        AddTriggerCondition("Quest Var Compare");
        SetTriggerConditionParam("QuestVar", qv1, false);
        SetTriggerConditionParam("Op", op, false);
        SetTriggerConditionParam("QuestVar2", qv2, false);
    }

    public void TriggerCondition_IsMovieDonePlaying() {
    }

    /// Parameters for Army Distance to Unit
    public void TriggerCondition_ArmyDistanceToUnit(int armyPlayerID, int armyID, int dstUnitID, string strOp, float dist) {
        // The source army is given by its owning player and army id together, and the distance to
        // dstUnitID is compared with strOp against dist.
        AddTriggerCondition("Army Distance to Unit");
        SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
        SetTriggerConditionParamUnit("DstObject", dstUnitID, false);
        SetTriggerConditionParam("Op", strOp, false);
        SetTriggerConditionParamFloat("Dist", dist, false);
    }

    ///Parameters for Army Owned
    public void TriggerCondition_ArmyOwned(int armyPlayerID, int armyID, int ownedPlayerID) {
        // ownedPlayerID fills the "Player" parameter, while armyPlayerID and armyID only identify
        // the army. The army's original owner and the player being checked can therefore differ.
        AddTriggerCondition("Army Owned");
        SetTriggerConditionParamInt("Player", ownedPlayerID, false);
        SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
    }

    #endregion
}
