/*
 * Main loads a base scenario, reads the repeatable and flip-mode variables, fixes starting
 * positions, then hands each setup stage to UtilsNC_ and UtilsCH_ helpers in a set order: map,
 * starting units, players, training camp, node buildings, resource and victory nodes,
 * victory-point triggers, AI, objectives and armies. Whether player 3 is human decides an extra
 * start, a city and a larger army setting. Flip mode changes node arguments, adds defenders and
 * enemy hero upgrades, and swaps protips. The fields are tables, counters and node-capture
 * settings shared across this partial class.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap {

    private Class playerGroupingClass = new Class("player Grouping");

    /// <summary>
    /// Kept as the raw braced token; nothing in Main reads or resolves it.
    /// </summary>
    string m_PopupTextResourceBonus = "{61954}";

    /// <summary>
    /// Two separate counters that both start at 1001, so the CT and CH index sequences advance
    /// independently of each other.
    /// </summary>
    int m_CurrentCTTriggerIndex = 1001;
    int m_CurrentCHTriggerIndex = 1001;

    /// <summary>
    /// The active status is 2 and the obtainable status is 1, so a check for the higher value picks
    /// out active techs.
    /// </summary>
    int m_TechStatusActive = 2;
    int m_TechStatusObtainable = 1;

    /// <summary>
    /// Holds eight entries, one for each of the eight rows of the age tables below, so the same row
    /// index reads both.
    /// </summary>
    int[] m_TechData_Start = new int[] { 74, 113, 780, 833, 1916, 1420, 1576, 2364 };
    /// <summary>
    /// Eight rows by three columns, with one row per start entry above; row 1 is the same here and
    /// in the champion table.
    /// </summary>
    int[,] m_TechData_Age = new int[8, 3] {{ 0, 1, 2 },
                                           { 110, 111, 112 },
                                           { 773, 774, 775 },
                                           { 830, 831, 832 },
                                           { 1917, 1918, 1919 },
                                           { 1483, 1418, 1419 },
                                           { 1573, 1574, 1575 },
                                           { 2365, 2366, 2367 } };
    /// <summary>
    /// Column 0 matches the plain age table in rows 0, 1, 4, 5 and 7; the other columns differ from
    /// it.
    /// </summary>
    int[,] m_TechData_ChampionAge = new int[8, 3] {{ 0, 1498, 1179 },
                                                   { 110, 111, 112 },
                                                   { 1777, 1499, 1181 },
                                                   { 1757, 1500, 1180 },
                                                   { 1917, 1992, 1993 },
                                                   { 1483, 1501, 1505 },
                                                   { 1744, 1646, 1648 },
                                                   { 2365, 2467, 2468 } };
    /// <summary>
    /// -1 marks an empty slot. Only row 1, which is filled, and row 5, whose first slot is filled,
    /// hold real values.
    /// </summary>
    int[,] m_TechData_DummyAge = new int[8, 3] {{ -1, -1, -1 },
                                                {442, 443, 444},
                                                { -1, -1, -1 },
                                                { -1, -1, -1 },
                                                { -1, -1, -1 },
                                                { 1484, -1, -1 },
                                                { -1, -1, -1 },
                                                { -1, -1, -1 } };

    /// <summary>
    /// Starts at 1001, the same base as the CT and CH counters, but it is kept separately from
    /// them.
    /// </summary>
    private int _gtCurrentTrackingIndex = 1001;
    private readonly int _gtLevelsPerTier = 5;
    private readonly int _gtMaxPlayerLevel = 40;
    /// <summary>
    /// Each nugget array holds five values, one for each index. Hit points rise from 150 at index 0
    /// to 700 at index 4.
    /// </summary>
    private readonly float[] _gtNuggetHp = new float[] { 150.0f, 180.0f, 225.0f, 450.0f, 700.0f };
    /// <summary>
    /// Melee and ranged values are equal from index 2 upward and differ only at indexes 0 and 1
    /// (0.18 against 0.15).
    /// </summary>
    private readonly float[] _gtNuggetMeleeDps = new float[] { 0.18f, 0.18f, 0.27f, 0.55f, 0.70f };
    private readonly float[] _gtNuggetRangedDps = new float[] { 0.15f, 0.15f, 0.27f, 0.55f, 0.70f };
    private readonly string _gtPlayerTier = "GT_PlayerTier";
    private readonly int _gtStartingPlayerLevel = 20;
    
    /// <summary>
    /// Public and created empty, so other parts of the class fill these before they read them.
    /// </summary>
    public Class mClassVillages = new Class("Class Villages");
    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

    #region Global Variables
    /// <summary>
    /// Shared node-capture settings, passed to no call in Main.
    /// </summary>
    int resourceNodeGoldTrickle = 5;
    int nodeCaptureTime = 5;
    int nodeNeutralTime = 3;
    int nodeCaptureSize = 16;
    /// <summary>
    /// The building-ID lists start empty and are not filled by Main itself.
    /// </summary>
    public System.Collections.Generic.List<int> victoryNodeBuildingIDs = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> resourceNodeBuildingIDs = new System.Collections.Generic.List<int>();
    /// <summary>
    /// -1 serves as the starting value for both this field and the quest ID below.
    /// </summary>
    int nodeCaptureIDToIgnore = -1;

    /// <summary>
    /// Same length as the evil list (eleven IDs), and the final ID 2526 appears in both lists.
    /// </summary>
    System.Collections.Generic.List<int> nodeCaptureGoodTechs = new System.Collections.Generic.List<int>{
                                                                                                           1665, //asianscout
                                                                                                           1644, //europeanscout
                                                                                                           1645, //europeanscout
                                                                                                           1666, //northernscout
                                                                                                           1653, //asianpikeman
                                                                                                           1654, //europeanpikemen
                                                                                                           1655, //northernpikeman
                                                                                                           1656, //asianswordsman
                                                                                                           1657, //europeanswordsman
                                                                                                           1658, //northernswordsman
                                                                                                           2526  //ninja V and V                                                                                                          
                                                                                                         };

    System.Collections.Generic.List<int> nodeCaptureEvilTechs = new System.Collections.Generic.List<int>{
                                                                                                           1667, //asianscout
                                                                                                           1651, //europeanscout
                                                                                                           1652, //europeanscout
                                                                                                           1668, //northernscout
                                                                                                           1659, //asianpikeman
                                                                                                           1660, //europeanpikemen
                                                                                                           1661, //northernpikeman
                                                                                                           1662, //asianswordsman
                                                                                                           1663, //europeanswordsman
                                                                                                           1664, //northernswordsman
                                                                                                           2526  //ninja V and V                                                                                                          
                                                                                                         };
    /// <summary>
    /// Starts at -1, with an empty location string beside it.
    /// </summary>
    int nodeCaptureCurrentQuestID = -1;
    string currentNodeLoc = "";
    #endregion

    public override void Main () {

        // Starts with an empty status text.
        SetStatusText("", 0.01f);

        // Runs before the scenario is loaded, so it comes ahead of everything that follows in
        // Main.
        UtilsNC_SetUpAddObjectReplacements();

        InitializeFromScenario("B04\\B04_Arc4_Mode4A_Sparta");

        // Both flags fall back to false when the variable is not set, which gives the non-flip,
        // non-repeatable setup.
        bool isRepeatable = VariableGet("isRepeatable", false);
        bool isFlipMode = VariableGet("isFlipMode", false);

        // determine starting locations and initialize teams and colors
        List<Vector<float>> playerMPs = new List<Vector<float>>();
        // Both lists are index-aligned by player start: index 0 is northwest, index 1 is east, and
        // index 2 is the optional back start.
        List<Vector<float>> playerTCs = new List<Vector<float>>();

        // Every coordinate in Main goes through the meter-to-fraction conversion before use,
        // except the raw integer and vector values passed further down.
        playerMPs.Add(new Vector<float>() { X = XMetersToFraction(213.0f), Z = ZMetersToFraction(70f) });                  // northwest mp
        playerMPs.Add(new Vector<float>() { X = XMetersToFraction(94.0f), Z = ZMetersToFraction(252f) });                  // east mp

        playerTCs.Add(new Vector<float>() { X = XMetersToFraction(202.0f), Z = ZMetersToFraction(60f) });                  // northwest tc
        playerTCs.Add(new Vector<float>() { X = XMetersToFraction(75.0f), Z = ZMetersToFraction(254f) });                  // east tc

        // initialize map
        UtilsNC_Initialize(isFlipMode, playerMPs[0].X, playerMPs[0].Z);

        // Map initialization above receives only the first meeting point and runs before this
        // check. Only later steps see the optional third start. The result is reused for the city,
        // player setup, the training camp, objectives and army size.
        bool humanPlayerBehind = IsPlayerHuman(3);

        // Adding both entries together keeps the two lists the same length. The call to place
        // starting units pairs each meeting point with its town center.
        if (humanPlayerBehind) {
            playerMPs.Add(new Vector<float>() { X = XMetersToFraction(238.0f), Z = ZMetersToFraction(48f) });               // back      mp
            playerTCs.Add(new Vector<float>() { X = XMetersToFraction(233.0f), Z = ZMetersToFraction(33f) });               // back      tc
        }

        // place starting units
        UtilsNC_PlaceStartingUnits(playerMPs, playerTCs, isFlipMode, isRepeatable);

        // place player 4's city
        if (humanPlayerBehind) {
            // A single factory item is placed at a 90-degree angle for player 3, but only when
            // that player is human.
            ObjectDef playerHardPoint = new ObjectDef("Coop TC");
            playerHardPoint.AddItem("NPC_CityDefenseFactory", 1, 0.0f);
            playerHardPoint.SetSpecificPlacementAngle(DegreesToRadians(90.0f));
            playerHardPoint.PlaceAtLoc(3, XMetersToFraction(249f), ZMetersToFraction(48f), 1);
        }

        // set up players
        UtilsNC_SetUpPlayers(humanPlayerBehind);

        // place training camp
        UtilsNC_SetUpTrainingCamp(isFlipMode, humanPlayerBehind);

        // set up node buildings
        UtilsNC_SetNodeBuildings("NPC_CityDefenseVictory", "NPC_CityDefenseResource", 30, 80);

        // Node positions are the same in both branches. Flip mode passes an extra trailing 2 to
        // three resource nodes and four victory nodes; SouthEast and East keep the same arguments
        // as before.
        if (!isFlipMode) { // 0 neutrals

            // place resource nodes (5)
            UtilsNC_PlaceResourceNode("SouthEastResource", XMetersToFraction(292), ZMetersToFraction(125), "UnitTypeScout1", 0.0f, true);
            // These calls rely on the helper's defaults. Only the SouthEast node passes 0.0f and
            // true.
            UtilsNC_PlaceResourceNode("NorthEastResource", XMetersToFraction(324), ZMetersToFraction(217), "UnitTypeScout1");
            UtilsNC_PlaceResourceNode("NorthWestResource", XMetersToFraction(254), ZMetersToFraction(296), "UnitTypeScout1");
            UtilsNC_PlaceResourceNode("SouthWestResource", XMetersToFraction(127), ZMetersToFraction(283), "UnitTypeScout1");
            UtilsNC_PlaceResourceNode("CenterResource", XMetersToFraction(199), ZMetersToFraction(232), "UnitTypeScout1");

            // place victory nodes (5)
            UtilsNC_PlaceVictoryNode("EastVictory", XMetersToFraction(247), ZMetersToFraction(146), "UnitTypeScout1");
            UtilsNC_PlaceVictoryNode("WestVictory", XMetersToFraction(180), ZMetersToFraction(283), "UnitTypeScout1");
            UtilsNC_PlaceVictoryNode("CenterVictory", XMetersToFraction(241), ZMetersToFraction(221), "UnitTypeScout1");
            UtilsNC_PlaceVictoryNode("NorthVictory", XMetersToFraction(307), ZMetersToFraction(259), "UnitTypeScout1");
            UtilsNC_PlaceVictoryNode("SouthVictory", XMetersToFraction(153), ZMetersToFraction(179), "UnitTypeScout1");

        } else { // 4 neutrals

            // place resource nodes 
            UtilsNC_PlaceResourceNode("SouthEastResource", XMetersToFraction(292), ZMetersToFraction(125), "UnitTypeScout1", 0.0f, true);
            // NorthEast gets an explicit 0.0f but no trailing 2, unlike the three resource nodes
            // after it.
            UtilsNC_PlaceResourceNode("NorthEastResource", XMetersToFraction(324), ZMetersToFraction(217), "UnitTypeScout1", 0.0f);
            UtilsNC_PlaceResourceNode("NorthWestResource", XMetersToFraction(254), ZMetersToFraction(296), "UnitTypeScout1", 0.0f, false, 2);
            UtilsNC_PlaceResourceNode("SouthWestResource", XMetersToFraction(127), ZMetersToFraction(283), "UnitTypeScout1", 0.0f, false, 2);
            UtilsNC_PlaceResourceNode("CenterResource", XMetersToFraction(199), ZMetersToFraction(232), "UnitTypeScout1", 0.0f, false, 2);

            // place victory nodes
            UtilsNC_PlaceVictoryNode("EastVictory", XMetersToFraction(247), ZMetersToFraction(146), "UnitTypeScout1");
            UtilsNC_PlaceVictoryNode("WestVictory", XMetersToFraction(180), ZMetersToFraction(283), "UnitTypeScout1", 0.0f, 2);
            UtilsNC_PlaceVictoryNode("CenterVictory", XMetersToFraction(241), ZMetersToFraction(221), "UnitTypeScout1", 0.0f, 2);
            UtilsNC_PlaceVictoryNode("NorthVictory", XMetersToFraction(307), ZMetersToFraction(259), "UnitTypeScout1", 0.0f, 2);
            UtilsNC_PlaceVictoryNode("SouthVictory", XMetersToFraction(153), ZMetersToFraction(179), "UnitTypeScout1", 0.0f, 2);
            
            // place some natives
            System.Collections.Generic.List<Vector<int>> chanceList = new List<Vector<int>>() {new Vector<int>() { X = 236, Z = 216 },
                                                                                               new Vector<int>() { X = 302, Z = 254 },
                                                                                               new Vector<int>() { X = 204, Z = 227 },
                                                                                               new Vector<int>() { X = 254, Z = 284 } };

            // The four points are raw integers, not converted with the meter-to-fraction calls.
            // Each lies close to a flipped node: 236,216 sits 5 m off CenterVictory's 241,221 on
            // both axes. The count passed is 3.
            UtilsCH_PlaceStartingDefendersAtNodes(chanceList, 3);
        }

        // set up victory point triggers
        UtilsNC_SetUpVictoryPointTriggers(new List<Vector<float>>() { new Vector<float>() {X = XMetersToFraction(190f), Z = ZMetersToFraction(15f)},
                                                                      new Vector<float>() {X = XMetersToFraction(23f), Z = ZMetersToFraction(166f)} });


        // set up ai trigger
        List<int> aiPersonalities = new List<int>() { 0, 0, 0, 1, 1, 1, 2, 2, 2 };
        // Nine personality values in three equal groups of 0, 1 and 2 go to the AI trigger
        // together with the flip flag.
        UtilsNC_CreateAIFuncTrigger(aiPersonalities, isFlipMode);

        // protip
        CreateTrigger("PRO_TIP", true, true);
        // The effect comes right after its CreateTrigger, as with every trigger in Main, so the
        // pair must stay together and in this order.
        TriggerEffect_ShowProtip("TIP_B04_CityDefense");
        // Objectives are set with the same flip and co-op flags as the rest of the setup, plus the
        // map label.
        UtilsNC_GlobalObjectives(isFlipMode, humanPlayerBehind, "SPARTA");

        // set up triggers for evil to gain hero ability upgrades over time
        if (isFlipMode) {
            // The enemy hero ability triggers are set up only in flip mode.
            UtilsCH_SetUpEnemyHeroAbilityTriggers();
        }

        // set up adaptive armies
        UtilsNC_SetUpAdaptiveArmySpawn(7, 4, 45.0f, (humanPlayerBehind ? 24 : 18), new Vector<float>() { X = 67.0f, Z = 257.0f }, isFlipMode);

        // set up point difference attacks
        UtilsNC_PointDifferenceAttack(6, 3, new Vector<float>() { X = 67.0f, Z = 257.0f });
        // Three point-difference attacks share the same raw target vector. In each call the second
        // value is half the first: 6 and 3, 12 and 6, 20 and 10.
        UtilsNC_PointDifferenceAttack(12, 6, new Vector<float>() { X = 67.0f, Z = 257.0f });
        UtilsNC_PointDifferenceAttack(20, 10, new Vector<float>() { X = 67.0f, Z = 257.0f });

        if (!isFlipMode) {
            // hero reminder protip
            CreateTrigger("_HERO_REMINDER_PROTIP", true, true);
            // The hero reminder, abilities reminder and respawn protips exist only outside flip
            // mode.
            TriggerEffect_ShowProtip("TIP_B04_Hero_Reminder_Good");

            // abilities reminder protip
            CreateTrigger("_HERO_ABILITIESREMINDER_PROTIP", true, true);
            TriggerEffect_ShowProtip("TIP_B04_Abilities_Reminder_Good");

            // hero respawn protip
            CreateTrigger("_HERO_RESPAWN_PROTIP", true, true);
            TriggerEffect_ShowProtip("TIP_B04_Hero_Respawn");
            // The effect sets the quest variable to 1 while the condition below requires it to be
            // below 1. Once the trigger has fired, it cannot pass again while the variable stays
            // at 1.
            TriggerEffect_QuestVarSet("HERO_RESPAWNING_ALREADY", 1);

            // One hero is expected per human player: 1 normally, or 2 when player 3 is also human.
            int expectedAmount = 1;

            if (humanPlayerBehind) {
                expectedAmount = 2;
            }

            // This compares the hero count across players 1 and 3 with the expected amount.
            // Example: with a co-op partner, expectedAmount is 2 and one hero counts as less than
            // 2, so the condition passes.
            TriggerCondition_PlayerUnitCountCoop(1, 3, "NPC_NorthernHero01", "<", expectedAmount);
            TriggerCondition_QuestVarCheck("HERO_RESPAWNING_ALREADY", "<", 1);
        } else {
            // hero reminder protip
            CreateTrigger("_EVIL_REMINDER_PROTIP", true, true);
            // Flip mode uses the evil reminder texts under a different hero trigger name. The
            // abilities trigger keeps the same name as in the other branch.
            TriggerEffect_ShowProtip("TIP_B04_Hero_Reminder_Evil");

            // abilities reminder protip
            CreateTrigger("_HERO_ABILITIESREMINDER_PROTIP", true, true);
            TriggerEffect_ShowProtip("TIP_B04_Abilities_Reminder_Evil");
        }

        // factory reminder protip
        CreateTrigger("_FACTORY_REMINDER_PROTIP", true, true);
        // Created in both modes, after the branch-specific protips.
        TriggerEffect_ShowProtip("TIP_B04_Factory_Reminder");

        // coop gameplay tips
        if (IsPlayerHuman(3)) {
            // Checks player 3 again directly; this is the same test that set humanPlayerBehind.
            CreateTrigger("_COOP_PROTIP", true, true);
            TriggerEffect_ShowProtip("TIP_B04_Coop_Gameplay");
        }
    }
}
