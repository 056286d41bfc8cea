/*
 * Reads each externally defined entry by index, finds its named map area, and builds either a
 * single-object definition or a grouping for it, returning both collections keyed by entry name.
 * An entry is skipped when its area is not found, its team is negative or its item data is empty.
 * Quest-target constraints and the place-at-centre flag are looked up by area name in shared
 * dictionaries, so those must be filled before PlaceExternalObjects runs. CreatePlayerAreas builds
 * one fixed-size, single-blob area for each remaining player, and its shorter overloads default to
 * skipping non-human players and to setting no debug terrain.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap {
    private bool isMapSkirmish;
    private bool isTerrainPickerInitialized = false;
    private TerrainData selectedData;
    private string region;
    private string questMapSize;
    private int m_NextNuggetIndex;
    private bool areNuggetsLegendary = false;
    private bool m_TODStarted = false;
    private int m_TechStatusInactive = 0;
    private bool _gtInitComplete = false;
    private bool _gtPreInitComplete = false;
    private int m_CurrentVillageID = 0;
    private bool lotsOfResourcesMode;
    private List<int> nodeCapturePlayers;
    private List<List<int>> nodeCaptureTeams;
    private int neutralNodePlayer = 0;
    private string nodeCaptureVictoryNodeBuilding;
    private string nodeCaptureResourceNodeBuilding;
    private int victoryPointInterval;
    private int victoryPointsToWin;
    private const int nodeCaptureAnyEvilBigVictoryID = 104131;
    private const int nodeCaptureAnyEvilNoUpgradesID = 104141;
    private const int nodeCaptureAnyGoodHeroOnlyID = 104111;
    private const int nodeCaptureAnyGoodOneTreasuryID = 104121;
    private const int nodeCaptureAnyGoodNeverBehindID = 104101;
    private const int nodeCaptureAllCoopEvilID = 104102;
    private const int nodeCaptureAllNoTowersFallEvilID = 104104;
    private const int nodeCaptureDefendMilestone01ID = 104103;
    /// <summary>
    /// clusterDistance reaches only single-object items, never groupings; a null questTargetClass
    /// leaves every placed item out of any class.
    /// </summary>
    private ExternalObjectSet PlaceExternalObjects(Class questTargetClass, float clusterDistance) {
        ExternalObjectSet sRet = new ExternalObjectSet();
        sRet.ObjectList = new Dictionary<string, ObjectDef>();
        sRet.GroupingList = new Dictionary<string, Grouping>();
        // Entries are read from index 0 up to cNumberExternalObjects - 1, each through the
        // ExternObjGet accessors with the same index.
        for (int i=0; i<cNumberExternalObjects; i++) {
            string areaName = ExternObjGetArea(i);
            Area area = FindArea(areaName);
            if (area == null)
                continue;
            int team = ExternObjGetTeam(i);
            if (team < 0)
                continue;
            string itemType = ExternObjGetData(i);
            if (itemType == "")
                continue;
            List<Constraint> questTargetConstraints = null;
            // TryGetValue leaves questTargetConstraints null when the area has no entry, and a
            // null list skips both constraint loops below.
            mQuestTargetConstraints.TryGetValue(areaName, out questTargetConstraints);
            bool forceToCenter = ExternObjGetForceToCenter(i);
            // A true per-entry flag wins; otherwise the area's setting is used, and an area with
            // no entry sets forceToCenter to false.
            if (forceToCenter == false)
                mQuestTargetPlaceAtCenter.TryGetValue(areaName, out forceToCenter);
            string type = ExternObjGetType(i);
            string name = ExternObjGetName(i);
            // Types other than proto and group are ignored and are not recorded in either
            // collection.
            if (type == "proto") {
                ObjectDef obj = new ObjectDef(name);
                // Dictionary.Add throws on a duplicate key, so single-object entry names must be
                // unique; groupings use a separate dictionary.
                sRet.ObjectList.Add(name, obj);
                int objectCount = ExternObjGetCount(i);
                // The definition is already recorded even when the count is zero or negative; only
                // its setup and placement are skipped.
                if (objectCount > 0) {
                    if (ExternObjGetUseQuestTargetIndicator(i)) {
                        obj.SetQuestTargetIndicator("Effects\\GamePlay\\Highlight\\Highlight.xml");
                    }
                    // One item of itemType is added, and objectCount goes to the placement call
                    // instead; if AddItem returns false, the object is neither classed nor placed.
                    if (obj.AddItem(itemType, 1, clusterDistance)) {
                        if (questTargetClass != null) {
                            obj.AddToClass(questTargetClass);
                        }
                        if (questTargetConstraints != null) {
                            foreach (Constraint pConstraint in questTargetConstraints) {
                                obj.AddConstraint(pConstraint);
                            }
                        }
                        // forceToCenter only picks between the two placement calls; both get the
                        // same team, area and count.
                        if (forceToCenter) {
                            obj.PlaceAtAreaLoc(team, area, objectCount);
                        } else {
                            obj.PlaceInArea(team, area, objectCount);
                        }
                    }
                }
            } else if (type == "group") {
                Grouping obj = new Grouping(name, itemType);
                obj.SetGroupingPlaceOffMapOK(true);
                // Like single objects, grouping names must be unique, and the grouping is recorded
                // before its count is checked.
                sRet.GroupingList.Add(name, obj);
                int objectCount = ExternObjGetCount(i);
                if (objectCount > 0) {
                    if (questTargetClass != null) {
                        obj.AddToClass(questTargetClass);
                    }
                    // Rotation settings come from the same entry index and are set before
                    // placement is called.
                    GroupingRotationType rotationType = ExternObjGetGroupingRotationType(i);
                    obj.SetRotationType(rotationType);
                    bool rotateUnitOrientations = ExternObjGetGroupingRotateUnitOrientations(i);
                    obj.SetRotateUnitOrientations(rotateUnitOrientations);
                    if (questTargetConstraints != null) {
                        foreach (Constraint pConstraint in questTargetConstraints) {
                            obj.AddConstraint(pConstraint);
                        }
                    }
                    if (forceToCenter) {
                        obj.PlaceAtAreaLoc(team, area, objectCount);
                    } else {
                        obj.PlaceInArea(team, area, objectCount);
                    }
                }
            }
        }
        
        return sRet;
    }
    /// <summary>
    /// Areas are named Player1, Player2 and so on from a counter that advances only when an area is
    /// built, so the names stay consecutive when players are skipped; player 0 never gets an area
    /// because the loop starts at 1.
    /// </summary>
    private void CreatePlayerAreas(Class playerAreaClass, int tiles, bool debug, bool ignoreAI) {
        int index = 1;
        // The tile count is turned into a fraction once and used for both dimensions of every
        // player area.
        float tileFraction = AreaTilesToFraction(tiles);
        for (int i=1; i<this.cNumberPlayers; i++) {
            // With ignoreAI true, non-human players are skipped; spectators are always skipped,
            // whatever the flags.
            if ((ignoreAI == true) && (!IsPlayerHuman(i)))
                continue;
            if (IsPlayerSpectator(i))
                continue;
            Area playerArea = new Area("Player" + index);
            index++;
            playerArea.SetAsPlayersArea(i);
            playerArea.SetSize(tileFraction, tileFraction);
            playerArea.AddToClass(playerAreaClass);
            playerArea.SetCoherence(1.0f);
            if (debug == true)
                playerArea.SetTerrainType("greek\\citytile01_df");
            // Min and max blobs are both 1, which together with a coherence of 1.0 asks for a
            // single piece.
            playerArea.SetMinBlobs(1);
            playerArea.SetMaxBlobs(1);
            playerArea.SetToPlayerLoc(i);
            playerArea.SetWarnFailure(false);
            playerArea.SetQuest(true);
            // Build comes after every setting above, so all of them are in place when the area is
            // built.
            playerArea.Build();
            SetQuestTargetPlaceAtCenter("Player" + (index - 1), true);
        }
    }
    /// <summary>
    /// ignoreAI defaults to true, so only human, non-spectator players get areas.
    /// </summary>
    private void CreatePlayerAreas(Class playerAreaClass, int tiles, bool debug) {
        CreatePlayerAreas(playerAreaClass, tiles, debug, /*ignoreAI*/true);
    }
    /// <summary>
    /// debug defaults to false and, through the overload above, ignoreAI to true.
    /// </summary>
    private void CreatePlayerAreas(Class playerAreaClass, int tiles) {
        CreatePlayerAreas(playerAreaClass, tiles, /*debug*/false);
    }
}
