/*
 * Builds game triggers that limit or open up what each player can field, keyed by the player civ's
 * position in m_CivNameArray, and answers lookups over the per-civ unit, building and tech tables.
 * Most methods turn the player's civ into an index, fall back to index 0 when the civ is unknown,
 * and then either read the tables or queue effects onto a new trigger. Each such trigger gets a
 * unique name from the shared m_CurrentCHTriggerIndex counter. A second group runs once through
 * UtilsGT_Init: level triggers raise a tier quest variable and inform AI players, tier triggers
 * rescale reward-camp enemies, and per-enemy triggers decide defeat. Effects always attach to the
 * trigger created or switched to last, so the order of CreateTrigger, SwitchToTrigger and effect
 * calls matters.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Caps the player's age by blocking the step past the cap. A cap below 1 is raised to 1. The
    /// civ at index 1 is capped by forbidding temple buildings, and every other civ by setting one
    /// entry of m_TechData_Age inactive.
    /// </summary>
    public void UtilsCH_SetAgeCap(int PlayerID, int nAgeCap)
    {
        // This return comes before the trigger is created and before the counter moves, so a cap
        // of 4 or more leaves nothing behind.
        if (nAgeCap > 3) return;

        CreateTrigger("UtilsCH_AGECAP_" + m_CurrentCHTriggerIndex, true, true);

        string strCompareCiv = GetPlayerCiv(PlayerID);
        // Array.LastIndexOf gives -1 for a civ missing from m_CivNameArray, and the later position
        // for a name listed twice. The index selects the row in every per-civ table.
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);

        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_SetAgeCap: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }
        if (nAgeCap < 1)
        {
            Info("UtilsCH_SetAgeCap: Invalid nAgeCap... Forcing to Value 1");
            nAgeCap = 1;
        }

        // Caps above 3 have already returned, so Temple3 is always forbidden on this branch.
        // Trace: cap 3 forbids Temple3 only, cap 2 forbids Temple3 and Temple2, and cap 1 forbids
        // all three.
        if (nCivArrayIndex == 1)
        {
            string strCivPrefix = Core_GetCivPrefix(strCompareCiv);

            if (nAgeCap < 4)
            {
                string strAgeBldg = strCivPrefix + "Bldg_Temple3";
                TriggerEffect_ForbidAndDisableUnit(PlayerID, strAgeBldg);
                Info("UtilsCH_SetAgeCap: Building AgeUp: strAgeBldg:[" + strAgeBldg + "] CivArrayIndex:[" + nCivArrayIndex + "]");
            }
            if (nAgeCap < 3)
            {
                string strAgeBldg = strCivPrefix + "Bldg_Temple2";
                TriggerEffect_ForbidAndDisableUnit(PlayerID, strAgeBldg);
                Info("UtilsCH_SetAgeCap: Building AgeUp: strAgeBldg:[" + strAgeBldg + "] CivArrayIndex:[" + nCivArrayIndex + "]");
            }
            if (nAgeCap < 2)
            {
                string strAgeBldg = strCivPrefix + "Bldg_Temple1";
                TriggerEffect_ForbidAndDisableUnit(PlayerID, strAgeBldg);
                Info("UtilsCH_SetAgeCap: Building AgeUp: strAgeBldg:[" + strAgeBldg + "] CivArrayIndex:[" + nCivArrayIndex + "]");
            }
        }
        else
        {
            // Only column nAgeCap - 1 is disabled, so cap 1 uses column 0 and cap 3 uses column 2.
            // This is the lowest column that UtilsCH_DisableAgeUpTech blocks for the same minimum
            // age.
            TriggerEffect_SetTechStatus(PlayerID, m_TechData_Age[nCivArrayIndex, nAgeCap - 1], m_TechStatusInactive);
            Info("UtilsCH_SetAgeCap: Standard Age Up: strCompareCiv:[" + strCompareCiv + "] CivArrayIndex:[" + nCivArrayIndex + "]");
        }
        // The counter moves after the effects so the next UtilsCH trigger gets a distinct name.
        // Every method here that creates a UtilsCH trigger shares it.
        ++m_CurrentCHTriggerIndex;
    }

    /// <summary>
    /// Unlocks the player's own civ up to nAgeCap, starting from age 1 with advisors skipped, and
    /// leaves the full tech tree, upgrades included, to UtilsCH_UnlockTech. It passes the player's
    /// own index, so the forbid-all and alt-civ branches of UtilsCH_BulkTechUnlock are never taken,
    /// even for an unknown civ.
    /// </summary>
    public void UtilsCH_FullTechUnlock(int PlayerID, int nAgeCap, bool bSkipPalintonons)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);

        UtilsCH_BulkTechUnlock(PlayerID, nCivArrayIndex, 1, nAgeCap, true, bSkipPalintonons, false);
    }

    /// <summary>
    /// Differs from UtilsCH_FullTechUnlock only in passing bSkipUpgrades as true, so the tech tree
    /// goes through UtilsCH_UnlockAutoGrantedTech instead.
    /// </summary>
    public void UtilsCH_FullUnitUnlock(int PlayerID, int nAgeCap, bool bSkipPalintonons)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);

        UtilsCH_BulkTechUnlock(PlayerID, nCivArrayIndex, 1, nAgeCap, true, bSkipPalintonons, true);
    }

    /// <summary>
    /// Grants one civ's units, buildings and techs up to nAgeCap to a player, who may be playing a
    /// different civ. Entries from m_COMMON_UNITS, m_CUSTOM_UNITS and m_MILITARY_UNITS are filtered
    /// by minimum age and turned into unforbid effects. A TechLevelSet at nAgeCap then goes to the
    /// tech helpers, and the player is raised to nStartAge when it is above 1.
    /// </summary>
    public void UtilsCH_BulkTechUnlock(int PlayerID, int DesiredCivArrayIndex, int nStartAge, int nAgeCap,
        bool bSkipAdvisorUnits, bool bSkipPalintonons, bool bSkipUpgrades)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);

        // When another civ's roster is requested, everything is forbidden and disabled first, so
        // only what the later effects unlock stays available.
        if (nCivArrayIndex != DesiredCivArrayIndex)
        {
            UtilsCH_ForbidAllUnits(PlayerID);
            UtilsCH_DisableAllTech(PlayerID);
        }

        // A negative index falls back to the player's own index, or to 0 when that index is 0 or
        // -1. A player whose own index is 0 ends up at 0 by either branch.
        int nCheckCivArrayIndex = DesiredCivArrayIndex;

        if (nCheckCivArrayIndex < 0)
        {
            if (nCivArrayIndex > 0)
            {
                Info("UtilsCH_BulkTechUnlock: Invalid DesiredCivArrayIndex Passed in... Defaulting to PlayerCivArrayIndex");
                nCheckCivArrayIndex = nCivArrayIndex;
            }
            else
            {
                Info("UtilsCH_BulkTechUnlock: Invalid CivArrayIndex... Forcing to Value 0");
                nCheckCivArrayIndex = 0;
            }
        }

        // Check if all required unit dictionaries have an entry for this CivArrayIndex //
        if (m_CUSTOM_UNITS[nCheckCivArrayIndex] == null) {
            // Each missing table ends the call here, before the unlock trigger is created and
            // before the counter moves.
            Info("UtilsCH UtilsCH_BulkTechUnlock: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCheckCivArrayIndex + "]");
            return;
        }
        if (m_MILITARY_UNITS[nCheckCivArrayIndex] == null) {
            Info("UtilsCH UtilsCH_BulkTechUnlock: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCheckCivArrayIndex + "]");
            return;
        }
        if (m_MILITARY_FACTORIES[nCheckCivArrayIndex] == null) {
            Info("UtilsCH UtilsCH_BulkTechUnlock: m_MILITARY_FACTORIES has no valid entry for CivArrayIndex[" + nCheckCivArrayIndex + "]");
            return;
        }

        // Every unforbid and tech effect below attaches to this trigger. The counter moves at once
        // so that any later UtilsCH trigger gets a new name.
        CreateTrigger("UtilsCH_BULKUNLOCK_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);
        ++m_CurrentCHTriggerIndex;

        // General Units //
        foreach (var unit in m_COMMON_UNITS) {
            // The value is the entry's minimum age, and an entry is granted when that age is at
            // most the cap. For example, cap 2 grants age-1 and age-2 entries only.
            if (unit.Value <= nAgeCap) {
                // For the civ at index 5, a human player does not get Bldg_StoreHouse from this
                // loop, but AI players still do.
                if ((nCheckCivArrayIndex == 5) &&
                    (IsPlayerHuman(PlayerID)) &&
                    (unit.Key == "Bldg_StoreHouse")) {
                    continue;
                }
                
                // Names are built from the requested civ's prefix in m_CivPrefixArray, not from
                // the player's own prefix, which is what lets a player field another civ's roster.
                string unitType = m_CivPrefixArray[nCheckCivArrayIndex] + unit.Key;
                TriggerEffect_UnforbidAndEnableUnit(PlayerID, unitType);
            }
        }

        // Custom Units //
        foreach (var unit in m_CUSTOM_UNITS[nCheckCivArrayIndex]) {
            if (unit.Value <= nAgeCap) {
                string unitType = m_CivPrefixArray[nCheckCivArrayIndex] + unit.Key;
                TriggerEffect_UnforbidAndEnableUnit(PlayerID, unitType);
            }
        }

        // Military Units //
        var bAllowThirdAgeAdvisor = false;
        var bAllowFourthAgeAdvisor = false;
        // Palintonon entries are handled entirely in their own branch and advisor entries in the
        // FORT branch, so neither reaches the standard unlock at the bottom of the loop.
        foreach (var unit in m_MILITARY_UNITS[nCheckCivArrayIndex]) {
            if (unit.MinAge <= nAgeCap) {

                // Special Case: Palintonon
                if (unit.SubType == FactorySubType.PALI) {
                    // With bSkipPalintonons set, the palintonon is left untouched, and the
                    // continue keeps it out of the standard path as well.
                    if (!bSkipPalintonons) {
                        string unitType = m_CivPrefixArray[nCheckCivArrayIndex] + unit.UnitType;
                        TriggerEffect_UnforbidAndEnableUnit(PlayerID, unitType);
                    }
                    continue;
                }

                // Special Case: Advisors //
                if (unit.SubType == FactorySubType.FORT) {
                    // Non-advisor FORT units are unlocked like any other unit.
                    if (!unit.IsAdvisor) {
                        string unitType = m_CivPrefixArray[nCheckCivArrayIndex] + unit.UnitType;
                        TriggerEffect_UnforbidAndEnableUnit(PlayerID, unitType);
                        continue;
                    }

                    // Skipping advisors leaves both advisor flags false; FullTechUnlock and
                    // FullUnitUnlock always take this path.
                    if (bSkipAdvisorUnits) {
                        continue;
                    }

                    // Only the first age-3 advisor and the first age-4 advisor in list order are
                    // unlocked, and an advisor with any other MinAge never is. Example: with cap 4
                    // and three age-3 advisors listed, only the first of the three becomes
                    // available.
                    if (unit.MinAge == 3 && !bAllowThirdAgeAdvisor)
                    {
                        bAllowThirdAgeAdvisor = true;
                        string unitType = m_CivPrefixArray[nCheckCivArrayIndex] + unit.UnitType;
                        TriggerEffect_UnforbidAndEnableUnit(PlayerID, unitType);
                    }
                    if (unit.MinAge == 4 && !bAllowFourthAgeAdvisor)
                    {
                        bAllowFourthAgeAdvisor = true;
                        string unitType = m_CivPrefixArray[nCheckCivArrayIndex] + unit.UnitType;
                        TriggerEffect_UnforbidAndEnableUnit(PlayerID, unitType);
                    }
                    continue;
                }

                // Standard Unit //
                string standardUnitType = m_CivPrefixArray[nCheckCivArrayIndex] + unit.UnitType;
                TriggerEffect_UnforbidAndEnableUnit(PlayerID, standardUnitType);
            }
        }

        // Special tech enabling //
        if (nCheckCivArrayIndex == 1) {
            if (nAgeCap > 3) {
                TriggerEffect_SetTechStatus(PlayerID, 400, m_TechStatusObtainable);
            }
            if (nAgeCap > 2) {
                TriggerEffect_SetTechStatus(PlayerID, 399, m_TechStatusObtainable);
            }
            if (nAgeCap > 1) {
                TriggerEffect_SetTechStatus(PlayerID, 398, m_TechStatusObtainable);
            }
        }
        else if (nCheckCivArrayIndex == 2)
        {
            // For index 2, a human player with a cap above 2 gets the civ's Bldg_GoldMine. Any
            // player with a cap above 1 gets tech 985 set active.
            if ((nAgeCap > 2) &&
                (IsPlayerHuman(PlayerID))) {
                string unitType = m_CivPrefixArray[nCheckCivArrayIndex] + "Bldg_GoldMine";
                TriggerEffect_UnforbidAndEnableUnit(PlayerID, unitType);
            }
            if (nAgeCap > 1)
            {
                TriggerEffect_SetTechStatus(PlayerID, 985, m_TechStatusActive);
            }
        }
        else if ((nCheckCivArrayIndex == 6) &&
                (nAgeCap > 2) &&
                (IsPlayerHuman(PlayerID))) {
            TriggerEffect_SetTechStatus(PlayerID, 1600, m_TechStatusActive);
        }

        // Walls //
        if (nCivArrayIndex == DesiredCivArrayIndex)
        {
            UtilsCH_SetWallsEnabled(PlayerID, nCheckCivArrayIndex, true);
        }

        // The player age and all eleven categories follow the cap. For example, a cap of 3 asks
        // the unlock helpers for level 3 everywhere.
        TechLevelSet rGlobal = new TechLevelSet();
        rGlobal.PlayerAge = nAgeCap;
        rGlobal.TOW_TechLevel = nAgeCap;
        rGlobal.WAL_TechLevel = nAgeCap;
        rGlobal.ECO_TechLevel = nAgeCap;
        rGlobal.ARM_TechLevel = nAgeCap;
        rGlobal.HAL_TechLevel = nAgeCap;
        rGlobal.INF_TechLevel = nAgeCap;
        rGlobal.ARC_TechLevel = nAgeCap;
        rGlobal.CAV_TechLevel = nAgeCap;
        rGlobal.NAV_TechLevel = nAgeCap;
        rGlobal.SIE_TechLevel = nAgeCap;
        rGlobal.SPC_TechLevel = nAgeCap;

        // The alt-civ helpers receive nCheckCivArrayIndex, so the tech rows come from the
        // requested civ, matching the prefix choice above.
        if (nCivArrayIndex != DesiredCivArrayIndex)
        {
            // In both branches, bSkipUpgrades narrows the unlock to the auto-granted variant of
            // the helper.
            if (bSkipUpgrades)
            {
                UtilsCH_UnlockAutoGrantedTechAsAltCiv(PlayerID, rGlobal, 0f, nCheckCivArrayIndex, false);
            }
            else
            {
                UtilsCH_UnlockTechAsAltCiv(PlayerID, rGlobal, 0f, nCheckCivArrayIndex, false);
            }

            // Only PlayerAge is assigned on this set, and the upgrade call uses it to lift the
            // player to nStartAge. Starting at age 1 needs no call.
            if (nStartAge > 1)
            {
                TechLevelSet rAgeUp = new TechLevelSet();
                rAgeUp.PlayerAge = nStartAge;

                UtilsCH_UpgradeTechAsAltCiv(PlayerID, rAgeUp, 0f, nCheckCivArrayIndex, false);
            }
        }
        else
        {
            if (bSkipUpgrades)
            {
                UtilsCH_UnlockAutoGrantedTech(PlayerID, rGlobal, 0f, false);
            }
            else
            {
                UtilsCH_UnlockTech(PlayerID, rGlobal, 0f, false);
            }

            if (nStartAge > 1)
            {
                TechLevelSet rAgeUp = new TechLevelSet();
                rAgeUp.PlayerAge = nStartAge;

                UtilsCH_UpgradeTech(PlayerID, rAgeUp, 0f);
            }
        }
    }

    /// <summary>
    /// Collects fully prefixed military unit names to exclude, using case-sensitive substring
    /// matches on each entry of the player's civ. The checks run in the order infantry, archer,
    /// cavalry, siege, special, ship, and each entry is added by at most one of them. Returns null
    /// when the civ has no military table, and an empty list when no flag is set.
    /// </summary>
    public List<string> UtilsCH_GetDisallowedUnits(int PlayerID, bool bOptionalRestrictInf,
        bool bOptionalRestrictArc, bool bOptionalRestrictCav, bool bOptionalRestrictShp, bool bOptionalRestrictSpc,
        bool bOptionalRestrictSie)
    {
        List<string> ExceptionList = new List<string>();
        string strPlayerCiv = GetPlayerCiv(PlayerID);
        string strCivPrefix = Core_GetCivPrefix(strPlayerCiv);

        // An unknown civ reads index 0's table, but the names still carry the prefix of the
        // player's actual civ from Core_GetCivPrefix.
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetDisallowedUnits: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }

        if (m_MILITARY_UNITS[nCivArrayIndex] == null) {
            Info("UtilsCH_GetAllMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return null;
        }

        foreach (var entry in m_MILITARY_UNITS[nCivArrayIndex]) {
            // Names containing Inf_Chief or Inf_Monkey fail the infantry check but still fall
            // through to the later checks. They are excluded if a later set flag's text also
            // appears in their name.
            if (bOptionalRestrictInf && entry.UnitType.Contains("Inf")
                    && !entry.UnitType.Contains("Inf_Chief") && !entry.UnitType.Contains("Inf_Monkey")) {
                string fqType = strCivPrefix + entry.UnitType;
                Info("Adding " + fqType + " to exclusion list");
                ExceptionList.Add(fqType);
            }
            else if (bOptionalRestrictArc && entry.UnitType.Contains("Arc")
                    && !entry.UnitType.Contains("Arc_Monkey")) {
                // Arc_Monkey, and below it Cav_WarDog, are kept out of their own checks in the
                // same way.
                string fqType = strCivPrefix + entry.UnitType;
                Info("Adding " + fqType + " to exclusion list");
                ExceptionList.Add(fqType);
            }
            else if (bOptionalRestrictCav && entry.UnitType.Contains("Cav")
                    && !entry.UnitType.Contains("Cav_WarDog")) {
                string fqType = strCivPrefix + entry.UnitType;
                Info("Adding " + fqType + " to exclusion list");
                ExceptionList.Add(fqType);
            }
            else if (bOptionalRestrictSie && entry.UnitType.Contains("Sie")) {
                string fqType = strCivPrefix + entry.UnitType;
                Info("Adding " + fqType + " to exclusion list");
                ExceptionList.Add(fqType);
            }
            else if (bOptionalRestrictSpc && entry.UnitType.Contains("Spc")) {
                string fqType = strCivPrefix + entry.UnitType;
                Info("Adding " + fqType + " to exclusion list");
                ExceptionList.Add(fqType);
            }
            else if (bOptionalRestrictShp && entry.UnitType.Contains("Shp")) {
                string fqType = strCivPrefix + entry.UnitType;
                Info("Adding " + fqType + " to exclusion list");
                ExceptionList.Add(fqType);
            }
        }

        return ExceptionList;
    }

    /// <summary>
    /// Lists the player's military units that match an attack kind. Asking for Unarmed returns only
    /// unarmed entries. Any other request returns entries of that exact kind plus entries marked
    /// Both, so asking for Both returns only Both entries. Returns null when the civ has no
    /// military table.
    /// </summary>
    public List<string> UtilsCH_GetMilitaryByAttackType(int PlayerID, UnitAttackInfo AttackInfo)
    {
        List<string> UnitList = new List<string>();
        string strPlayerCiv = GetPlayerCiv(PlayerID);
        string strCivPrefix = Core_GetCivPrefix(strPlayerCiv);

        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetMilitary: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }

        if (m_MILITARY_UNITS[nCivArrayIndex] == null) {
            Info("UtilsCH_GetUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return null;
        }

        foreach (var entry in m_MILITARY_UNITS[nCivArrayIndex]) {
            if (AttackInfo == UnitAttackInfo.None) {
                 if (entry.Attack == UnitAttackInfo.None) {
                    string fqType = strCivPrefix + entry.UnitType;
                    UnitList.Add(fqType);
                }
            }
            else if ((entry.Attack == AttackInfo) ||
                         (entry.Attack == UnitAttackInfo.Both)) {
                string fqType = strCivPrefix + entry.UnitType;
                UnitList.Add(fqType);
            }
        }

        return UnitList;
    }

    /// <summary>
    /// Gathers every unit and building name the player's civ could have: common entries with no age
    /// filter, then custom and military entries, then walls. Names are not deduplicated, so a type
    /// listed in two tables appears twice. Returns null when the custom or military table is
    /// missing.
    /// </summary>
    public List<string> UtilsCH_GetEverything(int PlayerID)
    {
        List<string> UnitList = new List<string>();
        string strPlayerCiv = GetPlayerCiv(PlayerID);
        string strCivPrefix = Core_GetCivPrefix(strPlayerCiv);

        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
        if (nCivArrayIndex < 0) {
            Info("UtilsCH UtilsCH_GetBuildings: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }

        if (m_CUSTOM_UNITS[nCivArrayIndex] == null) {
            Info("UtilsCH UtilsCH_GetBuildings: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return null;
        }
        if (m_MILITARY_UNITS[nCivArrayIndex] == null) {
            Info("UtilsCH UtilsCH_GetBuildings: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return null;
        }

        // General Units //
        foreach (var entry in m_COMMON_UNITS) {
            string fqType = strCivPrefix + entry.Key;
            UnitList.Add(fqType);
        }
        // Custom Units //
        foreach (var entry in m_CUSTOM_UNITS[nCivArrayIndex]) {
            string fqType = strCivPrefix + entry.Key;
            UnitList.Add(fqType);
        }
        // Military Units //
        foreach (var entry in m_MILITARY_UNITS[nCivArrayIndex]) {
            string fqType = strCivPrefix + entry.UnitType;
            UnitList.Add(fqType);
        }
        // Walls //
        if (string.Compare(strPlayerCiv, "Greek", true) != 0) {
            foreach (var entry in m_WALL_UNITS) {
                string fqType = strCivPrefix + entry;
                UnitList.Add(fqType);
            }
        }
        else {
            foreach (var entry in m_WALL_UNITS) {
                UnitList.Add(entry);
            }
        }

        return UnitList;
    }

    /// <summary>
    /// Disables age-up techs and their dummy counterparts above a minimum allowed age. The age is
    /// clamped to 1..4, and the loop runs 4 - age times over columns 3 - i. So age 1 covers columns
    /// 0, 1 and 2, age 3 covers only column 2, and age 4 covers none.
    /// </summary>
    private void UtilsCH_DisableAgeUpTech(int PlayerID, int nMinimumAllowAge)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        Core_GetCivPrefix(strCompareCiv);

        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_DisableAgeUpTech: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }

        // The trigger is created and the counter moves even when the loop adds nothing, as with
        // age 4.
        CreateTrigger("UtilsCH_AGELOCK_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);

        int nCheckMinimumAllowAge = Math.Min(4, Math.Max(1, nMinimumAllowAge));

        for (int i = 4 - nCheckMinimumAllowAge; i > 0; --i)
        {
            TriggerEffect_SetTechStatus(PlayerID, m_TechData_Age[nCivArrayIndex, 3 - i], m_TechStatusInactive);
            TriggerEffect_SetTechStatus(PlayerID, m_TechData_DummyAge[nCivArrayIndex, 3 - i], m_TechStatusInactive);
        }

        ++m_CurrentCHTriggerIndex;
    }

    /// <summary>
    /// Returns the stored dictionary object itself, so a change a caller makes is seen by every
    /// later caller for the same civ index. An unknown civ gets index 0's dictionary.
    /// </summary>
    public Dictionary<string, int> UtilsCH_GetNodeCaptureUnits(int PlayerID)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        Core_GetCivPrefix(strCompareCiv);

        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetNodeCaptureUnits: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }

        return m_NODE_CAPTURE_UNITS[nCivArrayIndex];
    }

    /// <summary>
    /// Unlike the neighbouring methods, an unknown civ yields an empty list rather than index 0's
    /// data. Matching tech IDs keep table order, and a repeated entry appears twice.
    /// </summary>
    public List<int> UtilsCH_GetAllResearchTechsByType(int playerID, MiscTechType techType)
    {
        List<int> techIDs = new List<int> { };

        string strCompareCiv = GetPlayerCiv(playerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetAllResearchTechsByType: Invalid CivArrayIndex... Returning an empty List of Techs");
            return techIDs;
        }

        foreach (var tech in m_MISC_TECH[nCivArrayIndex])
        {
            if (tech.TechType != techType)
                continue;

            techIDs.Add(tech.TechID);
        }

        return techIDs;
    }

    /// <summary>
    /// Returns the matching tech with the highest MinAge not above maxAge. Ties go to the later
    /// entry, because only a strictly lower MinAge is skipped. Example: entries (MinAge 1, id 10),
    /// (3, 20), (3, 30) give 30 for maxAge 3, 10 for maxAge 2 and -1 for maxAge 0.
    /// </summary>
    public int UtilsCH_GetMiscTechByTypeAndAge(int playerID, MiscTechType techType, int maxAge)
    {
        int techID = -1;

        string strCompareCiv = GetPlayerCiv(playerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetMiscTechByTypeAndAge: Invalid CivArrayIndex... Returning an invalid tech ID of -1.");
            return techID;
        }

        // Starting at -1 lets the first matching tech with a MinAge of 0 or more be taken.
        int highestAge = -1;
        foreach (var tech in m_MISC_TECH[nCivArrayIndex])
        {
            if (tech.TechType != techType)
                continue;

            if (tech.MinAge > maxAge)
                continue;

            if (tech.MinAge < highestAge)
                continue;

            highestAge = tech.MinAge;
            techID = tech.TechID;
        }

        if (techID == -1)
        {
            Info("UtilsCH_GetMiscTechByTypeAndAge: No tech was found that matched the supplied criteria. Returning -1");
        }

        return techID;
    }

    /// <summary>
    /// An unknown civ reads index 0's survival unit, but the name is prefixed with the player's own
    /// civ prefix.
    /// </summary>
    public string UtilsCH_GetCustomSurvivalUnit(int PlayerID)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetCustomSurvivalUnit: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }

        return Core_GetCivPrefix(strCompareCiv) + m_CUSTOM_SURVIVAL_UNIT[nCivArrayIndex];
    }

    /// <summary>
    /// Shared index lookup with the usual fallback to 0; the siege getters below rely on it.
    /// </summary>
    public int UtilsCH_GetCivArrayIndex(int PlayerID)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetCivArrayIndex: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }

        return nCivArrayIndex;
    }

    /// <summary>
    /// Scans the whole list, so with several palintonon entries the last one wins. Returns an empty
    /// string when none is found and null when the table is missing.
    /// </summary>
    public string UtilsCH_GetCivPalintonon(int PlayerID)
    {
        string strPlayerCiv = GetPlayerCiv(PlayerID);
        string strCivPrefix = Core_GetCivPrefix(strPlayerCiv);

        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetMilitary: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }

        if (m_MILITARY_UNITS[nCivArrayIndex] == null) {
            Info("UtilsCH_GetUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return null;
        }

        string Palintonon = "";

        foreach (var entry in m_MILITARY_UNITS[nCivArrayIndex]) {
            if (entry.SubType == FactorySubType.PALI) {
                Palintonon = strCivPrefix + entry.UnitType;
            }
        }

        return Palintonon;
    }

    /// <summary>
    /// An unknown civ reads row 0 of m_CUSTOM_SIEGE_BUILDING but still gets the player's own
    /// prefix; the siege unit getter below behaves the same way.
    /// </summary>
    public string UtilsCH_GetCustomSiegeBuilding(int PlayerID)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = UtilsCH_GetCivArrayIndex(PlayerID);

        return Core_GetCivPrefix(strCompareCiv) + m_CUSTOM_SIEGE_BUILDING[nCivArrayIndex];
    }

    public string UtilsCH_GetCustomSiegeUnit(int PlayerID)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = UtilsCH_GetCivArrayIndex(PlayerID);

        return Core_GetCivPrefix(strCompareCiv) + m_CUSTOM_SIEGE_UNIT[nCivArrayIndex];
    }

    /// <summary>
    /// Only sets its flag, so later calls return at once.
    /// </summary>
    public void UtilsGT_PreInit()
    {
        if (_gtPreInitComplete)
        {
            return;
        }

        _gtPreInitComplete = true;
    }

    /// <summary>
    /// Runs the set-up steps once, in this order. The flag is set only after all of them, so each
    /// step's own _gtInitComplete guard only stops calls made after this method has finished. The
    /// triggers from Core_SetNuggetDifficulty test the tier variable that the triggers from
    /// Core_SetPlayerTier raise.
    /// </summary>
    public void UtilsGT_Init()
    {
        if (_gtInitComplete)
        {
            return;
        }

        Core_SetPlayerTier();
        Core_SetNuggetDifficulty();
        Core_DefeatManager();
        Core_OptionalManager();
        Core_QuestTypeManager();
        Core_Celeste_EventManager();
        Core_SetAIData();

        _gtInitComplete = true;
    }

    /// <summary>
    /// Turns player 1's level into the tier quest variable and sends a level to every non-human
    /// player from index 2 upward. Players 0 and 1 never receive the AI call.
    /// </summary>
    private void Core_SetPlayerTier()
    {
        if (_gtInitComplete)
        {
            return;
        }

        // A positive ForcedPlayerLevel replaces the staged triggers with a single trigger and
        // returns early, so the fixed triggers for levels 1, 8 and 16 are not created either.
        int forcedPlayerLevel = VariableGet("ForcedPlayerLevel", 0);
        if (forcedPlayerLevel > 0)
        {
            CreateTrigger("UtilsGT_ForcedPlayerLevel", true, true);

            if (forcedPlayerLevel >= _gtStartingPlayerLevel)
            {
                // This uses integer division. With starting level 5, 5 levels per tier and forced
                // level 17, the tier is 1 + 12 / 5 = 3. A forced level below the starting level
                // leaves the tier variable unchanged.
                int forcedTier = 1 + (forcedPlayerLevel - _gtStartingPlayerLevel) / _gtLevelsPerTier;
                TriggerEffect_QuestVarModify(_gtPlayerTier, "=", forcedTier);
            }

            for (int player = 2; player < cNumberPlayers; ++player)
            {
                if (IsPlayerHuman(player))
                {
                    continue;
                }

                TriggerEffect_AIFunc(player, "RMUpdate_SetPlayerLevel", forcedPlayerLevel);
            }

            return;
        }

        // Creates one trigger per threshold, from the starting level up to the maximum, and each
        // adds 1 to the tier when player 1 reaches it. With start 1, step 5 and maximum 20, the
        // thresholds are 1, 6, 11 and 16, so four triggers are made.
        int tier = 1;
        for (int nextPlayerLevel = _gtStartingPlayerLevel; nextPlayerLevel <= _gtMaxPlayerLevel; nextPlayerLevel += _gtLevelsPerTier)
        {
            CreateTrigger("UtilsGT_SetPlayerTier_" + tier, true, true);

            TriggerCondition_PlayerLevel(1, ">=", nextPlayerLevel);

            TriggerEffect_QuestVarModify(_gtPlayerTier, "+", 1);

            for (int player = 2; player < cNumberPlayers; ++player)
            {
                if (IsPlayerHuman(player))
                {
                    continue;
                }

                TriggerEffect_AIFunc(player, "RMUpdate_SetPlayerLevel", nextPlayerLevel);
            }

            ++tier;
            ++_gtCurrentTrackingIndex;
        }

        // These fixed triggers for levels 1, 8 and 16 exist alongside the staged ones and send
        // those exact levels to the AI players.
        CreateTrigger("UtilsGT_PlayerLevel_1", true, true);

        TriggerCondition_PlayerLevel(1, ">=", 1);

        for (int player = 2; player < cNumberPlayers; ++player)
        {
            if (IsPlayerHuman(player))
            {
                continue;
            }

            TriggerEffect_AIFunc(player, "RMUpdate_SetPlayerLevel", 1);
        }

        CreateTrigger("UtilsGT_PlayerLevel_8", true, true);

        TriggerCondition_PlayerLevel(1, ">=", 8);

        for (int player = 2; player < cNumberPlayers; ++player)
        {
            if (IsPlayerHuman(player))
            {
                continue;
            }

            TriggerEffect_AIFunc(player, "RMUpdate_SetPlayerLevel", 8);
        }

        CreateTrigger("UtilsGT_PlayerLevel_16", true, true);

        TriggerCondition_PlayerLevel(1, ">=", 16);

        for (int player = 2; player < cNumberPlayers; ++player)
        {
            if (IsPlayerHuman(player))
            {
                continue;
            }

            TriggerEffect_AIFunc(player, "RMUpdate_SetPlayerLevel", 16);
        }
    }

    /// <summary>
    /// Rescales reward-camp enemy prototypes by tier. Unless RestrictNuggetScaling is set, it makes
    /// one trigger per threshold, using the same start, step and maximum as Core_SetPlayerTier, so
    /// the tier numbers line up.
    /// </summary>
    private void Core_SetNuggetDifficulty()
    {
        if (_gtInitComplete)
        {
            return;
        }

        bool restrictNuggetScaling = VariableGet("RestrictNuggetScaling", false);
        if (restrictNuggetScaling)
        {
            return;
        }

        // Only these prototypes are rescaled; a camp unit type missing from this list keeps its
        // base stats.
        List<string> nuggetTypes = new List<string>
        {
             "Nugget_Npc_Hoplite",
             "Nugget_Npc_Hippikon",
             "Nugget_Npc_Toxotai",
             "Nugget_Npc_RaiderArcher",
             "Nugget_Npc_RaiderChief",
             "Nugget_Npc_Raider",
             "Nugget_Npc_Bandit",
             "Nugget_Npc_BanditChief",
             "Nugget_Npc_BanditArcher",
             "Nugget_Npc_GuardWolf",
             "Nugget_Npc_NubianArcher",
             "Nugget_Npc_BadariChief",
             "Nugget_Npc_NubianWarrior",
             "Nugget_Npc_NomadCavalry",
             "Nugget_Npc_NomadArcher",
             "Nugget_Npc_BadariSlinger",
             "Nugget_Npc_NomadWarrior",
             "Nugget_Npc_BadariWarrior",
             "Nugget_Npc_NubianChief",
             "Nugget_Npc_BarbarianClubman",
             "Nugget_Npc_BarbarianSpearman",
             "Nugget_Npc_BarbarianWarLeader",
             "Nugget_Npc_MummyFighter_Common",
             "Nugget_Npc_MummyFighter_Uncommon",
             "Nugget_Npc_MummyFighter_Rare",
             "Nugget_Npc_MummyFighter_Epic",
             "Nugget_Npc_MummyFighter_Leg",
             "Nugget_Npc_Halloween_BossCamp1",
             "Nugget_Npc_Halloween_BossCamp2",
             "Nugget_Npc_AbominableSnowmanFighter_Common",
             "Nugget_Npc_AbominableSnowmanFighter_Uncommon",
             "Nugget_Npc_AbominableSnowmanFighter_Rare",
             "Nugget_Npc_AbominableSnowmanFighter_Epic",
             "Nugget_Npc_AbominableSnowmanFighter_Leg",
             "Nugget_Npc_Winter_BossCamp1",
             "Nugget_Npc_Winter_BossCamp2",
             "Nugget_Npc_SummerElephantArcher_Common",
             "Nugget_Npc_SummerArmoredElephant_Common",
             "Nugget_Npc_SummerElephantArcher_Uncommon",
             "Nugget_Npc_SummerArmoredElephant_Uncommon",
             "Nugget_Npc_SummerElephantArcher_Rare",
             "Nugget_Npc_SummerArmoredElephant_Rare",
             "Nugget_Npc_SummerElephantArcher_Epic",
             "Nugget_Npc_SummerArmoredElephant_Epic",
             "Nugget_Npc_SummerArmoredElephant_Legendary",
             "Nugget_Npc_SummerElephantArcher_Legendary"
        };

        int tier = 1;
        for (int nextPlayerLevel = _gtStartingPlayerLevel; nextPlayerLevel <= _gtMaxPlayerLevel; nextPlayerLevel += _gtLevelsPerTier)
        {
            CreateTrigger("UtilsGT_SetNuggetDifficulty_" + tier, true, true);

            // Trigger N fires once the tier variable reaches N. At tier 3, for example, the
            // triggers for tiers 1, 2 and 3 all qualify.
            TriggerCondition_QuestVarCheck(_gtPlayerTier, ">=", tier);

            // Values for this tier are read from the three arrays. One melee value is applied
            // against all three target classes, and one ranged value likewise.
            float hp = Core_GetArrayValue(tier, _gtNuggetHp);
            float meleeDps = Core_GetArrayValue(tier, _gtNuggetMeleeDps);
            float rangedDps = Core_GetArrayValue(tier, _gtNuggetRangedDps);

            foreach (var nuggetType in nuggetTypes)
            {
                // The prototypes changed are player 0's.
                TriggerEffect_ModifyProtounit(0, nuggetType, ModifyProtoUnitFields.Hitpoints, hp);
                TriggerEffect_ModifyProtounit(0, nuggetType, ModifyProtoUnitFields.HandBonusVsAbstractInfantry, meleeDps);
                TriggerEffect_ModifyProtounit(0, nuggetType, ModifyProtoUnitFields.HandBonusVsAbstractCavalry, meleeDps);
                TriggerEffect_ModifyProtounit(0, nuggetType, ModifyProtoUnitFields.HandBonusVsAbstractArcher, meleeDps);
                TriggerEffect_ModifyProtounit(0, nuggetType, ModifyProtoUnitFields.RangedBonusVsAbstractInfantry, rangedDps);
                TriggerEffect_ModifyProtounit(0, nuggetType, ModifyProtoUnitFields.RangedBonusVsAbstractCavalry, rangedDps);
                TriggerEffect_ModifyProtounit(0, nuggetType, ModifyProtoUnitFields.RangedBonusVsAbstractArcher, rangedDps);
            }

            ++tier;
            ++_gtCurrentTrackingIndex;
        }
    }

    /// <summary>
    /// Sets up when a group of enemy players counts as defeated for a quest. One quest trigger sets
    /// ENEMIES_DEFEATED and completes the objective, with one condition per AI player on that
    /// player's DefeatedOrNonEnemy variable. A fallback trigger per AI player sets that variable
    /// and asks the AI to resign once it has no town center, optionally no military buildings, and
    /// fewer than minUnitCount victory-needed units. Human players get neither a condition nor a
    /// fallback.
    /// </summary>
    private void Core_Celeste_SpecificEnemiesDefeated(int questId, List<int> playerIds, int minUnitCount, bool includeMilitaryBuildings)
    {
        if (_gtInitComplete)
        {
            return;
        }

        // The IDs of both triggers are kept so that later conditions and effects can be steered
        // back to them.
        int allowAutoResignTriggerId = CreateTrigger("UtilsGT_SpecificEnemiesDefeated_AllowAutoResign", true, true, false, 4, false, false);

        int questTriggerId = CreateTrigger("UtilsGT_SpecificEnemiesDefeated", true, true, false, 4, false, false);

        TriggerEffect_QuestVarSet("ENEMIES_DEFEATED", 1);
        TriggerEffect_QuestObjectiveComplete(questId, "EnemiesDefeated");

        foreach (int playerId in playerIds)
        {
            if (IsPlayerHuman(playerId))
            {
                continue;
            }

            string playerDefeatedVariableName = "PLAYER" + playerId + "_DefeatedOrNonEnemy";

            // Creating the fallback below makes it the current trigger, and the previous pass
            // ended on the auto-resign trigger. So the quest trigger must be selected again before
            // its condition is added.
            SwitchToTrigger(questTriggerId);

            TriggerCondition_QuestVarCheck(playerDefeatedVariableName, "==", 1);

            CreateTrigger("UtilsGT_SpecificEnemiesDefeated_P" + playerId + "_Fallback");

            TriggerEffect_QuestVarSet(playerDefeatedVariableName, 1);

            TriggerCondition_PlayerUnitCount(playerId, "UnitTypeBldgTownCenter", "<", 1);

            if (includeMilitaryBuildings)
            {
                TriggerCondition_PlayerUnitCount(playerId, "UnitTypeBldgStables", "<", 1);
                TriggerCondition_PlayerUnitCount(playerId, "UnitTypeBldgArcheryRange", "<", 1);
                TriggerCondition_PlayerUnitCount(playerId, "UnitTypeBldgBarracks", "<", 1);
                TriggerCondition_PlayerUnitCount(playerId, "UnitTypeBldgSiegeWorkshop", "<", 1);
            }

            // With minUnitCount 1, this condition means no victory-needed units remain.
            TriggerCondition_PlayerUnitCount(playerId, "LogicalTypeNeededForVictory", "<", minUnitCount);

            TriggerEffect_AIFunc(playerId, "RMUpdate_ForcedResign", 1);

            // Switches back to the shared trigger so that each AI player gets its own
            // allow-auto-resign call there.
            SwitchToTrigger(allowAutoResignTriggerId);

            TriggerEffect_AIFunc(playerId, "RMUpdate_AllowAutoResign", 1);
        }
    }
}
