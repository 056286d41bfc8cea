/*
 * Builds two lookup tables for the map generator: landscape presets by name and animal pools by
 * region. InitializeTerrainPicker first adds one TerrainData per preset to terrainList. It then
 * builds one AnimalCollective for each of three regions and adds it to animalList under that
 * region. The tables are linked only by strings and enum values: each pool entry's ExcludeList
 * names terrainList keys, and each preset's RegionType equals the key of the pool it belongs to.
 * Both tables must exist before the call, which only adds entries and never clears or replaces
 * them.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Region tags. The same value is stored in a preset's RegionType and used as the animalList
    /// key for that region's pool. Which region a preset belongs to comes from the assignments
    /// below, not from its name: the Indian presets, Persian Rock and Meso Valley are tagged Egypt,
    /// while Persian Valley, the Roman presets and several others are tagged Greek.
    /// </summary>
    public enum TerrainPickerRegionType
    {
        Greek,
        Egypt,
        Celt,
        Persian
    };

    /// <summary>
    /// Adds 25 presets to terrainList, then the Greek, Egypt and Celt pools to animalList.
    /// Dictionary.Add throws ArgumentException when a key is already present. A second call on the
    /// same terrainList therefore stops at the first preset, and an exception partway through
    /// leaves every earlier Add in place.
    /// </summary>
    public void InitializeTerrainPicker()
    {
        // Shared by reference, not copied, by every preset that assigns it. Minoan Crete, Celtic
        // Alps, Northern Snow, Persian Valley and Northern Tundra each build their own list
        // inline, so changes to this list do not reach them.
        var standardSpartaLightsOnly = new List<string>() { "Morning", "Noon", "Afternoon", "Evening" };

        // First Greek-tagged preset. It uses pine in every tree slot, Seagull as bird and Cow as
        // herdable. Greek Isles and Greek Rocky below repeat its forest, cliff and tree settings.
        terrainList.Add("Greek Coast", new TerrainData()
        {
            BaseMix = "GreekCoast",
            ForestMix = "GreekCoastForestFloor",
            ForestType = "Greek Coast Forest",
            WaterType = "Greek Coast",
            CliffType = "Greek Coast",
            Standard01TreeType = "TreeGreekPine",
            Standard02TreeType = "TreeGreekPine",
            Standard2x2TreeType = "TreeGreekPine2x2",
            Alt2x2TreeType = "TreeGreekPine2x2",
            StragglerTreeType = "TreeGreekPine",
            GrassBladesType = "Env_GreekGrassBlades",
            ForestTerrainTexture = "Greek\\forestfloor11_df",
            FishType = "Resource_Fish",
            PredatorType = "Wolf",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Deer",
            DangerousType = "Cow",
            BirdType = "Env_Seagull",
            HerdableType = "Cow",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Greek
        });

        // Differs from Greek Coast in BaseMix, WaterType and DangerousType (Boar). Its forest
        // floor, trees and counts are the same.
        terrainList.Add("Greek Isles", new TerrainData()
        {
            BaseMix = "GreekIsles",
            ForestMix = "GreekCoastForestFloor",
            ForestType = "Greek Coast Forest",
            WaterType = "Greek Isles",
            CliffType = "Greek Coast",
            Standard01TreeType = "TreeGreekPine",
            Standard02TreeType = "TreeGreekPine",
            Standard2x2TreeType = "TreeGreekPine2x2",
            Alt2x2TreeType = "TreeGreekPine2x2",
            StragglerTreeType = "TreeGreekPine",
            GrassBladesType = "Env_GreekGrassBlades",
            ForestTerrainTexture = "Greek\\forestfloor11_df",
            FishType = "Resource_Fish",
            PredatorType = "Wolf",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Deer",
            DangerousType = "Boar",
            BirdType = "Env_Seagull",
            HerdableType = "Cow",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Greek
        });

        // Same as Greek Isles except for the GreekRocky ground mix and the Greek Coast water type.
        terrainList.Add("Greek Rocky", new TerrainData()
        {
            BaseMix = "GreekRocky",
            ForestMix = "GreekCoastForestFloor",
            ForestType = "Greek Coast Forest",
            WaterType = "Greek Coast",
            CliffType = "Greek Coast",
            Standard01TreeType = "TreeGreekPine",
            Standard02TreeType = "TreeGreekPine",
            Standard2x2TreeType = "TreeGreekPine2x2",
            Alt2x2TreeType = "TreeGreekPine2x2",
            StragglerTreeType = "TreeGreekPine",
            GrassBladesType = "Env_GreekGrassBlades",
            ForestTerrainTexture = "Greek\\forestfloor11_df",
            FishType = "Resource_Fish",
            PredatorType = "Wolf",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Deer",
            DangerousType = "Boar",
            BirdType = "Env_Seagull",
            HerdableType = "Cow",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Greek
        });

        // Swaps the pine set for TreeGreekOak in every slot, with its own forest mix, water, cliff
        // and floor texture. Its animal types and counts match Greek Coast.
        terrainList.Add("Greek Inland", new TerrainData()
        {
            BaseMix = "GreekInland",
            ForestMix = "GreekInlandForestFloor",
            ForestType = "Greek Inland Forest",
            WaterType = "Greek Inland",
            CliffType = "Greek Inland",
            Standard01TreeType = "TreeGreekOak",
            Standard02TreeType = "TreeGreekOak",
            Standard2x2TreeType = "TreeGreekOak2x2",
            Alt2x2TreeType = "TreeGreekOak2x2",
            StragglerTreeType = "TreeGreekOak",
            GrassBladesType = "Env_GreekGrassBlades",
            ForestTerrainTexture = "Greek\\forestfloor21_df",
            FishType = "Resource_Fish",
            PredatorType = "Wolf",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Deer",
            DangerousType = "Cow",
            BirdType = "Env_Seagull",
            HerdableType = "Cow",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Greek
        });

        // Mixes two tree sets: Standard02TreeType is TreeEgyptianPalm, and every other slot is
        // TreeMinoanOlive or its 2x2 form. It also gets its own five-entry lighting list that adds
        // MinoanMorning, separate from the shared list.
        terrainList.Add("Minoan Crete", new TerrainData()
        {
            BaseMix = "MinoanCrete",
            ForestMix = "MinoanCreteForestFloor",
            ForestType = "Minoan Crete Forest",
            WaterType = "Minoan Crete",
            CliffType = "Minoan Crete",
            Standard01TreeType = "TreeMinoanOlive",
            Standard02TreeType = "TreeEgyptianPalm",
            Standard2x2TreeType = "TreeMinoanOlive2x2",
            Alt2x2TreeType = "TreeMinoanOlive2x2",
            StragglerTreeType = "TreeMinoanOlive",
            GrassBladesType = "Env_EgyptGrassBlades",
            ForestTerrainTexture = "Minoan\\forestfloor51_df",
            FishType = "Resource_Fish",
            PredatorType = "Wolf",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Deer",
            DangerousType = "Cow",
            BirdType = "Env_Seagull",
            HerdableType = "Cow",
            LightingSets = new List<string>() { "Morning", "MinoanMorning", "Afternoon", "Noon", "Evening" },
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Greek
        });

        // First Egypt-tagged preset. Like every preset whose predator is Lion, it sets
        // SuggestedPredatorNum to 1. It also lowers the dangerous count to 1 for Elephant.
        terrainList.Add("Egyptian Sand", new TerrainData()
        {
            BaseMix = "EgyptianSand",
            ForestMix = "EgyptianPalmForestFloor",
            ForestType = "Egyptian Palm Forest",
            WaterType = "Egyptian Oasis",
            CliffType = "Egyptian Desert",
            Standard01TreeType = "TreeEgyptianPalm",
            Standard02TreeType = "TreeEgyptianSycamore",
            Standard2x2TreeType = "TreeEgyptianPalm2x2",
            Alt2x2TreeType = "TreeEgyptianSycamore2x2",
            StragglerTreeType = "TreeEgyptianPalm",
            GrassBladesType = "Env_EgyptGrassBlades",
            ForestTerrainTexture = "Egyptian\\forestfloor01_df",
            FishType = "Resource_Fish",
            PredatorType = "Lion",
            SuggestedPredatorNum = 1,
            SuggestedDangerousNum = 1,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Gazelle",
            DangerousType = "Elephant",
            BirdType = "Env_Seagull",
            HerdableType = "Goat",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Egypt
        });

        // Differs from Egyptian Sand in its marsh ground mix, Nile water and a Crocodile predator
        // with a count of 2.
        terrainList.Add("Egyptian Marsh", new TerrainData()
        {
            BaseMix = "EgyptianMarsh",
            ForestMix = "EgyptianPalmForestFloor",
            ForestType = "Egyptian Palm Forest",
            WaterType = "Egyptian Nile",
            CliffType = "Egyptian Desert",
            Standard01TreeType = "TreeEgyptianPalm",
            Standard02TreeType = "TreeEgyptianSycamore",
            Standard2x2TreeType = "TreeEgyptianPalm2x2",
            Alt2x2TreeType = "TreeEgyptianSycamore2x2",
            StragglerTreeType = "TreeEgyptianPalm",
            GrassBladesType = "Env_EgyptGrassBlades",
            ForestTerrainTexture = "Egyptian\\forestfloor01_df",
            FishType = "Resource_Fish",
            PredatorType = "Crocodile",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 1,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Gazelle",
            DangerousType = "Elephant",
            BirdType = "Env_Seagull",
            HerdableType = "Goat",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Egypt
        });

        // Tagged Egypt. Tracing the Egypt pool's exclude lists, the entries that do not name
        // Indian Marsh are Lion, CrocodileMarsh and Tiger among predators, ElephantAsian among
        // dangerous animals, Goat, and Gazelle and Camel among huntables.
        terrainList.Add("Indian Marsh", new TerrainData()
        {
            BaseMix = "IndianMarsh",
            ForestMix = "IndianMarshForestFloor",
            ForestType = "Indian Palm Forest",
            WaterType = "Indian Marsh",
            CliffType = "Indian Marsh",
            Standard01TreeType = "TreeIndianPalm",
            Standard02TreeType = "TreeIndianBamboo",
            Standard2x2TreeType = "TreeIndianPalm2x2",
            Alt2x2TreeType = "TreeIndianBamboo2x2",
            StragglerTreeType = "TreeIndianPalm",
            GrassBladesType = "Env_EgyptGrassBlades",
            ForestTerrainTexture = "Indian\\forestfloor01_df",
            FishType = "Resource_Fish",
            PredatorType = "CrocodileMarsh",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Gazelle",
            DangerousType = "ElephantAsian",
            BirdType = "Env_Seagull",
            HerdableType = "CowIndian",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Egypt
        });

        // Teak in every tree slot. It shares Indian Marsh's Egypt pool results, since each Egypt
        // exclude list names the two Indian presets together or not at all.
        terrainList.Add("Indian Rocky", new TerrainData()
        {
            BaseMix = "IndianRocky",
            ForestMix = "IndianRockyForestFloor",
            ForestType = "Indian Teak Forest",
            WaterType = "Indian Rocky",
            CliffType = "Indian Rocky",
            Standard01TreeType = "TreeIndianTeak",
            Standard02TreeType = "TreeIndianTeak",
            Standard2x2TreeType = "TreeIndianTeak2x2",
            Alt2x2TreeType = "TreeIndianTeak2x2",
            StragglerTreeType = "TreeIndianTeak",
            GrassBladesType = "Env_EgyptGrassBlades",
            ForestTerrainTexture = "Indian\\forestfloor02_df",
            FishType = "Resource_Fish",
            PredatorType = "Tiger",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Deer",
            DangerousType = "ElephantAsian",
            BirdType = "Env_Seagull",
            HerdableType = "CowIndian",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Egypt
        });

        // Sycamore in every tree slot and the Nile water. It matches Egyptian Sand's ground-level
        // forest mix but uses its own forest type name.
        terrainList.Add("Egyptian Rock", new TerrainData()
        {
            BaseMix = "EgyptianRock",
            ForestMix = "EgyptianPalmForestFloor",
            ForestType = "Egyptian Sycamore Forest",
            WaterType = "Egyptian Nile",
            CliffType = "Egyptian Desert",
            Standard01TreeType = "TreeEgyptianSycamore",
            Standard02TreeType = "TreeEgyptianSycamore",
            Standard2x2TreeType = "TreeEgyptianSycamore2x2",
            Alt2x2TreeType = "TreeEgyptianSycamore2x2",
            StragglerTreeType = "TreeEgyptianSycamore",
            GrassBladesType = "Env_EgyptGrassBlades",
            ForestTerrainTexture = "Egyptian\\forestfloor01_df",
            FishType = "Resource_Fish",
            PredatorType = "Lion",
            SuggestedPredatorNum = 1,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Gazelle",
            DangerousType = "Goat",
            BirdType = "Env_Seagull",
            HerdableType = "Goat",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Egypt
        });

        // First Celt-tagged preset. Tracing the Celt pool, the predators that do not name it are
        // Bear, Wolf, WolfBrown and WolfBlack; the only herdable left is Sheep, and the only
        // huntable left is DeerCelt.
        terrainList.Add("Celtic Valley", new TerrainData()
        {
            BaseMix = "CelticValley",
            ForestMix = "CelticValleyForestFloor",
            ForestType = "Celtic Valley Forest",
            WaterType = "Celtic Valley",
            CliffType = "Celtic Valley",
            Standard01TreeType = "TreeCeltMaple",
            Standard02TreeType = "TreeCeltPine",
            Standard2x2TreeType = "TreeCeltMaple2x2",
            Alt2x2TreeType = "TreeCeltPine2x2",
            StragglerTreeType = "TreeCeltMaple",
            GrassBladesType = "Env_CeltGrassAlps",
            ForestTerrainTexture = "Celt\\ForestFloor44_df",
            FishType = "Resource_Fish",
            PredatorType = "Wolf",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "DeerCelt",
            DangerousType = "BoarAlpine",
            BirdType = "Env_Raven",
            HerdableType = "Sheep",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Celt
        });

        // Maple in every tree slot and Owl as bird. In the Celt pool it is one of only two presets
        // that SheepBrown's exclude list does not name; the other is Celtic Autumn.
        terrainList.Add("Celtic Shore", new TerrainData()
        {
            BaseMix = "CelticShore",
            ForestMix = "CelticShoreForestFloor",
            ForestType = "Celtic Shore Forest",
            WaterType = "Celtic Shore",
            CliffType = "Celtic Shore",
            Standard01TreeType = "TreeCeltMaple",
            Standard02TreeType = "TreeCeltMaple",
            Standard2x2TreeType = "TreeCeltMaple2x2",
            Alt2x2TreeType = "TreeCeltMaple2x2",
            StragglerTreeType = "TreeCeltMaple",
            GrassBladesType = "Env_CeltGrassAlps",
            ForestTerrainTexture = "Celt\\ForestFloor47_df",
            FishType = "Resource_Fish",
            PredatorType = "Wolf",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "DeerCelt",
            DangerousType = "BoarAlpine",
            BirdType = "Env_Owl",
            HerdableType = "Sheep",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Celt
        });

        // Builds its own four-entry lighting list. Northern Snow and Northern Tundra build lists
        // with equal contents, but each is a separate instance, so changing one leaves the other
        // two as they are.
        terrainList.Add("Celtic Alps", new TerrainData()
        {
            BaseMix = "CelticAlps",
            ForestMix = "CeltAlpForestFloor",
            ForestType = "Celtic Alps Forest",
            WaterType = "Alps Lake",
            CliffType = "Celtic Alps",
            Standard01TreeType = "TreeCeltAlpPine",
            Standard02TreeType = "TreeCeltBare",
            Standard2x2TreeType = "TreeCeltAlpPine2x2",
            Alt2x2TreeType = "TreeCeltBare2x2",
            StragglerTreeType = "TreeCeltBare",
            GrassBladesType = "Env_CeltGrassAlps",
            ForestTerrainTexture = "Celt\\NorthernSnow_Snow5_df",
            FishType = "Resource_Fish",
            PredatorType = "WolfAlpine",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 1,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "DeerAlpine",
            DangerousType = "BoarAlpine",
            BirdType = "Env_Raven",
            HerdableType = "Sheep",
            LightingSets = new List<string>() { "CeltAlps_BrightAfternoon", "CeltAlps_CloudyAfternoon", "CeltAlps_Sunset", "Evening" },
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Celt
        });
        // Tagged Egypt, so it falls under the Egypt pool. That pool's Camel entry names this
        // preset and Meso Valley, and its Crocodile and Rhino entries do not name it.
        terrainList.Add("Persian Rock", new TerrainData()
        {
            BaseMix = "PersianRock",
            ForestMix = "PersianRockForestFloor",
            ForestType = "Persian Rock Forest",
            WaterType = "Persian Lake",
            CliffType = "Persian Rock",
            Standard01TreeType = "TreeEgyptianSycamore",
            Standard02TreeType = "TreeEgyptianSycamore",
            Standard2x2TreeType = "TreeEgyptianSycamore2x2",
            Alt2x2TreeType = "TreeEgyptianSycamore2x2",
            StragglerTreeType = "TreeEgyptianSycamore",
            GrassBladesType = "Env_EgyptGrassBlades",
            ForestTerrainTexture = "Persian\\PersianRock_ForestFloor_df",
            FishType = "Resource_Fish",
            PredatorType = "Lion",
            SuggestedPredatorNum = 1,
            SuggestedDangerousNum = 3,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Gazelle",
            DangerousType = "Goat",
            BirdType = "Env_Falcon",
            HerdableType = "Goat",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Egypt
        });
        // Rhino as predator with count 1 and Hippopotamus as dangerous animal. Both match Egypt
        // pool entries whose exclude lists name only the two Indian presets, so those entries do
        // not name this preset.
        terrainList.Add("Meso Valley", new TerrainData()
        {
            BaseMix = "MesoValley",
            ForestMix = "MesoValleyForestFloor",
            ForestType = "Meso Valley Forest",
            WaterType = "Meso Valley",
            CliffType = "Meso Valley",
            Standard01TreeType = "TreeBirch",
            Standard02TreeType = "TreeUlmaceae",
            Standard2x2TreeType = "TreeBirch2x2",
            Alt2x2TreeType = "TreeUlmaceae2x2",
            StragglerTreeType = "TreeUlmaceae",
            GrassBladesType = "Env_EgyptGrassBlades",
            ForestTerrainTexture = "Persian\\MesoValley_ForestFloor_df",
            FishType = "Resource_Fish",
            PredatorType = "Rhino",
            SuggestedPredatorNum = 1,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Gazelle",
            DangerousType = "Hippopotamus",
            BirdType = "Env_Falcon",
            HerdableType = "Goat",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Egypt
        });
        // Tagged Greek and marked false for player-versus-player use. In the Greek pool, none of
        // the exclude lists names it.
        terrainList.Add("CT_INVian Country", new TerrainData()
        {
            BaseMix = "CT_INVianCountry",
            ForestMix = "CT_INVianCountryForestFloor",
            ForestType = "CT_INV CT_INVia Forest",
            WaterType = "CT_INVy Lake",
            CliffType = "CT_INVy Cliff",
            Standard01TreeType = "TreeCypress",
            Standard02TreeType = "TreeStonePine",
            Standard2x2TreeType = "TreeCypress2x2",
            Alt2x2TreeType = "TreeStonePine2x2",
            StragglerTreeType = "TreeCypress",
            GrassBladesType = "Env_GreekGrassBlades",
            ForestTerrainTexture = "CT_INV\\ForestFloor1_df",
            FishType = "Resource_Fish",
            PredatorType = "Wolf",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Deer",
            DangerousType = "Boar",
            BirdType = "Env_Seagull",
            HerdableType = "Cow",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = false,
            RegionType = TerrainPickerRegionType.Greek
        });
        // Celt-tagged and marked false for player-versus-player use. The Celt pool leaves it
        // WolfAlpine, BearPolar and Lynx as predators, Sheep as herdable and DeerCelt as huntable.
        terrainList.Add("Northern Snow", new TerrainData()
        {
            BaseMix = "NorthernSnow",
            ForestMix = "NorthernSnowForestFloor",
            ForestType = "Northern Snow Forest",
            WaterType = "Northern Snow",
            CliffType = "Northern Snow",
            Standard01TreeType = "TreeSnowPine",
            Standard02TreeType = "TreeSnowPine",
            Standard2x2TreeType = "TreeSnowPine2x2",
            Alt2x2TreeType = "TreeSnowPine2x2",
            StragglerTreeType = "TreeSnowPine",
            GrassBladesType = "Env_CeltGrassAlps",
            ForestTerrainTexture = "Celt\\NorthernSnow_Snow4_df",
            FishType = "Resource_Fish",
            PredatorType = "WolfAlpine",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 1,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "DeerAlpine",
            DangerousType = "BoarAlpine",
            BirdType = "Env_Raven",
            HerdableType = "Sheep",
            LightingSets = new List<string>() { "CeltAlps_BrightAfternoon", "CeltAlps_CloudyAfternoon", "CeltAlps_Sunset", "Evening" },
            AllowedInPvP = false,
            RegionType = TerrainPickerRegionType.Celt
        });
        // Draws on several sets: Jungle01 ground and floor texture, Greek Inland forest, Celtic
        // Valley water and cliff, and oak and Ulmaceae trees, yet it is tagged Greek. The Greek
        // pool's Pig entry names it.
        terrainList.Add("Marshlands Marsh", new TerrainData()
        {
            BaseMix = "Jungle01_ForestFloor",
            ForestMix = "Jungle01ForestFloor",
            ForestType = "Greek Inland Forest",
            WaterType = "Celtic Valley",
            CliffType = "Celtic Valley",
            Standard01TreeType = "TreeGreekOak",
            Standard02TreeType = "TreeUlmaceae",
            Standard2x2TreeType = "TreeGreekOak2x2",
            Alt2x2TreeType = "TreeUlmaceae2x2",
            StragglerTreeType = "TreeGreekOak",
            GrassBladesType = "Env_CeltGrassAlps",
            ForestTerrainTexture = "Jungle01\\j01_grass01_df",
            FishType = "Resource_Fish",
            PredatorType = "Crocodile",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 3,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Gazelle",
            DangerousType = "Boar",
            BirdType = "Env_Seagull",
            HerdableType = "Sheep",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = false,
            RegionType = TerrainPickerRegionType.Greek
        });
        // Repeats Greek Rocky's ground, forest, water, cliff, tree and animal settings. It differs
        // only in the forest texture and in being marked false for player-versus-player use.
        terrainList.Add("Wildwoods Forest", new TerrainData()
        {
            BaseMix = "GreekRocky",
            ForestMix = "GreekCoastForestFloor",
            ForestType = "Greek Coast Forest",
            WaterType = "Greek Coast",
            CliffType = "Greek Coast",
            Standard01TreeType = "TreeGreekPine",
            Standard02TreeType = "TreeGreekPine",
            Standard2x2TreeType = "TreeGreekPine2x2",
            Alt2x2TreeType = "TreeGreekPine2x2",
            StragglerTreeType = "TreeGreekPine",
            GrassBladesType = "Env_GreekGrassBlades",
            ForestTerrainTexture = "greek\\grass32_df",
            FishType = "Resource_Fish",
            PredatorType = "Wolf",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Deer",
            DangerousType = "Boar",
            BirdType = "Env_Seagull",
            HerdableType = "Cow",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = false,
            RegionType = TerrainPickerRegionType.Greek
        });
        // Pairs the Greek ground, forest and water with a Celtic Valley dark-ground cliff, bare
        // and red maple trees, and the shore variant of the Alps grass blades.
        terrainList.Add("Selmevo DarkGround", new TerrainData()
        {
            BaseMix = "GreekRocky",
            ForestMix = "GreekCoastForestFloor",
            ForestType = "Greek Coast Forest",
            WaterType = "Greek Coast",
            CliffType = "Celtic Valley dark ground",
            Standard01TreeType = "TreeCeltBare",
            Standard02TreeType = "TreeCeltBare",
            Standard2x2TreeType = "TreeCeltBare",
            Alt2x2TreeType = "WU_TreeCeltMapleRed",
            StragglerTreeType = "WU_TreeCeltMapleRed",
            GrassBladesType = "Env_CeltGrassAlpsShore",
            ForestTerrainTexture = "Selmevo\\dirt_sand06or_df",
            FishType = "Resource_Fish",
            PredatorType = "Wolf",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Deer",
            DangerousType = "Boar",
            BirdType = "Env_Seagull",
            HerdableType = "Cow",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = false,
            RegionType = TerrainPickerRegionType.Greek
        });
        // The only Celt preset that DeerCelt's exclude list names, and the only one that DeerRed's
        // list does not name. Each Celt preset is therefore left with exactly one deer entry:
        // DeerRed here and DeerCelt everywhere else.
        terrainList.Add("Celtic Autumn", new TerrainData()
        {
            BaseMix = "CelticAutumn",
            ForestMix = "CelticAutumnForestFloor",
            ForestType = "Celtic Autumn Forest",
            WaterType = "Celtic Autumn",
            CliffType = "Celtic Autumn",
            Standard01TreeType = "TreeAutumnMaple",
            Standard02TreeType = "TreeAutumnPine",
            Standard2x2TreeType = "TreeAutumnMaple2x2",
            Alt2x2TreeType = "TreeAutumnPine2x2",
            StragglerTreeType = "TreeAutumnMaple",
            GrassBladesType = "Env_CeltGrassAlps",
            ForestTerrainTexture = "Selmevo\\AutumnForestFloor44_df",
            FishType = "Resource_Fish",
            PredatorType = "WolfBlack",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "DeerRed",
            DangerousType = "Bear",
            BirdType = "Env_Raven",
            HerdableType = "SheepBrown",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Celt
        });
        // Tagged Greek, so it falls under the Greek pool, whose Wolf, Cow and Pig entries name it.
        // Its own lighting list combines three CeltAlps sets with MinoanMorning.
        terrainList.Add("Persian Valley", new TerrainData()
        {
            BaseMix = "PersianValley",
            ForestMix = "PersianValleyForestFloor",
            ForestType = "Persian Valley Forest",
            WaterType = "Persian Valley",
            CliffType = "Persian Valley",
            Standard01TreeType = "TreePersianSycamore",
            Standard02TreeType = "TreePersianUlmaceae",
            Standard2x2TreeType = "TreePersianSycamore2x2",
            Alt2x2TreeType = "TreePersianUlmaceae2x2",
            StragglerTreeType = "TreePersianSycamore",
            GrassBladesType = "Env_EgyptGrassBlades",
            ForestTerrainTexture = "Persian\\PersianValley_ForestFloor_df",
            FishType = "Resource_Fish",
            PredatorType = "Lion",
            SuggestedPredatorNum = 1,
            SuggestedDangerousNum = 3,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Gazelle",
            DangerousType = "Bear",
            BirdType = "Env_Falcon",
            HerdableType = "SheepBrown",
            LightingSets = new List<string>() { "CeltAlps_BrightAfternoon", "CeltAlps_CloudyAfternoon", "CeltAlps_Sunset", "MinoanMorning" },
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Greek
        });
        // BearPolar as predator and WolfAlpine as dangerous type. In the Celt pool, the WolfBrown,
        // WolfBlack, SheepBrown and DeerRed entries name this preset.
        terrainList.Add("Northern Tundra", new TerrainData()
        {
            BaseMix = "NorthernTundra",
            ForestMix = "NorthernTundraForestFloor",
            ForestType = "Northern Tundra Forest",
            WaterType = "Northern Tundra Lake",
            CliffType = "Northern Snow",
            Standard01TreeType = "TreeTundraBirch",
            Standard02TreeType = "TreeTundraWillow",
            Standard2x2TreeType = "TreeTundraBirch2x2",
            Alt2x2TreeType = "TreeTundraWillow2x2",
            StragglerTreeType = "TreeTundraWillow",
            GrassBladesType = "Env_CeltGrassAlps",
            ForestTerrainTexture = "Celt\\TundraForestFloor51_df",
            FishType = "Resource_Fish",
            PredatorType = "BearPolar",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 1,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "DeerAlpine",
            DangerousType = "WolfAlpine",
            BirdType = "Env_Raven",
            HerdableType = "Sheep",
            LightingSets = new List<string>() { "CeltAlps_BrightAfternoon", "CeltAlps_CloudyAfternoon", "CeltAlps_Sunset", "Evening" },
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Celt
        });
        // The only preset with Pig as herdable. The Greek pool's Pig entry does not name it, so
        // both tables allow Pig here.
        terrainList.Add("Roman Inland", new TerrainData()
        {
            BaseMix = "RomanInland",
            ForestMix = "RomanInlandForestFloor",
            ForestType = "Roman Inland Forest",
            WaterType = "Roman Inland",
            CliffType = "Roman Inland",
            Standard01TreeType = "TreeRomanOak",
            Standard02TreeType = "TreeRomanOak",
            Standard2x2TreeType = "TreeRomanOak2x2",
            Alt2x2TreeType = "TreeRomanOak2x2",
            StragglerTreeType = "TreeRomanOak",
            GrassBladesType = "Env_GreekGrassBlades",
            ForestTerrainTexture = "Roman\\RomanForestFloor21_df",
            FishType = "Resource_Fish",
            PredatorType = "WolfBrown",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Deer",
            DangerousType = "WolfBrown",
            BirdType = "Env_Seagull",
            HerdableType = "Pig",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Greek
        });
        // Standard02TreeType is TreeRomanCypress, while both 2x2 slots and the straggler slot stay
        // on sycamore.
        terrainList.Add("Roman Country", new TerrainData()
        {
            BaseMix = "RomanCountry",
            ForestMix = "RomanCountryForestFloor",
            ForestType = "Roman Country Forest",
            WaterType = "Roman Country",
            CliffType = "Roman Country",
            Standard01TreeType = "TreeRomanSycamore",
            Standard02TreeType = "TreeRomanCypress",
            Standard2x2TreeType = "TreeRomanSycamore2x2",
            Alt2x2TreeType = "TreeRomanSycamore2x2",
            StragglerTreeType = "TreeRomanSycamore",
            GrassBladesType = "Env_GreekGrassBlades",
            ForestTerrainTexture = "Roman\\RomanCountryForestFloor01_df",
            FishType = "Resource_Fish",
            PredatorType = "WolfBlack",
            SuggestedPredatorNum = 2,
            SuggestedDangerousNum = 2,
            SuggestedHerdableNum = 2,
            SuggestedHuntableNum = 7,
            HuntableType = "Deer",
            DangerousType = "WolfBlack",
            BirdType = "Env_Seagull",
            HerdableType = "Cow",
            LightingSets = standardSpartaLightsOnly,
            AllowedInPvP = true,
            RegionType = TerrainPickerRegionType.Greek
        });
        {
            // col is reused by the three region blocks below. Each block assigns a new
            // AnimalCollective before filling it, so no two pools share an object or a list. The
            // inner braces limit the scope of d and ad, which lets the same names be declared
            // again in later blocks.
            AnimalCollective col;
            {
                // Greek pool. Every preset named in its exclude lists is tagged Greek and spelled
                // exactly as its terrainList key.
                col = new AnimalCollective();
                col.Predators = new List<AnimalCollective.AnimalData>();
                {
                    // A new AnimalData is created before each entry because the list stores
                    // references. Setting fields on a d that has already been added would change
                    // that entry instead of adding another.
                    var d = new AnimalCollective.AnimalData();
                    d.Protounit = "Wolf";
                    d.SuggestedNumber = 2;
                    d.ExcludeList = new List<string>() { "Persian Valley" };
                    col.Predators.Add(d);
                    d = new AnimalCollective.AnimalData();
                    d.Protounit = "WolfBlack";
                    d.SuggestedNumber = 2;
                    // WolfBlack names the presets with Greek in their names plus Minoan Crete. It
                    // is therefore left for CT_INVian Country, Marshlands Marsh, Wildwoods Forest,
                    // Selmevo DarkGround, Persian Valley and the two Roman presets.
                    d.ExcludeList = new List<string>() { "Greek Coast", "Greek Isles", "Greek Rocky", "Greek Isles", "Greek Inland", "Minoan Crete" };
                    col.Predators.Add(d);
                    d = new AnimalCollective.AnimalData();
                    // WolfBrown sets no ExcludeList, so none of the Greek presets is named against
                    // it.
                    d.Protounit = "WolfBrown";
                    d.SuggestedNumber = 2;
                    col.Predators.Add(d);
                }
                col.Dangerous = new List<AnimalCollective.AnimalData>();
                {
                    // Boar is the only dangerous entry and has no exclude list.
                    col.Dangerous.Add(new AnimalCollective.AnimalData()
                    {
                        Protounit = "Boar",
                        SuggestedNumber = 2
                    });
                }
                col.Herdables = new List<AnimalCollective.AnimalData>();
                {
                    // Cow and Goat copy the exclude lists of Wolf and WolfBlack. Traced through
                    // the four herdables, Greek Coast is left with Cow and SheepBrown, and Persian
                    // Valley with Goat and SheepBrown.
                    var d = new AnimalCollective.AnimalData();
                    d.Protounit = "Cow";
                    d.SuggestedNumber = 2;
                    d.ExcludeList = new List<string>() { "Persian Valley" };
                    col.Herdables.Add(d);
                    d = new AnimalCollective.AnimalData();
                    d.Protounit = "Goat";
                    d.SuggestedNumber = 2;
                    d.ExcludeList = new List<string>() { "Greek Coast", "Greek Isles", "Greek Rocky", "Greek Isles", "Greek Inland", "Minoan Crete" };
                    col.Herdables.Add(d);
                    d = new AnimalCollective.AnimalData();
                    d.Protounit = "Pig";
                    d.SuggestedNumber = 2;
                    // Pig extends Goat's list with Marshlands Marsh, Wildwoods Forest and Persian
                    // Valley. Of the twelve Greek-tagged presets, only CT_INVian Country, Selmevo
                    // DarkGround, Roman Inland and Roman Country are not named.
                    d.ExcludeList = new List<string>() { "Greek Coast", "Greek Isles", "Greek Rocky", "Greek Isles", "Greek Inland", "Marshlands Marsh", "Wildwoods Forest", "Persian Valley", "Minoan Crete" };
                    col.Herdables.Add(d);
                    // SheepBrown is added with no exclude list, so none of the Greek presets is
                    // named against it.
                    col.Herdables.Add(new AnimalCollective.AnimalData()
                    {
                        Protounit = "SheepBrown",
                        SuggestedNumber = 2
                    });
                }
                col.Huntables = new List<AnimalCollective.AnimalData>();
                {
                    // Deer is the only huntable and has a count of 7, the same as every preset's
                    // SuggestedHuntableNum.
                    col.Huntables.Add(new AnimalCollective.AnimalData()
                    {
                        Protounit = "Deer",
                        SuggestedNumber = 7
                    });
                }
                animalList.Add(TerrainPickerRegionType.Greek, col);
            }

            {
                // Egypt pool. Most entries split the region between the two Indian presets and the
                // five others: each such entry names exactly one side, so the two sides get
                // different animals.
                col = new AnimalCollective();
                col.Predators = new List<AnimalCollective.AnimalData>()
                    {
                        new AnimalCollective.AnimalData()
                        {
                            // Lion has no exclude list and a count of 2 here, while each Lion
                            // preset sets its own SuggestedPredatorNum to 1.
                            Protounit = "Lion",
                            SuggestedNumber = 2
                        },
                    };
                // ad is replaced by a new AnimalData before each entry, for the same reference
                // reason as d in the Greek pool.
                AnimalCollective.AnimalData ad;
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "Crocodile";
                ad.SuggestedNumber = 2;
                // Crocodile and Rhino name only the Indian presets. Traced through, Egyptian Marsh
                // is left with Lion, Crocodile and Rhino as predators.
                ad.ExcludeList = new List<string>() { "Indian Marsh", "Indian Rocky" };
                col.Predators.Add(ad);
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "CrocodileMarsh";
                ad.SuggestedNumber = 2;
                // CrocodileMarsh and Tiger name all five non-Indian presets, so they remain only
                // for Indian Marsh and Indian Rocky.
                ad.ExcludeList = new List<string>() { "Egyptian Sand", "Egyptian Marsh", "Egyptian Rock", "Persian Rock", "Meso Valley" };
                col.Predators.Add(ad);
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "Tiger";
                ad.SuggestedNumber = 2;
                ad.ExcludeList = new List<string>() { "Egyptian Sand", "Egyptian Marsh", "Egyptian Rock", "Persian Rock", "Meso Valley" };
                col.Predators.Add(ad);
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "Rhino";
                ad.SuggestedNumber = 1;
                ad.ExcludeList = new List<string>() { "Indian Marsh", "Indian Rocky" };
                col.Predators.Add(ad);
                // Dangerous entries follow the same split. Elephant and Hippopotamus name the
                // Indian presets, and ElephantAsian names the others, so a preset is left with
                // either ElephantAsian alone or Elephant and Hippopotamus.
                col.Dangerous = new List<AnimalCollective.AnimalData>();
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "Elephant";
                ad.SuggestedNumber = 1;
                ad.ExcludeList = new List<string>() { "Indian Marsh", "Indian Rocky" };
                col.Dangerous.Add(ad);
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "ElephantAsian";
                ad.SuggestedNumber = 2;
                ad.ExcludeList = new List<string>() { "Egyptian Sand", "Egyptian Marsh", "Egyptian Rock", "Persian Rock", "Meso Valley" };
                col.Dangerous.Add(ad);
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "Hippopotamus";
                ad.SuggestedNumber = 2;
                ad.ExcludeList = new List<string>() { "Indian Marsh", "Indian Rocky" };
                col.Dangerous.Add(ad);
                // Goat is the only herdable and names no preset.
                col.Herdables = new List<AnimalCollective.AnimalData>()
                    {
                        new AnimalCollective.AnimalData()
                        {
                            Protounit = "Goat",
                            SuggestedNumber = 2
                        },
                    };
                // Gazelle is placed through the collection initializer. Camel is then added after
                // it with Add, so Gazelle comes first in the list.
                col.Huntables = new List<AnimalCollective.AnimalData>()
                    {
                        new AnimalCollective.AnimalData()
                        {
                            Protounit = "Gazelle",
                            SuggestedNumber = 7
                        },
                    };
                // Camel has a count of 4 and names Persian Rock and Meso Valley. That leaves it
                // for Egyptian Sand, Egyptian Marsh, Egyptian Rock and both Indian presets.
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "Camel";
                ad.SuggestedNumber = 4;
                ad.ExcludeList = new List<string>() { "Persian Rock", "Meso Valley" };
                col.Huntables.Add(ad);
                animalList.Add(TerrainPickerRegionType.Egypt, col);
            }

            {
                // Celt pool. Its predator lists mostly divide Celtic Valley, Celtic Shore and
                // Celtic Autumn from Celtic Alps, Northern Snow and Northern Tundra, but some
                // entries name only part of a group.
                col = new AnimalCollective();
                col.Predators = new List<AnimalCollective.AnimalData>();
                AnimalCollective.AnimalData ad;
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "Bear";
                ad.SuggestedNumber = 1;
                // Bear names Celtic Alps and Northern Snow but not Northern Tundra. Northern
                // Tundra ends up with Bear, WolfAlpine, Wolf, BearPolar and Lynx.
                ad.ExcludeList = new List<string>() { "Celtic Alps", "Northern Snow" };
                col.Predators.Add(ad);
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "WolfAlpine";
                ad.SuggestedNumber = 2;
                // WolfAlpine, BearPolar and Lynx all name Celtic Valley, Celtic Shore and Celtic
                // Autumn, so they remain only for the three northern-named presets.
                ad.ExcludeList = new List<string>() { "Celtic Valley", "Celtic Shore", "Celtic Autumn" };
                col.Predators.Add(ad);
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "Wolf";
                ad.SuggestedNumber = 2;
                // Wolf also names Celtic Autumn, which leaves that preset with Bear, WolfBrown and
                // WolfBlack. Its own PredatorType, WolfBlack, is among them.
                ad.ExcludeList = new List<string>() { "Celtic Alps", "Northern Snow", "Celtic Autumn" };
                col.Predators.Add(ad);
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "WolfBrown";
                ad.SuggestedNumber = 2;
                // WolfBrown and WolfBlack share a list naming Northern Tundra and Northern Snow.
                // Celtic Alps is not on it, so Celtic Alps is left with WolfAlpine, WolfBrown,
                // WolfBlack, BearPolar and Lynx.
                ad.ExcludeList = new List<string>() { "Northern Tundra", "Northern Snow" };
                col.Predators.Add(ad);
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "WolfBlack";
                ad.SuggestedNumber = 2;
                ad.ExcludeList = new List<string>() { "Northern Tundra", "Northern Snow" };
                col.Predators.Add(ad);
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "BearPolar";
                ad.SuggestedNumber = 1;
                ad.ExcludeList = new List<string>() { "Celtic Valley", "Celtic Shore", "Celtic Autumn" };
                col.Predators.Add(ad);
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "Lynx";
                // Lynx's count of 3 is the highest of any predator entry in the three pools.
                ad.SuggestedNumber = 3;
                ad.ExcludeList = new List<string>() { "Celtic Valley", "Celtic Shore", "Celtic Autumn" };
                col.Predators.Add(ad);
                col.Dangerous = new List<AnimalCollective.AnimalData>();
                {
                    col.Dangerous.Add(new AnimalCollective.AnimalData()
                    {
                        Protounit = "BoarAlpine",
                        SuggestedNumber = 2
                    });
                }
                // Sheep has no exclude list and is added through the initializer, so it comes
                // before SheepBrown.
                col.Herdables = new List<AnimalCollective.AnimalData>()
                    {
                        new AnimalCollective.AnimalData()
                        {
                            Protounit = "Sheep",
                            SuggestedNumber = 2
                        },
                    };
                ad = new AnimalCollective.AnimalData();
                ad.Protounit = "SheepBrown";
                ad.SuggestedNumber = 2;
                // SheepBrown names four of the six Celt presets, leaving it only for Celtic Shore
                // and Celtic Autumn.
                ad.ExcludeList = new List<string>() { "Celtic Valley", "Celtic Alps", "Northern Tundra", "Northern Snow" };
                col.Herdables.Add(ad);
                col.Huntables = new List<AnimalCollective.AnimalData>();
                {
                    AnimalCollective.AnimalData d;
                    // DeerCelt and DeerRed have exclude lists that together cover every Celt
                    // preset, with none named in both. Each preset therefore has exactly one
                    // huntable entry, with a count of 7.
                    d = new AnimalCollective.AnimalData();
                    d.Protounit = "DeerCelt";
                    d.SuggestedNumber = 7;
                    d.ExcludeList = new List<string>() { "Celtic Autumn" };
                    col.Huntables.Add(d);
                    d = new AnimalCollective.AnimalData();
                    d.Protounit = "DeerRed";
                    d.SuggestedNumber = 7;
                    d.ExcludeList = new List<string>() { "Celtic Valley", "Celtic Shore", "Celtic Alps", "Northern Tundra", "Northern Snow" };
                    col.Huntables.Add(d);
                }
                // The Celt pool is added only after its four lists are filled. No pool is built
                // for the Persian value.
                animalList.Add(TerrainPickerRegionType.Celt, col);
            }
        }
    }
}
