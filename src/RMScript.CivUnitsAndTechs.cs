/*
 * Resolves civilization-specific object names for a player and builds game triggers that forbid,
 * enable or upgrade units, walls, technologies and advisors. Most methods look up the player's civ
 * with GetPlayerCiv and find its position in m_CivNameArray. They use that position to index the
 * parallel tables m_CivPrefixArray, m_MILITARY_UNITS, m_CUSTOM_UNITS, m_MISC_TECH and
 * m_TechData_Age, and fall back to position 0 when the civ isn't found. Unit names are formed by
 * gluing a civ prefix onto a suffix, and the code that strips prefixes assumes they are three
 * characters long. Trigger builders put m_CurrentCHTriggerIndex in each trigger name and advance
 * it afterwards, then return the trigger ID so callers can switch to it and attach conditions.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    #region UtilsCH_Core_Build
    /// <summary>
    /// Starts from the player's prefix plus "Cav_Scout" and lets two civ checks replace it with
    /// fixed, unprefixed names. Because of the else-if, only the first matching check applies.
    /// </summary>
    public string UtilsCH_GetScout(int PlayerID)
    {
        string strScout = UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Cav_Scout");
        if (UtilsCH_IsCivMatching(PlayerID, 6))
        {
            strScout = "No_Inf_Scout1";
        }
        else if (UtilsCH_IsCivMatching(PlayerID, 7))
        {
            strScout = "In_Inf_Scout";
        }  
        return strScout;
    }

    /// <summary>
    /// Picks one extra unit name by civ check, and the first match wins. The names are returned
    /// exactly as written, without a prefix. A civ that matches none of the four checks gets an
    /// empty string, so callers have to treat that as "no extra unit".
    /// </summary>
    public string UtilsCH_GetExtraStartingUnit(int PlayerID)
    {   
        string strExtraUnit = "";
        if (UtilsCH_IsCivMatching(PlayerID, 1))
        {
            strExtraUnit = "Eg_Spc_PriestRa";
        }
        else if (UtilsCH_IsCivMatching(PlayerID, 4))
        {
            strExtraUnit = "Ro_Civ_Engineer";
        }
        else if (UtilsCH_IsCivMatching(PlayerID, 5))
        {
            strExtraUnit = "Ba_Civ_OxCart";
        }
        else if (UtilsCH_IsCivMatching(PlayerID, 6))
        {
            strExtraUnit = "No_Inf_Scout2";
        }
        return strExtraUnit;
    }

    /// <summary>
    /// Builds the player's wall object names from the suffixes in m_WALL_UNITS, keeping their
    /// order.
    /// </summary>
    public List<string> UtilsCH_GetListOfWalls(int PlayerID)
    {
        string strCiv = GetPlayerCiv(PlayerID);
        string strCivPrefix = Core_GetCivPrefix(strCiv);
        List<string> returnList = new List<string>();
        // The "Greek" comparison ignores case. Every other civ gets its prefix glued onto each
        // wall suffix, while "Greek" uses the entries unchanged. ForbidAllUnits makes the same
        // split.
        if (string.Compare(strCiv, "Greek", true) != 0)
        {
            foreach (string wall in m_WALL_UNITS)
            {
                returnList.Add(strCivPrefix + wall);
            }
        }
        else
        {
            foreach (string wall in m_WALL_UNITS)
            {
                returnList.Add(wall);
            }
        }
        return returnList;
    }
    #endregion

    #region UtilsCH_Core_Military
    /// <summary>
    /// Lists every entry of the civ's m_MILITARY_UNITS table, each with that position's
    /// m_CivPrefixArray prefix. Array.LastIndexOf does an exact, case-sensitive match and returns
    /// -1 when the name is absent. The fallback then reads position 0's tables, so an unknown civ
    /// gets position 0's units rather than an empty list. A null table entry yields an empty list.
    /// The category methods below repeat this lookup and only add a FactorySubType filter.
    /// </summary>
    public List<string> UtilsCH_GetAllMilitaryUnits(int PlayerID)
    {
        List<string> returnList = new List<string>();
        string strCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetAllMilitaryUnits: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }
        if (m_MILITARY_UNITS[nCivArrayIndex] == null)
        {
            Info("UtilsCH_GetAllMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return returnList;
        }
        // Output follows the table order; entries are neither sorted nor de-duplicated.
        foreach (UnitTechInfo UnitData in m_MILITARY_UNITS[nCivArrayIndex])
        {
            string strUnitTypeFinal = m_CivPrefixArray[nCivArrayIndex] + UnitData.UnitType;
            returnList.Add(strUnitTypeFinal);
        }
        return returnList;
    }

    /// <summary>
    /// Same lookup and fallback as UtilsCH_GetAllMilitaryUnits, keeping only entries whose SubType
    /// is INF01 or INF02.
    /// </summary>
    public List<string> UtilsCH_GetInfantryMilitaryUnits(int PlayerID)
    {
        List<string> returnList = new List<string>();
        string strCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetInfantryMilitaryUnits: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }
        if (m_MILITARY_UNITS[nCivArrayIndex] == null)
        {
            Info("UtilsCH_GetInfantryMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return returnList;
        }
        foreach (UnitTechInfo UnitData in m_MILITARY_UNITS[nCivArrayIndex])
        {
            if ((UnitData.SubType == FactorySubType.INF01) || (UnitData.SubType == FactorySubType.INF02))
            {
                string strUnitTypeFinal = m_CivPrefixArray[nCivArrayIndex] + UnitData.UnitType;
                returnList.Add(strUnitTypeFinal);
            }
        }
        return returnList;
    }

    /// <summary>
    /// Same lookup and fallback, keeping only ARC01 and ARC02 entries.
    /// </summary>
    public List<string> UtilsCH_GetArcheryMilitaryUnits(int PlayerID)
    {
        List<string> returnList = new List<string>();
        string strCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetArcheryMilitaryUnits: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }
        if (m_MILITARY_UNITS[nCivArrayIndex] == null)
        {
            Info("UtilsCH_GetArcheryMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return returnList;
        }
        foreach (UnitTechInfo UnitData in m_MILITARY_UNITS[nCivArrayIndex])
        {
            if ((UnitData.SubType == FactorySubType.ARC01) || (UnitData.SubType == FactorySubType.ARC02))
            {
                string strUnitTypeFinal = m_CivPrefixArray[nCivArrayIndex] + UnitData.UnitType;
                returnList.Add(strUnitTypeFinal);
            }
        }
        return returnList;
    }

    /// <summary>
    /// Same lookup and fallback, keeping only CAV01 and CAV02 entries.
    /// </summary>
    public List<string> UtilsCH_GetCavalryMilitaryUnits(int PlayerID)
    {
        List<string> returnList = new List<string>();
        string strCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetCavalryMilitaryUnits: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }
        if (m_MILITARY_UNITS[nCivArrayIndex] == null)
        {
            Info("UtilsCH_GetCavalryMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return returnList;
        }
        foreach (UnitTechInfo UnitData in m_MILITARY_UNITS[nCivArrayIndex])
        {
            if ((UnitData.SubType == FactorySubType.CAV01) || (UnitData.SubType == FactorySubType.CAV02))
            {
                string strUnitTypeFinal = m_CivPrefixArray[nCivArrayIndex] + UnitData.UnitType;
                returnList.Add(strUnitTypeFinal);
            }
        }
        return returnList;
    }

    /// <summary>
    /// Same lookup and fallback, keeping only SIE01 entries.
    /// </summary>
    public List<string> UtilsCH_GetSiegeMilitaryUnits(int PlayerID)
    {
        List<string> returnList = new List<string>();
        string strCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetSiegeMilitaryUnits: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }
        if (m_MILITARY_UNITS[nCivArrayIndex] == null)
        {
            Info("UtilsCH_GetSiegeMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return returnList;
        }
        foreach (UnitTechInfo UnitData in m_MILITARY_UNITS[nCivArrayIndex])
        {
            if (UnitData.SubType == FactorySubType.SIE01)
            {
                string strUnitTypeFinal = m_CivPrefixArray[nCivArrayIndex] + UnitData.UnitType;
                returnList.Add(strUnitTypeFinal);
            }
        }
        return returnList;
    }

    /// <summary>
    /// Same lookup and fallback, keeping entries of the three SPC subtypes and OFC01.
    /// </summary>
    public List<string> UtilsCH_GetSpecialMilitaryUnits(int PlayerID)
    {
        List<string> returnList = new List<string>();
        string strCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetSpecialMilitaryUnits: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }
        if (m_MILITARY_UNITS[nCivArrayIndex] == null)
        {
            Info("UtilsCH_GetSpecialMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return returnList;
        }
        foreach (UnitTechInfo UnitData in m_MILITARY_UNITS[nCivArrayIndex])
        {
            if ((UnitData.SubType == FactorySubType.SPC01) || (UnitData.SubType == FactorySubType.SPC02) ||
               (UnitData.SubType == FactorySubType.SPC03) || (UnitData.SubType == FactorySubType.OFC01))
            {
                string strUnitTypeFinal = m_CivPrefixArray[nCivArrayIndex] + UnitData.UnitType;
                returnList.Add(strUnitTypeFinal);
            }
        }
        return returnList;
    }

    /// <summary>
    /// Collects unit names by four rules: SIE01, NAV01 and PALI entries always qualify, and FORT
    /// entries qualify only when their MinAge is exactly 4. Each match gets the position's prefix.
    /// A null table returns an empty list before any fixed names are added.
    /// </summary>
    public List<string> UtilsCH_GetHighPopCostUnits(int PlayerID)
    {
        List<string> returnList = new List<string>();
        string strCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_GetHighPopCostUnits: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }
        if (m_MILITARY_UNITS[nCivArrayIndex] == null)
        {
            Info("UtilsCH_GetHighPopCostUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return returnList;
        }
        foreach (UnitTechInfo UnitData in m_MILITARY_UNITS[nCivArrayIndex])
        {
            if (UnitData.SubType == FactorySubType.SIE01)
            {
                string strUnitTypeFinal = m_CivPrefixArray[nCivArrayIndex] + UnitData.UnitType;
                returnList.Add(strUnitTypeFinal);
            }
            else if (UnitData.SubType == FactorySubType.NAV01)
            {
                string strUnitTypeFinal = m_CivPrefixArray[nCivArrayIndex] + UnitData.UnitType;
                returnList.Add(strUnitTypeFinal);
            }
            else if (UnitData.SubType == FactorySubType.PALI)
            {
                string strUnitTypeFinal = m_CivPrefixArray[nCivArrayIndex] + UnitData.UnitType;
                returnList.Add(strUnitTypeFinal);
            }
            else if ((UnitData.MinAge == 4) && (UnitData.SubType == FactorySubType.FORT))
            {
                string strUnitTypeFinal = m_CivPrefixArray[nCivArrayIndex] + UnitData.UnitType;
                returnList.Add(strUnitTypeFinal);
            }
        }
        // Added after the loop for every civ whose table exists, so the list is never empty in
        // that case.
        returnList.Add(m_CivPrefixArray[nCivArrayIndex] + "Civ_UtilityBoat");
        // Position 0 also gets a prefixed catapult and three fixed NPC ship names. An unknown civ
        // falls back to position 0, so it receives these as well.
        if (nCivArrayIndex == 0)
        {
            returnList.Add(m_CivPrefixArray[nCivArrayIndex] + "Sie_Catapult");
            returnList.Add("Npc_SP_Flagship");
            returnList.Add("NPC_SP_CatapultShip");
            returnList.Add("NPC_SP_TransportShip");
        }
        return returnList;
    }

    /// <summary>
    /// Thin wrappers that forward to Core_EnableFactoryAndUnits with a fixed FactorySubType.
    /// CivArrayIndex and AgeCap are passed on exactly as given, so the caller must supply a valid
    /// civ table position.
    /// </summary>
    public void UtilsCH_EnableFactoryAndUnits_INF01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.INF01);
    }
    public void UtilsCH_EnableFactoryAndUnits_INF02(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.INF02);
    }
    public void UtilsCH_EnableFactoryAndUnits_ARC01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.ARC01);
    }
    public void UtilsCH_EnableFactoryAndUnits_ARC02(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.ARC02);
    }
    public void UtilsCH_EnableFactoryAndUnits_CAV01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.CAV01);
    }
    public void UtilsCH_EnableFactoryAndUnits_CAV02(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.CAV02);
    }
    public void UtilsCH_EnableFactoryAndUnits_NAV01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.NAV01);
    }
    public void UtilsCH_EnableFactoryAndUnits_SIE01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.SIE01);
    }
    public void UtilsCH_EnableFactoryAndUnits_SIE02(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.SIE01);
    }
    public void UtilsCH_EnableFactoryAndUnits_SPC01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.SPC01);
    }
    public void UtilsCH_EnableFactoryAndUnits_SPC02(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.SPC02);
    }
    public void UtilsCH_EnableFactoryAndUnits_SPC03(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.SPC03);
    }
    public void UtilsCH_EnableFactoryAndUnits_OFC01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.OFC01);
    }
    public void UtilsCH_EnableFactoryAndUnits_FORT(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.FORT);
    }
    #endregion

    #region UtilsCH_Core_Tech
    /// <summary>
    /// All tech wrappers call Core_SetTechStatus and differ only in their arguments. Unlock
    /// variants pass m_TechStatusObtainable, and Upgrade variants pass m_TechStatusActive.
    /// AutoGranted variants set the seventh argument to true. AsAltCiv variants pass a civ position
    /// where the others pass -1. Overloads without nReqAge pass -1 in its place.
    /// </summary>
    public void UtilsCH_UnlockTech(int PlayerID, TechLevelSet Data, float nDelay, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusObtainable, -1, false, bChampionUpgradeOnly);
    }

    /// <summary>
    /// Same as UtilsCH_UnlockTech, except the auto-granted argument is true.
    /// </summary>
    public void UtilsCH_UnlockAutoGrantedTech(int PlayerID, TechLevelSet Data, float nDelay, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusObtainable, -1, true, bChampionUpgradeOnly);
    }

    /// <summary>
    /// Passes CivArrayIndex through, so the tech data is chosen for that civ position rather than
    /// -1.
    /// </summary>
    public void UtilsCH_UnlockTechAsAltCiv(int PlayerID, TechLevelSet Data, float nDelay, int CivArrayIndex, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusObtainable, CivArrayIndex, false, bChampionUpgradeOnly);
    }

    public void UtilsCH_UnlockAutoGrantedTechAsAltCiv(int PlayerID, TechLevelSet Data, float nDelay, int CivArrayIndex, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusObtainable, CivArrayIndex, true, bChampionUpgradeOnly);
    }

    /// <summary>
    /// Overload without the champion flag, so it passes false for it.
    /// </summary>
    public void UtilsCH_UpgradeTech(int PlayerID, TechLevelSet Data, float nDelay)
    {
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusActive, -1, false, false);
    }

    public void UtilsCH_UpgradeTech(int PlayerID, TechLevelSet Data, float nDelay, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusActive, -1, false, bChampionUpgradeOnly);
    }

    /// <summary>
    /// Forwards nReqAge instead of -1; the champion flag is false.
    /// </summary>
    public void UtilsCH_UpgradeTech(int PlayerID, TechLevelSet Data, int nReqAge, float nDelay)
    {
        Core_SetTechStatus(PlayerID, Data, nReqAge, nDelay, m_TechStatusActive, -1, false, false);
    }

    public void UtilsCH_UpgradeTech(int PlayerID, TechLevelSet Data, int nReqAge, float nDelay, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, nReqAge, nDelay, m_TechStatusActive, -1, false, bChampionUpgradeOnly);
    }

    /// <summary>
    /// Upgrade counterpart of UtilsCH_UnlockTechAsAltCiv, with -1 for the required age.
    /// </summary>
    public void UtilsCH_UpgradeTechAsAltCiv(int PlayerID, TechLevelSet Data, float nDelay, int CivArrayIndex, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusActive, CivArrayIndex, false, bChampionUpgradeOnly);
    }

    public void UtilsCH_UpgradeTechAsAltCiv(int PlayerID, TechLevelSet Data, int nReqAge, float nDelay, int CivArrayIndex, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, nReqAge, nDelay, m_TechStatusActive, CivArrayIndex, false, bChampionUpgradeOnly);
    }
    #endregion

    #region UtilsCH_Core_Replace
    /// <summary>
    /// Swaps an object type for the player's civ version by registering an object replacement.
    /// Remove(3) keeps only the first three characters as the source prefix. No replacement is
    /// added when that prefix already equals the player's prefix, ignoring case.
    /// </summary>
    public void UtilsCH_ReplaceUnitToMatchPlayerCiv(string strCompareType, int PlayerID)
    {
        string strCiv = GetPlayerCiv(PlayerID);
        string strReplacement = strCompareType.Remove(3);
        string strCivPrefix = Core_GetCivPrefix(strCiv);
        if (string.Compare(strReplacement, strCivPrefix, true) != 0)
        {
            // Replace swaps every occurrence of the prefix text in the name, not just the leading
            // one. For example, "Ro_Civ_Engineer" for a player whose prefix is "Ba_" becomes
            // "Ba_Civ_Engineer".
            string strObjProtoNameFinal = strCompareType.Replace(strReplacement, strCivPrefix);
            AddObjectReplacement(strCompareType, strObjProtoNameFinal);
            Info("UtilsCH REPLACING: [" + strCompareType + "] WITH [" + strObjProtoNameFinal + "] FOR PLAYER [" + PlayerID + "]");
        }
    }
    /// <summary>
    /// Registers replacements so that wall pieces of every civ in m_CivPrefixArray, plus the
    /// unprefixed pieces, turn into the player's own pieces.
    /// </summary>
    public void UtilsCH_ForceWallsToMatchPlayerCiv(int PlayerID)
    {
        string strCiv = GetPlayerCiv(PlayerID);
        string strCivPrefix = Core_GetCivPrefix(strCiv);

        // Walls
        if (string.Compare(strCiv, "Greek", true) != 0)
        {
            // For a civ other than "Greek", the unprefixed pieces are mapped too. Their gate is
            // named "CWallGate" rather than "WallGate", so it cannot be built from the prefix
            // pattern.
            AddObjectReplacement("CWallGate", (strCivPrefix + "WallGate"));
            AddObjectReplacement("WallConnector", (strCivPrefix + "WallConnector"));
            AddObjectReplacement("WallStraight1", (strCivPrefix + "WallStraight1"));
            AddObjectReplacement("WallStraight2", (strCivPrefix + "WallStraight2"));
            AddObjectReplacement("WallStraight5", (strCivPrefix + "WallStraight5"));
            // The player's own prefix is skipped so that no piece is mapped onto itself.
            foreach (string otherPrefix in m_CivPrefixArray) 
            {
                if (string.Compare(otherPrefix, strCivPrefix, true) != 0)
                {
                    AddObjectReplacement((otherPrefix + "WallGate"), (strCivPrefix + "WallGate"));
                    AddObjectReplacement((otherPrefix + "WallConnector"), (strCivPrefix + "WallConnector"));
                    AddObjectReplacement((otherPrefix + "WallStraight1"), (strCivPrefix + "WallStraight1"));
                    AddObjectReplacement((otherPrefix + "WallStraight2"), (strCivPrefix + "WallStraight2"));
                    AddObjectReplacement((otherPrefix + "WallStraight5"), (strCivPrefix + "WallStraight5"));
                }
            }
        }
        else
        {
            // A "Greek" player maps every other prefix's pieces back to the unprefixed names, with
            // the gate going to "CWallGate".
            foreach (string otherPrefix in m_CivPrefixArray) 
            {
                if (string.Compare(otherPrefix, strCivPrefix, true) != 0)
                {
                    AddObjectReplacement((otherPrefix + "WallGate"), "CWallGate");
                    AddObjectReplacement((otherPrefix + "WallConnector"), "WallConnector");
                    AddObjectReplacement((otherPrefix + "WallStraight1"), "WallStraight1");
                    AddObjectReplacement((otherPrefix + "WallStraight2"), "WallStraight2");
                    AddObjectReplacement((otherPrefix + "WallStraight5"), "WallStraight5");
                }
            }
        }
    }
    #endregion

    #region UtilsCH_Manip
    /// <summary>
    /// Returns prefix plus suffix without checking that such a unit exists. Other helpers here
    /// build names the same way.
    /// </summary>
    public string UtilsCH_GetPlayerCivUnitBySuffix(int PlayerID, string strSuffix)
    {
        string strCiv = GetPlayerCiv(PlayerID);
        string strCivPrefix = Core_GetCivPrefix(strCiv);
        return strCivPrefix + strSuffix;
    }

    /// <summary>
    /// Creates a trigger that forbids and disables the player's version of the suffixed unit. It
    /// returns the trigger ID so the caller can switch to it and attach conditions.
    /// </summary>
    public int UtilsCH_ForbidUnitTypeBySuffix(int PlayerID, string strSuffix)
    {
        string strCiv = GetPlayerCiv(PlayerID);
        string strCivPrefix = Core_GetCivPrefix(strCiv);
        string strUnitTypeFull = strCivPrefix + strSuffix;
        // The name embeds m_CurrentCHTriggerIndex, which is incremented afterwards. Repeated calls
        // for the same unit and player therefore get distinct names.
        int trig = CreateTrigger("UtilsCH_FORBID_" + strUnitTypeFull + "_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);
        // The effect is added to the trigger just created, before any condition the caller adds
        // later.
        TriggerEffect_ForbidAndDisableUnit(PlayerID, strUnitTypeFull);
        m_CurrentCHTriggerIndex++;
        return trig;
    }

    /// <summary>
    /// Resolves the player's civ position and delegates to the overload. A not-found -1 is passed
    /// on and handled there.
    /// </summary>
    public int UtilsCH_EnableUnitTypeBySuffix(int PlayerID, string strSuffix)
    {
        string strCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
        return UtilsCH_EnableUnitTypeBySuffix(PlayerID, strSuffix, nCivArrayIndex);
    }

    /// <summary>
    /// Enables a unit under any civ position's prefix, so a player can be given another civ's
    /// version of a unit. A negative index falls back to the player's own civ and then to 0.
    /// Indexes at or above the length of m_CivPrefixArray are not checked and must be valid.
    /// </summary>
    public int UtilsCH_EnableUnitTypeBySuffix(int PlayerID, string strSuffix, int CivArrayIndex)
    {
        if (CivArrayIndex < 0)
        {
            Info("UtilsCH_EnableUnitTypeBySuffix: Invalid CivArrayIndex... Forcing to match player civ");
            string strCiv = GetPlayerCiv(PlayerID);
            CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
            if (CivArrayIndex < 0)
            {
                Info("UtilsCH_EnableUnitTypeBySuffix: Invalid CivArrayIndex... Forcing to Value 0");
                CivArrayIndex = 0;
            }
        }
        string strUnitTypeFull = m_CivPrefixArray[CivArrayIndex] + strSuffix;
        int trig = CreateTrigger("UtilsCH_ENABLE_" + strUnitTypeFull + "_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);
        TriggerEffect_UnforbidAndEnableUnit(PlayerID, strUnitTypeFull);
        m_CurrentCHTriggerIndex++;
        return trig;
    }

    /// <summary>
    /// Schedules two triggers for one SIE01 unit. The first forbids the unit once its 5-second
    /// timer condition is met. The second re-enables it once its condition with the caller's time
    /// is met, and also calls the named AI function.
    /// </summary>
    public void UtilsCH_DisableRamsEnableLater(int playerID, float time)
    {
        // Times under 5 seconds return before any trigger is created. This keeps the enable timer
        // at or after the forbid timer.
        if (time < 5.0)
        {
            Info("UtilsCH_DisableUnitEnableLater: Please provide a time greater than 5 seconds");
            return;
        }
        // Core_GetCivUnitBySubType supplies the full unit name, and Substring(3) drops its
        // three-character prefix. The bare suffix can then be re-prefixed for the player by the
        // suffix helpers.
        string strRam = Core_GetCivUnitBySubType(playerID, FactorySubType.SIE01, 3, 3);
        strRam = strRam.Substring(3);
        // SwitchToTrigger makes the returned trigger current, so the following timer condition
        // attaches to it.
        SwitchToTrigger(UtilsCH_ForbidUnitTypeBySuffix(playerID, strRam));
        TriggerCondition_Timer(5f);
        SwitchToTrigger(UtilsCH_EnableUnitTypeBySuffix(playerID, strRam));
        TriggerCondition_Timer(time);
        // Added while the enable trigger is current, so it runs together with the re-enable.
        TriggerEffect_AIFunc(playerID, "skirmishForceUnitPickerUpdate", -1);
    }

    /// <summary>
    /// Builds one trigger that either unforbids and enables, or forbids and disables, all five wall
    /// pieces for a civ position. A negative position falls back first to the player's civ and then
    /// to 0.
    /// </summary>
    public int UtilsCH_SetWallsEnabled(int PlayerID, int CivArrayIndex, bool bAllowed)
    {
        if (CivArrayIndex < 0)
        {
            Info("UtilsCH_SetWallsEnabled: Invalid CivArrayIndex... Forcing to match player civ");
            string strCiv = GetPlayerCiv(PlayerID);
            CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
            if (CivArrayIndex < 0)
            {
                Info("UtilsCH_SetWallsEnabled: Invalid CivArrayIndex... Forcing to Value 0");
                CivArrayIndex = 0;
            }
        }
        string UnitTypeGate    = "INVALID";
        string UnitTypeConn    = "INVALID";
        string UnitTypeStr1    = "INVALID";
        string UnitTypeStr2    = "INVALID";
        string UnitTypeStr5    = "INVALID";
        // Position 0 uses the unprefixed names, including "CWallGate", and every other position
        // uses its prefix. The "INVALID" starting values are always overwritten by one branch.
        if (CivArrayIndex == 0)
        {
            UnitTypeGate = "CWallGate";
            UnitTypeConn = "WallConnector";
            UnitTypeStr1 = "WallStraight1";
            UnitTypeStr2 = "WallStraight2";
            UnitTypeStr5 = "WallStraight5";
        }
        else 
        {
            string strCivPrefix = m_CivPrefixArray[CivArrayIndex];
            UnitTypeGate = strCivPrefix + "WallGate";
            UnitTypeConn = strCivPrefix + "WallConnector";
            UnitTypeStr1 = strCivPrefix + "WallStraight1";
            UnitTypeStr2 = strCivPrefix + "WallStraight2";
            UnitTypeStr5 = strCivPrefix + "WallStraight5";
        }
        // The name carries the player and the counter. It does not say which of the two actions
        // was chosen.
        int trig = CreateTrigger("UtilsCH_ENABLE_WALLS_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);
        if (bAllowed)
        {
            TriggerEffect_UnforbidAndEnableUnit(PlayerID, UnitTypeGate);
            TriggerEffect_UnforbidAndEnableUnit(PlayerID, UnitTypeConn);
            TriggerEffect_UnforbidAndEnableUnit(PlayerID, UnitTypeStr1);
            TriggerEffect_UnforbidAndEnableUnit(PlayerID, UnitTypeStr2);
            TriggerEffect_UnforbidAndEnableUnit(PlayerID, UnitTypeStr5);
        }
        else
        {
            TriggerEffect_ForbidAndDisableUnit(PlayerID, UnitTypeGate);
            TriggerEffect_ForbidAndDisableUnit(PlayerID, UnitTypeConn);
            TriggerEffect_ForbidAndDisableUnit(PlayerID, UnitTypeStr1);
            TriggerEffect_ForbidAndDisableUnit(PlayerID, UnitTypeStr2);
            TriggerEffect_ForbidAndDisableUnit(PlayerID, UnitTypeStr5);
        }
        m_CurrentCHTriggerIndex++;
        return trig;
    }

    /// <summary>
    /// Builds one trigger that forbids every common, custom and military unit plus the walls for
    /// the player's civ. If either the custom or the military table entry is null, it returns -1
    /// without creating a trigger or advancing the counter. Callers must check for -1 before
    /// switching to the result.
    /// </summary>
    public int UtilsCH_ForbidAllUnits(int PlayerID)
    {
        string strCiv = GetPlayerCiv(PlayerID);
        string strCivPrefix = Core_GetCivPrefix(strCiv);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH UtilsCH_ForbidAllUnits: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }
        if (m_CUSTOM_UNITS[nCivArrayIndex] == null)
        {
            Info("UtilsCH UtilsCH_ForbidAllUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return -1;
        }
        if (m_MILITARY_UNITS[nCivArrayIndex] == null)
        {
            Info("UtilsCH UtilsCH_ForbidAllUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return -1;
        }
        int trig = CreateTrigger("UtilsCH_FORBIDUNITS_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);

        // Common
        foreach (KeyValuePair<string, int> commonUnit in m_COMMON_UNITS)
        {
            // Only the keys of m_COMMON_UNITS are used; the int values are ignored here. Names use
            // the prefix from Core_GetCivPrefix.
            string fullUnit = strCivPrefix + commonUnit.Key;
            TriggerEffect_ForbidAndDisableUnit(PlayerID, fullUnit);
        }
        
        // Custom
        foreach (KeyValuePair<string, int> customUnit in m_CUSTOM_UNITS[nCivArrayIndex])
        {
            // Custom units come from the table at the resolved position and get the same prefix.
            string fullUnit = strCivPrefix + customUnit.Key;
            TriggerEffect_ForbidAndDisableUnit(PlayerID, fullUnit);
        }
 
        // Military Units
        foreach (UnitTechInfo UnitData in m_MILITARY_UNITS[nCivArrayIndex])
        {
            // Every military entry is forbidden whatever its SubType or MinAge.
            string fullUnit = strCivPrefix + UnitData.UnitType;
            TriggerEffect_ForbidAndDisableUnit(PlayerID, fullUnit);
        }
 
        // Walls
        if (string.Compare(strCiv, "Greek", true) != 0)
        {
            // Walls follow the same "Greek" split as UtilsCH_GetListOfWalls: prefixed names for
            // other civs and raw entries for "Greek".
            foreach (string wall in m_WALL_UNITS)
            {
                string fullUnit = strCivPrefix + wall;
                TriggerEffect_ForbidAndDisableUnit(PlayerID, fullUnit);
            }
        }
        else
        {
            foreach (string wall in m_WALL_UNITS)
            {
                TriggerEffect_ForbidAndDisableUnit(PlayerID, wall);
            }
        }
        m_CurrentCHTriggerIndex++;
        return trig;
    }

    /// <summary>
    /// Sets status 0 on every tech ID from 0 up to and including 1543 in a single trigger, which is
    /// 1544 effects. It does this regardless of the player's civ.
    /// </summary>
    public int UtilsCH_DisableAllTech(int PlayerID)
    {
        int trig = CreateTrigger("UtilsCH_FORBIDTECH_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);
        for (int nTechID = 0; nTechID < 1544; nTechID++)
        {
            TriggerEffect_SetTechStatus(PlayerID, nTechID, m_TechStatusInactive);
        }
        m_CurrentCHTriggerIndex++;
        return trig;
    }

    /// <summary>
    /// Sets status 0 only on the civ's own techs: each military entry's ChampionTech and each
    /// m_MISC_TECH TechID. It returns -1 without a trigger if either table entry is null.
    /// </summary>
    public int UtilsCH_DisableAllCivTech(int PlayerID)
    {
        string strCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_DisableAllCivTech: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }
        if (m_MILITARY_UNITS[nCivArrayIndex] == null)
        {
            Info("UtilsCH_DisableAllCivTech: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return -1;
        }
        if (m_MISC_TECH[nCivArrayIndex] == null)
        {
            Info("UtilsCH_DisableAllCivTech: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + nCivArrayIndex + "]");
            return -1;
        }
        int trig = CreateTrigger("UtilsCH_FORBIDCIVTECH_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);
        foreach (UnitTechInfo UnitData in m_MILITARY_UNITS[nCivArrayIndex])
        {
            // Entries whose ID is below 0 are skipped, so no effect is added for them.
            if (UnitData.ChampionTech > -1)
            {
                TriggerEffect_SetTechStatus(PlayerID, UnitData.ChampionTech, m_TechStatusInactive);
            }
        }
        foreach (MiscTechInfo TechData in m_MISC_TECH[nCivArrayIndex])
        {
            if (TechData.TechID > -1)
            {
                TriggerEffect_SetTechStatus(PlayerID, TechData.TechID, m_TechStatusInactive);
            }
        }
        m_CurrentCHTriggerIndex++;
        return trig;
    }
    #endregion

    #region UtilsCH_Advisors
    /// <summary>
    /// Grants advisor techs through one trigger per age, chosen by difficulty. Each dAdvisorList
    /// value is a list of ints: index 0 holds the age, 1 to 4, and indexes 1 to 4 hold the tech ID
    /// for each difficulty.
    /// </summary>
    public void UtilsCH_AddAdvisors(int PlayerID, List<string> AdvisorList, int nDifficulty)
    {
        int trigAge1 = -1;
        int trigAge2 = -1;
        int trigAge3 = -1;
        int trigAge4 = -1;
        // Clamping keeps adviceInfo[nDifficulty] within indexes 1 to 4. For example, difficulty 7
        // reads index 4 and difficulty 0 reads index 1.
        if (nDifficulty < 1)
        {
            Info("UtilsCH_AddAdvisors: Invalid nDifficulty... Forcing to Value 1");
            nDifficulty = 1;
        }
        else if (nDifficulty > 4)
        {
            Info("UtilsCH_AddAdvisors: Invalid nDifficulty... Forcing to Value 4");
            nDifficulty = 4;
        }
        string strCiv = GetPlayerCiv(PlayerID);
        int nCivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCiv);
        if (nCivArrayIndex < 0)
        {
            Info("UtilsCH_AddAdvisors: Invalid CivArrayIndex... Forcing to Value 0");
            nCivArrayIndex = 0;
        }
        foreach (string advisor in AdvisorList)
        {
            // Advisor names that are not keys of dAdvisorList are skipped without a log message.
            if (dAdvisorList.ContainsKey(advisor))
            {
                List<int> adviceInfo = dAdvisorList[advisor];
                int techID = adviceInfo[nDifficulty];
                switch (adviceInfo[0])
                {
                    case 1:
                        // Triggers are created lazily, so an age with no listed advisors gets no
                        // trigger, and all advisors of one age share one trigger. Unlike the other
                        // builders, these names use player and difficulty instead of
                        // m_CurrentCHTriggerIndex.
                        if (trigAge1 < 0)
                        {
                            trigAge1 = CreateTrigger("UtilsCH_ADVISORS_AGE1_P" + PlayerID + "_D" + nDifficulty, true, true);
                        }
                        SwitchToTrigger(trigAge1);
                        break;
                    case 2:
                        if (trigAge2 < 0)
                        {
                            trigAge2 = CreateTrigger("UtilsCH_ADVISORS_AGE2_P" + PlayerID + "_D" + nDifficulty, true, true);
                            // The age 2 trigger waits until the civ's m_TechData_Age column 0 tech
                            // is active. Ages 3 and 4 use columns 1 and 2, and age 1 has no
                            // condition. The condition is added right after creation so it
                            // attaches to the new trigger.
                            int prereqTechID = m_TechData_Age[nCivArrayIndex, 0];
                            TriggerCondition_TechStatusEquals(PlayerID, prereqTechID, m_TechStatusActive);
                        }
                        SwitchToTrigger(trigAge2);
                        break;
                    case 3:
                        if (trigAge3 < 0)
                        {
                            trigAge3 = CreateTrigger("UtilsCH_ADVISORS_AGE3_P" + PlayerID + "_D" + nDifficulty, true, true);
                            int prereqTechID = m_TechData_Age[nCivArrayIndex, 1];
                            TriggerCondition_TechStatusEquals(PlayerID, prereqTechID, m_TechStatusActive);
                        }
                        SwitchToTrigger(trigAge3);
                        break;
                    case 4:
                        if (trigAge4 < 0)
                        {
                            trigAge4 = CreateTrigger("UtilsCH_ADVISORS_AGE4_P" + PlayerID + "_D" + nDifficulty, true, true);
                            int prereqTechID = m_TechData_Age[nCivArrayIndex, 2];
                            TriggerCondition_TechStatusEquals(PlayerID, prereqTechID, m_TechStatusActive);
                        }
                        SwitchToTrigger(trigAge4);
                        break;
                }
                // Added to whichever trigger the switch made current, activating the tech for the
                // chosen difficulty.
                TriggerEffect_SetTechStatus(PlayerID, techID, m_TechStatusActive);
            }
        }
    }
    #endregion
}
