/*
 * Sets up a map's terrain, lighting and early content from one region entry in terrainList.
 * GetRandomTerrain or GetTerrain stores that entry in the shared selectedData. In skirmish it also
 * rolls animals, then registers object and cliff replacements and sets the map type and lighting.
 * The private properties read selectedData on every access, so they reflect whatever entry or
 * animal roll was stored last. The nugget helpers place treasure with distance constraints and
 * share m_NextNuggetIndex for fresh indices. Each UtilsCT method creates one trigger, attaches
 * effects and increments m_CurrentCTTriggerIndex; single-unit overloads wrap the name in a list
 * and forward.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    //Begin Random Methods
    public void LoadAnimalsForSkirmish()
    {
        // animalList is keyed by the stored entry's RegionType, so the animal pool follows the
        // terrain chosen in GetTerrain, which must have set selectedData before this runs.
        AnimalCollective animals = animalList[selectedData.RegionType];

        // One entry is drawn per category, and each entry carries both a protounit name and a
        // suggested count. Both are copied below, so a stored count always belongs to the unit
        // stored next to it.
        AnimalCollective.AnimalData pred =     animals.GetRandomAnimalData(animals.Predators, region);
        AnimalCollective.AnimalData dangerous = animals.GetRandomAnimalData(animals.Dangerous, region);
        AnimalCollective.AnimalData herdable = animals.GetRandomAnimalData(animals.Herdables, region);
        AnimalCollective.AnimalData hunt = animals.GetRandomAnimalData(animals.Huntables, region);

        // These writes overwrite the animal fields of selectedData. GetTerrain reads them back
        // through huntableType and predatorType right after calling this method.
        selectedData.PredatorType = pred.Protounit;
        selectedData.SuggestedPredatorNum = pred.SuggestedNumber;
        selectedData.DangerousType = dangerous.Protounit;
        selectedData.SuggestedDangerousNum = dangerous.SuggestedNumber;
        selectedData.HerdableType = herdable.Protounit;
        selectedData.SuggestedHerdableNum = herdable.SuggestedNumber;
        selectedData.HuntableType = hunt.Protounit;
        selectedData.SuggestedHuntableNum = hunt.SuggestedNumber;
        // RandInt(0, 1) == 1 acts as a coin flip that decides whether the skirmish* properties
        // report herdables or dangerous animals.
        selectedData.PlaceHerdablesInSkirmish = (RandInt(0, 1) == 1);

    }

    /// <summary>
    /// A read-only view of selectedData. It and every property below read the field at each access,
    /// so their values change whenever GetTerrain or LoadAnimalsForSkirmish updates selectedData.
    /// </summary>
    private string baseMix
    {
        get { return selectedData.BaseMix; }
    }

    private string forestMix
    {
        get { return selectedData.ForestMix; }
    }

    private string forestType
    {
        get { return selectedData.ForestType; }
    }

    private string waterType
    {
        get { return selectedData.WaterType; }
    }

    private string cliffType
    {
        get { return selectedData.CliffType; }
    }

    private string standard01TreeType
    {
        get { return selectedData.Standard01TreeType; }
    }

    private string standard02TreeType
    {
        get { return selectedData.Standard02TreeType; }
    }

    private string standard2x2TreeType
    {
        get { return selectedData.Standard2x2TreeType; }
    }

    private string alt2x2TreeType
    {
        get { return selectedData.Alt2x2TreeType; }
    }

    private string stragglerTreeType
    {
        get { return selectedData.StragglerTreeType; }
    }

    private string grassBladesType
    {
        get { return selectedData.GrassBladesType; }
    }

    private string forestTerrainTexture
    {
        get { return selectedData.ForestTerrainTexture; }
    }

    private string fishType
    {
        get { return selectedData.FishType; }
    }

    private string predatorType
    {
        get { return selectedData.PredatorType; }
    }

    private string huntableType
    {
        get { return selectedData.HuntableType; }
    }

    private string dangerousType
    {
        get { return selectedData.DangerousType; }
    }

    private string herdableType
    {
        get { return selectedData.HerdableType; }
    }

    /// <summary>
    /// Each suggested count pairs with the matching type property above; in skirmish both come from
    /// the same AnimalData.
    /// </summary>
    private int suggestedPredatorNum
    {
        get { return selectedData.SuggestedPredatorNum; }
    }

    private int suggestedDangerousTypeNum
    {
        get { return selectedData.SuggestedDangerousNum; }
    }

    private int suggestedHerdableNum
    {
        get { return selectedData.SuggestedHerdableNum; }
    }

    private int suggestedHuntableNum
    {
        get { return selectedData.SuggestedHuntableNum; }
    }

    private string birdType
    {
        get { return selectedData.BirdType; }
    }

    /// <summary>
    /// Returns herdables when PlaceHerdablesInSkirmish is set and dangerous animals otherwise,
    /// reading the flag from selectedData.
    /// </summary>
    private string skirmishDangerousOrHerdableType
    {
        get
        {
            if (!selectedData.PlaceHerdablesInSkirmish)
            {
                return selectedData.DangerousType;
            }
            return selectedData.HerdableType;
        }
    }

    /// <summary>
    /// Uses the same flag as skirmishDangerousOrHerdableType, so this count always belongs to the
    /// type that property returns.
    /// </summary>
    private int skirmishSuggestedDangerousOrHerdableNum
    {
        get
        {
            if (!selectedData.PlaceHerdablesInSkirmish)
            {
                return selectedData.SuggestedDangerousNum;
            }
            return selectedData.SuggestedHerdableNum;
        }
    }

    /// <summary>
    /// Registers a replacement of strCompareType by strType01, unless strCompareType already equals
    /// one of the two chosen types.
    /// </summary>
    void TryTreeSwap(string strCompareType, string strType01, string strType02)
    {
        // Both comparisons ignore case. strType02 is only exempt from replacement and is never
        // used as a target. Example: with TreeGreekOak and TreeGreekPine chosen, TreeGreekPine is
        // left alone and TreeCeltMaple becomes TreeGreekOak.
        if (string.Compare(strCompareType, strType01, true) != 0 && string.Compare(strCompareType, strType02, true) != 0)
            AddObjectReplacement(strCompareType, strType01);
    }

    /// <summary>
    /// Maps the single-tile tree names onto the first standard tree and the 2x2 names onto the
    /// first 2x2 tree. Each goes through TryTreeSwap, so neither tree of a chosen pair is replaced.
    /// </summary>
    void ReplaceTrees(string strTreeStandard01, string strTreeStandard02, string strTree2x2, string strAltTree2x2)
    {
        TryTreeSwap("TreeGreekPine", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeGreekOak", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeEgyptianPalm", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeEgyptianSycamore", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeCeltMaple", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeCeltAlpPine", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeCeltBare", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeCeltPine", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeMinoanOlive", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeStonePine", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeCypress", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeBirch", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeUlmaceae", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeCeltBeech", strTreeStandard01, strTreeStandard02);
        TryTreeSwap("TreeGreekCyprus", strTreeStandard01, strTreeStandard02);

        // The 2x2 names are checked against their own pair, so they map onto the 2x2 choices
        // rather than the standard ones.
        TryTreeSwap("TreeGreekPine2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeGreekOak2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeEgyptianPalm2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeEgyptianSycamore2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeCeltMaple2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeCeltAlpPine2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeCeltBare2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeCeltPine2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeMinoanOlive2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeCeltBeech2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeStonePine2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeCypress2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeBirch2x2", strTree2x2, strAltTree2x2);
        TryTreeSwap("TreeUlmaceae2x2", strTree2x2, strAltTree2x2);
    }

    /// <summary>
    /// Maps each listed huntable name onto strHuntableType, without the self-match check that
    /// TryTreeSwap applies.
    /// </summary>
    void ReplaceHuntables(string strHuntableType)
    {
        AddObjectReplacement("Deer", strHuntableType);
        AddObjectReplacement("Gazelle", strHuntableType);
        AddObjectReplacement("DeerAlpine", strHuntableType);
        AddObjectReplacement("DeerCelt", strHuntableType);
    }

    /// <summary>
    /// Maps each listed predator name onto strPredatorType in the same unconditional way.
    /// </summary>
    void ReplacePredators(string strPredatorType)
    {
        AddObjectReplacement("Wolf", strPredatorType);
        AddObjectReplacement("Crocodile", strPredatorType);
        AddObjectReplacement("Lion", strPredatorType);
        AddObjectReplacement("WolfAlpine", strPredatorType);
        AddObjectReplacement("Rhino", strPredatorType);
    }

    /// <summary>
    /// Cliff sets are named by theme strings, and all of them map to strCliffType through
    /// AddCliffReplacement rather than through object replacement.
    /// </summary>
    void ReplaceCliffs(string strCliffType)
    {
        AddCliffReplacement("Celtic Alps", strCliffType);
        AddCliffReplacement("Celtic Shore", strCliffType);
        AddCliffReplacement("Celtic Valley", strCliffType);
        AddCliffReplacement("Egyptian Desert", strCliffType);
        AddCliffReplacement("Greek Coast", strCliffType);
        AddCliffReplacement("Greek Inland", strCliffType);
        AddCliffReplacement("Minoan Crete", strCliffType);
        AddCliffReplacement("Persian Rock", strCliffType);
        AddCliffReplacement("CT_INVy Cliff", strCliffType);
        AddCliffReplacement("Northern Snow", strCliffType);
    }
    //End Random Methods


    //Begin Biome Methods
    //**********  Biome Functions **********
    private void GetRandomTerrain(bool bFullRandom, List<string> regionList)
    {
        // Terrain data is built lazily on first use, and the flag keeps InitializeTerrainPicker
        // from running twice. GetTerrain repeats the same guard because either method may be
        // called first.
        if (!isTerrainPickerInitialized)
        {
            InitializeTerrainPicker();
            isTerrainPickerInitialized = true;
        }

        // Greek Inland stays the region when regionList is null and bFullRandom is false.
        int index = 0;
        string strRegion = "Greek Inland";
        if (bFullRandom)
        {
            // Full random discards the caller's list and rebuilds it from every terrainList entry
            // that has AllowedInPvP set, in key enumeration order.
            regionList = new List<string>();

            foreach (string key in terrainList.Keys)
            {
                if (terrainList[key].AllowedInPvP)
                {
                    regionList.Add(key);
                }
            }
        }

        if (regionList != null)
        {
            // The bounds are used as inclusive here: with 5 regions, RandInt(0, 4) yields an index
            // from 0 to 4.
            index = RandInt(0, regionList.Count - 1);
            strRegion = regionList[index];
        }

        Info("Setting random region " + strRegion);
        // The picked name is only a default, because GetTerrain reads the region variable and uses
        // this name as its fallback.
        GetTerrain(strRegion);
    }

    void GetTerrain(string defaultRegion)
    {
        if (!isTerrainPickerInitialized)
        {
            InitializeTerrainPicker();
            isTerrainPickerInitialized = true;
        }

        // The name returned by VariableGet, with defaultRegion as fallback, decides which entry is
        // used.
        region = VariableGet("region", defaultRegion);
        Info("GetTerrain -- region variable: " + region);

        // A region name that is not in terrainList falls back to the Greek Inland entry.
        if (!(terrainList.TryGetValue(region, out selectedData)))
        {
            selectedData = terrainList["Greek Inland"];
        }

        // Animals must be rolled before the replacements below, because huntableType and
        // predatorType read the selectedData fields that LoadAnimalsForSkirmish overwrites.
        if (isMapSkirmish)
        {
            LoadAnimalsForSkirmish();
        }

        ReplaceHuntables(huntableType);
        ReplacePredators(predatorType);
        ReplaceTrees(standard01TreeType, standard02TreeType, standard2x2TreeType, alt2x2TreeType);
        ReplaceCliffs(cliffType);

        // baseMix reads from the entry selected above.
        SetMapType(baseMix);

        // An empty lighting variable leads to a random pick from the entry's LightingSets.
        string lightingSet = VariableGet("lighting", "");
        if (String.IsNullOrEmpty(lightingSet))
        {
            // RandInt(1, Count) minus one gives a zero-based index: with 3 sets, the roll of 1 to
            // 3 maps to index 0 to 2.
            int lightingIndex = RandInt(1, selectedData.LightingSets.Count);
            lightingSet = selectedData.LightingSets[lightingIndex - 1];
        }

        SetLightingSet(lightingSet);
    }

    /// <summary>
    /// A fixed eTOD is used as given and eTODList is ignored. eTimeOfDayRandom draws a value from
    /// eTODList or, when the list is null, a raw number from 0 (Morning) to 3 (Evening).
    /// </summary>
    public void SetTimeOfDay(timeOfDay eTOD, List<timeOfDay> eTODList)
    {
        int nTimeOfDay = (int)eTOD;
        if (eTOD == timeOfDay.eTimeOfDayRandom)
        {
            // Randomly select from the time of day list
            int nIndex = 0;
            if (eTODList != null)
            {
                nIndex = RandInt(0, eTODList.Count - 1);
                nTimeOfDay = (int)eTODList[nIndex];
            }
            else // eTODList == null
            {
                // The raw number is matched against the enum values in the switch below.
                nTimeOfDay = RandInt(0, 3);
            }

            Info("SetTimeOfDay Setting random time of day " + nTimeOfDay);
        }

        // Set the Time of day
        switch (nTimeOfDay)
        {
            case (int)timeOfDay.eTimeOfDayMorning:
                SetLightingSet("Morning");
                break;
            case (int)timeOfDay.eTimeOfDayNoon:
                SetLightingSet("Noon");
                break;
            case (int)timeOfDay.eTimeOfDayEvening:
                SetLightingSet("Evening");
                break;
            // The default case covers every value not named above, including eTimeOfDayRandom if
            // eTODList contains it.
            default:
                SetLightingSet("Afternoon");
                break;
        }
    }
    //End Biome Methods

    //Begin Nugget Methods
    void Core_GenerateNuggets(string strMapSize, Class cPlayer, Class cQuest, Class cCliff, bool bIsPvP, bool bAway)
    {
        // Only place nuggets outside the middle if the map isn't PvP
        if (!bIsPvP)
        {
            // Nugget class to constrain stuff
            Class cNugget = new Class("nugget");

            // Distances to all players
            float nuggetAwayMin = 60.0f;
            // Away mode pushes nuggets further from players: 180 normally and 120 on Small maps.
            // Without it the minimum distance is 60.
            if (bAway)
            {
                nuggetAwayMin = 180.0f;
                if (string.Compare(strMapSize, "Small", true) == 0)
                {
                    nuggetAwayMin = 120.0f;
                }
            }
            // Nuggets keep 5 from everything, 30 from other members of cNugget, and 10 from the
            // quest and cliff classes.
            Constraint cPlayers = new ClassDistanceConstraint("avoidPlayer", cPlayer, nuggetAwayMin);
            Constraint cNuggets = new ClassDistanceConstraint("avoidAll", Class.All, 5.0f);
            Constraint cNuggetClass = new ClassDistanceConstraint("avoidNugget", cNugget, 30.0f);
            Constraint cQuestAvoid = new ClassDistanceConstraint("avoidQuest", cQuest, 10.0f);
            Constraint cCliffAvoid = new ClassDistanceConstraint("avoidCliff", cCliff, 10.0f);

            // Nuggets
            int nNumNuggets = 3;
            // Map size is compared ignoring case: Small gives 2 nuggets, Large gives 4, and any
            // other string gives 3.
            if (string.Compare(strMapSize, "Small", true) == 0)
            {
                nNumNuggets = 2;
            }
            else if (string.Compare(strMapSize, "Large", true) == 0)
            {
                nNumNuggets = 4;
            }
            for (int i = 0; i < nNumNuggets; i++)
            {

                // Each Nugget takes the shared counter, so separate calls continue numbering from
                // where the last one ended.
                Nugget aNugget = new Nugget(m_NextNuggetIndex);
                if (aNugget.IsValid())
                {

                    // Place Nugget anywhere -- don't place near anything else
                    aNugget.SetMinDistance(0.0f);
                    // The search radius is half the map width, measured from the centre passed to
                    // PlaceAtLoc, so a nugget can land anywhere that satisfies the constraints.
                    aNugget.SetMaxDistance(XFractionToMeters(0.5f));
                    aNugget.AddToClass(cNugget);
                    aNugget.AddConstraint(cPlayers);
                    aNugget.AddConstraint(cNuggets);
                    aNugget.AddConstraint(cNuggetClass);
                    aNugget.AddConstraint(cQuestAvoid);
                    aNugget.AddConstraint(cCliffAvoid);

                    // Attempt to place the nugget
                    aNugget.PlaceAtLoc(0, 0.5f, 0.5f, 1);

                    // The counter advances for every valid nugget, whether or not PlaceAtLoc finds
                    // a spot.
                    m_NextNuggetIndex++;
                }
            }
        }
    }

    /// <summary>
    /// Works like the class-based overload, but the caller supplies every constraint except player
    /// distance and nugget spacing; the avoid-all, quest and cliff constraints are not added here.
    /// </summary>
    void Core_GenerateNuggets(string strMapSize, Class cPlayer, List<Constraint> cConstraints, bool bIsPvP, bool bAway)
    {
        // Only place nuggets outside the middle if the map isn't PvP
        if (!bIsPvP)
        {
            // Nugget class to constrain stuff
            Class cNugget = new Class("nugget");

            // Distances to all players
            float nuggetAwayMin = 60.0f;
            if (bAway)
            {
                nuggetAwayMin = 180.0f;
                if (string.Compare(strMapSize, "Small", true) == 0)
                {
                    nuggetAwayMin = 120.0f;
                }
            }
            Constraint cPlayers = new ClassDistanceConstraint("avoidPlayer", cPlayer, nuggetAwayMin);
            Constraint cNuggetClass = new ClassDistanceConstraint("avoidNugget", cNugget, 30.0f);

            // Nuggets
            int nNumNuggets = 3;
            if (string.Compare(strMapSize, "Small", true) == 0)
            {
                nNumNuggets = 2;
            }
            else if (string.Compare(strMapSize, "Large", true) == 0)
            {
                nNumNuggets = 4;
            }
            for (int i = 0; i < nNumNuggets; i++)
            {

                Nugget aNugget = new Nugget(m_NextNuggetIndex);
                if (aNugget.IsValid())
                {

                    // Place Nugget anywhere -- don't place near anything else
                    aNugget.SetMinDistance(0.0f);
                    aNugget.SetMaxDistance(XFractionToMeters(0.5f));
                    aNugget.AddToClass(cNugget);
                    aNugget.AddConstraint(cPlayers);
                    aNugget.AddConstraint(cNuggetClass);

                    // Caller constraints are added after the built-in ones. cConstraints must not
                    // be null, because foreach would throw on it.
                    foreach (Constraint cons in cConstraints)
                        aNugget.AddConstraint(cons);

                    // Attempt to place the nugget
                    aNugget.PlaceAtLoc(0, 0.5f, 0.5f, 1);

                    m_NextNuggetIndex++;
                }
            }
        }
    }
    
    /// <summary>
    /// The first two wrappers use the base minimum player distance of 60, and only
    /// GenerateNuggetsAwayFromPlayer uses the larger away distances. No away variant takes a
    /// constraint list.
    /// </summary>
    public void GenerateNuggets(string strMapSize, Class cPlayer, Class cQuest, Class cCliff, bool bIsPvP)
    {
        Core_GenerateNuggets(strMapSize, cPlayer, cQuest, cCliff, bIsPvP, false);
    }

    public void GenerateNuggets(string strMapSize, Class cPlayer, List<Constraint> cConstraints, bool bIsPvP)
    {
        Core_GenerateNuggets(strMapSize, cPlayer, cConstraints, bIsPvP, false);
    }

    public void GenerateNuggetsAwayFromPlayer(string strMapSize, Class cPlayer, Class cQuest, Class cCliff, bool bIsPvP)
    {
        Core_GenerateNuggets(strMapSize, cPlayer, cQuest, cCliff, bIsPvP, true);
    }

    /// <summary>
    /// Pins a nugget to an exact spot: min and max distance of 0 leave no search radius.
    /// </summary>
    public void GenerateNuggetAtLoc(Class cNugget, float locX, float locZ)
    {
        // Nuggets
        Nugget aNugget = new Nugget(m_NextNuggetIndex);
        // An invalid nugget is logged and skipped, and m_NextNuggetIndex is not advanced.
        if (!aNugget.IsValid())
        {
            Info("nuggetUtils: GenerateNuggetAtLoc: Could not place the invalid nugget" + m_NextNuggetIndex);
            return;
        }

        // Place it where we want it to be
        aNugget.SetMinDistance(0.0f);
        aNugget.SetMaxDistance(0.0f);

        // cNugget is optional, and null just skips adding the nugget to a class.
        if (cNugget != null)
        {
            aNugget.AddToClass(cNugget);
        }

        aNugget.PlaceAtLoc(0, locX, locZ, 1);

        m_NextNuggetIndex++;
    }

    //**********  Nugget Functions **********
    public void makeNuggetsLegendary()
    {
        // The flag makes this run once, so placing several legendary nuggets does not stack the
        // health and damage triggers.
        if (!areNuggetsLegendary)
        {
            // Make the nugget strong.
            UtilsCT_ModifyUnitHealth(0, "Nugget_Npc_RaiderChief", 1200.0f, 0.0f);
            // Melee bonus of 2 against buildings and 1 against infantry, archers and cavalry. Each
            // nonzero value adds its own effect.
            UtilsCT_ModifyUnitMeleeDPS(0, "Nugget_Npc_RaiderChief", 2.0f, 1.0f, 1.0f, 1.0f);
            areNuggetsLegendary = true;
        }
    }

    /// <summary>
    /// Builds an area and places an optional defender grouping and then the nugget at the area's
    /// location. Returns true only when the nugget itself is placed, and every exit path advances
    /// m_NextNuggetIndex, so later calls get a fresh index and area name.
    /// </summary>
    public bool placeLegendaryNugget(List<Constraint> nuggetConstraints, Class nuggetClass, float xFrac, float zFrac, float minNuggetAreaSize, float maxNuggetAreaSize, int nuggetDefenderID, string nuggetDefenseGrouping, bool excludeDefenseGrouping)
    {
        makeNuggetsLegendary();

        // Build the nugget.
        Nugget theNugget = new Nugget(m_NextNuggetIndex);
        if (theNugget.IsValid() == false)
        {
            Info("nuggetUtils: placeLegendaryNugget: Nugget" + m_NextNuggetIndex + " was invalid and could not be placed!");
            m_NextNuggetIndex++;
            return false;
        }

        // Build the nugget area.
        Area newArea = new Area("NuggetArea" + m_NextNuggetIndex);
        // The location is set only when neither fraction is -1; if either is -1, the area gets no
        // explicit location.
        if (xFrac != -1.0f &&  zFrac != -1.0f)
            newArea.SetLocation(xFrac, zFrac);
        newArea.SetSize(minNuggetAreaSize, maxNuggetAreaSize);
        newArea.SetCoherence(1.0f);

        // Add constraints, if there are any.
        if (nuggetConstraints != null)
        {
            for (int nuggetConstraint = 0; nuggetConstraint < nuggetConstraints.Count; nuggetConstraint++)
            {
                newArea.AddConstraint(nuggetConstraints[nuggetConstraint]);
            }
        }

        // Place the area.
        if (newArea.Build() == false)
        {
            Info("nuggetUtils: placeLegendaryNugget: Failed to place the nugget Area for nugget" + m_NextNuggetIndex + "!");
            m_NextNuggetIndex++;
            return false;
        }

        // Place the defenders
        float worldX = 0.0f;
        float worldZ = 0.0f;
        // The built area's location is read back, so the defenders and the nugget share the spot
        // where the area ended up.
        newArea.GetLocation(ref worldX, ref worldZ);
        if (!excludeDefenseGrouping)
        {
            Grouping nuggetDefense;
            // An empty name selects the default legendary defense grouping. A null name is not
            // equal to "" and is passed through unchanged.
            if (nuggetDefenseGrouping == "")
                nuggetDefense = new Grouping("extraNuggetDefense" + m_NextNuggetIndex, "Nuggets\\legendaryNuggetDefense");
            else
                nuggetDefense = new Grouping("extraNuggetDefense" + m_NextNuggetIndex, nuggetDefenseGrouping);

            if (nuggetClass != null)
                nuggetDefense.AddToClass(nuggetClass);

            // A defender placement failure is only logged, and the nugget is still placed.
            if (nuggetDefense.PlaceAtLoc(nuggetDefenderID, worldX, worldZ, 1) == 0)
            {
                Info("nuggetUtils: placeLegendaryNugget: Failed to place nugget " + m_NextNuggetIndex + " defenders!");
            }
        }

        // Finally, place the nugget.
        if (theNugget.PlaceAtLoc(0, worldX, worldZ, 1) == 1)
        {
            // The nugget joins nuggetClass only after a successful placement, whereas the defense
            // grouping is added to the class before it is placed.
            if (nuggetClass != null)
            {
                theNugget.AddToClass(nuggetClass);
            }
            m_NextNuggetIndex++;
            return true;
        }

        m_NextNuggetIndex++;
        return false;
    }
    //End Nugget Methods

    //Begin Starting Unit Methods
    //**********  Starting Unit Functions **********
    public void PlaceStartingUnits()
    {
        // Loops over players 1 to cNumberPlayers - 1 and skips index 0. Each player gets
        // Shared_Start_Small at its start location, may spill off the map, and keeps its unit
        // facings under rotation type M_90.
        for (int i = 1; i < cNumberPlayers; i++)
        {
            Grouping player = new Grouping("Player Grouping" + i, "Shared_Start_Small");
            player.SetGroupingPlaceOffMapOK(true);
            player.AddToClass(playerGroupingClass);
            player.SetRotationType(GroupingRotationType.M_90);
            player.SetRotateUnitOrientations(false);
            player.PlaceAtLoc(i, PlayerLocXFraction(i), PlayerLocZFraction(i), 1);
        }
    }

    /// <summary>
    /// Same loop as above, with a caller-chosen grouping name.
    /// </summary>
    public void PlaceStartingUnits(string strGroupingName)
    {
        for (int i = 1; i < cNumberPlayers; i++)
        {
            Grouping player = new Grouping("Player Grouping" + i, strGroupingName);
            player.SetGroupingPlaceOffMapOK(true);
            player.AddToClass(playerGroupingClass);
            player.SetRotationType(GroupingRotationType.M_90);
            player.SetRotateUnitOrientations(false);
            player.PlaceAtLoc(i, PlayerLocXFraction(i), PlayerLocZFraction(i), 1);
        }
    }
    //End Starting Unit Methods

    //Begin Utility Methods
    public int UtilsCT_ZeroOutQuestVar(string strQuestVarName)
    {
        // Each UtilsCT helper names its trigger with m_CurrentCTTriggerIndex and increments it
        // afterwards, so trigger names stay distinct. Effects follow CreateTrigger directly, the
        // same order the full health overload makes explicit with SwitchToTrigger.
        int ctQuestVarTrigger = CreateTrigger("UtilsCT_ TRIGGERQUESTVAR_" + m_CurrentCTTriggerIndex, true, false);

        TriggerEffect_QuestVarSet(strQuestVarName, 0);

        m_CurrentCTTriggerIndex = m_CurrentCTTriggerIndex + 1;

        return ctQuestVarTrigger;
    }

    //**********  Utility Functions  **********
    public int UtilsCT_SetMapReveal(bool bShowFog, bool bShowBlackMap)
    {
        int ctFogBMTrigger = CreateTrigger("UtilsCT_REVEALMAP_" + m_CurrentCTTriggerIndex, true, true);

        // bool.ToString yields "True" or "False", and that string form is what this effect
        // receives.
        TriggerEffect_RenderFogBlackMap(bShowFog.ToString(), bShowBlackMap.ToString());

        m_CurrentCTTriggerIndex = m_CurrentCTTriggerIndex + 1;

        return ctFogBMTrigger;
    }

    public int UtilsCT_ForcePlayerPopCosts(int nPlayerID, List<string> UnitList)
    {
        int ctPopTrigger = CreateTrigger("UtilsCT_FORCEPOPCOSTS_" + m_CurrentCTTriggerIndex, true, true);

        foreach (string u in UnitList)
        {
            // Adjusts the PopulationCount of each listed unit by -50 for nPlayerID, all within one
            // trigger.
            TriggerEffect_ModifyProtounit(nPlayerID, u, ModifyProtoUnitFields.PopulationCount, -50.0f);
        }

        m_CurrentCTTriggerIndex = m_CurrentCTTriggerIndex + 1;

        return ctPopTrigger;
    }
    //End Utility Methods

    //Begin Modify Protounit Methods
    //  Modify Protounit
    //  Health
    public int UtilsCT_ModifyUnitHealth(int nPlayerID, string strUnitType, float nAdjustment, float nDelay)
    {
        // The single-unit overloads wrap the name in a list, and the -1 and null check arguments
        // make the full overload skip the unit-count condition.
        List<string> UnitList = new List<string>();

        UnitList.Add(strUnitType);

        return UtilsCT_ModifyUnitHealth(nPlayerID, UnitList, nAdjustment, nDelay, -1, null, null, -1);
    }

    public int UtilsCT_ModifyUnitHealth(int nPlayerID, List<string> UnitList, float nAdjustment, float nDelay)
    {
        return UtilsCT_ModifyUnitHealth(nPlayerID, UnitList, nAdjustment, nDelay, -1, null, null, -1);
    }

    public int UtilsCT_ModifyUnitHealth(int nPlayerID, string strUnitType, float nAdjustment, float nDelay, int nCheckPlayerID, string strCheckUnit, string Operator, int nCheckCount)
    {
        List<string> UnitList = new List<string>();

        UnitList.Add(strUnitType);

        return UtilsCT_ModifyUnitHealth(nPlayerID, UnitList, nAdjustment, nDelay, nCheckPlayerID, strCheckUnit, Operator, nCheckCount);
    }

    /// <summary>
    /// Builds the trigger step by step: create it, switch to it, activate it, then add either a
    /// timer or an immediate run. Example: nDelay 30 adds a 30 timer condition, while 0 or a
    /// negative delay runs at once.
    /// </summary>
    public int UtilsCT_ModifyUnitHealth(int nPlayerID, List<string> UnitList, float nAdjustment, float nDelay, int nCheckPlayerID, string strCheckUnit, string Operator, int nCheckCount)
    {
        int ctHealthTrigger = RandomMap.CreateTrigger("UtilsCT_UNITHEALTH_" + m_CurrentCTTriggerIndex);

        RandomMap.SwitchToTrigger(ctHealthTrigger);
        RandomMap.SetTriggerActive(true);
        if (nDelay > 0)
        {
            TriggerCondition_Timer(nDelay);
        }
        else
        {
            RandomMap.SetTriggerRunImmediately(true);
        }
        // The unit-count condition is added only when all four check values are usable: a positive
        // player ID and count, and a non-empty unit and operator.
        if (nCheckPlayerID > 0 && !string.IsNullOrEmpty(strCheckUnit) && !string.IsNullOrEmpty(Operator) && nCheckCount > 0)
        {
            TriggerCondition_PlayerUnitCount(nCheckPlayerID, strCheckUnit, Operator, nCheckCount);
        }

        foreach (string u in UnitList)
        {
            TriggerEffect_ModifyProtounit(nPlayerID, u, ModifyProtoUnitFields.Hitpoints, nAdjustment);
        }

        m_CurrentCTTriggerIndex = m_CurrentCTTriggerIndex + 1;

        return ctHealthTrigger;
    }

    //  Speed
    public int UtilsCT_ModifyUnitSpeed(int nPlayerID, string strUnitType, float nAdjustment)
    {
        List<string> UnitList = new List<string>();

        UnitList.Add(strUnitType);

        return UtilsCT_ModifyUnitSpeed(nPlayerID, UnitList, nAdjustment);
    }

    public int UtilsCT_ModifyUnitSpeed(int nPlayerID, List<string> UnitList, float nAdjustment)
    {
        // One trigger holds the speed effect for every listed unit.
        int ctSpeedTrigger = CreateTrigger("UtilsCT_UNITSPEED_" + m_CurrentCTTriggerIndex, true, true);

        foreach (string u in UnitList)
        {
            TriggerEffect_ModifyProtounit(nPlayerID, u, ModifyProtoUnitFields.Speed, nAdjustment);
        }

        m_CurrentCTTriggerIndex = m_CurrentCTTriggerIndex + 1;

        return ctSpeedTrigger;
    }

    //  Range
    public int UtilsCT_ModifyUnitRange(int nPlayerID, string strUnitType, float nAdjustment)
    {
        List<string> UnitList = new List<string>();

        UnitList.Add(strUnitType);

        return UtilsCT_ModifyUnitRange(nPlayerID, UnitList, nAdjustment);
    }

    public int UtilsCT_ModifyUnitRange(int nPlayerID, List<string> UnitList, float nAdjustment)
    {
        // One trigger holds the range effect for every listed unit.
        int ctRangeTrigger = CreateTrigger("UtilsCT_UNITRANGE_" + m_CurrentCTTriggerIndex, true, true);

        foreach (string u in UnitList)
        {
            TriggerEffect_ModifyProtounit(nPlayerID, u, ModifyProtoUnitFields.Range, nAdjustment);
        }

        m_CurrentCTTriggerIndex = m_CurrentCTTriggerIndex + 1;

        return ctRangeTrigger;
    }

    //  Melee DPS
    public int UtilsCT_ModifyUnitMeleeDPS(int nPlayerID, string strUnitType, float nVS_BLD, float nVS_INF, float nVS_ARC, float nVS_CAV)
    {
        List<string> UnitList = new List<string>();

        UnitList.Add(strUnitType);

        return UtilsCT_ModifyUnitDPS(nPlayerID, UnitList, nVS_BLD, nVS_INF, nVS_ARC, nVS_CAV, true);
    }

    public int UtilsCT_ModifyUnitMeleeDPS(int nPlayerID, List<string> UnitList, float nVS_BLD, float nVS_INF, float nVS_ARC, float nVS_CAV)
    {
        return UtilsCT_ModifyUnitDPS(nPlayerID, UnitList, nVS_BLD, nVS_INF, nVS_ARC, nVS_CAV, true);
    }

    //  Ranged DPS
    public int UtilsCT_ModifyUnitRangedDPS(int nPlayerID, string strUnitType, float nVS_BLD, float nVS_INF, float nVS_ARC, float nVS_CAV)
    {
        List<string> UnitList = new List<string>();

        UnitList.Add(strUnitType);

        return UtilsCT_ModifyUnitDPS(nPlayerID, UnitList, nVS_BLD, nVS_INF, nVS_ARC, nVS_CAV, false);
    }

    public int UtilsCT_ModifyUnitRangedDPS(int nPlayerID, List<string> UnitList, float nVS_BLD, float nVS_INF, float nVS_ARC, float nVS_CAV)
    {
        return UtilsCT_ModifyUnitDPS(nPlayerID, UnitList, nVS_BLD, nVS_INF, nVS_ARC, nVS_CAV, false);
    }

    public int UtilsCT_ModifyUnitDPS(int nPlayerID, List<string> UnitList, float nVS_BLD, float nVS_INF, float nVS_ARC, float nVS_CAV, bool bIsMelee)
    {
        // DPS trigger names include the player ID. The ship and villager helpers use the same
        // prefix and rely on the shared counter for distinct names.
        int ctDPSTrigger = CreateTrigger("UtilsCT_UNITDPS_P" + nPlayerID + "_" + m_CurrentCTTriggerIndex, true, true);

        foreach (string u in UnitList)
        {
            if (bIsMelee) {
                // A zero value skips its effect, so passing 0 leaves that bonus untouched.
                // Example: melee values 2, 1, 1, 1 add four HandBonus effects per unit.
                if (nVS_BLD != 0)
                {
                    TriggerEffect_ModifyProtounit(nPlayerID, u, ModifyProtoUnitFields.HandBonusVsBuilding, nVS_BLD);
                }
                if (nVS_INF != 0)
                {
                    TriggerEffect_ModifyProtounit(nPlayerID, u, ModifyProtoUnitFields.HandBonusVsAbstractInfantry, nVS_INF);
                }
                if (nVS_ARC != 0)
                {
                    TriggerEffect_ModifyProtounit(nPlayerID, u, ModifyProtoUnitFields.HandBonusVsAbstractArcher, nVS_ARC);
                }
                if (nVS_CAV != 0)
                {
                    TriggerEffect_ModifyProtounit(nPlayerID, u, ModifyProtoUnitFields.HandBonusVsAbstractCavalry, nVS_CAV);
                }
            } else {
                // The ranged branch mirrors the melee one, using the RangedBonus fields instead.
                if (nVS_BLD != 0)
                {
                    TriggerEffect_ModifyProtounit(nPlayerID, u, ModifyProtoUnitFields.RangedBonusVsBuilding, nVS_BLD);
                }
                if (nVS_INF != 0)
                {
                    TriggerEffect_ModifyProtounit(nPlayerID, u, ModifyProtoUnitFields.RangedBonusVsAbstractInfantry, nVS_INF);
                }
                if (nVS_ARC != 0)
                {
                    TriggerEffect_ModifyProtounit(nPlayerID, u, ModifyProtoUnitFields.RangedBonusVsAbstractArcher, nVS_ARC);
                }
                if (nVS_CAV != 0)
                {
                    TriggerEffect_ModifyProtounit(nPlayerID, u, ModifyProtoUnitFields.RangedBonusVsAbstractCavalry, nVS_CAV);
                }
            }
        }

        m_CurrentCTTriggerIndex = m_CurrentCTTriggerIndex + 1;

        return ctDPSTrigger;
    }

    public int UtilsCT_ModifyUnitDPSVsShips(int nPlayerID, string strUnitType, float nVS_SHP, bool isMelee)
    {
        List<string> UnitList = new List<string>();

        UnitList.Add(strUnitType);

        return UtilsCT_ModifyUnitDPSVsShips(nPlayerID, UnitList, nVS_SHP, isMelee);
    }

    public int UtilsCT_ModifyUnitDPSVsShips(int nPlayerID, List<string> UnitList, float nVS_SHP, bool isMelee)
    {
        int ctDPSTrigger = CreateTrigger("UtilsCT_UNITDPS_P" + nPlayerID + "_" + m_CurrentCTTriggerIndex, true, true);

        foreach (string u in UnitList)
        {
            // Change to the appropriate bonus based on whether we want melee/ranged
            TriggerEffect_ModifyProtounit(nPlayerID, u, (isMelee) ? ModifyProtoUnitFields.HandBonusVsShip : ModifyProtoUnitFields.RangedBonusVsShip, nVS_SHP);
        }

        m_CurrentCTTriggerIndex = m_CurrentCTTriggerIndex + 1;

        return ctDPSTrigger;
    }

    public int UtilsCT_ModifyUnitDPSVsVillagers(int nPlayerID, string strUnitType, float nVS_VIL, bool isMelee)
    {
        List<string> UnitList = new List<string>();

        UnitList.Add(strUnitType);

        return UtilsCT_ModifyUnitDPSVsVillagers(nPlayerID, UnitList, nVS_VIL, isMelee);
    }

    public int UtilsCT_ModifyUnitDPSVsVillagers(int nPlayerID, List<string> UnitList, float nVS_VIL, bool isMelee)
    {
        // Unlike its siblings, this helper sets up the trigger explicitly, as active and run
        // immediately with no timer.
        int ctDPSTrigger = RandomMap.CreateTrigger("UtilsCT_UNITDPS_P" + nPlayerID + "_" + m_CurrentCTTriggerIndex);

        RandomMap.SwitchToTrigger(ctDPSTrigger);
        RandomMap.SetTriggerActive(true);
        RandomMap.SetTriggerRunImmediately(true);

        foreach (string u in UnitList)
        {
            TriggerEffect_ModifyProtounit(nPlayerID, u, (isMelee) ? ModifyProtoUnitFields.HandBonusVsAbstractVillager : ModifyProtoUnitFields.RangedBonusVsAbstractVillager, nVS_VIL);
        }

        m_CurrentCTTriggerIndex = m_CurrentCTTriggerIndex + 1;

        return ctDPSTrigger;
    }
    //  Cost
    public int UtilsCT_ModifyUnitCosts(int nPlayerID, string strUnitType, float nGold, float nWood, float nFood, float nStone)
    {
        // Wraps the single unit in a list and forwards it with the four resource values to the
        // list overload.
        List<string> UnitList = new List<string>();

        UnitList.Add(strUnitType);

        return UtilsCT_ModifyUnitCosts(nPlayerID, UnitList, nGold, nWood, nFood, nStone);
    }
    //  End Modify Protounits
}
