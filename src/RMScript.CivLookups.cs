/*
 * Maps each player's civilization name to a row in parallel per-civ tables, then turns those
 * entries into prefixed unit and building names or into scenario triggers. Lookups find the civ
 * with Array.LastIndexOf over m_CivNameArray and fall back to row 0 for an unknown civ. They
 * return "INVALID" when a row's list is null. Core_SetTechStatus
 * and Core_EnableFactoryAndUnits build triggers through the trigger-building calls. Both share
 * m_CurrentCHTriggerIndex, which they bump after each build so trigger names never repeat. Random
 * pickers filter candidates, then draw an index from RandomMap.RandInt, and most widen their
 * filter step by step before giving up.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{

	//*************************************************************************
	//*************************************************************************
	//***** Core functions -- still exposed accessible to calling script ******
	//*************************************************************************
	//*************************************************************************

	// CORE FUNCTION
	private string  Core_GetCivUnitBySubType( int PlayerID,
											  FactorySubType SubType,
											  int nMinAge,
											  int nMaxAge )
	{
		// Ages run 1 to 4 in these tables, so anything below 1 is raised to 1 before filtering.
		if( nMinAge < 1 )
		{
			Info("UtilsCH Core_GetCivUnitBySubType: Invalid nMinAge... Forcing to Value 1");
			nMinAge = 1;
		}

		// If nMaxAge is also below 1, nMinAge ends up below 1 again, e.g. (1, 0) becomes (0, 0);
		// the fallback below then widens to the full range 1 to 4.
		if( nMinAge > nMaxAge )
		{
			Info("UtilsCH Core_GetCivUnitBySubType: Invalid nMinAge... Forcing to Value nMaxAge");
			nMinAge = nMaxAge;
		}

		string	playerCiv			= RandomMap.GetPlayerCiv( PlayerID );
		int		civArrayIndex		= Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if( civArrayIndex < 0 )
		{
			Info("UtilsCH Core_GetCivUnitBySubType: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}

		string  ReturnString   = "INVALID";

		if( m_MILITARY_UNITS[civArrayIndex] == null )
		{
			Info("UtilsCH Core_GetCivUnitBySubType: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+civArrayIndex+"]");
			return ReturnString;
		}

		if( m_MILITARY_FACTORIES[civArrayIndex] == null )
		{
			Info("UtilsCH Core_GetCivUnitBySubType: m_MILITARY_FACTORIES has no valid entry for CivArrayIndex["+civArrayIndex+"]");
			return ReturnString;
		}

		List<string> availableUnits = new List<string>();

		// SubType picks the factory row, and that row's UnitProductionType is what units are
		// matched on, so a factory can point at another subtype's unit list.
		FactorySubType unitType = m_MILITARY_FACTORIES[civArrayIndex][(int)SubType].UnitProductionType;

		foreach( UnitTechInfo unit in m_MILITARY_UNITS[civArrayIndex] )
		{
			// Keeps units whose MinAge lies inside [nMinAge, nMaxAge] inclusive; e.g. a range of 2
			// to 3 takes units first available in age 2 or 3, not age 1 units.
			if( unit.SubType == unitType && 
				unit.MinAge >= nMinAge &&
				unit.MinAge <= nMaxAge )
			{
				string availableUnit = m_CivPrefixArray[civArrayIndex] + unit.UnitType;
				availableUnits.Add( availableUnit );
			}
		}

		int unitCount = availableUnits.Count;
		if( unitCount > 0 )
		{
			// RandInt is given count minus 1 as the top bound, so the draw spans every index of
			// the list.
			ReturnString = availableUnits[RandomMap.RandInt(0,unitCount - 1)];
		}
		else if( nMinAge == nMaxAge && nMinAge > 1 ) // If laid out properly, retry with one less age. As backup, civ default as veteran if out of choices.
		{
			// Walks down one age at a time while the range is a single age; e.g. (3,3) empty tries
			// (2,2), then (1,1); (1,1) is not above 1, so it falls to the full-range branch next.
			ReturnString = Core_GetCivUnitBySubType( PlayerID, SubType, nMinAge-1, nMinAge-1  );
		}
		else if( nMinAge != 1 || nMaxAge != 4 )
		{
			// The full range (1,4) is the final try and does not recurse again; if it is also
			// empty, "INVALID" is returned.
			ReturnString = Core_GetCivUnitBySubType( PlayerID, SubType, 1, 4  );
		}
		
		Info("UtilsCH Core_GetCivUnitBySubType: CIV["+playerCiv+"]SubType["+unitType+"] UnitType["+ReturnString+"]");
		return ReturnString;
	}

	// CORE FUNCTION
	private string  Core_GetCivBuilding( int PlayerID, FactorySubType SubType )
	{		
		string	playerCiv			= RandomMap.GetPlayerCiv( PlayerID );
		int		civArrayIndex		= Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if( civArrayIndex < 0 )
		{
			Info("UtilsCH Core_GetCivBuilding: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}

		// Passes true only so the three-argument overload is chosen, since both overloads take an
		// int first.
		return Core_GetCivBuilding( civArrayIndex, SubType, true );
	}

	// CORE FUNCTION
	private string  Core_GetCivBuilding( int CivArrayIndex, FactorySubType SubType, 
										 bool bIsOverload )
	{
		// Only reached with a negative index by direct callers; the player-ID overload already
		// maps an unknown civ to 0.
		if( CivArrayIndex < 0 )
		{
			Info("UtilsCH Core_GetCivBuilding: Invalid CivArrayIndex... Forcing to Value 0");
			CivArrayIndex = 0;
		}

		if( m_MILITARY_FACTORIES[CivArrayIndex] == null )
		{
			Info("UtilsCH Core_EnableFactoryAndUnits: m_MILITARY_FACTORIES has no valid entry for CivArrayIndex["+CivArrayIndex+"]");
			return "INVALID";
		}
		
		// Reads the list row by (int)SubType, so the enum value must be a valid index into the
		// civ's factory list.
		return  m_CivPrefixArray[CivArrayIndex] + m_MILITARY_FACTORIES[CivArrayIndex][(int)SubType].FactoryType;
		
	}

	// CORE FUNCTION -- used to set tech status spam of training regions.
	private void Core_SetTechStatus( int PlayerID, TechLevelSet Data, int nReqAge,
									  float nDelay, int TechStatus, int DesiredCivArrayIndex,
									 bool bAutoGrantedOnly, bool bChampionUpgradesOnly)
	{
		// Set when the caller names a civ that differs from the player's own; the trigger then
		// also activates that civ's start tech.
		bool IsRequestCiv = false;

		string playerCiv = RandomMap.GetPlayerCiv( PlayerID );

		// A negative DesiredCivArrayIndex means use the player's own civ, with row 0 as fallback
		// for an unknown civ; a non-negative value is used as given.
		int civArrayIndex = DesiredCivArrayIndex;
		if( civArrayIndex < 0 )
		{
			civArrayIndex = Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
			if( civArrayIndex < 0 )
			{
				Info("UtilsCH Core_SetTechStatus: Invalid CivArrayIndex... Forcing to Value 0");
				civArrayIndex = 0;
			}
		}
		else if( Array.LastIndexOf<string>(m_CivNameArray, playerCiv) != civArrayIndex )
		{
			IsRequestCiv = true;
		}

		if( m_MILITARY_UNITS[civArrayIndex] == null )
		{
			Info("UtilsCH Core_SetTechStatus: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+civArrayIndex+"]");
			return;
		}

		if( m_MISC_TECH[civArrayIndex] == null )
		{
			Info("UtilsCH Core_SetTechStatus: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+civArrayIndex+"]");
			return;
		}

		// Start trigger
		int	SetStatusTriggerID = CreateTrigger( "UtilsCH_SETTECH_P"+PlayerID+"_STATUS_"+TechStatus+"_"+m_CurrentCHTriggerIndex );
		// The trigger name carries player, status and counter so repeated calls for the same
		// player and status still get distinct triggers.
		if( nDelay > 0.0f)
		{
			// A positive delay waits on a timer; zero or negative runs the trigger as soon as it
			// can.
			TriggerCondition_Timer( nDelay );
		}
		else
		{
			SetTriggerRunImmediately(true);
		}

		if( IsRequestCiv )
		{
			TriggerEffect_SetTechStatus( PlayerID, m_TechData_Start[civArrayIndex], m_TechStatusActive );
		}

		// With bChampionUpgradesOnly set, the age, misc and civ-specific techs are skipped and
		// only the champion loop below runs.
		if(bChampionUpgradesOnly == false)
		{
			int thisPlayerAge = Data.PlayerAge;
			if (thisPlayerAge > 1)
			{
				if (thisPlayerAge > 4)
				{ 
					Info("UtilsCH UPGRADE TECH: Invalid Data.PlayerAge... Forcing to Value 4"); 
					thisPlayerAge = 4;
				}

				Info("UtilsCH Core_SetTechStatus: Setting player Age ["+thisPlayerAge+"]");
				// Sets every age tech up to the target age; e.g. PlayerAge 3 sets columns 0 and 1
				// (ages 2 and 3), PlayerAge 4 sets all three, and ages 1 or below set none.
				for( int i = 0; i <= thisPlayerAge - 2; ++i )
				{
					TriggerEffect_SetTechStatus( PlayerID, m_TechData_Age[civArrayIndex,i], TechStatus );
				}					
			}

			// Set status on misc techs.
			foreach( MiscTechInfo mti in m_MISC_TECH[civArrayIndex] )
			{
				// A TechID of -1 marks an empty slot and is never sent to the trigger.
				if( mti.TechID > -1 )
				{
					bool bActive = false;
					switch( mti.TechType )
					{
					// Each misc tech is compared with the level field for its own category; with
					// bAutoGrantedOnly set, only techs flagged IsAutoGranted qualify.
					case MiscTechType.TechTOW: bActive = (mti.MinAge <= Data.TOW_TechLevel && (!bAutoGrantedOnly || mti.IsAutoGranted)); break;											
					case MiscTechType.TechWAL: bActive = (mti.MinAge <= Data.WAL_TechLevel && (!bAutoGrantedOnly || mti.IsAutoGranted)); break;
					case MiscTechType.TechECO: bActive = (mti.MinAge <= Data.ECO_TechLevel && (!bAutoGrantedOnly || mti.IsAutoGranted)); break;
					case MiscTechType.TechARM: bActive = (mti.MinAge <= Data.ARM_TechLevel && (!bAutoGrantedOnly || mti.IsAutoGranted)); break;
					case MiscTechType.TechHAL: bActive = (mti.MinAge <= Data.HAL_TechLevel && (!bAutoGrantedOnly || mti.IsAutoGranted)); break;
					case MiscTechType.TechINF: bActive = (mti.MinAge <= Data.INF_TechLevel && (!bAutoGrantedOnly || mti.IsAutoGranted)); break;
					case MiscTechType.TechARC: bActive = (mti.MinAge <= Data.ARC_TechLevel && (!bAutoGrantedOnly || mti.IsAutoGranted)); break;
					case MiscTechType.TechCAV: bActive = (mti.MinAge <= Data.CAV_TechLevel && (!bAutoGrantedOnly || mti.IsAutoGranted)); break;
					case MiscTechType.TechNAV: bActive = (mti.MinAge <= Data.NAV_TechLevel && (!bAutoGrantedOnly || mti.IsAutoGranted)); break;
					case MiscTechType.TechSIE: bActive = (mti.MinAge <= Data.SIE_TechLevel && (!bAutoGrantedOnly || mti.IsAutoGranted)); break;
					case MiscTechType.TechSPC: bActive = (mti.MinAge <= Data.SPC_TechLevel && (!bAutoGrantedOnly || mti.IsAutoGranted)); break;
					}

					if( bActive )
					{
						TriggerEffect_SetTechStatus( PlayerID, mti.TechID, TechStatus );
					}
				}
			}

			// Hack for specific tech  -- Overseer
			if( civArrayIndex == 3 && Data.ECO_TechLevel > 1 )
			{
				TriggerEffect_SetTechStatus( PlayerID, 931, m_TechStatusActive ); // Always activate BloomeryTECH
			}

			// Hack for specific tech -- Torii
			if( civArrayIndex == 4 && Data.ECO_TechLevel > 1 )
			{
				TriggerEffect_SetTechStatus( PlayerID, 1069, m_TechStatusActive ); // Always activate this TECH
			}

			// Hack for specific tech  -- Archer Range
			if( civArrayIndex == 3 && Data.SPC_TechLevel > 2 )
			{
				TriggerEffect_SetTechStatus( PlayerID, 930, m_TechStatusActive ); // Always activate this TECH
			}
		}

		// Set status on Champion units.
		foreach( UnitTechInfo uti in m_MILITARY_UNITS[civArrayIndex])
		{
			// Units with ChampionTech of -1 have no champion upgrade and are skipped.
			if( uti.ChampionTech > -1 )
			{
				bool bActive = false;
				switch( uti.SubType )
				{
				// Each unit subtype is gated by its category's level; OFC01 uses the infantry
				// level, while FORT and PALI use the siege level. bAutoGrantedOnly set means no
				// champion tech is granted.
				case FactorySubType.INF01: bActive = (uti.MinAge <= Data.INF_TechLevel && bAutoGrantedOnly == false);
					break;

				case FactorySubType.INF02: bActive = (uti.MinAge <= Data.INF_TechLevel && bAutoGrantedOnly == false);
					break;

				case FactorySubType.ARC01: bActive = (uti.MinAge <= Data.ARC_TechLevel && bAutoGrantedOnly == false);
					break;

				case FactorySubType.ARC02: bActive = (uti.MinAge <= Data.ARC_TechLevel && bAutoGrantedOnly == false);
					break;

				case FactorySubType.CAV01: bActive = (uti.MinAge <= Data.CAV_TechLevel && bAutoGrantedOnly == false);
					break;

				case FactorySubType.CAV02: bActive = (uti.MinAge <= Data.CAV_TechLevel && bAutoGrantedOnly == false);
					break;

				case FactorySubType.NAV01: bActive = (uti.MinAge <= Data.NAV_TechLevel && bAutoGrantedOnly == false);
					break;

				case FactorySubType.SIE01: bActive = (uti.MinAge <= Data.SIE_TechLevel && bAutoGrantedOnly == false);
					break;

				case FactorySubType.SPC01: bActive = (uti.MinAge <= Data.SPC_TechLevel && bAutoGrantedOnly == false);
					break;

				case FactorySubType.SPC02: bActive = (uti.MinAge <= Data.SPC_TechLevel && bAutoGrantedOnly == false);
					break;

				case FactorySubType.SPC03: bActive = (uti.MinAge <= Data.SPC_TechLevel && bAutoGrantedOnly == false);
					break;

				case FactorySubType.OFC01: bActive = (uti.MinAge <= Data.INF_TechLevel && bAutoGrantedOnly == false);
					break;

				case FactorySubType.FORT: bActive = (uti.MinAge <= Data.SIE_TechLevel && bAutoGrantedOnly == false);
					break;
				
				case FactorySubType.PALI: bActive = (uti.MinAge <= Data.SIE_TechLevel && bAutoGrantedOnly == false);
					break;
				}

				if( bActive )
				{
					TriggerEffect_SetTechStatus( PlayerID, uti.ChampionTech, TechStatus );
				}
			}
		}			

		// For a required age above 1, the status trigger is held inactive and a second trigger
		// fires it once the age tech for nReqAge is active; e.g. nReqAge 3 waits on column 1 of
		// m_TechData_Age.
		if( nReqAge > 1 )
		{
			if (nReqAge > 4)
			{ 
				Info("UtilsCH UPGRADE TECH: Invalid nReqAge... Forcing to Value 4"); 
				nReqAge = 4;
			}

			// Called while the status trigger is still the one being built, so it applies to that
			// trigger and not to the age-requirement trigger created next.
			SetTriggerActive( false );
			CreateTrigger( "UtilsCH_SETTECH_AGEREQ_P"+PlayerID+"_STATUS_"+TechStatus+"_"+ m_CurrentCHTriggerIndex );
			int TechReq_AgeReq = m_TechData_Age[civArrayIndex,nReqAge-2];
			TriggerCondition_TechStatusEquals( PlayerID, TechReq_AgeReq, m_TechStatusActive );
			// Fires the status trigger by the ID saved at its creation, which is why that ID is
			// kept in SetStatusTriggerID.
			TriggerEffect_FireEvent( SetStatusTriggerID );
		}

		Info("UtilsCH Core_SetTechStatus: PlayerID ["+PlayerID+"] CivArrayIndex ["+civArrayIndex+"] strCompareCiv ["+playerCiv+"]");
		Info("UtilsCH Core_SetTechStatus: TOW_TechLevel ["+Data.TOW_TechLevel+"] Status["+TechStatus+"]" );
		Info("UtilsCH Core_SetTechStatus: WAL_TechLevel ["+Data.WAL_TechLevel+"] Status["+TechStatus+"]" );
		Info("UtilsCH Core_SetTechStatus: ECO_TechLevel ["+Data.ECO_TechLevel+"] Status["+TechStatus+"]" );
		Info("UtilsCH Core_SetTechStatus: ARM_TechLevel ["+Data.ARM_TechLevel+"] Status["+TechStatus+"]" );
		Info("UtilsCH Core_SetTechStatus: HAL_TechLevel ["+Data.HAL_TechLevel+"] Status["+TechStatus+"]" );
		Info("UtilsCH Core_SetTechStatus: INF_TechLevel ["+Data.INF_TechLevel+"] Status["+TechStatus+"]" );
		Info("UtilsCH Core_SetTechStatus: ARC_TechLevel ["+Data.ARC_TechLevel+"] Status["+TechStatus+"]" );
		Info("UtilsCH Core_SetTechStatus: CAV_TechLevel ["+Data.CAV_TechLevel+"] Status["+TechStatus+"]" );
		Info("UtilsCH Core_SetTechStatus: NAV_TechLevel ["+Data.NAV_TechLevel+"] Status["+TechStatus+"]" );
		Info("UtilsCH Core_SetTechStatus: SIE_TechLevel ["+Data.SIE_TechLevel+"] Status["+TechStatus+"]" );
		Info("UtilsCH Core_SetTechStatus: SPC_TechLevel ["+Data.SPC_TechLevel+"] Status["+TechStatus+"]" );

		++m_CurrentCHTriggerIndex; //-- Increment to make each trigger unique each time this is called.
	}

	// CORE FUNCTION -- used to enable a factory and the units it trains.
	private void Core_EnableFactoryAndUnits( int PlayerID, int CivArrayIndex, int AgeCap, 
											 FactorySubType SubType )
	{		
		// A negative index resolves to the player's own civ, and to row 0 if that civ is not
		// listed.
		if( CivArrayIndex < 0 )
		{
			Info("UtilsCH Core_EnableFactoryAndUnits: Invalid CivArrayIndex... Forcing to match player civ");

			string	playerCiv			= RandomMap.GetPlayerCiv( PlayerID );
			CivArrayIndex = Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
			if( CivArrayIndex < 0 )
			{
				Info("UtilsCH Core_EnableFactoryAndUnits: Invalid CivArrayIndex... Forcing to Value 0");
				CivArrayIndex = 0;
			}
		}

		// Caps the age at 4, the highest age in these tables; values below 1 are not raised and
		// simply enable fewer units.
		if( AgeCap > 4 )
		{
			Info("UtilsCH Core_EnableFactoryAndUnits: Invalid AgeCap... Forcing to Value 0");
			AgeCap = 4;
		}
		
		if( m_MILITARY_UNITS[CivArrayIndex] == null )
		{
			Info("UtilsCH Core_EnableFactoryAndUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+CivArrayIndex+"]");
			return;
		}

		if( m_MILITARY_FACTORIES[CivArrayIndex] == null )
		{
			Info("UtilsCH Core_EnableFactoryAndUnits: m_MILITARY_FACTORIES has no valid entry for CivArrayIndex["+CivArrayIndex+"]");
			return;
		}

		// Resolved before the trigger is created; for a null factory row the method has already
		// returned, so this never yields "INVALID" here.
		string thisCivFactory = Core_GetCivBuilding( CivArrayIndex, SubType, true );

		CreateTrigger( "UtilsCH_ENABLE_FACTORY_AND UNITS_P"+PlayerID+"_"+m_CurrentCHTriggerIndex, true, true ); 

		// First enable the main factory, easy
		TriggerEffect_UnforbidAndEnableUnit( PlayerID, thisCivFactory );

		// Now for each unit
		FactorySubType unitType = m_MILITARY_FACTORIES[CivArrayIndex][(int)SubType].UnitProductionType;
		// Enables every unit of the factory's production type available at or below AgeCap; e.g.
		// AgeCap 2 enables MinAge 1 and 2 units but not age 3 or 4 ones.
		foreach( UnitTechInfo info in m_MILITARY_UNITS[CivArrayIndex] )
		{
			if( info.SubType == unitType && info.MinAge <= AgeCap )
			{
				string thisCivUnit = m_CivPrefixArray[CivArrayIndex] + info.UnitType;
				TriggerEffect_UnforbidAndEnableUnit( PlayerID, thisCivUnit );
			}
		}
		++m_CurrentCHTriggerIndex; //-- Increment to make each trigger unique each time this is called.
	}

	// CORE FUNCTION
	public bool UtilsCH_IsCivMatching( int PlayerID, int CivID )
	{		
		string	playerCiv			= RandomMap.GetPlayerCiv( PlayerID );
		// CivID is a row index of m_CivNameArray, e.g. 5 for "Babylonian"; an unlisted civ gives
		// -1, so only a CivID of -1 would match it.
		return ( Array.LastIndexOf<string>(m_CivNameArray, playerCiv) == CivID );
	}

	// CORE FUNCTION
	public int UtilsCH_GetAgeTechID( int PlayerID, int nAge )
	{
		int OutputTechID = -1;
			
		// Ages 1 or below have no age tech and return -1; nAge must be at most 4, since the column
		// nAge minus 2 only goes up to 2.
		if( nAge > 1 )
		{
			string	playerCiv			= RandomMap.GetPlayerCiv ( PlayerID );
			int		civArrayIndex		= Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
			if( civArrayIndex < 0 )
			{
				Info("UtilsCH_GetAgeTechID: Invalid CivArrayIndex... Forcing to Value 0");
				civArrayIndex = 0;
			}
				
			// Column nAge - 2 holds the civ's tech for that age.
			OutputTechID	= m_TechData_Age[civArrayIndex, nAge - 2 ];
		}

		return OutputTechID;
	}

	// CORE FUNCTION
	public int UtilsCH_GetChampionAgeTechID( int PlayerID, int nAge )
	{
		int OutputTechID = -1;
			
		// Same rules as UtilsCH_GetAgeTechID, but reads the champion age table.
		if( nAge > 1 )
		{
			string	playerCiv			= RandomMap.GetPlayerCiv ( PlayerID );
			int		civArrayIndex		= Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
			if( civArrayIndex < 0 )
			{
				Info("UtilsCH_GetChampionAgeTechID: Invalid CivArrayIndex... Forcing to Value 0");
				civArrayIndex = 0;
			}
				
			OutputTechID	= m_TechData_ChampionAge[civArrayIndex, nAge - 2 ];
		}
		return OutputTechID;
	}

	//*****************************************************
	//*****************************************************
	//****** Functions to get civ unit types by class *****
	//*****************************************************
	//*****************************************************

	public string UtilsCH_GetCivUnitRandomlyByClass( int PlayerID, UnitClassType nClass )
	{
		// Role Any is compared with ==, so it matches only units whose role is Any; otherwise the
		// same-class fallback picks any non-advisor unit of the class.
		return UtilsCH_GetCivUnitByClassAndRole( PlayerID, nClass, UnitRoleType.Any, true );
	}
	
	/// <summary>
	/// Tries an exact class and role match first, then two looser filters whose order depends on
	/// nDefaultToSameClass; returns "INVALID" if all three find nothing.
	/// </summary>
	public string UtilsCH_GetCivUnitByClassAndRole( int PlayerID, UnitClassType nClass, UnitRoleType nRole, bool nDefaultToSameClass )
	{
		string	playerCiv			= RandomMap.GetPlayerCiv( PlayerID );
		int		civArrayIndex		= Array.LastIndexOf<string>(m_CivNameArray, playerCiv);

		if( civArrayIndex < 0 )
		{
			Info("UtilsCH Core_GetCivUnitBySubType: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}

		// Once we reach here, we should find at least one match that qualifies.
		string  ReturnString   = "INVALID";
		if( m_MILITARY_UNITS[civArrayIndex] == null )
		{
			Info("UtilsCH Core_GetCivUnitBySubType: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+civArrayIndex+"]");
			return ReturnString;
		}

		// Experimental -- pseudo-predicate lambda. Only works on C#3.0 and above -- conditional to specific class.
		Predicate<UnitTechInfo> is_unit_eligible = (UnitTechInfo u) => { return u.UnitClass == nClass && u.UnitRole == nRole; };
		// This one is for a fallback scenario where we are OK with param role as long as other class is still accurate.
		Predicate<UnitTechInfo> is_unit_eligible_but_any_role = (UnitTechInfo u) => { return u.UnitClass == nClass && u.UnitRole != UnitRoleType.AdvisorUnit; };
		// This one is for a whacky edge case scenario where the class param doesn't match, but the role still makes sense.
		Predicate<UnitTechInfo> is_unit_eligible_in_any_class = (UnitTechInfo u) => { return u.UnitRole == nRole && u.UnitClass != UnitClassType.Ship; };

		List<UnitTechInfo> availableUnits = m_MILITARY_UNITS[civArrayIndex].FindAll( is_unit_eligible );
		if( availableUnits.Count > 0 )
		{
			int unitCount = availableUnits.Count;
			ReturnString = m_CivPrefixArray[civArrayIndex] + availableUnits[RandomMap.RandInt(0,unitCount - 1)].UnitType;
		}
		else // Oh no, we didn't find exact match! Guess we'll have to start filtering.
		{
			// With nDefaultToSameClass true, order is exact, same class, then same role; with
			// false, exact, same role, then same class.
			Predicate<UnitTechInfo> best_alt_pred = nDefaultToSameClass 
													? is_unit_eligible_but_any_role 
													: is_unit_eligible_in_any_class;

			availableUnits = m_MILITARY_UNITS[civArrayIndex].FindAll( best_alt_pred );
			if( availableUnits.Count > 0 )
			{
				int unitCount = availableUnits.Count;
				ReturnString = m_CivPrefixArray[civArrayIndex] + availableUnits[RandomMap.RandInt(0,unitCount - 1)].UnitType;
			}
			else 
			{
				best_alt_pred = nDefaultToSameClass 
								? is_unit_eligible_in_any_class 
								: is_unit_eligible_but_any_role;

				availableUnits = m_MILITARY_UNITS[civArrayIndex].FindAll( best_alt_pred );
				if( availableUnits.Count > 0 )
				{
					int unitCount = availableUnits.Count;
					ReturnString = m_CivPrefixArray[civArrayIndex] + availableUnits[RandomMap.RandInt(0,unitCount - 1)].UnitType;
				}
			}
		}

		return ReturnString;
	}

	//*****************************************************
	//*****************************************************
	//****** Accessor return building type by civ     *****
	//*****************************************************
	//*****************************************************
	
	public string UtilsCH_GetCivFactory_INF01( int PlayerID )
	{
		// Each accessor returns the civ prefix plus the FactoryType of that subtype's factory row,
		// or "INVALID" for a civ whose factory row is null.
		return Core_GetCivBuilding( PlayerID, FactorySubType.INF01 );
	}
	
	public string UtilsCH_GetCivFactory_INF02( int PlayerID )
	{
		return Core_GetCivBuilding( PlayerID, FactorySubType.INF02 );
	}
	
	public string UtilsCH_GetCivFactory_ARC01( int PlayerID )
	{
		return Core_GetCivBuilding( PlayerID, FactorySubType.ARC01 );
	}

	public string UtilsCH_GetCivFactory_ARC02( int PlayerID )
	{
		return Core_GetCivBuilding( PlayerID, FactorySubType.ARC02 );
	}
	
	public string UtilsCH_GetCivFactory_CAV01( int PlayerID )
	{
		return Core_GetCivBuilding( PlayerID, FactorySubType.CAV01 );
	}
	
	public string UtilsCH_GetCivFactory_CAV02( int PlayerID )
	{
		return Core_GetCivBuilding( PlayerID, FactorySubType.CAV02 );
	}
	
	public string UtilsCH_GetCivFactory_NAV01( int PlayerID )
	{
		return Core_GetCivBuilding( PlayerID, FactorySubType.NAV01 );
	}
	
	public string UtilsCH_GetCivFactory_SIE01( int PlayerID )
	{
		return Core_GetCivBuilding( PlayerID, FactorySubType.SIE01 );
	}
	
	public string UtilsCH_GetCivFactory_SPC01( int PlayerID )
	{
		return Core_GetCivBuilding( PlayerID, FactorySubType.SPC01 );
	}
	
	public string UtilsCH_GetCivFactory_SPC02( int PlayerID )
	{
		return Core_GetCivBuilding( PlayerID, FactorySubType.SPC02 );
	}
	
	public string UtilsCH_GetCivFactory_SPC03( int PlayerID )
	{
		return Core_GetCivBuilding( PlayerID, FactorySubType.SPC03 );
	}
	
	public string UtilsCH_GetCivFactory_OFC01( int PlayerID )
	{
		return Core_GetCivBuilding( PlayerID, FactorySubType.OFC01 );
	}
	
	public string UtilsCH_GetCivFactory_FORT( int PlayerID )
	{
		return Core_GetCivBuilding( PlayerID, FactorySubType.FORT );
	}

	//*****************************************************
	//*****************************************************
	//****** Accessor return unit type by civ   v1    *****
	//*****************************************************
	//*****************************************************
	public string UtilsCH_GetCivUnitBuiltBy_INF01( int PlayerID, int nMinAge, int nMaxAge )
	{
		// Each accessor passes its factory subtype and age range to Core_GetCivUnitBySubType,
		// which applies the age clamping and the widening fallbacks.
		return Core_GetCivUnitBySubType( PlayerID, FactorySubType.INF01, nMinAge, nMaxAge );
	}
	
	public string UtilsCH_GetCivUnitBuiltBy_INF02( int PlayerID, int nMinAge, int nMaxAge )
	{
		return Core_GetCivUnitBySubType( PlayerID, FactorySubType.INF02, nMinAge, nMaxAge );
	}
	
	public string UtilsCH_GetCivUnitBuiltBy_ARC01( int PlayerID, int nMinAge, int nMaxAge )
	{
		return Core_GetCivUnitBySubType( PlayerID, FactorySubType.ARC01, nMinAge, nMaxAge );
	}

	public string UtilsCH_GetCivUnitBuiltBy_ARC02( int PlayerID, int nMinAge, int nMaxAge )
	{
		return Core_GetCivUnitBySubType( PlayerID, FactorySubType.ARC02, nMinAge, nMaxAge );
	}
	
	public string UtilsCH_GetCivUnitBuiltBy_CAV01( int PlayerID, int nMinAge, int nMaxAge )
	{
		return Core_GetCivUnitBySubType( PlayerID, FactorySubType.CAV01, nMinAge, nMaxAge ) ;
	}
	
	public string UtilsCH_GetCivUnitBuiltBy_CAV02( int PlayerID, int nMinAge, int nMaxAge )
	{
		return Core_GetCivUnitBySubType( PlayerID, FactorySubType.CAV02, nMinAge, nMaxAge );
	}
	
	public string UtilsCH_GetCivUnitBuiltBy_NAV01( int PlayerID, int nMinAge, int nMaxAge )
	{
		return Core_GetCivUnitBySubType( PlayerID, FactorySubType.NAV01, nMinAge, nMaxAge );
	}
	
	public string UtilsCH_GetCivUnitBuiltBy_SIE01( int PlayerID, int nMinAge, int nMaxAge )
	{
		return Core_GetCivUnitBySubType( PlayerID, FactorySubType.SIE01, nMinAge, nMaxAge );
	}
	
	public string UtilsCH_GetCivUnitBuiltBy_SPC01( int PlayerID, int nMinAge, int nMaxAge )
	{
		return Core_GetCivUnitBySubType( PlayerID, FactorySubType.SPC01, nMinAge, nMaxAge );
	}
	
	public string UtilsCH_GetCivUnitBuiltBy_SPC02( int PlayerID, int nMinAge, int nMaxAge )
	{
		return Core_GetCivUnitBySubType( PlayerID, FactorySubType.SPC02, nMinAge, nMaxAge );
	}
	
	public string UtilsCH_GetCivUnitBuiltBy_SPC03( int PlayerID, int nMinAge, int nMaxAge )
	{
		return Core_GetCivUnitBySubType( PlayerID, FactorySubType.SPC03, nMinAge, nMaxAge );
	}
	
	public string UtilsCH_GetCivUnitBuiltBy_OFC01( int PlayerID, int nMinAge, int nMaxAge )
	{
		return Core_GetCivUnitBySubType( PlayerID, FactorySubType.OFC01, nMinAge, nMaxAge );
	}
	
	// Special case to avoid including civ specific heroes/advisors as main forts.
	public string UtilsCH_GetCivUnitBuiltBy_FORT_MAIN( int PlayerID, int nMinAge, int nMaxAge )
	{
		// Unlike Core_GetCivUnitBySubType, the ages are not clamped here, and the default is
		// "NPC_MercenaryDefender" rather than "INVALID".
		string	playerCiv			= RandomMap.GetPlayerCiv( PlayerID );
		int		civArrayIndex		= Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if( civArrayIndex < 0 )
		{
			Info("UtilsCH_GetCivUnitBuiltBy_FORT_MAIN: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}

		string  ReturnString   = "NPC_MercenaryDefender";

		if( m_MILITARY_UNITS[civArrayIndex] == null )
		{
			Info("UtilsCH_GetCivUnitBuiltBy_FORT_MAIN: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+civArrayIndex+"]");
			return ReturnString;
		}

		List<string> availableUnits = new List<string>();

		foreach( UnitTechInfo unit in m_MILITARY_UNITS[civArrayIndex] )
		{
			// Keeps only FORT-subtype entries not flagged IsAdvisor whose MinAge lies inside the
			// inclusive age range.
			if( unit.SubType == FactorySubType.FORT && 
				unit.IsAdvisor == false && 
				unit.MinAge >= nMinAge &&
				unit.MinAge <= nMaxAge )
			{
				string availableUnit = m_CivPrefixArray[civArrayIndex] + unit.UnitType;
				availableUnits.Add( availableUnit );
			}
		}

		int unitCount = availableUnits.Count;
		if( unitCount > 0 )
		{
			ReturnString = availableUnits[RandomMap.RandInt(0,unitCount - 1)];
		}
		else if( nMinAge != 1 || nMaxAge != 4 ) // Should always have a civ-specific option. If not, default to self.
		{
			// Recurses once with the full range 1 to 4; that call cannot recurse again, since its
			// own range is already (1,4).
			ReturnString = UtilsCH_GetCivUnitBuiltBy_FORT_MAIN( PlayerID, 1, 4 );
		}

		// Last-second sanity check to catch Sax fort error -- don't want fort returning Folkrunner, lol!
		if( string.Compare( ReturnString, "INVALID", true ) == 0 )
		{
			ReturnString = "NPC_MercenaryDefender";
		}

		return ReturnString;
	}

	//*****************************************************
	//*****************************************************
	//****** Accessor return unit type by civ   v1    *****
	//*****************************************************
	//*****************************************************
	public string UtilsCH_GetSkirmishGuardUnit( int PlayerID, int personality )
	{					
		string	playerCiv			= RandomMap.GetPlayerCiv( PlayerID );
		int		civArrayIndex		= Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if( civArrayIndex < 0 )
		{
			Info("UtilsCH_GetSkirmishGuardUnit: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}

		// The row falls back to 0 for an unknown civ, but the prefix comes from Core_GetCivPrefix
		// on the civ name rather than from m_CivPrefixArray; personality must be 1 to 3.
		return Core_GetCivPrefix( playerCiv )+m_SKIRMISH_GUARD_UNITS[civArrayIndex,(personality -1)];	
	}	

	public string UtilsCH_GetSkirmishHighResourcesUnit( int PlayerID )
	{					
		string	playerCiv			= RandomMap.GetPlayerCiv( PlayerID );
		int		civArrayIndex		= Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if( civArrayIndex < 0 )
		{
			Info("UtilsCH_GetSkirmishHighResourcesUnit: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}

		// Same lookup as the guard unit, with one high-resources entry per civ row.
		return Core_GetCivPrefix( playerCiv )+m_SKIRMISH_HIGH_RESOURCES_UNIT[civArrayIndex];	
	}

	public string UtilsCH_GetConvertingPriestUnit( int PlayerID )
	{					
		string	playerCiv			= RandomMap.GetPlayerCiv( PlayerID );
		int		civArrayIndex		= Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if( civArrayIndex < 0 )
		{
			Info("UtilsCH_GetSkirmishHighResourcesUnit: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}

		// Same lookup again, reading the per-civ converting-priest table.
		return Core_GetCivPrefix( playerCiv )+m_CONVERTING_PRIEST_UNITS[civArrayIndex];	
	}

	// ONLY EXPECTED TO WORK IN NON-DE GAME! may not be appropriate for DE game, since some DE civs don't even have unique structures.
	public string UtilsCH_GetWonder( int PlayerID )
	{		
		// These getters pass a fixed suffix to UtilsCH_GetPlayerCivUnitBySuffix and return its
		// result unchanged.
		return UtilsCH_GetPlayerCivUnitBySuffix( PlayerID, "Bldg_Wonder" );
	}

	// ONLY EXPECTED TO WORK IN NON-DE GAME! may not be appropriate for DE game, since some DE civs don't even have unique structures.
	public string UtilsCH_GetTownCenter( int PlayerID )
	{		
		return UtilsCH_GetPlayerCivUnitBySuffix( PlayerID, "Bldg_Towncenter" );
	}
	
	public string UtilsCH_GetVillager( int PlayerID )
	{		
		return UtilsCH_GetPlayerCivUnitBySuffix( PlayerID, "Civ_Villager" );
	}

	public string UtilsCH_GetHouse( int PlayerID )
	{		
		return UtilsCH_GetPlayerCivUnitBySuffix( PlayerID, "Bldg_House" );
	}

	public string UtilsCH_GetWatchtower( int PlayerID )
	{		
		return UtilsCH_GetPlayerCivUnitBySuffix( PlayerID, "Bldg_Lookouttower" );
	}

	public string UtilsCH_GetGuardtower( int PlayerID )
	{		
		return UtilsCH_GetPlayerCivUnitBySuffix( PlayerID, "Bldg_GuardTower" );
	}
	
	public string UtilsCH_GetCaravan( int PlayerID )
	{		
		return UtilsCH_GetPlayerCivUnitBySuffix( PlayerID, "Civ_Caravan" );
	}

	public string UtilsCH_GetUtilityBoat( int PlayerID ) // Expected attribtions are AI-independent
	{
		return UtilsCH_GetPlayerCivUnitBySuffix( PlayerID, "Civ_UtilityBoat" );
	}
	
	//
	//" The organization and configuration of the custom tech that exists here seemed to be incompatiable
	//with one with one set of particular building attributions that applicable to just-vanilla. 
	//Additionally, wanted to make sure that 'upgrades' tech for vanilla buildings would now and have suppression effects.
	//To resolve the issue, wanted to reserve the non-UtilsCH attributions for just the Indepdentent module for functions that don't
	//bother/don't need to change their result outputs in LD and DE games (mostly because the attributions don't differ between the games anyway.)
	//It also allows us to save effort on a bunch of permutations, since it's likely the only buildings that need to change by game are Armory and Fortress.
	//
	public string UtilsCH_GetArmory( int playerID )
	{
		return UtilsCH_GetPlayerCivUnitBySuffix( playerID, "Bldg_Armory" );
	}

	public string UtilsCH_GetFortress( int playerID )
	{
		return UtilsCH_GetPlayerCivUnitBySuffix( playerID, "Bldg_Fortress" );
	}
	
	public string UtilsCH_GetStoreHouse( int PlayerID ) // Expected attribtions are AI-independent
	{
		string output = UtilsCH_GetPlayerCivUnitBySuffix( PlayerID, "Bldg_StoreHouse" );
		// Civ index 5 ("Babylonian") always gets the fixed "Ba_Civ_OxCart" in place of the suffix
		// lookup's result.
		if( UtilsCH_IsCivMatching( PlayerID, 5 ))
		{
			output = "Ba_Civ_OxCart";
		}
		return output;
	}
}
