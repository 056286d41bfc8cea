/*
 * Declares only static lookup tables on the partial RMScript class; each one is built by its field
 * initializer when the class is first used, and nothing here changes it afterwards. Most tables
 * hold one slot per civilization, in the order of m_CivPrefixArray, so one civilization index
 * picks the matching row in every table. Units name their factory through a FactorySubType,
 * technologies name their building by string, and node-capture keys join a civilization prefix to
 * a unit name. dTechList, dAdvisorList and m_MILESTONE_TECH are keyed by name or commander instead
 * of by civilization.
 */
using System;
using System.Collections.Generic;


public partial class RMScript : RandomMap
{
	
	
	
	//==================================================================================
	// Static Member variables.
	//==================================================================================
	private static Dictionary<String, int> dTechList = new Dictionary<String, int>()
	{
		//--------------------------------------------------------------
		// Infantry
		//--------------------------------------------------------------
		{"GreekTechSpearman1", 7},
		{"GreekTechSpearman2", 8},
		{"GreekTechSpearman3", 9},
		{"GreekTechHoplite3", 12},
		{"GreekTechHypaspist2", 14},
		{"GreekTechHypaspist3", 15},
		{"GreekTechToxotai2", 17},
		{"GreekTechToxotai3", 18},
		{"GreekTechPeltast3", 21},
		{"TechArmorWall1", 57},
		{"TechArmorWall2", 58},
		{"TechArmorWall3", 59},
		{"GreekTechSarissophoroi2", 117},
		{"GreekTechSarissophoroi3", 116},
		{"GreekTechPodromos3", 30},
		{"TechConversionResist1", 72},
		{"GreekTechPriestRange1", 148},
		{"GreekTechRam3", 260},
		{"TechInfAttack1", 269},
		{"TechInfAttack2", 270},
		{"TechInfAttack3", 271},
		{"TechArchAttack1", 272},
		{"TechArchAttack2", 273},
		{"TechArchAttack3", 274},
		{"TechCavAttack1", 275},
		{"TechCavAttack2", 276},
		{"TechCavAttack3", 277},
		{"GrStar_CavAttack1", 291},
		{"GrStar_InfAttack1", 292},
		{"GrStar_ArcAttack1", 293},
		{"GrStar_CavHp1", 294},
		{"GrStar_InfHp1", 295},
		{"GrStar_ArcHp1", 296},
		{"GrStar_ArcSpeed1", 297},
		{"GrStar_InfSpeed1", 298},
		{"GrStar_CavSpeed1", 299},
		{"GrStar_SiegHp1", 300},
		{"GrStar_SiegSpeed1", 301},
		//--------------------------------------------------------------
		// Mode4 Units 
		//--------------------------------------------------------------
		{"EgyptTechChariotArcherS", 82},
		{"GreekTechBallistaS", 252},
		{"GreekTechGastrophesS", 253},
		{"GreekTechHippikonS", 255},
		{"GreekTechHopliteS", 256},
		{"GreekTechHypaspistS", 257},
		{"GreekTechPeltastS", 258},
		{"GreekTechPodromosS", 259},
		{"GreekTechRamS", 261},
		{"GreekTechSarissophoroiS", 262},
		{"GreekTechSpearmanS", 263},
		{"GreekTechToxotaiS", 264}
	};
	
	/// <summary>
	/// Each prefix's position sets the civilization index used by every eight-slot table below, so
	/// Greek is 0 and Indian is 7. The keys in m_NODE_CAPTURE_UNITS begin with these prefixes:
	/// "Gr_" followed by the Greek unit name "Inf_Hypaspist" gives "Gr_Inf_Hypaspist". No size is
	/// declared, so the compiler does not hold this array to eight entries. Reordering or inserting
	/// a prefix without making the same change in every per-civilization table places rows under
	/// the wrong civilization.
	/// </summary>
	private static string[] m_CivPrefixArray =
		{
		"Gr_",
		"Eg_",
		"Ce_",
		"Pe_",
		"Ro_",
		"Ba_",
		"No_",
		"In_"
		};
	
	/// <summary>
	/// Display names, in the same order as m_CivPrefixArray: index 3 gives "Pe_" there and
	/// "Persian" here. The initializer alone sets the size of each array, so the two lengths match
	/// only because each lists eight names. A new civilization needs an entry in both arrays at the
	/// same index, and a slot in each per-civilization table.
	/// </summary>
	private static string[] m_CivNameArray =
		{
		"Greek",
		"Egyptian",
		"Celtic",
		"Persian",
		"Roman",
		"Babylonian",
		"Norse",
		"Indian"
		};
	
	/// <summary>
	/// Names shared by all civilizations, each mapped to a value from 1 to 4, for example
	/// Bldg_Towncenter 1, Bldg_Market 2, Bldg_Fortress 3 and Bldg_Wonder 4. Buildings (Bldg_) and
	/// civilian units (Civ_) share the one dictionary, and names that belong to one civilization go
	/// in m_CUSTOM_UNITS. The collection initializer calls Add for each pair, so a repeated key
	/// throws ArgumentException while the static fields initialize, and the whole class then fails
	/// to load. Keys use the default string comparer, so "Bldg_House" and "Bldg_house" are
	/// different keys.
	/// </summary>
	private static Dictionary<String, int> m_COMMON_UNITS =
		new Dictionary<String, int>()
			{
		{"Bldg_Towncenter", 1},
		{"Bldg_StoreHouse", 1},
		{"Bldg_House", 1},
		{"Bldg_Lookouttower", 1},
		{"Bldg_Dock", 1},
		{"Bldg_Barracks", 1},
		{"Bldg_Market", 2},
		{"Bldg_Farm", 2},
		{"Bldg_GuardTower", 2},
		{"Bldg_Armory", 2},
		{"Bldg_Fortress", 3},
		{"Bldg_Wonder", 4},
		{"Civ_Villager", 1},
		{"Civ_FishingBoat", 1},
		{"Civ_Caravan", 2},
		{"Civ_UtilityBoat", 2}
			};
	
	/// <summary>
	/// Extra names for each civilization, on top of m_COMMON_UNITS. Because "[8]" is written with
	/// an initializer, the compiler demands exactly eight dictionaries. Keys are not all buildings:
	/// Deer, SacredCow, Civ_OxCart, Civ_Engineer, Civ_GathererElephant and Spc_Seer also appear.
	/// One name can appear in several civilizations with different values (Bldg_Stables is 3 for
	/// Celts and 2 elsewhere), but a repeat inside one dictionary throws during initialization.
	/// Celtic Bldg_GoldMine holds 99, outside the 1 to 4 range the other entries use. These values
	/// are stored apart from the building numbers in m_MILITARY_FACTORIES: Persian Bldg_WarAcademy
	/// is 2 here and 3 there.
	/// </summary>
	private static Dictionary<String, int>[] m_CUSTOM_UNITS =
		new Dictionary<String, int>[8]
			{
			// Greek 
				new Dictionary<String, int>()
					{
				{"Bldg_Academy", 2},
				{"Bldg_Temple", 3},
				{"Bldg_ArcheryRange", 2},
				{"Bldg_Stables", 2},
				{"Bldg_SiegeWorkshop", 3}
					},
			// Egypt
				new Dictionary<String, int>()
					{
				{"Bldg_Temple1", 1},
				{"Bldg_Temple2", 2},
				{"Bldg_Temple3", 3},
				{"Bldg_Stables", 2},
				{"Bldg_SiegeWorkshop", 3}
					},
			// Celts
				new Dictionary<String, int>()
					{
				{"Bldg_SacredGrove", 2},
				{"Bldg_ArcheryRange", 2},
				{"Deer", 2},
				{"Bldg_BardHall", 3},
				{"Bldg_Stables", 3},
				{"Bldg_GoldMine", 99}
					},
			// Persian
				new Dictionary<String, int>()
					{
				{"Bldg_ArcheryRange", 2},
				{"Bldg_Stables", 2},
				{"Bldg_WarAcademy", 2},
				{"Bldg_SiegeWorkshop", 3},
				{"Bldg_ImmortalCamp", 3}
					},
			// Roman
				new Dictionary<String, int>()
					{
				{"Bldg_AuxiliaCamp", 2},
				{"Bldg_Forum", 2},
				{"Bldg_OfficerTent", 2},
				{"Bldg_Templum", 3},
				{"Bldg_SiegeWorkshop", 3},
				{"Civ_Engineer", 2},
				{"Bldg_Millarium", 2}
					},
			// Babylonian
				new Dictionary<String, int>()
					{
				{"Bldg_ArcheryRange", 2},
				{"Bldg_Garden", 3},
				{"Bldg_Stables", 2},
				{"Bldg_SiegeWorkshop", 3},
				{"Bldg_Ziggurat", 1},
				{"Civ_OxCart", 1}
					},
			// Norse
				new Dictionary<String, int>()
					{
				{"Bldg_ArcheryRange", 2},
				{"Bldg_Stables", 2},
				{"Bldg_GreatHall", 3},
				{"Spc_Seer", 3}
					},
			// Indian
				new Dictionary<String, int>()
					{
				{"Bldg_ArcheryRange", 2},
				{"Bldg_Stables", 2},
				{"Bldg_Monastery", 2},
				{"Bldg_Shrine", 2},
				{"SacredCow", 2},
				{"Bldg_MahoutCamp", 3},
				{"Civ_GathererElephant", 1}
					}
			};
	
	/// <summary>
	/// Each FactoryTechInfo row takes a building name, a value from 1 to 4, the FactorySubType that
	/// building serves, and a second FactorySubType. When one building serves several sub types it
	/// gets one row for each, as Greek Bldg_Temple does for SPC01 to SPC03. The fourth argument is
	/// often the 01 member of the family (INF02 gives INF01, and OFC01 also gives INF01), but some
	/// rows name themselves, such as Persian INF02 at Bldg_ImmortalCamp. The Indian list has 17
	/// rows because CAV01/CAV02 and SPC01/SPC02 each appear under two buildings, and a List keeps
	/// every row in order.
	/// </summary>
	private static List<FactoryTechInfo>[] m_MILITARY_FACTORIES =
		new List<FactoryTechInfo>[8]
			{
			// Greek 
				new List<FactoryTechInfo>()
					{
				// Units connect here through their FactorySubType. The Greek Inf_Spearman has
				// INF01, which is served by this row: Bldg_Barracks at 1. Sie_Ballista has SIE01,
				// so it maps to Bldg_SiegeWorkshop at 3, while the unit carries its own value of
				// 4; the number on the building and the number on the unit are separate fields.
				// For Greeks, the values given here for Bldg_ArcheryRange, Bldg_Stables,
				// Bldg_SiegeWorkshop and Bldg_Temple (2, 2, 3, 3) equal the values in
				// m_CUSTOM_UNITS[0], so a change to one should be repeated in the other.
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_SiegeWorkshop", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_Temple", 3, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Temple", 3, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Temple", 3, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)
					},
			// Egypt
				new List<FactoryTechInfo>()
					{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_SiegeWorkshop", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_Temple1", 1, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Temple2", 2, FactorySubType.SPC02, FactorySubType.SPC02),
				new FactoryTechInfo("Bldg_Temple3", 3, FactorySubType.SPC03, FactorySubType.SPC03),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)
					},
			// Celt
				new List<FactoryTechInfo>()
					{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 3, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 3, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_SacredGrove", 2, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_SacredGrove", 2, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_SacredGrove", 2, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)
					},
			// Persian
				new List<FactoryTechInfo>()
					{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_ImmortalCamp", 3, FactorySubType.INF02, FactorySubType.INF02),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_SiegeWorkshop", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_WarAcademy", 3, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_WarAcademy", 3, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_WarAcademy", 3, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)
					},
			// Roman
				new List<FactoryTechInfo>()
					{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_AuxiliaCamp", 1, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_AuxiliaCamp", 2, FactorySubType.ARC02, FactorySubType.ARC02),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_AuxiliaCamp", 2, FactorySubType.CAV02, FactorySubType.CAV02),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_SiegeWorkshop", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_Templum", 1, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Templum", 1, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Templum", 1, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_OfficerTent", 2, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)
					},
			// Babylonian
				new List<FactoryTechInfo>()
					{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_SiegeWorkshop", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_Ziggurat", 1, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Ziggurat", 2, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Ziggurat", 3, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)
					},
			// Norse
				new List<FactoryTechInfo>()
					{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_GreatHall", 3, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_GreatHall", 3, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_GreatHall", 3, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)
					},
			// Indian
				new List<FactoryTechInfo>()
					{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_Monastery", 3, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Monastery", 3, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Monastery", 3, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT),
				new FactoryTechInfo("Bldg_MahoutCamp", 3, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_MahoutCamp", 3, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Shrine", 2, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Shrine", 2, FactorySubType.SPC02, FactorySubType.SPC01)
					}
			};
	
	/// <summary>
	/// Each UnitTechInfo row takes a name, a number, a value from 1 to 4, the FactorySubType it
	/// comes from, a flag, a class, a role and an attack kind. The flag is true only on names
	/// ending in "_C", and every one of those uses FORT; FORT rows without the suffix, such as
	/// Egyptian Cav_WarElephant, carry false. The number is -1 on every "_C" row and on several
	/// priest rows, and positive on all others. One name can carry different numbers in different
	/// civilizations (Inf_Spearman is 1245 Greek and 1287 Egyptian), so a lookup needs the
	/// civilization index too. FactorySubType.PALI appears only in these unit rows; no factory row
	/// uses it.
	/// </summary>
	private static List<UnitTechInfo>[] m_MILITARY_UNITS =
		new List<UnitTechInfo>[8]
			{
			// Greek 
				new List<UnitTechInfo>()
					{
				// Worked trace: the Greek Inf_Spearman has value 1 and INF01, and
				// m_MILITARY_FACTORIES[0] maps INF01 to Bldg_Barracks at 1. The Greek rows are
				// grouped infantry, archery, cavalry, ships, siege and priest, followed by five
				// flagged "_C" FORT rows and then Sie_Palintonon on PALI. Four of those "_C" names
				// make up row 0 of m_SKIRMISH_GUARD_UNITS, and Spc_Priest, the Greek Convert row,
				// is m_CONVERTING_PRIEST_UNITS[0]. Changing a name here means changing it in those
				// tables as well.
				new UnitTechInfo("Inf_Spearman", 1245, 1, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Hypaspist", 1239, 2, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiInfantry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Hoplite", 1238, 3, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Toxotai", 1246, 2, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Peltast", 1241, 3, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.AntiArchery, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Gastrophes", 1236, 4, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.AntiInfantry, UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Sarissophoroi", 1244, 2, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.AntiArchery, UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Podromos", 1242, 3, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_Hippikon", 1237, 4, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Shp_Trireme", 1247, 2, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_FireShip", 1235, 3, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.AntiShip, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_CatTrireme", 1234, 4, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.RangedSiege, UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_BatteringRam", 1243, 3, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.Ram, UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Ballista", 1233, 4, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.RangedSiege, UnitAttackInfo.Ranged),
				new UnitTechInfo("Spc_Priest", -1, 3, FactorySubType.SPC01, false, UnitClassType.Priest, UnitRoleType.Convert, UnitAttackInfo.None),
				new UnitTechInfo("Inf_Somatophylaz_C", -1, 3, FactorySubType.FORT, true, UnitClassType.Infantry, UnitRoleType.AdvisorUnit, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Phalanx_C", -1, 3, FactorySubType.FORT, true, UnitClassType.Infantry, UnitRoleType.AdvisorUnit, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Pezhetairoi_C", -1, 3, FactorySubType.FORT, true, UnitClassType.Infantry, UnitRoleType.AdvisorUnit, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_Hetairoi_C", -1, 4, FactorySubType.FORT, true, UnitClassType.Cavalry, UnitRoleType.AdvisorUnit, UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Helepolis_C", -1, 4, FactorySubType.FORT, true, UnitClassType.Siege, UnitRoleType.AdvisorUnit, UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Palintonon", 1240, 4, FactorySubType.PALI, false, UnitClassType.Siege, UnitRoleType.Trebuchet, UnitAttackInfo.Ranged)
					},
			// Egypt
				new List<UnitTechInfo>()
					{
				new UnitTechInfo("Inf_Spearman", 1287, 1, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Axeman", 1278, 2, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiInfantry, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Slinger", 1286, 2, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.AntiArchery, UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_CamelRider", 1279, 2, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_ChariotArcher", 1282, 3, FactorySubType.CAV01, false, UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_Trireme", 1289, 2, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_FireShip", 1284, 3, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.AntiShip, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_CatTrireme", 1281, 4, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.RangedSiege, UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_SiegeTower", 1285, 3, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.Ram, UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Catapult", 1280, 4, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.RangedSiege, UnitAttackInfo.Ranged),
				new UnitTechInfo("Spc_PriestRa", -1, 2, FactorySubType.SPC01, false, UnitClassType.Priest, UnitRoleType.HealOnly, UnitAttackInfo.None),
				new UnitTechInfo("Spc_PriestSet", -1, 3, FactorySubType.SPC02, false, UnitClassType.Priest, UnitRoleType.Unique, UnitAttackInfo.None),
				new UnitTechInfo("Spc_PriestPtah", -1, 4, FactorySubType.SPC03, false, UnitClassType.Priest, UnitRoleType.Convert, UnitAttackInfo.None),
				new UnitTechInfo("Inf_NomadInf_C", -1, 3, FactorySubType.FORT, true, UnitClassType.Infantry, UnitRoleType.AdvisorUnit, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_NomadArc_C", -1, 3, FactorySubType.FORT, true, UnitClassType.Archery, UnitRoleType.AdvisorUnit, UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_NomadCav_C", -1, 3, FactorySubType.FORT, true, UnitClassType.Cavalry, UnitRoleType.AdvisorUnit, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_EliteElephant_C", -1, 4, FactorySubType.FORT, true, UnitClassType.Cavalry, UnitRoleType.AdvisorUnit, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Khopesh_C", -1, 4, FactorySubType.FORT, true, UnitClassType.Infantry, UnitRoleType.AdvisorUnit, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_WarElephant", 1290, 3, FactorySubType.FORT, false, UnitClassType.Cavalry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_ElephantArcher", 1283, 4, FactorySubType.FORT, false, UnitClassType.Archery, UnitRoleType.AntiInfantry, UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_Trebuchet", 1288, 4, FactorySubType.PALI, false, UnitClassType.Siege, UnitRoleType.Trebuchet, UnitAttackInfo.Ranged)
					},
			// Celt
				new List<UnitTechInfo>()
					{
				new UnitTechInfo("Inf_Spearman", 1315, 1, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_LongSwordsman", 1316, 2, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiInfantry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_WoadRaider", 1318, 3, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Champion", 1310, 4, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.Heavy, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Slinger", 1314, 2, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.AntiArchery, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Bowman", 1308, 3, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Horseman", 1311, 3, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Carpentom", 1309, 4, FactorySubType.CAV01, false, UnitClassType.Archery, UnitRoleType.AntiInfantry, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_Warship", 1317, 2, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_Ram", 1313, 3, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.Ram, UnitAttackInfo.Melee),
				new UnitTechInfo("Spc_Druid", -1, 2, FactorySubType.SPC01, false, UnitClassType.Priest, UnitRoleType.HealOnly, UnitAttackInfo.Melee),
				new UnitTechInfo("Spc_DruidAugur", -1, 3, FactorySubType.SPC01, false, UnitClassType.Priest, UnitRoleType.Convert, UnitAttackInfo.None),
				new UnitTechInfo("Cav_HeadHunter_C", -1, 3, FactorySubType.FORT, true, UnitClassType.Cavalry, UnitRoleType.AdvisorUnit, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Gaesatae_C", -1, 3, FactorySubType.FORT, true, UnitClassType.Archery, UnitRoleType.AdvisorUnit, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Longbowman_C", -1, 4, FactorySubType.FORT, true, UnitClassType.Archery, UnitRoleType.AdvisorUnit, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_WarChariot_C", -1, 4, FactorySubType.FORT, true, UnitClassType.Archery, UnitRoleType.AdvisorUnit, UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_Ram", -1, 3, FactorySubType.FORT, false, UnitClassType.Siege, UnitRoleType.Ram, UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Palintonon", 1312, 4, FactorySubType.PALI, false, UnitClassType.Siege, UnitRoleType.Trebuchet, UnitAttackInfo.Ranged)
					},
			// Persian
				new List<UnitTechInfo>()
					{
				new UnitTechInfo("Inf_Sparabara", 1304, 1, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Spearman", 1305, 2, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Immortal", 1299, 3, FactorySubType.INF02, false, UnitClassType.Infantry, UnitRoleType.AntiInfantry, UnitAttackInfo.Both),
				new UnitTechInfo("Arc_Bowman", 1296, 2, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Takabara", 1306, 3, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.AntiArchery, UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Asabara", 1294, 2, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_MountedArcher", 1301, 3, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.Ranged, UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Cataphract", 1297, 4, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.Heavy, UnitAttackInfo.Melee),
				new UnitTechInfo("Shp_Galley", 1298, 2, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_RamShip", 1303, 3, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.AntiShip, UnitAttackInfo.Melee),
				new UnitTechInfo("Shp_MangonelGalley", 1300, 4, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.RangedSiege, UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_BatteringRam", 1295, 3, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.Ram, UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_WarWagon", 1307, 4, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.RangedSiege, UnitAttackInfo.Ranged),
				new UnitTechInfo("Spc_Magus", -1, 3, FactorySubType.SPC01, false, UnitClassType.Priest, UnitRoleType.Convert, UnitAttackInfo.None),
				new UnitTechInfo("Inf_RoyalGuard_C", -1, 3, FactorySubType.FORT, true, UnitClassType.Infantry, UnitRoleType.AdvisorUnit, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Kardaka_C", -1, 3, FactorySubType.FORT, true, UnitClassType.Infantry, UnitRoleType.AdvisorUnit, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_ScythianArcher_C", -1, 3, FactorySubType.FORT, true, UnitClassType.Archery, UnitRoleType.AdvisorUnit, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_RoyalArcher_C", -1, 4, FactorySubType.FORT, true, UnitClassType.Archery, UnitRoleType.AdvisorUnit, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_ScythedChariot_C", -1, 4, FactorySubType.FORT, true, UnitClassType.Archery, UnitRoleType.AdvisorUnit, UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_Palintonon", 1302, 4, FactorySubType.PALI, false, UnitClassType.Siege, UnitRoleType.Trebuchet, UnitAttackInfo.Ranged)
					},
			// Roman
				new List<UnitTechInfo>()
					{
				new UnitTechInfo("Inf_Spearman", 1969, 1, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Legionary", 1970, 2, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_Eques", 1972, 3, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.AntiArchery, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Slinger", 1973, 2, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.AntiArchery, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Bowman", 1974, 3, FactorySubType.ARC02, false, UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Horseman", 1975, 4, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_Decurion", 1997, 2, FactorySubType.OFC01, false, UnitClassType.Cavalry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Centurion", 1998, 3, FactorySubType.OFC01, false, UnitClassType.Infantry, UnitRoleType.Heavy, UnitAttackInfo.Both),
				new UnitTechInfo("Inf_Aquilifer", 1999, 3, FactorySubType.OFC01, false, UnitClassType.Infantry, UnitRoleType.Heavy, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_PrimusPilus", 2000, 4, FactorySubType.OFC01, false, UnitClassType.Cavalry, UnitRoleType.Heavy, UnitAttackInfo.Melee),
				new UnitTechInfo("Shp_Liburnian", 1981, 2, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_Enneris", 1982, 3, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.AntiShip, UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_BatteringRam", 1976, 3, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.Ram, UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Scorpio", 1977, 3, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.RangedSiege, UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_Onager", 1978, 4, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.RangedSiege, UnitAttackInfo.Ranged),
				new UnitTechInfo("Spc_Clinicus", 1994, 3, FactorySubType.SPC01, false, UnitClassType.Priest, UnitRoleType.HealOnly, UnitAttackInfo.None),
				new UnitTechInfo("Spc_Priest", 1980, 3, FactorySubType.SPC01, false, UnitClassType.Priest, UnitRoleType.Convert, UnitAttackInfo.None),
				new UnitTechInfo("Sie_Palintonon", 1979, 4, FactorySubType.PALI, false, UnitClassType.Siege, UnitRoleType.Trebuchet, UnitAttackInfo.Ranged)
					},
			// Babylonian
				new List<UnitTechInfo>()
					{
				new UnitTechInfo("Inf_Spearman", 1445, 1, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_ShieldBearer", 1444, 2, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Sapper", 1451, 3, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.Heavy, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_RoyalGuard", 1440, 4, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiInfantry, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Slinger", 1449, 2, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.AntiArchery, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Bowman", 1437, 2, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Lancer", 1432, 2, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.AntiInfantry, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_ChariotArcher", 1452, 3, FactorySubType.CAV01, false, UnitClassType.Archery, UnitRoleType.AntiInfantry, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_MountedArcher", 1441, 3, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.Ranged, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_WarChariot", 1453, 4, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.AntiArchery, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_Bireme", 1439, 2, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_RamShip", 1443, 2, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.AntiShip, UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_SiegeTower", 1436, 3, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.Ram, UnitAttackInfo.Both),
				new UnitTechInfo("Spc_Priest", 1450, 3, FactorySubType.SPC01, false, UnitClassType.Priest, UnitRoleType.Convert, UnitAttackInfo.None),
				new UnitTechInfo("Sie_Palintonon", 1442, 4, FactorySubType.PALI, false, UnitClassType.Siege, UnitRoleType.Trebuchet, UnitAttackInfo.Ranged)
					},
			// Norse
				new List<UnitTechInfo>()
					{
				new UnitTechInfo("Inf_Spearman", 1632, 1, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_ThrowingAxeman", 1629, 2, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Inf_Axeman", 1628, 3, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiInfantry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Berserker", 1638, 3, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.Heavy, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Ulfhednar", 1627, 4, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiArchery, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Skirmisher", 1631, 2, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.AntiArchery, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Bowman", 1623, 3, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.AntiInfantry, UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Raider", 1639, 2, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.AntiArchery, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_Horseman", 1636, 3, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_WarDog", 1642, 2, FactorySubType.CAV02, false, UnitClassType.Cavalry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Ram", 1630, 3, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.Ram, UnitAttackInfo.None),
				new UnitTechInfo("Shp_Longship", 1622, 2, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_FireShip", 1626, 3, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.AntiShip, UnitAttackInfo.Ranged),
				new UnitTechInfo("Spc_Seer", 1625, 3, FactorySubType.SPC01, false, UnitClassType.Priest, UnitRoleType.Convert, UnitAttackInfo.None),
				new UnitTechInfo("Spc_Bard", 1640, 3, FactorySubType.SPC01, false, UnitClassType.Priest, UnitRoleType.HealOnly, UnitAttackInfo.None),
				new UnitTechInfo("Inf_Chief", 1641, 3, FactorySubType.SPC01, false, UnitClassType.Infantry, UnitRoleType.Heavy, UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Palintonon", 1624, 4, FactorySubType.PALI, false, UnitClassType.Siege, UnitRoleType.Trebuchet, UnitAttackInfo.Ranged)
					},
			// Indian
				new List<UnitTechInfo>()
					{
				new UnitTechInfo("Inf_Spearman", 2420, 1, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_GadaWarrior", 2421, 2, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiInfantry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Monkey1", -1, 2, FactorySubType.SPC02, false, UnitClassType.Infantry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Monkey2", -1, 2, FactorySubType.SPC02, false, UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Bowman", 2422, 2, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Ranger", 2423, 3, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.AntiArchery, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_BladeChariot", 2425, 3, FactorySubType.CAV01, false, UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_ElephantArcher", 2427, 3, FactorySubType.CAV02, false, UnitClassType.Archery, UnitRoleType.AntiInfantry, UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Turanga", 2424, 2, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.AntiArchery, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_WarElephant", 2426, 3, FactorySubType.CAV02, false, UnitClassType.Cavalry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_Juggernaut", 2428, 4, FactorySubType.CAV02, false, UnitClassType.Cavalry, UnitRoleType.Heavy, UnitAttackInfo.Melee),
				new UnitTechInfo("Shp_Vimana", 2431, 2, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_FireShip", 2432, 3, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.AntiShip, UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_Ram", 2429, 3, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.Ram, UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Palintonon", 2430, 4, FactorySubType.PALI, false, UnitClassType.Siege, UnitRoleType.Trebuchet, UnitAttackInfo.Ranged),
				new UnitTechInfo("Spc_Guru", 2452, 3, FactorySubType.SPC01, false, UnitClassType.Priest, UnitRoleType.Convert, UnitAttackInfo.None)
					}
			};
	
	/// <summary>
	/// An 8 by 4 rectangular array: GetLength(0) is 8 civilizations and GetLength(1) is 4 slots. In
	/// a rectangular initializer every row must hold exactly four names or the code does not
	/// compile. Rows 0 to 3 take four of the "_C" names from the matching civilization's unit list;
	/// Egyptian Cav_EliteElephant_C, Greek Sie_Helepolis_C and Persian Arc_RoyalArcher_C are left
	/// out. The Roman, Babylonian, Norse and Indian lists have no "_C" units, so each of rows 4 to
	/// 7 repeats one ordinary unit from that civilization's list four times to keep the shape.
	/// </summary>
	private static string[,] m_SKIRMISH_GUARD_UNITS =
		{
			{ "Inf_Phalanx_C", "Inf_Somatophylaz_C",  "Inf_Pezhetairoi_C", "Cav_Hetairoi_C" },
			{ "Inf_Khopesh_C", "Inf_NomadInf_C", "Arc_NomadArc_C", "Cav_NomadCav_C" },
			{ "Arc_Longbowman_C", "Arc_Gaesatae_C", "Arc_WarChariot_C", "Cav_HeadHunter_C" },
			{ "Inf_RoyalGuard_C", "Inf_Kardaka_C", "Arc_ScythianArcher_C", "Arc_ScythedChariot_C" },
			{ "Inf_Legionary", "Inf_Legionary", "Inf_Legionary", "Inf_Legionary" },
			{ "Inf_ShieldBearer", "Inf_ShieldBearer", "Inf_ShieldBearer", "Inf_ShieldBearer" },
			{ "Inf_Axeman", "Inf_Axeman", "Inf_Axeman", "Inf_Axeman" },
			{ "Inf_GadaWarrior", "Inf_GadaWarrior", "Inf_GadaWarrior", "Inf_GadaWarrior" }
		};
	
	// This is for setting basic unit for high reosrusources maps.
	private static string[] m_SKIRMISH_HIGH_RESOURCES_UNIT =
		{ "Inf_Hypaspist", "Inf_Axeman", "Inf_LongSwordsman", "Inf_Sparabara", "Inf_Legionary", "Inf_ShieldBearer", "Inf_ThrowingAxeman", "Inf_GadaWarrior" };
	
	/// <summary>
	/// One name per civilization. Each is the row with UnitRoleType.Convert in that civilization's
	/// m_MILITARY_UNITS list: Egyptian Spc_PriestPtah, Celtic Spc_DruidAugur, Norse Spc_Seer, and
	/// so on. Greek, Roman and Babylonian all use "Spc_Priest", so the name alone does not tell
	/// which civilization it belongs to; the index does. Changing a unit's role in m_MILITARY_UNITS
	/// does not update this array.
	/// </summary>
	private static string[] m_CONVERTING_PRIEST_UNITS =
		{ "Spc_Priest", "Spc_PriestPtah", "Spc_DruidAugur", "Spc_Magus", "Spc_Priest", "Spc_Priest", "Spc_Seer", "Spc_Guru" };
	
	/// <summary>
	/// One unit name per civilization, and each one appears in that civilization's m_MILITARY_UNITS
	/// list. The same name can refer to different rows: Cav_WarElephant at index 1 is the Egyptian
	/// row on FORT with value 3, and at index 7 it is the Indian row on CAV02, also with value 3.
	/// Anything built from this array therefore has to keep the civilization index to find the
	/// right row.
	/// </summary>
	private static string[] m_CUSTOM_SURVIVAL_UNIT =
		{ "Cav_Hippikon", "Cav_WarElephant", "Inf_WoadRaider", "Inf_Immortal", "Inf_Legionary", "Cav_Lancer", "Inf_Berserker", "Cav_WarElephant" };
	
	/// <summary>
	/// Lines up by index with m_CUSTOM_SIEGE_UNIT, so slot i gives both the building and the unit
	/// for civilization i, and an edit to one array needs the matching edit to the other. At index
	/// 2 (Celtic), for example, the pair is Bldg_Barracks with Sie_Ram. These building names are
	/// separate from the SIE01 rows in m_MILITARY_FACTORIES.
	/// </summary>
	private static string[] m_CUSTOM_SIEGE_BUILDING =
		{ "Bldg_SiegeWorkshop", "Bldg_SiegeWorkshop", "Bldg_Barracks", "Bldg_SiegeWorkshop", "Bldg_SiegeWorkshop", "Bldg_SiegeWorkshop", "Bldg_Barracks", "Bldg_Barracks" };
	
	/// <summary>
	/// Each name is a row with UnitRoleType.Ram in that civilization's m_MILITARY_UNITS list:
	/// Sie_BatteringRam for Greek, Persian and Roman, Sie_SiegeTower for Egyptian and Babylonian,
	/// and Sie_Ram for Celtic, Norse and Indian. The Celtic list holds Sie_Ram twice, once on SIE01
	/// with a positive number and once on FORT with -1, so the name matches both rows.
	/// </summary>
	private static string[] m_CUSTOM_SIEGE_UNIT =
		{ "Sie_BatteringRam", "Sie_SiegeTower", "Sie_Ram", "Sie_BatteringRam", "Sie_BatteringRam", "Sie_SiegeTower", "Sie_Ram", "Sie_Ram" };
	
	/// <summary>
	/// One dictionary per civilization, in prefix order. Each key in slot i starts with
	/// m_CivPrefixArray[i] followed by a unit name, as in "Ba_" + "Cav_Lancer". Every dictionary
	/// has one Inf_, one Arc_ and one Cav_ unit, plus NPC_MercenaryHealer at 50 and
	/// NPC_MercenaryDefender at 25, and those two values are the same in all eight. The values for
	/// the civilization units differ (Greek 15, 10, 20; Egyptian 8, 13, 18). This is a List, not a
	/// sized array, so the compiler does not check the count of eight.
	/// </summary>
	private static List<Dictionary<String, int>> m_NODE_CAPTURE_UNITS =
		new List<Dictionary<String, int>>()
			{
		new Dictionary<String, int>()
			{
			{"Gr_Inf_Hypaspist", 15},
			{"Gr_Arc_Peltast", 10},
			{"Gr_Cav_Podromos", 20},
			{"NPC_MercenaryHealer", 50},
			{"NPC_MercenaryDefender", 25}
			},
		new Dictionary<String, int>()
			{
			{"Eg_Inf_Axeman", 8},
			{"Eg_Arc_Slinger", 13},
			{"Eg_Cav_CamelRider", 18},
			{"NPC_MercenaryHealer", 50},
			{"NPC_MercenaryDefender", 25}
			},
		new Dictionary<String, int>()
			{
			{"Ce_Inf_LongSwordsman", 15},
			{"Ce_Arc_Slinger", 10},
			{"Ce_Cav_Horseman", 20},
			{"NPC_MercenaryHealer", 50},
			{"NPC_MercenaryDefender", 25}
			},
		new Dictionary<String, int>()
			{
			{"Pe_Inf_Spearman", 10},
			{"Pe_Arc_Bowman", 15},
			{"Pe_Cav_Asabara", 20},
			{"NPC_MercenaryHealer", 50},
			{"NPC_MercenaryDefender", 25}
			},
		new Dictionary<String, int>()
			{
			{"Ro_Inf_Legionary", 15},
			{"Ro_Arc_Bowman", 10},
			{"Ro_Cav_Eques", 20},
			{"NPC_MercenaryHealer", 50},
			{"NPC_MercenaryDefender", 25}
			},
		new Dictionary<String, int>()
			{
			{"Ba_Inf_Spearman", 10},
			{"Ba_Arc_Slinger", 15},
			{"Ba_Cav_Lancer", 20},
			{"NPC_MercenaryHealer", 50},
			{"NPC_MercenaryDefender", 25}
			},
		new Dictionary<String, int>()
			{
			{"No_Inf_Axeman", 15},
			{"No_Arc_Skirmisher", 10},
			{"No_Cav_Horseman", 20},
			{"NPC_MercenaryHealer", 50},
			{"NPC_MercenaryDefender", 25}
			},
		new Dictionary<String, int>()
			{
			{"In_Inf_Spearman", 10},
			{"In_Arc_Bowman", 15},
			{"In_Cav_Turanga", 20},
			{"NPC_MercenaryHealer", 50},
			{"NPC_MercenaryDefender", 25}
			}
			};
		
	/// <summary>
	/// Names of wall pieces. The TechWAL rows in m_MISC_TECH use the single building name "Wall"
	/// rather than any of these names, so the two tables have no shared key.
	/// </summary>
	private static string[] m_WALL_UNITS =
		{ "WallGate", "CWallGate", "WallStraight1", "WallStraight2", "WallStraight5", "WallConnector" };
	
	/// <summary>
	/// Each MiscTechInfo row takes a building name, a number, a value from 1 to 4, a MiscTechType
	/// and a flag. Many numbers are shared by all civilizations (Wall 57 and 58, Armory 1263 to
	/// 1274), while unique rows carry numbers for one civilization only. Numbers can repeat within
	/// one list: Egyptian Bldg_Barracks has 1291 to 1293 under both TechINF and TechARC. Some also
	/// match unit numbers, such as Roman Bldg_Templum 1980 and Spc_Priest 1980. Rows are not sorted
	/// by value; the Greek market runs 2, 2, 4, 3, 4.
	/// </summary>
	private static List<MiscTechInfo>[] m_MISC_TECH =
		new List<MiscTechInfo>[8]
			{
			// Greek 
				new List<MiscTechInfo>()
					{
					// The Greek wall rows, 57 at 2 and 58 at 3, are the same numbers as
					// TechArmorWall1 and TechArmorWall2 in dTechList. The Egyptian and Babylonian
					// lists add a third wall row, and Celts have only one. Guard tower rows 53 and
					// 54 are the same in most lists, but Celts and Persians have only 53. The last
					// Greek row, Bldg_Temple with 148, matches GreekTechPriestRange1 in dTechList;
					// it uses value 4, while m_CUSTOM_UNITS[0] gives Bldg_Temple 3.
					new MiscTechInfo("Bldg_GuardTower", 53, 3, MiscTechType.TechTOW, false),
					new MiscTechInfo("Bldg_GuardTower", 54, 4, MiscTechType.TechTOW, false),
					
					new MiscTechInfo("Wall", 57, 2, MiscTechType.TechWAL, false),
					new MiscTechInfo("Wall", 58, 3, MiscTechType.TechWAL, false),
					
					new MiscTechInfo("Bldg_StoreHouse", 3, 1, MiscTechType.TechECO, false),						// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 4, 1, MiscTechType.TechECO, false),					// Ivory Working
					new MiscTechInfo("Bldg_StoreHouse", 36, 2, MiscTechType.TechECO, false),						// Lumbering
					new MiscTechInfo("Bldg_StoreHouse", 37, 2, MiscTechType.TechECO, false),						// Seam Cutting
					new MiscTechInfo("Bldg_StoreHouse", 38, 2, MiscTechType.TechECO, false),					// Hand Bating
					new MiscTechInfo("Bldg_StoreHouse", 61, 2, MiscTechType.TechECO, false),						// Bronze Working
					new MiscTechInfo("Bldg_StoreHouse", 43, 3, MiscTechType.TechECO, false),					// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 39, 3, MiscTechType.TechECO, false),						// Outrigger
					new MiscTechInfo("Bldg_StoreHouse", 41, 3, MiscTechType.TechECO, false),					// Charcoal Making
					new MiscTechInfo("Bldg_StoreHouse", 62, 3, MiscTechType.TechECO, false),						// Metal Forging
					new MiscTechInfo("Bldg_StoreHouse", 44, 4, MiscTechType.TechECO, false),					// Ivory Imporing
					new MiscTechInfo("Bldg_Dock", 49, 2, MiscTechType.TechECO, false),							// Carpentry
					new MiscTechInfo("Bldg_Dock", 50, 3, MiscTechType.TechECO, false),						// Navigation
					new MiscTechInfo("Bldg_Dock", 51, 4, MiscTechType.TechECO, false),						// Cartography
					
					new MiscTechInfo("Bldg_Market", 66, 2, MiscTechType.TechECO, true),					// Greek Horse Husbandary
					new MiscTechInfo("Bldg_Market", 64, 2, MiscTechType.TechECO, true),						// Greek Shepard
					new MiscTechInfo("Bldg_Market", 63, 4, MiscTechType.TechECO, false),						// Greek Technology
					new MiscTechInfo("Bldg_Market", 67, 3, MiscTechType.TechECO, true),						// Greek Ranching
					new MiscTechInfo("Bldg_Market", 65, 4, MiscTechType.TechECO, true),						// Greek Go To War
					
					new MiscTechInfo("Bldg_Towncenter", 5, 1, MiscTechType.TechECO, false),				// Mystery
					new MiscTechInfo("Bldg_Towncenter", 56, 2, MiscTechType.TechECO, false),					// Handaxes
					new MiscTechInfo("Bldg_Towncenter", 1248, 2, MiscTechType.TechECO, false),				// Greek League
					new MiscTechInfo("Bldg_Towncenter", 60, 3, MiscTechType.TechECO, false),					// Wheel
					
					new MiscTechInfo("Bldg_Armory", 1263, 2, MiscTechType.TechARM, true),					// Armor Wall 1
					new MiscTechInfo("Bldg_Armory", 1266, 2, MiscTechType.TechARM, false),					// Shields
					new MiscTechInfo("Bldg_Armory", 1269, 2, MiscTechType.TechARM, true),					// Leather Athena
					new MiscTechInfo("Bldg_Armory", 1272, 2, MiscTechType.TechARM, false),					// Bronze Armor
					new MiscTechInfo("Bldg_Armory", 1264, 3, MiscTechType.TechARM, false),					// Armor Wall 2
					new MiscTechInfo("Bldg_Armory", 1267, 3, MiscTechType.TechARM, false),					// Scale Armor
					new MiscTechInfo("Bldg_Armory", 1270, 3, MiscTechType.TechARM, false),					// Scale Athena 
					new MiscTechInfo("Bldg_Armory", 1273, 3, MiscTechType.TechARM, false),					// Bronze Athena
					new MiscTechInfo("Bldg_Armory", 1265, 4, MiscTechType.TechARM, false),					// Armor Wall 3
					new MiscTechInfo("Bldg_Armory", 1268, 4, MiscTechType.TechARM, false),					// Thorax
					new MiscTechInfo("Bldg_Armory", 1271, 4, MiscTechType.TechARM, false),					// Chain Mail
					new MiscTechInfo("Bldg_Armory", 1274, 4, MiscTechType.TechARM, false),					// Iron Athena
					
					new MiscTechInfo("Bldg_Academy", 593, 2, MiscTechType.TechHAL, true),					// Agora
					new MiscTechInfo("Bldg_Academy", 591, 2, MiscTechType.TechHAL, true),	
					new MiscTechInfo("Bldg_Academy", 146, 3, MiscTechType.TechHAL, false),					// Barges
					new MiscTechInfo("Bldg_Academy", 590, 3, MiscTechType.TechHAL, false),										// Artists
					new MiscTechInfo("Bldg_Academy", 592, 4, MiscTechType.TechHAL, false),					// Naval Battle
					
					new MiscTechInfo("Bldg_Barracks", 1255, 2, MiscTechType.TechINF, true),					// Unique Infantry 1
					new MiscTechInfo("Bldg_Barracks", 1256, 3, MiscTechType.TechINF, true),					// Unique Infantry 2
					new MiscTechInfo("Bldg_Barracks", 1257, 4, MiscTechType.TechINF, true),					// Unique Infantry 3
					
					new MiscTechInfo("Bldg_ArcheryRange", 1258, 2, MiscTechType.TechARC, true),			// Unique Archer 1
					new MiscTechInfo("Bldg_ArcheryRange", 1259, 3, MiscTechType.TechARC, true),			// Unique Archer 2
					new MiscTechInfo("Bldg_ArcheryRange", 1260, 4, MiscTechType.TechARC, true),					// Unqiue Archer 3
					
					new MiscTechInfo("Bldg_Stables", 1249, 2, MiscTechType.TechCAV, true),					// Unique Cavalry 1
					new MiscTechInfo("Bldg_Stables", 1250, 3, MiscTechType.TechCAV, true),					// Unique Cavalry 2
					new MiscTechInfo("Bldg_Stables", 1251, 4, MiscTechType.TechCAV, true),					// Unique Cavalry 3
					
					new MiscTechInfo("Bldg_Temple", 148, 4, MiscTechType.TechSPC, false)						// Ransom Priest
					},
			// Egypt
				new List<MiscTechInfo>()
					{
					new MiscTechInfo("Bldg_GuardTower", 53, 3, MiscTechType.TechTOW, false),
					new MiscTechInfo("Bldg_GuardTower", 54, 4, MiscTechType.TechTOW, false),
					
					new MiscTechInfo("Wall", 57, 2, MiscTechType.TechWAL, false),
					new MiscTechInfo("Wall", 58, 3, MiscTechType.TechWAL, false),
					new MiscTechInfo("Wall", 59, 4, MiscTechType.TechWAL, false),
					
					new MiscTechInfo("Bldg_StoreHouse", 3, 1, MiscTechType.TechECO, false),						// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 4, 1, MiscTechType.TechECO, false),					// Ivory Working
					new MiscTechInfo("Bldg_StoreHouse", 36, 2, MiscTechType.TechECO, false),						// Lumbering
					new MiscTechInfo("Bldg_StoreHouse", 37, 2, MiscTechType.TechECO, false),						// Seam Cutting
					new MiscTechInfo("Bldg_StoreHouse", 38, 2, MiscTechType.TechECO, false),					// Hand Bating
					new MiscTechInfo("Bldg_StoreHouse", 61, 2, MiscTechType.TechECO, false),						// Bronze Working
					new MiscTechInfo("Bldg_StoreHouse", 43, 3, MiscTechType.TechECO, false),					// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 39, 3, MiscTechType.TechECO, false),						// Outrigger
					new MiscTechInfo("Bldg_StoreHouse", 41, 3, MiscTechType.TechECO, false),					// Charcoal Making
					new MiscTechInfo("Bldg_StoreHouse", 62, 3, MiscTechType.TechECO, false),						// Metal Forging
					new MiscTechInfo("Bldg_StoreHouse", 40, 4, MiscTechType.TechECO, false),					// Ivory Imporing
					new MiscTechInfo("Bldg_StoreHouse", 42, 4, MiscTechType.TechECO, false),					// Ivory Imporing
					new MiscTechInfo("Bldg_StoreHouse", 267, 4, MiscTechType.TechECO, false),						// Hieroglyphics 
					new MiscTechInfo("Bldg_Dock", 49, 2, MiscTechType.TechECO, false),							// Carpentry
					new MiscTechInfo("Bldg_Dock", 50, 3, MiscTechType.TechECO, false),						// Navigation
					new MiscTechInfo("Bldg_Dock", 51, 4, MiscTechType.TechECO, false),						// Cartography
					
					new MiscTechInfo("Bldg_Market", 66, 2, MiscTechType.TechECO, true),						// Egypt Timber
					new MiscTechInfo("Bldg_Market", 64, 2, MiscTechType.TechECO, true),						// Egypt Goldsmith
					new MiscTechInfo("Bldg_Market", 63, 4, MiscTechType.TechECO, false),						// Egypt Technology
					new MiscTechInfo("Bldg_Market", 67, 3, MiscTechType.TechECO, true),						// Egypt Smith
					new MiscTechInfo("Bldg_Market", 65, 4, MiscTechType.TechECO, true),						// Egypt Defense
					
					new MiscTechInfo("Bldg_Towncenter", 5, 1, MiscTechType.TechECO, false),				// Mystery
					new MiscTechInfo("Bldg_Towncenter", 56, 2, MiscTechType.TechECO, false),					// Handaxes
					new MiscTechInfo("Bldg_Towncenter", 1248, 2, MiscTechType.TechECO, false),				// Greek League
					new MiscTechInfo("Bldg_Towncenter", 60, 3, MiscTechType.TechECO, false),					// Wheel
					
					new MiscTechInfo("Bldg_Armory", 1252, 2, MiscTechType.TechARM, true),					// Armor Pig 1
					new MiscTechInfo("Bldg_Armory", 1269, 2, MiscTechType.TechARM, true),					// Ankh Armor
					new MiscTechInfo("Bldg_Armory", 1272, 2, MiscTechType.TechARM, false),					// Bronze Armor
					new MiscTechInfo("Bldg_Armory", 1253, 3, MiscTechType.TechARM, false),					// Armor Pig 2
					new MiscTechInfo("Bldg_Armory", 1270, 3, MiscTechType.TechARM, false),					// Ankh Set
					new MiscTechInfo("Bldg_Armory", 1273, 3, MiscTechType.TechARM, false),					// Bronze Ankh
					new MiscTechInfo("Bldg_Armory", 1254, 4, MiscTechType.TechARM, false),					// Armor Pig 3
					new MiscTechInfo("Bldg_Armory", 1271, 4, MiscTechType.TechARM, false),					// Thorax
					new MiscTechInfo("Bldg_Armory", 1274, 4, MiscTechType.TechARM, false),					// Iron Ankh
					
					new MiscTechInfo("Bldg_Barracks", 1291, 2, MiscTechType.TechINF, true),					// Unique 1
					new MiscTechInfo("Bldg_Barracks", 1292, 3, MiscTechType.TechINF, true),					// Unique 2
					new MiscTechInfo("Bldg_Barracks", 1293, 4, MiscTechType.TechINF, true),					// Unique 3
					
					new MiscTechInfo("Bldg_Barracks", 1291, 2, MiscTechType.TechARC, true),					// Unique Archer 1
					new MiscTechInfo("Bldg_Barracks", 1292, 3, MiscTechType.TechARC, true),					// Unique Archer 2
					new MiscTechInfo("Bldg_Barracks", 1293, 4, MiscTechType.TechARC, true),					// Unique Archer 3
					
					new MiscTechInfo("Bldg_Stables", 1331, 2, MiscTechType.TechCAV, true),					// Unique Cavalry 1
					new MiscTechInfo("Bldg_Stables", 1332, 3, MiscTechType.TechCAV, true),					// Unique Cavalry 2
					new MiscTechInfo("Bldg_Stables", 1333, 4, MiscTechType.TechCAV, true),					// Unique Cavalry 3
					
					new MiscTechInfo("Bldg_Temple1", 413, 2, MiscTechType.TechSPC, false),					// Priest 2
					new MiscTechInfo("Bldg_Temple1", 414, 2, MiscTechType.TechSPC, false),					// Priest 3
					new MiscTechInfo("Bldg_Temple2", 415, 3, MiscTechType.TechSPC, false),					// Priest Loot 1
					new MiscTechInfo("Bldg_Temple2", 416, 3, MiscTechType.TechSPC, false),					// Priest Loot 2
					new MiscTechInfo("Bldg_Temple3", 417, 4, MiscTechType.TechSPC, false),					// Priest Loot 3
					new MiscTechInfo("Bldg_Temple3", 418, 4, MiscTechType.TechSPC, false)					// Priest Loot 4
					},
			// Celts
				new List<MiscTechInfo>()
					{
					new MiscTechInfo("Bldg_GuardTower", 53, 3, MiscTechType.TechTOW, false),
					
					new MiscTechInfo("Wall", 57, 2, MiscTechType.TechWAL, false),
					
					new MiscTechInfo("Bldg_StoreHouse", 3, 1, MiscTechType.TechECO, false),						// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 4, 1, MiscTechType.TechECO, false),					// Ivory Working
					new MiscTechInfo("Bldg_StoreHouse", 36, 2, MiscTechType.TechECO, false),						// Lumbering
					new MiscTechInfo("Bldg_StoreHouse", 37, 2, MiscTechType.TechECO, false),						// Seam Cutting
					new MiscTechInfo("Bldg_StoreHouse", 38, 2, MiscTechType.TechECO, false),					// Hand Bating
					new MiscTechInfo("Bldg_StoreHouse", 61, 2, MiscTechType.TechECO, false),						// Bronze Working
					new MiscTechInfo("Bldg_StoreHouse", 43, 3, MiscTechType.TechECO, false),					// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 41, 3, MiscTechType.TechECO, false),					// Charcoal Maker
					new MiscTechInfo("Bldg_StoreHouse", 62, 3, MiscTechType.TechECO, false),						// Metal Forging
					new MiscTechInfo("Bldg_StoreHouse", 44, 4, MiscTechType.TechECO, false),					// Metal Imporing
					new MiscTechInfo("Bldg_StoreHouse", 267, 4, MiscTechType.TechECO, false),						// Early Smelting 
					new MiscTechInfo("Bldg_Dock", 49, 2, MiscTechType.TechECO, false),							// Carpentry
					new MiscTechInfo("Bldg_Dock", 50, 3, MiscTechType.TechECO, false),						// Navigation
					new MiscTechInfo("Bldg_Dock", 694, 3, MiscTechType.TechECO, false),						// Tressles and Rollers
					
					new MiscTechInfo("Bldg_Market", 66, 2, MiscTechType.TechECO, true),						// Celt Timber
					new MiscTechInfo("Bldg_Market", 64, 2, MiscTechType.TechECO, true),						// Celt Goldsmith
					new MiscTechInfo("Bldg_Market", 753, 3, MiscTechType.TechECO, false),						// Celt Technology
					new MiscTechInfo("Bldg_Market", 987, 4, MiscTechType.TechECO, false),						// Woad Wraiding
					new MiscTechInfo("Bldg_Market", 67, 3, MiscTechType.TechECO, true),						// Warriors Life
					new MiscTechInfo("Bldg_Market", 65, 4, MiscTechType.TechECO, true),						// Celt Defense
					
					new MiscTechInfo("Bldg_Towncenter", 5, 1, MiscTechType.TechECO, false),				// Mystery
					new MiscTechInfo("Bldg_Towncenter", 56, 2, MiscTechType.TechECO, false),					// Handaxes
					new MiscTechInfo("Bldg_Towncenter", 1248, 2, MiscTechType.TechECO, false),				// Greek League
					new MiscTechInfo("Bldg_Towncenter", 60, 3, MiscTechType.TechECO, false),					// Wheel
					new MiscTechInfo("Bldg_Towncenter", 700, 3, MiscTechType.TechECO, false),					// Strongholds
					
					new MiscTechInfo("Bldg_Armory", 1263, 2, MiscTechType.TechARM, true),					// Armor Wall 1
					new MiscTechInfo("Bldg_Armory", 1266, 2, MiscTechType.TechARM, false),					// Shields
					new MiscTechInfo("Bldg_Armory", 1269, 2, MiscTechType.TechARM, true),					// Leather Celt
					new MiscTechInfo("Bldg_Armory", 1272, 2, MiscTechType.TechARM, false),					// Bronze Armor
					new MiscTechInfo("Bldg_Armory", 1264, 3, MiscTechType.TechARM, false),					// Armor Wall 2
					new MiscTechInfo("Bldg_Armory", 1267, 3, MiscTechType.TechARM, false),					// Scale Armor
					new MiscTechInfo("Bldg_Armory", 1270, 3, MiscTechType.TechARM, false),					// Scale Celt
					new MiscTechInfo("Bldg_Armory", 1273, 3, MiscTechType.TechARM, false),					// Bronze Celt
					new MiscTechInfo("Bldg_Armory", 1265, 4, MiscTechType.TechARM, false),					// Armor Wall 3
					new MiscTechInfo("Bldg_Armory", 1268, 4, MiscTechType.TechARM, false),					// Thorax
					new MiscTechInfo("Bldg_Armory", 1271, 4, MiscTechType.TechARM, false),					// Chain Mail
					new MiscTechInfo("Bldg_Armory", 1274, 4, MiscTechType.TechARM, false),					// Iron Celt
					
					new MiscTechInfo("Bldg_BardHall", 750, 3, MiscTechType.TechHAL, false),					// Song of Triumph
					new MiscTechInfo("Bldg_BardHall", 751, 3, MiscTechType.TechHAL, true),					// Avalonian Dirge
					new MiscTechInfo("Bldg_BardHall", 752, 4, MiscTechType.TechHAL, false),					// Epic Hunt
					
					new MiscTechInfo("Bldg_Barracks", 1346, 2, MiscTechType.TechINF, true),					// Unique Cav 1
					new MiscTechInfo("Bldg_Barracks", 1347, 3, MiscTechType.TechINF, true),					// Unique Cav 2
					new MiscTechInfo("Bldg_Barracks", 1348, 4, MiscTechType.TechINF, true),					// Unique Cav 3
					
					new MiscTechInfo("Bldg_ArcheryRange", 1343, 2, MiscTechType.TechARC, true),			// Unique Archer 1
					new MiscTechInfo("Bldg_ArcheryRange", 1344, 3, MiscTechType.TechARC, true),			// Unique Archer 2
					new MiscTechInfo("Bldg_ArcheryRange", 1345, 4, MiscTechType.TechARC, true),			// Unique Archer 3
					
					new MiscTechInfo("Bldg_Stables", 1320, 3, MiscTechType.TechCAV, true),					// Unique Cavalry 1
					new MiscTechInfo("Bldg_Stables", 1321, 4, MiscTechType.TechCAV, true),					// Unique Cavalry 2
					
					new MiscTechInfo("Bldg_SacredGrove", 744, 2, MiscTechType.TechSPC, false),				// Priest 2
					new MiscTechInfo("Bldg_SacredGrove", 745, 3, MiscTechType.TechSPC, false),			// Priest Loot 1
					new MiscTechInfo("Bldg_SacredGrove", 746, 3, MiscTechType.TechSPC, false),				// Priest Loot 2
					new MiscTechInfo("Bldg_SacredGrove", 747, 3, MiscTechType.TechSPC, false),				// Priest 3
					new MiscTechInfo("Bldg_SacredGrove", 748, 4, MiscTechType.TechSPC, false),				// Priest Loot 3
					new MiscTechInfo("Bldg_SacredGrove", 749, 4, MiscTechType.TechSPC, false)				// Priest Loot 4
					},
			// Persian
				new List<MiscTechInfo>()
					{
					new MiscTechInfo("Bldg_GuardTower", 53, 3, MiscTechType.TechTOW, false),
					
					new MiscTechInfo("Wall", 57, 2, MiscTechType.TechWAL, false),
					new MiscTechInfo("Wall", 58, 3, MiscTechType.TechWAL, false),
					
					new MiscTechInfo("Bldg_StoreHouse", 864, 1, MiscTechType.TechECO, false),						// Tithe Barn 
					new MiscTechInfo("Bldg_StoreHouse", 3, 1, MiscTechType.TechECO, false),					// Ivory Working
					new MiscTechInfo("Bldg_StoreHouse", 4, 1, MiscTechType.TechECO, false),					// Ivory Working
					new MiscTechInfo("Bldg_StoreHouse", 36, 2, MiscTechType.TechECO, false),						// Lumbering
					new MiscTechInfo("Bldg_StoreHouse", 37, 2, MiscTechType.TechECO, false),						// Seam Cutting
					new MiscTechInfo("Bldg_StoreHouse", 38, 2, MiscTechType.TechECO, false),					// Hand Bating
					new MiscTechInfo("Bldg_StoreHouse", 61, 2, MiscTechType.TechECO, false),						// Bronze Working
					new MiscTechInfo("Bldg_StoreHouse", 43, 3, MiscTechType.TechECO, false),					// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 39, 3, MiscTechType.TechECO, false),						// Outrigger
					new MiscTechInfo("Bldg_StoreHouse", 41, 3, MiscTechType.TechECO, false),					// Charcoal Maker
					new MiscTechInfo("Bldg_StoreHouse", 62, 3, MiscTechType.TechECO, false),						// Metal Forging
					new MiscTechInfo("Bldg_StoreHouse", 40, 4, MiscTechType.TechECO, false),					// Ivory Imporing
					new MiscTechInfo("Bldg_StoreHouse", 267, 4, MiscTechType.TechECO, false),						// Early Smelting 
					new MiscTechInfo("Bldg_Dock", 49, 2, MiscTechType.TechECO, false),							// Carpentry
					
					new MiscTechInfo("Bldg_Market", 66, 2, MiscTechType.TechECO, true),						// Persian Timber
					new MiscTechInfo("Bldg_Market", 64, 2, MiscTechType.TechECO, true),						// Persian Goldsmith
					new MiscTechInfo("Bldg_Market", 865, 3, MiscTechType.TechECO, false),						// Kataphraktoi 
					new MiscTechInfo("Bldg_Market", 986, 4, MiscTechType.TechECO, false),					// Guards of Artavazdes
					new MiscTechInfo("Bldg_Market", 67, 3, MiscTechType.TechECO, true),						// Persian Smith
					new MiscTechInfo("Bldg_Market", 65, 4, MiscTechType.TechECO, true),						// Persian Defense
					
					new MiscTechInfo("Bldg_Towncenter", 5, 1, MiscTechType.TechECO, false),				// Mystery
					new MiscTechInfo("Bldg_Towncenter", 56, 2, MiscTechType.TechECO, false),					// Handaxes
					new MiscTechInfo("Bldg_Towncenter", 1248, 2, MiscTechType.TechECO, false),				// Greek League
					new MiscTechInfo("Bldg_Towncenter", 60, 3, MiscTechType.TechECO, false),					// Wheel
					
					new MiscTechInfo("Bldg_Armory", 1263, 2, MiscTechType.TechARM, true),					// Armor Wall 1
					new MiscTechInfo("Bldg_Armory", 1266, 2, MiscTechType.TechARM, false),					// Shields
					new MiscTechInfo("Bldg_Armory", 1269, 2, MiscTechType.TechARM, true),					// Leather Persian
					new MiscTechInfo("Bldg_Armory", 1272, 2, MiscTechType.TechARM, false),					// Bronze Armor
					new MiscTechInfo("Bldg_Armory", 1264, 3, MiscTechType.TechARM, false),					// Armor Wall 2
					new MiscTechInfo("Bldg_Armory", 1267, 3, MiscTechType.TechARM, false),					// Scale Armor
					new MiscTechInfo("Bldg_Armory", 1270, 3, MiscTechType.TechARM, false),					// Scale Persian
					new MiscTechInfo("Bldg_Armory", 1273, 3, MiscTechType.TechARM, false),					// Bronze Persian
					new MiscTechInfo("Bldg_Armory", 1265, 4, MiscTechType.TechARM, false),					// Armor Wall 3
					new MiscTechInfo("Bldg_Armory", 1268, 4, MiscTechType.TechARM, false),					// Thorax
					new MiscTechInfo("Bldg_Armory", 1271, 4, MiscTechType.TechARM, false),					// Chain Mail
					new MiscTechInfo("Bldg_Armory", 1274, 4, MiscTechType.TechARM, false),					// Iron Persian
					
					new MiscTechInfo("Bldg_WarAcademy", 984, 2, MiscTechType.TechHAL, true),					// Grand Agora
					new MiscTechInfo("Bldg_WarAcademy", 983, 3, MiscTechType.TechHAL, false),					// Persian Nobles
					new MiscTechInfo("Bldg_WarAcademy", 869, 3, MiscTechType.TechHAL, false),					// Div. Magus 
					new MiscTechInfo("Bldg_WarAcademy", 868, 4, MiscTechType.TechHAL, false),					// Artists
					new MiscTechInfo("Bldg_WarAcademy", 870, 4, MiscTechType.TechHAL, false),					// Naval Battle
					
					new MiscTechInfo("Bldg_Barracks", 1337, 2, MiscTechType.TechINF, true),					// Unique Inf 1
					new MiscTechInfo("Bldg_Barracks", 1335, 3, MiscTechType.TechINF, true),					// Unique Inf 2
					new MiscTechInfo("Bldg_Barracks", 1338, 4, MiscTechType.TechINF, true),					// Unique Inf 3
					
					new MiscTechInfo("Bldg_ArcheryRange", 1334, 2, MiscTechType.TechARC, true),			// Unique Archer 1
					new MiscTechInfo("Bldg_ArcheryRange", 1342, 3, MiscTechType.TechARC, true),			// Unique Archer 2
					new MiscTechInfo("Bldg_ArcheryRange", 1336, 4, MiscTechType.TechARC, true),			// Unique Archer 3
					
					new MiscTechInfo("Bldg_Stables", 1339, 2, MiscTechType.TechCAV, true),					// Unique Cavalry 1
					new MiscTechInfo("Bldg_Stables", 1340, 3, MiscTechType.TechCAV, true),					// Unique Cavalry 2
					new MiscTechInfo("Bldg_Stables", 1341, 4, MiscTechType.TechCAV, true),					// Unique Cavalry 3
					
					new MiscTechInfo("Bldg_WarAcademy", 871, 4, MiscTechType.TechSPC, false)					// Ransom Magus
					},
			// Roman
				new List<MiscTechInfo>()
					{
					new MiscTechInfo("Bldg_GuardTower", 53, 3, MiscTechType.TechTOW, false),
					new MiscTechInfo("Bldg_GuardTower", 54, 4, MiscTechType.TechTOW, false),
					
					new MiscTechInfo("Wall", 57, 2, MiscTechType.TechWAL, false),
					new MiscTechInfo("Wall", 58, 3, MiscTechType.TechWAL, false),
					
					new MiscTechInfo("Bldg_StoreHouse", 3, 1, MiscTechType.TechECO, false),						// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 4, 1, MiscTechType.TechECO, false),					// Ivory Working
					new MiscTechInfo("Bldg_StoreHouse", 36, 2, MiscTechType.TechECO, false),						// Lumbering
					new MiscTechInfo("Bldg_StoreHouse", 37, 2, MiscTechType.TechECO, false),						// Seam Cutting
					new MiscTechInfo("Bldg_StoreHouse", 38, 2, MiscTechType.TechECO, false),					// Hand Bating
					new MiscTechInfo("Bldg_StoreHouse", 61, 2, MiscTechType.TechECO, false),						// Bronze Working
					new MiscTechInfo("Bldg_StoreHouse", 43, 3, MiscTechType.TechECO, false),					// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 39, 3, MiscTechType.TechECO, false),						// Outrigger
					new MiscTechInfo("Bldg_StoreHouse", 41, 3, MiscTechType.TechECO, false),					// Charcoal Making
					new MiscTechInfo("Bldg_StoreHouse", 62, 3, MiscTechType.TechECO, false),						// Metal Forging
					new MiscTechInfo("Bldg_StoreHouse", 42, 4, MiscTechType.TechECO, false),					// Ivory Imporing
					new MiscTechInfo("Bldg_Dock", 49, 2, MiscTechType.TechECO, false),							// Carpentry
					
					new MiscTechInfo("Bldg_Market", 64, 2, MiscTechType.TechECO, true),						// Roman Goldsmith
					new MiscTechInfo("Bldg_Market", 1984, 2, MiscTechType.TechECO, true),
					new MiscTechInfo("Bldg_Market", 1983, 3, MiscTechType.TechECO, false),
					new MiscTechInfo("Bldg_Market", 63, 4, MiscTechType.TechECO, false),						// Civis Romanus
					new MiscTechInfo("Bldg_Market", 65, 4, MiscTechType.TechECO, true),						// Roman Defense
					
					new MiscTechInfo("Bldg_Towncenter", 5, 1, MiscTechType.TechECO, false),				// Mystery
					new MiscTechInfo("Bldg_Towncenter", 56, 2, MiscTechType.TechECO, false),					// Handaxes
					new MiscTechInfo("Bldg_Towncenter", 1248, 2, MiscTechType.TechECO, false),				// Greek League
					new MiscTechInfo("Bldg_Towncenter", 60, 3, MiscTechType.TechECO, false),					// Wheel
					
					new MiscTechInfo("Bldg_Armory", 1263, 2, MiscTechType.TechARM, true),					// Armor Wall 1
					new MiscTechInfo("Bldg_Armory", 1266, 2, MiscTechType.TechARM, false),					// Shields
					new MiscTechInfo("Bldg_Armory", 1269, 2, MiscTechType.TechARM, true),					// Leather Roman
					new MiscTechInfo("Bldg_Armory", 1272, 2, MiscTechType.TechARM, false),					// Bronze Armor
					new MiscTechInfo("Bldg_Armory", 1264, 3, MiscTechType.TechARM, false),					// Armor Wall 2
					new MiscTechInfo("Bldg_Armory", 1267, 3, MiscTechType.TechARM, false),					// Scale Armor
					new MiscTechInfo("Bldg_Armory", 1270, 3, MiscTechType.TechARM, false),					// Scale Roman
					new MiscTechInfo("Bldg_Armory", 1273, 3, MiscTechType.TechARM, false),					// Bronze Roman
					new MiscTechInfo("Bldg_Armory", 1265, 4, MiscTechType.TechARM, false),					// Armor Wall 3
					new MiscTechInfo("Bldg_Armory", 1268, 4, MiscTechType.TechARM, false),					// Thorax
					new MiscTechInfo("Bldg_Armory", 1271, 4, MiscTechType.TechARM, false),					// Chain Mail
					new MiscTechInfo("Bldg_Armory", 1274, 4, MiscTechType.TechARM, false),					// Iron Roman
					
					new MiscTechInfo("Bldg_Forum", 1985, 2, MiscTechType.TechHAL, true),					// Agora
					new MiscTechInfo("Bldg_Forum", 1986, 3, MiscTechType.TechHAL, true),					// Barges
					new MiscTechInfo("Bldg_Forum", 1989, 3, MiscTechType.TechHAL, true),					// Balistraria Ships
					new MiscTechInfo("Bldg_Forum", 1987, 4, MiscTechType.TechHAL, false),					// Artists
					new MiscTechInfo("Bldg_Forum", 1994, 4, MiscTechType.TechHAL, false),					// Roman Clinicus
					new MiscTechInfo("Bldg_Forum", 1990, 4, MiscTechType.TechHAL, false),					// Hippodromus
					
					new MiscTechInfo("Bldg_Barracks", 1965, 2, MiscTechType.TechINF, true),					// Unique Infantry 1
					new MiscTechInfo("Bldg_Barracks", 1966, 3, MiscTechType.TechINF, true),					// Unique Infantry 2
					new MiscTechInfo("Bldg_Barracks", 1967, 4, MiscTechType.TechINF, true),					// Unqiue Infantry 3
					
					new MiscTechInfo("Bldg_Barracks", 1968, 3, MiscTechType.TechHAL, true),					// Unique Command Tents 
					new MiscTechInfo("Bldg_Barracks", 1971, 4, MiscTechType.TechINF, false),					// Triarii
					
					new MiscTechInfo("Bldg_AuxiliaCamp", 1962, 2, MiscTechType.TechSPC, true),					// Unique Command Tents 
					new MiscTechInfo("Bldg_AuxiliaCamp", 1963, 3, MiscTechType.TechSPC, true),					// Unique Command Tents 
					new MiscTechInfo("Bldg_AuxiliaCamp", 1964, 4, MiscTechType.TechSPC, true),					// Triarii
					new MiscTechInfo("Bldg_OfficerTent", 1991, 4, MiscTechType.TechSPC, true),					// Unique Command Tents 
					new MiscTechInfo("Bldg_Templum", 1980, 4, MiscTechType.TechSPC, false)						// Ransom Priests
					},
			// Babylonian
				new List<MiscTechInfo>()
					{
					new MiscTechInfo("Bldg_GuardTower", 53, 3, MiscTechType.TechTOW, false),
					new MiscTechInfo("Bldg_GuardTower", 54, 4, MiscTechType.TechTOW, false),
					
					new MiscTechInfo("Wall", 1502, 2, MiscTechType.TechWAL, false),
					new MiscTechInfo("Wall", 1503, 3, MiscTechType.TechWAL, false),
					new MiscTechInfo("Wall", 1504, 4, MiscTechType.TechWAL, false),
					
					new MiscTechInfo("Bldg_StoreHouse", 3, 1, MiscTechType.TechECO, false),						// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 4, 1, MiscTechType.TechECO, false),					// Ivory Working
					new MiscTechInfo("Bldg_StoreHouse", 36, 2, MiscTechType.TechECO, false),						// Lumbering
					new MiscTechInfo("Bldg_StoreHouse", 37, 2, MiscTechType.TechECO, false),						// Seam Cutting
					new MiscTechInfo("Bldg_StoreHouse", 38, 2, MiscTechType.TechECO, false),					// Hand Bating
					new MiscTechInfo("Bldg_StoreHouse", 61, 2, MiscTechType.TechECO, false),						// Bronze Working
					new MiscTechInfo("Bldg_StoreHouse", 43, 3, MiscTechType.TechECO, false),					// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 39, 3, MiscTechType.TechECO, false),						// Outrigger
					new MiscTechInfo("Bldg_StoreHouse", 44, 4, MiscTechType.TechECO, false),					// Ivory Imporing
					new MiscTechInfo("Bldg_Dock", 49, 2, MiscTechType.TechECO, false),							// Carpentry
					new MiscTechInfo("Bldg_Dock", 50, 3, MiscTechType.TechECO, false),						// Navigation
					new MiscTechInfo("Bldg_Market", 66, 2, MiscTechType.TechECO, true),						// Babylonian Timber
					new MiscTechInfo("Bldg_Market", 64, 2, MiscTechType.TechECO, true),						// Babylonian Goldsmith
					new MiscTechInfo("Bldg_Market", 1438, 3, MiscTechType.TechECO, false),
					new MiscTechInfo("Bldg_Market", 63, 4, MiscTechType.TechECO, false),						// Babylonian Technology
					new MiscTechInfo("Bldg_Market", 67, 3, MiscTechType.TechECO, true),						// Babylonian Smith
					new MiscTechInfo("Bldg_Market", 65, 4, MiscTechType.TechECO, true),						// Babylonian Defense
					
					new MiscTechInfo("Bldg_Towncenter", 5, 1, MiscTechType.TechECO, false),				// Mystery
					new MiscTechInfo("Bldg_Towncenter", 1248, 2, MiscTechType.TechECO, false),				// Greek League
					new MiscTechInfo("Bldg_Towncenter", 1480, 2, MiscTechType.TechECO, false),
					new MiscTechInfo("Bldg_Towncenter", 1481, 3, MiscTechType.TechECO, false),
					
					new MiscTechInfo("Bldg_Armory", 1263, 2, MiscTechType.TechARM, true),					// Armor Wall 1
					new MiscTechInfo("Bldg_Armory", 1266, 2, MiscTechType.TechARM, false),					// Shields
					new MiscTechInfo("Bldg_Armory", 1269, 2, MiscTechType.TechARM, true),					// Leather Babylonian
					new MiscTechInfo("Bldg_Armory", 1272, 2, MiscTechType.TechARM, false),					// Bronze Armor
					new MiscTechInfo("Bldg_Armory", 1264, 3, MiscTechType.TechARM, false),					// Armor Wall 2
					new MiscTechInfo("Bldg_Armory", 1267, 3, MiscTechType.TechARM, false),					// Scale Armor
					new MiscTechInfo("Bldg_Armory", 1270, 3, MiscTechType.TechARM, false),					// Scale Babylonian
					new MiscTechInfo("Bldg_Armory", 1273, 3, MiscTechType.TechARM, false),					// Bronze Babylonian
					new MiscTechInfo("Bldg_Armory", 1265, 4, MiscTechType.TechARM, false),					// Armor Wall 3
					new MiscTechInfo("Bldg_Armory", 1268, 4, MiscTechType.TechARM, false),					// Thorax
					new MiscTechInfo("Bldg_Armory", 1271, 4, MiscTechType.TechARM, false),					// Chain Mail
					new MiscTechInfo("Bldg_Armory", 1274, 4, MiscTechType.TechARM, false),					// Iron Babylonian
					
					new MiscTechInfo("Bldg_Barracks", 1433, 2, MiscTechType.TechINF, true),					// Unique Inf 1
					new MiscTechInfo("Bldg_Barracks", 1434, 3, MiscTechType.TechINF, true),					// Unique Inf 2
					new MiscTechInfo("Bldg_Barracks", 1435, 4, MiscTechType.TechINF, true),					// Unique Inf 3
					
					new MiscTechInfo("Bldg_ArcheryRange", 1429, 2, MiscTechType.TechARC, true),			// Unique Archer 1
					new MiscTechInfo("Bldg_ArcheryRange", 1430, 3, MiscTechType.TechARC, true),			// Unique Archer 2
					new MiscTechInfo("Bldg_ArcheryRange", 1431, 4, MiscTechType.TechARC, true),			// Unique Archer 3
					
					new MiscTechInfo("Bldg_Stables", 1446, 2, MiscTechType.TechCAV, true),					// Unique Cavalry 1
					new MiscTechInfo("Bldg_Stables", 1447, 3, MiscTechType.TechCAV, true),					// Unique Cavalry 2
					new MiscTechInfo("Bldg_Stables", 1448, 4, MiscTechType.TechCAV, true),					// Unique Cavalry 3
					
					new MiscTechInfo("Bldg_Garden", 1516, 3, MiscTechType.TechHAL, false),					// Ivory Trade
					new MiscTechInfo("Bldg_Garden", 1541, 3, MiscTechType.TechHAL, true),					// Ivory Trade
					
					new MiscTechInfo("Bldg_Ziggurat", 1456, 2, MiscTechType.TechSPC, true),					// Unique Command Tents 
					new MiscTechInfo("Bldg_Ziggurat", 1455, 2, MiscTechType.TechSPC, true),					// Priest Level 
					new MiscTechInfo("Bldg_Ziggurat", 1457, 3, MiscTechType.TechSPC, false),					// Ramming Priests
					new MiscTechInfo("Bldg_Ziggurat", 1454, 4, MiscTechType.TechSPC, false),					// Rain of Fire
					new MiscTechInfo("Bldg_Ziggurat", 1450, 4, MiscTechType.TechSPC, false),					// Ransom Priest
					new MiscTechInfo("Bldg_Ziggurat", 1458, 3, MiscTechType.TechSPC, false),					// Ramming Priests
					new MiscTechInfo("Bldg_Ziggurat", 1459, 4, MiscTechType.TechSPC, false)					// Propaganda
					},
			// Norse
				new List<MiscTechInfo>()
					{
					new MiscTechInfo("Bldg_GuardTower", 53, 3, MiscTechType.TechTOW, false),
					new MiscTechInfo("Bldg_GuardTower", 54, 4, MiscTechType.TechTOW, false),
					
					new MiscTechInfo("Bldg_Fortress", 1669, 4, MiscTechType.TechTOW, false),
					
					new MiscTechInfo("Wall", 57, 2, MiscTechType.TechWAL, false),
					new MiscTechInfo("Wall", 58, 3, MiscTechType.TechWAL, false),
					
					new MiscTechInfo("Bldg_StoreHouse", 3, 1, MiscTechType.TechECO, false),						// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 4, 1, MiscTechType.TechECO, false),					// Ivory Working
					new MiscTechInfo("Bldg_StoreHouse", 36, 2, MiscTechType.TechECO, false),						// Lumbering
					new MiscTechInfo("Bldg_StoreHouse", 37, 2, MiscTechType.TechECO, false),						// Seam Cutting
					new MiscTechInfo("Bldg_StoreHouse", 38, 2, MiscTechType.TechECO, false),					// Hand Bating
					new MiscTechInfo("Bldg_StoreHouse", 61, 2, MiscTechType.TechECO, false),						// Bronze Working
					new MiscTechInfo("Bldg_StoreHouse", 43, 3, MiscTechType.TechECO, false),					// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 39, 3, MiscTechType.TechECO, false),						// Outrigger
					new MiscTechInfo("Bldg_StoreHouse", 41, 3, MiscTechType.TechECO, false),					// Charcoal Making
					new MiscTechInfo("Bldg_StoreHouse", 62, 3, MiscTechType.TechECO, false),						// Metal Forging
					new MiscTechInfo("Bldg_StoreHouse", 44, 4, MiscTechType.TechECO, false),					// Ivory Imporing
					new MiscTechInfo("Bldg_StoreHouse", 267, 4, MiscTechType.TechECO, false),						// Early Smelting 
					new MiscTechInfo("Bldg_Dock", 49, 2, MiscTechType.TechECO, false),							// Carpentry
					new MiscTechInfo("Bldg_Dock", 50, 3, MiscTechType.TechECO, false),						// Navigation
					new MiscTechInfo("Bldg_Dock", 51, 4, MiscTechType.TechECO, false),						// Cartography
					new MiscTechInfo("Bldg_Market", 66, 2, MiscTechType.TechECO, true),						// Norse Timber
					new MiscTechInfo("Bldg_Market", 64, 2, MiscTechType.TechECO, true),						// Norse Goldsmith
					new MiscTechInfo("Bldg_Market", 63, 4, MiscTechType.TechECO, false),						// Norse Technology
					new MiscTechInfo("Bldg_Market", 67, 3, MiscTechType.TechECO, true),
					new MiscTechInfo("Bldg_Market", 65, 4, MiscTechType.TechECO, true),						// Norse Defense
					
					new MiscTechInfo("Bldg_Towncenter", 5, 1, MiscTechType.TechECO, false),				// Mystery
					new MiscTechInfo("Bldg_Towncenter", 56, 2, MiscTechType.TechECO, false),					// Handaxes
					new MiscTechInfo("Bldg_Towncenter", 1248, 2, MiscTechType.TechECO, false),				// Greek League
					new MiscTechInfo("Bldg_Towncenter", 60, 3, MiscTechType.TechECO, false),					// Wheel
					
					new MiscTechInfo("Bldg_Armory", 1263, 2, MiscTechType.TechARM, true),					// Armor Wall 1
					new MiscTechInfo("Bldg_Armory", 1266, 2, MiscTechType.TechARM, false),					// Armor Wall 1
					new MiscTechInfo("Bldg_Armory", 1269, 2, MiscTechType.TechARM, true),					// Leather 'Einherjar'
					new MiscTechInfo("Bldg_Armory", 1272, 2, MiscTechType.TechARM, false),					// Bronze Armor
					new MiscTechInfo("Bldg_Armory", 1264, 3, MiscTechType.TechARM, false),					// Armor Wall 2
					new MiscTechInfo("Bldg_Armory", 1267, 3, MiscTechType.TechARM, false),					// Scale Armor
					new MiscTechInfo("Bldg_Armory", 1270, 3, MiscTechType.TechARM, false),					// Scale 'Einherjar'
					new MiscTechInfo("Bldg_Armory", 1273, 3, MiscTechType.TechARM, false),					// Bronze 'Einherjar'
					new MiscTechInfo("Bldg_Armory", 1265, 4, MiscTechType.TechARM, false),					// Armor Wall 3
					new MiscTechInfo("Bldg_Armory", 1268, 4, MiscTechType.TechARM, false),					// Thorax
					new MiscTechInfo("Bldg_Armory", 1271, 4, MiscTechType.TechARM, false),					// Chain Mail
					new MiscTechInfo("Bldg_Armory", 1274, 4, MiscTechType.TechARM, false),					// Iron 'Einherjar'
					
					new MiscTechInfo("Bldg_Barracks", 1620, 2, MiscTechType.TechINF, true),					// Unique Infantry 1
					new MiscTechInfo("Bldg_Barracks", 1637, 3, MiscTechType.TechINF, true),					// Unique Infantry 2
					new MiscTechInfo("Bldg_Barracks", 1621, 4, MiscTechType.TechINF, true),					// Unique Infantry 3
					
					new MiscTechInfo("Bldg_ArcheryRange", 1617, 2, MiscTechType.TechARC, true),			// Unique Archer 1
					new MiscTechInfo("Bldg_ArcheryRange", 1618, 3, MiscTechType.TechARC, true),			// Unique Archer 2
					new MiscTechInfo("Bldg_ArcheryRange", 1619, 4, MiscTechType.TechARC, true),			// Unique Archer 3
					
					new MiscTechInfo("Bldg_Stables", 1633, 2, MiscTechType.TechCAV, true),					// Unique Cavalry 1
					new MiscTechInfo("Bldg_Stables", 1634, 3, MiscTechType.TechCAV, true),					// Unique Cavalry 2
					new MiscTechInfo("Bldg_Stables", 1635, 4, MiscTechType.TechCAV, true)					// Unique Cavalry 3
					},
			// Indian
				new List<MiscTechInfo>()
					{
					new MiscTechInfo("Bldg_GuardTower", 53, 3, MiscTechType.TechTOW, false),
					new MiscTechInfo("Bldg_GuardTower", 54, 4, MiscTechType.TechTOW, false),
					
					new MiscTechInfo("Wall", 57, 2, MiscTechType.TechWAL, false),
					new MiscTechInfo("Wall", 58, 3, MiscTechType.TechWAL, false),
					
					new MiscTechInfo("Bldg_StoreHouse", 3, 1, MiscTechType.TechECO, false),						// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 4, 1, MiscTechType.TechECO, false),					// Ivory Working
					new MiscTechInfo("Bldg_StoreHouse", 36, 2, MiscTechType.TechECO, false),						// Lumbering
					new MiscTechInfo("Bldg_StoreHouse", 37, 2, MiscTechType.TechECO, false),						// Seam Cutting
					new MiscTechInfo("Bldg_StoreHouse", 38, 2, MiscTechType.TechECO, false),					// Hand Bating
					new MiscTechInfo("Bldg_StoreHouse", 61, 2, MiscTechType.TechECO, false),						// Bronze Working
					new MiscTechInfo("Bldg_StoreHouse", 43, 3, MiscTechType.TechECO, false),					// Stone Cutting
					new MiscTechInfo("Bldg_StoreHouse", 41, 3, MiscTechType.TechECO, false),					// Charcoal Maker
					new MiscTechInfo("Bldg_StoreHouse", 62, 3, MiscTechType.TechECO, false),						// Metal Forging
					new MiscTechInfo("Bldg_StoreHouse", 44, 4, MiscTechType.TechECO, false),					// Ivory Imporing
					new MiscTechInfo("Bldg_StoreHouse", 267, 4, MiscTechType.TechECO, false),						// Early Smelting 
					new MiscTechInfo("Bldg_Dock", 49, 2, MiscTechType.TechECO, false),							// Carpentry
					new MiscTechInfo("Bldg_Market", 66, 2, MiscTechType.TechECO, true),						// Indian Timber
					new MiscTechInfo("Bldg_Market", 64, 2, MiscTechType.TechECO, true),						// Indian Goldsmith
					new MiscTechInfo("Bldg_Market", 63, 4, MiscTechType.TechECO, false),						// Indian Technology
					new MiscTechInfo("Bldg_Market", 67, 3, MiscTechType.TechECO, true),						// Indian Smith
					new MiscTechInfo("Bldg_Market", 65, 4, MiscTechType.TechECO, true),						// Indian Defense
					
					new MiscTechInfo("Bldg_Towncenter", 5, 1, MiscTechType.TechECO, false),				// Mystery
					new MiscTechInfo("Bldg_Towncenter", 56, 2, MiscTechType.TechECO, false),					// Handaxes
					new MiscTechInfo("Bldg_Towncenter", 1248, 2, MiscTechType.TechECO, false),				// Greek League
					new MiscTechInfo("Bldg_Towncenter", 60, 3, MiscTechType.TechECO, false),					// Wheel
					new MiscTechInfo("Bldg_Towncenter", 2433, 3, MiscTechType.TechECO, false),
					
					new MiscTechInfo("Bldg_Armory", 1263, 2, MiscTechType.TechARM, true),					// Armor Wall 1
					new MiscTechInfo("Bldg_Armory", 1266, 2, MiscTechType.TechARM, false),					// Shields
					new MiscTechInfo("Bldg_Armory", 1269, 2, MiscTechType.TechARM, true),					// Leather Indian
					new MiscTechInfo("Bldg_Armory", 1272, 2, MiscTechType.TechARM, false),					// Bronze Armor
					new MiscTechInfo("Bldg_Armory", 1264, 3, MiscTechType.TechARM, false),					// Armor Wall 2
					new MiscTechInfo("Bldg_Armory", 1267, 3, MiscTechType.TechARM, false),					// Scale Armor
					new MiscTechInfo("Bldg_Armory", 1270, 3, MiscTechType.TechARM, false),					// Scale Indian
					new MiscTechInfo("Bldg_Armory", 1273, 3, MiscTechType.TechARM, false),					// Bronze Indian
					new MiscTechInfo("Bldg_Armory", 1265, 4, MiscTechType.TechARM, false),					// Armor Wall 3
					new MiscTechInfo("Bldg_Armory", 1268, 4, MiscTechType.TechARM, false),					// Thorax
					new MiscTechInfo("Bldg_Armory", 1271, 4, MiscTechType.TechARM, false),					// Chain Mail
					new MiscTechInfo("Bldg_Armory", 1274, 4, MiscTechType.TechARM, false),					// Iron Indian
					
					new MiscTechInfo("Bldg_Barracks", 2409, 2, MiscTechType.TechINF, true),					// Unique Infantry 1
					new MiscTechInfo("Bldg_Barracks", 2410, 3, MiscTechType.TechINF, true),					// Unique Infantry 2
					new MiscTechInfo("Bldg_Barracks", 2411, 4, MiscTechType.TechINF, true),					// Unique Infantry 3
					
					new MiscTechInfo("Bldg_ArcheryRange", 2412, 2, MiscTechType.TechARC, true),			// Unique Archer 1
					new MiscTechInfo("Bldg_ArcheryRange", 2413, 3, MiscTechType.TechARC, true),			// Unique Archer 2
					new MiscTechInfo("Bldg_ArcheryRange", 2414, 4, MiscTechType.TechARC, true),			// Unique Archer 3
					
					new MiscTechInfo("Bldg_Stables", 2415, 2, MiscTechType.TechCAV, true),					// Unique Cavalry 1
					new MiscTechInfo("Bldg_Stables", 2416, 3, MiscTechType.TechCAV, true),					// Unique Cavalry 2
					new MiscTechInfo("Bldg_Stables", 2417, 4, MiscTechType.TechCAV, true),					// Unique Cavalry 3
					
					new MiscTechInfo("Bldg_MahoutCamp", 2418, 3, MiscTechType.TechCAV, true),					// Unique Cavalry 2
					new MiscTechInfo("Bldg_MahoutCamp", 2419, 4, MiscTechType.TechCAV, true),					// Unique Cavalry 3
					
					new MiscTechInfo("Bldg_Shrine", 2453, 3, MiscTechType.TechHAL, false),					// Divine Support
					new MiscTechInfo("Bldg_Shrine", 2454, 3, MiscTechType.TechHAL, false),					// Ancestors
					new MiscTechInfo("Bldg_Shrine", 2456, 4, MiscTechType.TechHAL, false),					// Pantheon
					
					new MiscTechInfo("Bldg_Monastery", 2434, 2, MiscTechType.TechSPC, false),					// Ransom Priest
					new MiscTechInfo("Bldg_Monastery", 2436, 2, MiscTechType.TechSPC, false),					// Mystery Priest						
					new MiscTechInfo("Bldg_Monastery", 2438, 3, MiscTechType.TechSPC, false),					// Aharukkal Health
					new MiscTechInfo("Bldg_Monastery", 2440, 3, MiscTechType.TechSPC, false),					// Broken Staff Caper
					new MiscTechInfo("Bldg_Monastery", 2442, 3, MiscTechType.TechSPC, false),					// Ascent of Maitreya
					new MiscTechInfo("Bldg_Monastery", 2444, 4, MiscTechType.TechSPC, false),					// Exorcism
					new MiscTechInfo("Bldg_Monastery", 2446, 4, MiscTechType.TechSPC, false),					// The Five Bhuddist vows
					new MiscTechInfo("Bldg_Monastery", 2448, 4, MiscTechType.TechSPC, false),					// Poisoned Darts
					new MiscTechInfo("Bldg_Monastery", 2450, 3, MiscTechType.TechSPC, false),					// Volunteer Discipleship
					new MiscTechInfo("Bldg_Monastery", 2451, 3, MiscTechType.TechSPC, false),					// Earthquake
					new MiscTechInfo("Bldg_Monastery", 2452, 4, MiscTechType.TechSPC, false)					// Law of Wheel
					}
			};
	
	/// <summary>
	/// Maps each advisor key to a list of exactly five integers. The first is always between 1 and
	/// 4, and the other four are technology numbers kept in the order written; a List keeps that
	/// order, which is not always ascending (Bes is 244, 541, 540, 539). For each AdvisorUniqueUnit
	/// key that has a "_C" unit of the same name, the first value equals that unit's value: Phalanx
	/// 3 and Inf_Phalanx_C 3, Helepolis 4 and Sie_Helepolis_C 4. A repeated key throws during
	/// static initialization, just as in the other dictionaries.
	/// </summary>
	private static Dictionary<String, List<int>> dAdvisorList =
		new Dictionary<String, List<int>>()
			{
		{
			"Advisor_Aapep",		new List<int>(){ 1, 124, 212, 213, 214 }
				},
		{
			"Advisor_Agape",		new List<int>(){ 2, 126, 209, 210, 211 }
				},
		{
			"Advisor_Agathon",		new List<int>(){ 1, 120, 218, 219, 220 }
				},
		{
			"Advisor_Ammon",		new List<int>(){ 3, 240, 551, 552, 553 }
				},
		{
			"Advisor_Amunet",		new List<int>(){ 3, 453, 454, 455, 456 }
				},
		{
			"Advisor_Bes",			new List<int>(){ 2, 244, 541, 540, 539 }
				},
		{
			"Advisor_Bolgios",		new List<int>(){ 3, 604, 672, 673, 674 }
				},
		{
			"Advisor_Boudicca",		new List<int>(){ 4, 621, 690, 691, 692 }
				},
		{
			"Advisor_Britomartus",	new List<int>(){ 4, 617, 620, 619, 618 }
				},
		{
			"Advisor_Cartimandua",	new List<int>(){ 3, 605, 675, 676, 677 }
				},
		{
			"Advisor_Cassivellaunos", new List<int>(){ 3, 606, 678, 679, 680 }
				},
		{
			"Advisor_Combutis",		new List<int>(){ 2, 601, 665, 664, 663 }
				},
		{
			"Advisor_Conall",		new List<int>(){ 2, 803, 806, 805, 804 }
				},
		{
			"Advisor_Cyric",		new List<int>(){ 4, 807, 810, 809, 808 }
				},
		{
			"Advisor_Dumnorix",		new List<int>(){ 2, 603, 671, 670, 669 }
				},
		{
			"Advisor_Epchaid",		new List<int>(){ 2, 602, 668, 667, 666 }
				},
		{
			"Advisor_Erastos",		new List<int>(){ 1, 232, 233, 123, 234 }
				},
		{
			"Advisor_Gaiana",		new List<int>(){ 2, 451, 538, 537, 536 }
				},
		{
			"Advisor_Hathor",		new List<int>(){ 3, 452, 548, 549, 550 }
				},
		{
			"Advisor_Hatshepsut",	new List<int>(){ 4, 488, 586, 585, 581 }
				},
		{
			"Advisor_Herakleides",	new List<int>(){ 2, 128, 222, 223, 224 }
				},
		{
			"Advisor_Hermolaos",	new List<int>(){ 2, 202, 203, 119, 204 }
				},
		{
			"Advisor_Heron",		new List<int>(){ 2, 199, 200, 129, 201 }
				},
		{
			"Advisor_Horus",		new List<int>(){ 2, 228, 544, 543, 542 }
				},
		{
			"Advisor_Hyginus",		new List<int>(){ 2, 250, 251, 249, 221 }
				},
		{
			"Advisor_Irene",		new List<int>(){ 1, 335, 535, 534, 533 }
				},
		{
			"Advisor_Kleitos",		new List<int>(){ 2, 132, 328, 327, 326 }
				},
		{
			"Advisor_Kleon",		new List<int>(){ 1, 122, 215, 216, 217 }
				},
		{
			"Advisor_Kosmas",		new List<int>(){ 3, 235, 334, 333, 332 }
				},
		{
			"Advisor_Leonnorios",	new List<int>(){ 1, 596, 599, 598, 597 }
				},
		{
			"Advisor_Ligeia",		new List<int>(){ 3, 229, 230, 131, 231 }
				},
		{
			"Advisor_Lionidas",		new List<int>(){ 4, 138, 563, 564, 565 }
				},
		{
			"Advisor_Nannus",		new List<int>(){ 4, 613, 616, 615, 614 }
				},
		{
			"Advisor_Niall",		new List<int>(){ 1, 600, 662, 661, 660 }
				},
		{
			"Advisor_Onesiphoros",	new List<int>(){ 3, 182, 183, 133, 184 }
				},
		{
			"Advisor_Pamphilos",	new List<int>(){ 3, 205, 554, 555, 556 }
				},
		{
			"Advisor_Panhsj",		new List<int>(){ 2, 236, 237, 238, 130 }
				},
		{
			"Advisor_Philon",		new List<int>(){ 1, 194, 193, 125, 192 }
				},
		{
			"Advisor_Ptolemais",	new List<int>(){ 4, 239, 569, 570, 571 }
				},
		{
			"Advisor_Pytheas",		new List<int>(){ 3, 607, 681, 682, 683 }
				},
		{
			"Advisor_Sappho",		new List<int>(){ 3, 134, 331, 330, 329 }
				},
		{
			"Advisor_Sekhet",		new List<int>(){ 4, 490, 589, 588, 587 }
				},
		{
			"Advisor_Seleucus",		new List<int>(){ 4, 189, 190, 191, 140 }
				},
		{
			"Advisor_Seth",			new List<int>(){ 4, 489, 582, 583, 584 }
				},
		{
			"Advisor_Solon",		new List<int>(){ 4, 139, 566, 567, 568 }
				},
		{
			"Advisor_Sophia",		new List<int>(){ 3, 136, 206, 207, 208 }
				},
		{
			"Advisor_Sostrate",		new List<int>(){ 3, 137, 560, 561, 562 }
				},
		{
			"Advisor_Stephanos",	new List<int>(){ 3, 135, 557, 558, 559 }
				},
		{
			"Advisor_Tawaret",		new List<int>(){ 4, 491, 492, 493, 494 }
				},
		{
			"Advisor_Theokoles",	new List<int>(){ 4, 626, 687, 688, 689 }
				},
		{
			"Advisor_Thoth",		new List<int>(){ 2, 185, 547, 546, 545 }
				},
		{
			"Advisor_Thutmose",		new List<int>(){ 1, 246, 247, 121, 248 }
				},
		{
			"Advisor_Timo",			new List<int>(){ 4, 225, 226, 142, 227 }
				},
		{
			"Advisor_Timon",		new List<int>(){ 2, 188, 187, 127, 186 }
				},
		{
			"Advisor_Tryphon",		new List<int>(){ 4, 198, 572, 573, 574 }
				},
		{
			"Advisor_Tycho",		new List<int>(){ 4, 245, 575, 576, 577 }
				},
		{
			"Advisor_Vercassivellaunos", new List<int>(){ 3, 608, 611, 610, 609 }
				},
		{
			"Advisor_Vercingetorix", new List<int>(){ 4, 622, 625, 624, 623 }
				},
		{
			"Advisor_Viriathos",	new List<int>(){ 3, 612, 684, 685, 686 }
				},
		{
			"Advisor_Weylin",		new List<int>(){ 1, 799, 802, 801, 800 }
				},
		{
			"Advisor_Xanthe",		new List<int>(){ 4, 141, 578, 579, 580 }
				},
		{
			"Advisor_Zeon",		new List<int>(){ 4, 144, 195, 196, 197 }
				},
		{
			"Advisor_Zephyros",	new List<int>(){ 3, 241, 242, 143, 243 }
				},
		{
			"AdvisorUniqueUnitPhalanx",		new List<int>(){ 3, 178, 466, 465, 464 }
				},
		{
			"AdvisorUniqueUnitPezhetairoi",	new List<int>(){ 3, 179, 463, 462, 461 }
				},
		{
			"AdvisorUniqueUnitSomatophylaz",	new List<int>(){ 3, 180, 469, 468, 467 }
				},
		{
			"AdvisorUniqueUnitNomadArcher",	new List<int>(){ 3, 405, 481, 480, 479 }
				},
		{
			"AdvisorUniqueUnitNomadCavalry",	new List<int>(){ 3, 403, 484, 483, 482 }
				},
		{
			"AdvisorUniqueUnitNomadSwordmen",	new List<int>(){ 3, 404, 478, 477, 476 }
				},
		{
			"AdvisorUniqueUnitKardaka",		new List<int>(){ 3, 963, 966, 965, 964 }
				},
		{
			"AdvisorUniqueUnitMountedArcher",	new List<int>(){ 3, 967, 970, 969, 968 }
				},
		{
			"AdvisorUniqueUnitRoyalGuard",	new List<int>(){ 3, 975, 976, 977, 978 }
				},
		{
			"AdvisorUniqueUnitGaesatae",		new List<int>(){ 3, 705, 708, 707, 706 }
				},
		{
			"AdvisorUniqueUnitHeadHunter",	new List<int>(){ 3, 709, 712, 711, 710 }
				},
		{
			"AdvisorUniqueUnitHetairoi",		new List<int>(){ 4, 177, 460, 459, 458 }
				},
		{
			"AdvisorUniqueUnitHelepolis",		new List<int>(){ 4, 181, 472, 471, 470 }
				},
		{
			"AdvisorUniqueUnitEliteEle",		new List<int>(){ 4, 402, 487, 486, 485 }
				},
		{
			"AdvisorUniqueUnitKhopesh",		new List<int>(){ 4, 406, 475, 474, 473 }
				},
		{
			"AdvisorUniqueUnitRoyalArcher", 	new List<int>(){ 4, 979, 980, 981, 982 }
				},
		{
			"AdvisorUniqueUnitScythedChariot",	new List<int>(){ 4, 971, 974, 973, 972 }
				},
		{
			"AdvisorUniqueUnitLongbowman",	new List<int>(){ 4, 713, 716, 715, 714 }
				},
		{
			"AdvisorUniqueUnitWarChariot",	new List<int>(){ 4, 717, 718, 719, 720 }
				}
			};
	
	/// <summary>
	/// An array with no declared size, so its six lists set its length, and each list holds ten
	/// MilestoneTechInfo rows. The key strings follow the pattern "Cnn_Lnn_X": the first number is
	/// the list position plus one (C01 in slot 0), the second runs through 05, 10, 20, 30 and 40,
	/// and A and B appear once at each. Adding a commander means adding one more list here; the
	/// per-civilization tables are not involved.
	/// </summary>
	private static List<MilestoneTechInfo>[] m_MILESTONE_TECH =
		{
			// COMMANDER 1
			new List<MilestoneTechInfo>()
				{ 
				// Each row pairs a key with one technology number, and the number does not follow
				// from the key. C01_L10_B is 1189 while the two C01_L20 rows are 1187 and 1186,
				// and C01_L30_A jumps to 1509. List 6 reuses the 118x range with 1183. Because
				// neither value can be worked out from the other, a change to a row means editing
				// both the key and the number.
				new MilestoneTechInfo("C01_L05_A", 1182), // (Hoplite)
				new MilestoneTechInfo("C01_L05_B", 1184), // (Heros)
				new MilestoneTechInfo("C01_L10_A", 1185), // (Inf Hypa)
				new MilestoneTechInfo("C01_L10_B", 1189), // (Arc Port)
				new MilestoneTechInfo("C01_L20_A", 1187), // Heal (10%)
				new MilestoneTechInfo("C01_L20_B", 1186), // Resource (20%)
				new MilestoneTechInfo("C01_L30_A", 1509), // (Ballista)
				new MilestoneTechInfo("C01_L30_B", 1188), // Favor (+10)
				new MilestoneTechInfo("C01_L40_A", 1190), // Favor (+20)
				new MilestoneTechInfo("C01_L40_B", 1214)  // (Cat Trireme)
				},
			new List<MilestoneTechInfo>()
				{ 
				new MilestoneTechInfo("C02_L05_A", 1191), // (Falk)
				new MilestoneTechInfo("C02_L05_B", 1192), // (HuntA)
				new MilestoneTechInfo("C02_L10_A", 1197), // Resource Boost
				new MilestoneTechInfo("C02_L10_B", 1199), // Resource (20%)
				new MilestoneTechInfo("C02_L20_A", 1194), // Favor (+10)
				new MilestoneTechInfo("C02_L20_B", 1193), // Heal (10%)
				new MilestoneTechInfo("C02_L30_A", 1200), // Resource (30%)
				new MilestoneTechInfo("C02_L30_B", 1198), // Resource (20%)
				new MilestoneTechInfo("C02_L40_A", 1196), // Favor (+50)
				new MilestoneTechInfo("C02_L40_B", 1195)  // (HuntB)
				},
			new List<MilestoneTechInfo>()
				{ 
				new MilestoneTechInfo("C03_L05_A", 1211), // Heat (10%)
				new MilestoneTechInfo("C03_L05_B", 1212), // (Boat)
				new MilestoneTechInfo("C03_L10_A", 1210), // (Miltiades)
				new MilestoneTechInfo("C03_L10_B", 1209), // Resource (20%)
				new MilestoneTechInfo("C03_L20_A", 1213), // (Hyperide)
				new MilestoneTechInfo("C03_L20_B", 1217), // (Radams)
				new MilestoneTechInfo("C03_L30_A", 1216), // (Alexandros)
				new MilestoneTechInfo("C03_L30_B", 1215), // Favor (+20)
				new MilestoneTechInfo("C03_L40_A", 1230), // (RhadA)
				new MilestoneTechInfo("C03_L40_B", 1219)  // Resource (30%)
				},
			new List<MilestoneTechInfo>()
				{ 
				new MilestoneTechInfo("C04_L05_A", 1204), // (Pytheas1)
				new MilestoneTechInfo("C04_L05_B", 1201), // Ebla_Children
				new MilestoneTechInfo("C04_L10_A", 1218), // (Venetties)
				new MilestoneTechInfo("C04_L10_B", 1206), // (Gaul Horse)
				new MilestoneTechInfo("C04_L20_A", 1205), // Favor (+10)
				new MilestoneTechInfo("C04_L20_B", 1207), // Resourve Boost
				new MilestoneTechInfo("C04_L30_A", 1231), // (RhadB)
				new MilestoneTechInfo("C04_L30_B", 1208), // Resource (20%)
				new MilestoneTechInfo("C04_L40_A", 1202), // (Pytheas2)
				new MilestoneTechInfo("C04_L40_B", 1203)  // Heal (10%)
				},
			new List<MilestoneTechInfo>()
				{ 
				new MilestoneTechInfo("C05_L05_A", 1220), // (PersSpear)
				new MilestoneTechInfo("C05_L05_B", 1223), // (PersCavalry)
				new MilestoneTechInfo("C05_L10_A", 1222), // (PersGuard)
				new MilestoneTechInfo("C05_L10_B", 1221), // (PersInf1)
				new MilestoneTechInfo("C05_L20_A", 1224), // (PersBand)
				new MilestoneTechInfo("C05_L20_B", 1225), // (Persinvas)
				new MilestoneTechInfo("C05_L30_A", 1226), // Resource (30%)
				new MilestoneTechInfo("C05_L30_B", 1227), // Invas (+50%)
				new MilestoneTechInfo("C05_L40_A", 1228), // Invas (+75%)
				new MilestoneTechInfo("C05_L40_B", 1229)  // (PersInf2)
				},
			new List<MilestoneTechInfo>()
				{ 
				new MilestoneTechInfo("C06_L05_A", 1514), // (Falankes)
				new MilestoneTechInfo("C06_L05_B", 1511), // (Bhuddist)
				new MilestoneTechInfo("C06_L10_A", 1510), // (Mahamamdala)
				new MilestoneTechInfo("C06_L10_B", 1513), // Heal (30%)
				new MilestoneTechInfo("C06_L20_A", 1507), // Heal (30%)
				new MilestoneTechInfo("C06_L20_B", 1183), // (Leuctera)
				new MilestoneTechInfo("C06_L30_A", 1508), // (Eitten)
				new MilestoneTechInfo("C06_L30_B", 1506), // Heal (50%)
				new MilestoneTechInfo("C06_L40_A", 1512), // Unset
				new MilestoneTechInfo("C06_L40_B", 1515)  // (Dravae)
				}
		};
}
