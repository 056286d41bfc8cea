/*
 * Declares the data shapes the map script passes around: object and grouping lookups, animal pools
 * sorted by behaviour, hunting areas, tech and unit records, village contents and placement
 * offsets, and the enums they use. HuntingArea is the one type here with real behaviour. Its
 * constructor creates an Area, two edge constraints and a herd ObjectDef. DecorateForRegion queues
 * decorations in a private list, and Place builds the area and then drops the herd and every
 * queued decoration into it. DeerHuntingArea and GenericHuntingArea set the animal count and
 * decorate in their constructors, so a caller constructs one and then calls Place.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	//--------------------------------------------
	// ExternalObjectSet
	// Object definitions and groupings kept by name.
	//---------------------------------------------
	private struct ExternalObjectSet
	{
		public Dictionary<string, ObjectDef> ObjectList;
		public Dictionary<string, Grouping> GroupingList;

		/// <summary>
		/// Stores the caller's dictionaries by reference, so later changes to them show through
		/// ObjectList and GroupingList.
		/// </summary>
		public ExternalObjectSet(Dictionary<string, ObjectDef> ObjectDefIDList, Dictionary<string, Grouping> GroupingIDList)
		{
			ObjectList = ObjectDefIDList;
			GroupingList = GroupingIDList;
		}
	}

	//--------------------------------------------
	// AnimalCollective
	// Animal lists sorted by behaviour.
	//---------------------------------------------
	public struct AnimalCollective
	{
		/// <summary>
		/// Each list holds the candidates for one behaviour; GetRandomAnimalData accepts any one of
		/// them as dataList.
		/// </summary>
		public List<AnimalData> Predators;
		public List<AnimalData> Dangerous;
		public List<AnimalData> Herdables;
		public List<AnimalData> Huntables;

		// Picks a random entry that is not excluded from the given region.
		public AnimalData GetRandomAnimalData(List<AnimalData> dataList, string regionName)
		{
			// Draws with replacement until an allowed entry comes up, so dataList must hold at
			// least one entry whose ExcludeList is null or lacks regionName, otherwise the loop
			// does not end. Example: with a boar excluded from "Egyptian Sand" and an unrestricted
			// deer, every boar draw for that region is rejected and the loop repeats until the
			// deer is drawn.
			bool found = false;
			AnimalData picked = default(AnimalData);
			do
			{
				int index = RandomMap.RandInt(0, dataList.Count - 1);
				picked = dataList[index];
				// List.Contains matches exactly and case-sensitively, unlike the NoCaseCompare
				// checks HuntingArea uses on region names.
				if (picked.ExcludeList == null || !picked.ExcludeList.Contains(regionName))
				{
					found = true;
				}
			} while (!found);
			return picked;
		}

		public struct AnimalData
		{
			public string Protounit;
			public int SuggestedNumber;
			/// <summary>
			/// Null means the animal is allowed in every region.
			/// </summary>
			public List<string> ExcludeList;
		}
	}

	//--------------------------------------------
	// HuntingArea
	// A patch of forest floor with a herd of animals
	// and optional decorations inside and along its edge.
	//---------------------------------------------
	public class HuntingArea
	{
		public Area MainArea;
		public ObjectDef Animals;
		/// <summary>
		/// Read only when Place runs; both subclasses set it after the base constructor has
		/// finished.
		/// </summary>
		public int NumAnimals;

		/// <summary>
		/// Built with EdgeDistanceConstraint; the herd and the inside decorations take this one.
		/// </summary>
		private Constraint AreaEdgeConstraint;
		/// <summary>
		/// Built with EdgeMaxDistanceConstraint; only edge decorations take this one.
		/// </summary>
		private Constraint AreaNearEdgeConstraint;
		/// <summary>
		/// Shared by all instances and bumped once per constructor, so each area's object names
		/// carry their own number. AddDecoration reads it at call time, not the value this instance
		/// was built with.
		/// </summary>
		private static int Counter;
		/// <summary>
		/// Filled by AddDecoration in call order and placed only by Place.
		/// </summary>
		private List<ObjectInfo> Decorations = new List<ObjectInfo>();

		// Region name, floor texture, edge tree.
		private static readonly string[][] RegionStyles =
		{
			new[] { "Celtic Alps", "Celt\\forestfloor41_df", "TreeCeltAlpPine" },
			new[] { "Celtic Valley", "Celt\\forestfloor44_df", "TreeCeltMaple" },
			new[] { "Celtic Shore", "Celt\\forestfloor47_df", "TreeCeltBeech" },
			new[] { "Egyptian Sand", "Egyptian\\forestfloor01_df", "TreeEgyptianPalm" },
			new[] { "Egyptian Marsh", "Egyptian\\forestfloor01_df", "TreeEgyptianPalm" },
			new[] { "Egyptian Rock", "Egyptian\\forestfloor01_df", "TreeEgyptianSycamore" },
			new[] { "Persian Rock", "Persian\\PersianRock_ForestFloor_df", "TreeEgyptianSycamore" },
			new[] { "Minoan Crete", "Minoan\\forestfloor51_df", "TreeMinoanOlive" },
			new[] { "Persian Valley", "Persian\\PersianValley_ForestFloor_df", "TreePersianSycamore" },
			new[] { "Celtic Autumn", "Celeste\\AutumnForestFloor44_df", "TreeAutumnMaple" },
			new[] { "Northern Tundra", "Celt\\TundraForestFloor51_df", "TreeTundraWillow" },
			new[] { "Roman Inland", "Roman\\RomanForestFloor21_df", "TreeRomanPine" },
			new[] { "Roman Country", "Roman\\RomanCountryForestFloor01_df", "TreeRomanSycamore" },
		};

		/// <summary>
		/// Checked only when DecorateForRegion is told to include Indian regions; rows have the
		/// same three columns as RegionStyles.
		/// </summary>
		private static readonly string[][] IndianRegionStyles =
		{
			new[] { "Indian Marsh", "Indian\\ForestFloor01_df", "TreeIndianPalm" },
			new[] { "Indian Rocky", "Indian\\ForestFloor02_df", "TreeIndianTeak" },
		};

		/// <summary>
		/// Counter is read throughout and incremented only at the end, so the area, both
		/// constraints and the herd share one number, e.g. "hunting area3", "deer edge3" and
		/// "hunting animal3".
		/// </summary>
		public HuntingArea(string terrainTexture, string animalType)
		{
			MainArea = new Area("hunting area" + Counter);
			// Both size arguments are tile counts, 60 and 80, converted to map fractions.
			MainArea.SetSize(RandomMap.AreaTilesToFraction(60), RandomMap.AreaTilesToFraction(80));
			MainArea.SetTerrainType(terrainTexture);
			MainArea.SetCoherence(0.6f);
			MainArea.SetSmoothDistance(3);
			MainArea.SetConstraintBufferParameters(3f, 0.3f, 0.7f);
			MainArea.SetWarnFailure(false);

			AreaEdgeConstraint = new EdgeDistanceConstraint("deer edge" + Counter, MainArea, 2f);
			AreaNearEdgeConstraint = new EdgeMaxDistanceConstraint("deer near edge" + Counter, MainArea, 2f);

			Animals = new ObjectDef("hunting animal" + Counter);
			Animals.AddItem(animalType, 1, 1f);
			Animals.SetMinDistance(0f);
			Animals.SetMaxDistance(0f);
			Animals.SetCreateHerd(true);
			// The herd takes the same edge-distance constraint as the inside decorations.
			Animals.AddConstraint(AreaEdgeConstraint);

			Counter++;
		}

		/// <summary>
		/// Inside decorations share the herd's constraint; edge decorations get the near-edge
		/// constraint instead.
		/// </summary>
		public void AddInsideDecoration(string decorationType, int count)
		{
			AddDecoration("hunting area inside def ", decorationType, count, AreaEdgeConstraint);
		}

		public void AddEdgeDecoration(string decorationType, int count)
		{
			AddDecoration("hunting area edge def ", decorationType, count, AreaNearEdgeConstraint);
		}

		private void AddDecoration(string namePrefix, string decorationType, int count, Constraint placement)
		{
			ObjectInfo info = new ObjectInfo();
			// Example name: the third decoration queued while Counter is 4 becomes "hunting area
			// inside def 4-2"; the Decorations.Count suffix keeps names within one area apart.
			info.Def = new ObjectDef(namePrefix + Counter + "-" + Decorations.Count);
			info.Count = count;
			info.Def.AddItem(decorationType, 1, 1f);
			info.Def.SetMinDistance(0f);
			info.Def.SetMaxDistance(0f);
			info.Def.AddConstraint(placement);
			Decorations.Add(info);
		}

		/// <summary>
		/// Call after all decorations are queued. Builds the area first, then places the herd for
		/// player 0 with NumAnimals, then each decoration with its count in queue order. Placing
		/// runs even when Build returns false, and that Build result is what the caller gets.
		/// </summary>
		public bool Place()
		{
			bool built = MainArea.Build();
			Animals.PlaceInArea(0, MainArea, NumAnimals);
			foreach (ObjectInfo info in Decorations)
			{
				info.Def.PlaceInArea(0, MainArea, info.Count);
			}
			return built;
		}

		//--------------------------------------------
		// DecorateForRegion
		// Picks the floor texture and decorations that suit the region.
		// Greek regions (and unknown ones) also get a bush or rock inside.
		//---------------------------------------------
		protected void DecorateForRegion(string regionName, bool includeIndianRegions)
		{
			// Order decides the look: Greek Inland first, then RegionStyles, then
			// IndianRegionStyles when allowed, else the Greek pine fallback. Only the two Greek
			// paths add an inside decoration; table matches set the floor and edge tree only.
			// Example: "egyptian marsh" matches ignoring case, giving Egyptian forestfloor01 and
			// one or two TreeEgyptianPalm along the edge.
			if (RandomMap.NoCaseCompare(regionName, "Greek Inland"))
			{
				MainArea.SetTerrainType("Greek\\forestfloor21_df");
				AddEdgeDecoration("TreeGreekOak", RandomMap.RandInt(1, 2));
				AddGreekInsideDecoration();
				return;
			}

			if (ApplyRegionStyle(regionName, RegionStyles))
			{
				return;
			}

			// With includeIndianRegions false, "Indian Marsh" drops through to the Greek fallback
			// below.
			if (includeIndianRegions && ApplyRegionStyle(regionName, IndianRegionStyles))
			{
				return;
			}

			// Same floor texture both subclasses already pass to the base constructor.
			MainArea.SetTerrainType("Greek\\forestfloor11_df");
			AddEdgeDecoration("TreeGreekPine", RandomMap.RandInt(1, 2));
			AddGreekInsideDecoration();
		}

		/// <summary>
		/// Takes the first row whose column 0 matches regionName ignoring case. Column 1 is the
		/// floor texture and column 2 the edge tree, added with a count from RandInt(1, 2). Returns
		/// false with nothing changed when no row matches.
		/// </summary>
		private bool ApplyRegionStyle(string regionName, string[][] styles)
		{
			foreach (string[] style in styles)
			{
				if (RandomMap.NoCaseCompare(regionName, style[0]))
				{
					MainArea.SetTerrainType(style[1]);
					AddEdgeDecoration(style[2], RandomMap.RandInt(1, 2));
					return true;
				}
			}
			return false;
		}

		private void AddGreekInsideDecoration()
		{
			// RandInt(0, 1) chooses bushes or rocks; either gets a count from RandInt(1, 3) and
			// the inside constraint.
			if (RandomMap.RandInt(0, 1) == 0)
			{
				AddInsideDecoration("Env_GreekBush", RandomMap.RandInt(1, 3));
			}
			else
			{
				AddInsideDecoration("Env_GreekRocks", RandomMap.RandInt(1, 3));
			}
		}

		/// <summary>
		/// One queued decoration: its def and the count Place passes to PlaceInArea.
		/// </summary>
		private class ObjectInfo
		{
			public ObjectDef Def;
			public int Count;
		}
	}

	//--------------------------------------------
	// DeerHuntingArea
	// Hunting area with deer, dressed for the region.
	//---------------------------------------------
	public class DeerHuntingArea : HuntingArea
	{
		/// <summary>
		/// May use the Indian styles. The count is stored before decorating, but only Place reads
		/// it.
		/// </summary>
		public DeerHuntingArea(string regionName, int count) : base("Greek\\forestfloor11_df", "deer")
		{
			NumAnimals = count;
			DecorateForRegion(regionName, true);
		}
	}

	//--------------------------------------------
	// GenericHuntingArea
	// Hunting area with any huntable, dressed for the region.
	//---------------------------------------------
	public class GenericHuntingArea : HuntingArea
	{
		/// <summary>
		/// Unlike DeerHuntingArea, this passes false, so Indian region names get the Greek
		/// fallback.
		/// </summary>
		public GenericHuntingArea(string regionName, string huntableName, int count) : base("Greek\\forestfloor11_df", huntableName)
		{
			NumAnimals = count;
			DecorateForRegion(regionName, false);
		}
	}

	/// <summary>
	/// Twelve levels: player age plus one per tech category, whose prefixes line up with
	/// MiscTechType. The constructor fills every field with the same value.
	/// </summary>
	public struct TechLevelSet
	{
		public int PlayerAge;
		public int TOW_TechLevel;
		public int WAL_TechLevel;
		public int ECO_TechLevel;
		public int ARM_TechLevel;
		public int HAL_TechLevel;
		public int INF_TechLevel;
		public int ARC_TechLevel;
		public int CAV_TechLevel;
		public int NAV_TechLevel;
		public int SIE_TechLevel;
		public int SPC_TechLevel;

		public TechLevelSet(int defaultLevel)
		{
			PlayerAge = defaultLevel;
			TOW_TechLevel = defaultLevel;
			WAL_TechLevel = defaultLevel;
			ECO_TechLevel = defaultLevel;
			ARM_TechLevel = defaultLevel;
			HAL_TechLevel = defaultLevel;
			INF_TechLevel = defaultLevel;
			ARC_TechLevel = defaultLevel;
			CAV_TechLevel = defaultLevel;
			NAV_TechLevel = defaultLevel;
			SIE_TechLevel = defaultLevel;
			SPC_TechLevel = defaultLevel;
		}
	}

	public struct UnitTechInfo
	{
		public string UnitType;
		public int ChampionTech;
		public int MinAge;
		public FactorySubType SubType;
		public bool IsAdvisor;
		public UnitClassType UnitClass;
		public UnitRoleType UnitRole;
		public UnitAttackInfo Attack;

		public UnitTechInfo(string strUnitType, int nChampionTech, int nMinAge, FactorySubType nSubType, bool bIsAdvisor, UnitClassType nClass, UnitRoleType nRole, UnitAttackInfo nUnitAttackInfo)
		{
			UnitType = strUnitType;
			ChampionTech = nChampionTech;
			MinAge = nMinAge;
			SubType = nSubType;
			IsAdvisor = bIsAdvisor;
			UnitClass = nClass;
			UnitRole = nRole;
			Attack = nUnitAttackInfo;
		}
	}

	public struct FactoryTechInfo
	{
		public string FactoryType;
		public int MinAge;
		public FactorySubType SubType;
		public FactorySubType UnitProductionType;

		public FactoryTechInfo(string strFactoryType, int nMinAge, FactorySubType nSubType, FactorySubType nUnitProductionType)
		{
			FactoryType = strFactoryType;
			MinAge = nMinAge;
			SubType = nSubType;
			UnitProductionType = nUnitProductionType;
		}
	}

	public struct MiscTechInfo
	{
		public string BuildingType;
		public int TechID;
		public int MinAge;
		public MiscTechType TechType;
		public bool IsAutoGranted;

		public MiscTechInfo(string strBuildingType, int nTechID, int nMinAge, MiscTechType nTechType, bool bIsAutoGranted)
		{
			BuildingType = strBuildingType;
			TechID = nTechID;
			MinAge = nMinAge;
			TechType = nTechType;
			IsAutoGranted = bIsAutoGranted;
		}
	}

	public struct MilestoneTechInfo
	{
		public string MilestoneTech;
		public int TechID;

		public MilestoneTechInfo(string strMilestoneTech, int nTechID)
		{
			MilestoneTech = strMilestoneTech;
			TechID = nTechID;
		}
	}

	/// <summary>
	/// Two-axis point over X and Z; the parameterless constructor leaves both at default(T), which
	/// is 0 for float.
	/// </summary>
	public class Vector<T>
	{
		public T X { get; set; }
		public T Z { get; set; }

		public Vector()
		{
		}

		public Vector(T newX, T newZ)
		{
			X = newX;
			Z = newZ;
		}
	}

	//--------------------------------------------
	// UtilsCV_VillageDataSet
	// Contents of a capturable village.
	//---------------------------------------------
	public class UtilsCV_VillageDataSet
	{
		public string FactoryName;
		public int FactoryCount;
		public int HouseCount;
		/// <summary>
		/// Times 1.25, this is the radius the capture triggers check around the village center,
		/// e.g. 20 gives 25.
		/// </summary>
		public int VillageSize;
		/// <summary>
		/// The Granted amounts go whole to a conquerer, or are split by integer division across a
		/// coop team in the one-shot capture triggers.
		/// </summary>
		public int GrantedFood;
		public int GrantedWood;
		public int GrantedGold;
		public int GrantedStone;
		public Dictionary<string, int> Units = new Dictionary<string, int>();
		public bool PlaceWatchtowers = true;
		/// <summary>
		/// Read only by the looping capture triggers.
		/// </summary>
		public bool RevealWhenCaptured = true;
		public List<UtilsCV_VillageDataSetResourceTypes> Resources = new List<UtilsCV_VillageDataSetResourceTypes>();

		public void SetAllResources(int amount)
		{
			GrantedFood = amount;
			GrantedGold = amount;
			GrantedWood = amount;
			GrantedStone = amount;
		}

		/// <summary>
		/// Adds to an existing entry instead of replacing it, e.g. AddUnits("x", 3) then
		/// AddUnits("x", 2) leaves 5.
		/// </summary>
		public void AddUnits(string unit, int count)
		{
			if (Units.ContainsKey(unit))
			{
				Units[unit] += count;
				return;
			}
			Units[unit] = count;
		}

		public enum UtilsCV_VillageDataSetResourceTypes
		{
			Berries = 0,
			Trees = 1,
			GoldMine = 2,
			StoneMine = 3,
		}
	}

	/// <summary>
	/// An object named by ObjectName, at an offset in meters from a village center; ObjectCount and
	/// ClusterDistance go straight into ObjectDef.AddItem. UtilsCV_CreateCustomVillage skips any
	/// pair whose offset exceeds the village size on either axis.
	/// </summary>
	public class UtilsCV_ObjectLocationPair
	{
		public string ObjectName { get; set; }
		public Vector<float> LocationOffset { get; set; }
		public int ObjectCount { get; set; }
		public float ClusterDistance { get; set; }

		/// <summary>
		/// Defaults: empty name, zero offset, one object and cluster distance 0.
		/// </summary>
		public UtilsCV_ObjectLocationPair()
		{
			ObjectName = string.Empty;
			LocationOffset = new Vector<float>();
			ObjectCount = 1;
			ClusterDistance = 0f;
		}

		public UtilsCV_ObjectLocationPair(string name, float x, float z)
		{
			ObjectName = name;
			LocationOffset = new Vector<float>(x, z);
			ObjectCount = 1;
			ClusterDistance = 0f;
		}

		public UtilsCV_ObjectLocationPair(string name, float x, float z, int count, float dist)
		{
			ObjectName = name;
			LocationOffset = new Vector<float>(x, z);
			ObjectCount = count;
			ClusterDistance = dist;
		}
	}

	/// <summary>
	/// Called once per conquer trigger, while that trigger is still the current one, with its name
	/// and the conquering player.
	/// </summary>
	public delegate void AdditionalTriggerEffectsHandler(string triggerName, int playerID, bool coop, List<List<int>> teams);

	/// <summary>
	/// Fills the units to defeat and the buildings to hand over for one village; the
	/// UtilsCV_Custom*Village methods match this shape.
	/// </summary>
	public delegate void CustomVillageObjectListGetter(int playerID, out List<UtilsCV_ObjectLocationPair> units, out List<UtilsCV_ObjectLocationPair> buildings);

	public enum FactorySubType
	{
		INF01 = 0,
		INF02 = 1,
		ARC01 = 2,
		ARC02 = 3,
		CAV01 = 4,
		CAV02 = 5,
		NAV01 = 6,
		SIE01 = 7,
		SPC01 = 8,
		SPC02 = 9,
		SPC03 = 10,
		OFC01 = 11,
		FORT = 12,
		PALI = 13,
	}

	public enum MiscTechType
	{
		TechTOW = 0,
		TechWAL = 1,
		TechECO = 2,
		TechARM = 3,
		TechHAL = 4,
		TechINF = 5,
		TechARC = 6,
		TechCAV = 7,
		TechNAV = 8,
		TechSIE = 9,
		TechSPC = 10,
	}

	/// <summary>
	/// Field selectors for TriggerEffect_ModifyProtounit, e.g. CostGold and TrainPoints in the
	/// training camp setup.
	/// </summary>
	public enum ModifyProtoUnitFields
	{
		Hitpoints = 0,
		Speed = 1,
		LOS = 2,
		TrainPoints = 3,
		BuildPoints = 4,
		MaxContained = 5,
		PopulationCount = 6,
		PopCapAddition = 7,
		Lifespan = 8,
		RechargeTime = 9,
		BuildLimit = 10,
		Range = 11,
		MinimumRange = 12,
		HealingRate = 13,
		HealingRange = 14,
		CostGold = 15,
		CostWood = 16,
		CostFood = 17,
		CostStone = 18,
		CostHomeCityResources = 19,
		CostXP = 20,
		CostShips = 21,
		CarryCapacityGold = 22,
		CarryCapacityWood = 23,
		CarryCapacityFood = 24,
		CarryCapacityStone = 25,
		CarryCapacityHomeCityResources = 26,
		CarryCapacityXP = 27,
		CarryCapacityShips = 28,
		ArmorHack = 29,
		ArmorPierce = 30,
		ArmorCrush = 31,
		HandAttackHack = 32,
		HandAttackPierce = 33,
		HandAttackCrush = 34,
		RangedAttackHack = 35,
		RangedAttackPierce = 36,
		RangedAttackCrush = 37,
		HandBonusVsHero = 38,
		HandBonusVsAbstractCavalry = 39,
		HandBonusVsAbstractInfantry = 40,
		HandBonusVsAbstractArcher = 41,
		HandBonusVsAbstractSiege = 42,
		HandBonusVsTower = 43,
		HandBonusVsShip = 44,
		HandBonusVsBuilding = 45,
		HandBonusVsAbstractVillager = 46,
		HandBonusVsHuntable = 47,
		RangedBonusVsHero = 48,
		RangedBonusVsAbstractCavalry = 49,
		RangedBonusVsAbstractInfantry = 50,
		RangedBonusVsAbstractArcher = 51,
		RangedBonusVsAbstractSiege = 52,
		RangedBonusVsTower = 53,
		RangedBonusVsShip = 54,
		RangedBonusVsBuilding = 55,
		RangedBonusVsAbstractVillager = 56,
		RangedBonusVsHuntable = 57,
		HitPercent = 58,
		HitPercentDamageMultiplier = 59,
		HitPercentType = 60,
		BuildingWorkRate = 61,
		ResearchPoints = 62,
		BuildBounty = 63,
		PopulationCapBonus = 64,
		PopulationCapExtra = 65,
		RevealLOS = 66,
		WorkRateSpecific = 67,
		XPRate = 68,
	}

	public struct TerrainData
	{
		public string BaseMix;
		public string ForestMix;
		public string ForestType;
		public string WaterType;
		public string CliffType;
		public string Standard01TreeType;
		public string Standard02TreeType;
		public string Standard2x2TreeType;
		public string Alt2x2TreeType;
		public string StragglerTreeType;
		public string GrassBladesType;
		public string ForestTerrainTexture;
		public string FishType;
		public string PredatorType;
		public string DangerousType;
		public string HerdableType;
		public string HuntableType;
		public int SuggestedPredatorNum;
		public int SuggestedDangerousNum;
		public int SuggestedHerdableNum;
		public int SuggestedHuntableNum;
		public string BirdType;
		public List<string> LightingSets;
		public bool AllowedInPvP;
		public TerrainPickerRegionType RegionType;
		public bool PlaceHerdablesInSkirmish;
	}

	public enum UnitAttackInfo
	{
		None = 0,
		Melee = 1,
		Ranged = 2,
		Both = 3,
	}

	public enum UnitClassType
	{
		Infantry = 0,
		Archery = 1,
		Cavalry = 2,
		Siege = 3,
		Priest = 4,
		Ship = 5,
	}

	public enum UnitRoleType
	{
		Basic = 0,
		AntiInfantry = 1,
		AntiArchery = 2,
		AntiCavalry = 3,
		Ranged = 4,
		Heavy = 5,
		Ram = 6,
		RangedSiege = 7,
		Trebuchet = 8,
		HealOnly = 9,
		Unique = 10,
		Convert = 11,
		AntiShip = 12,
		AdvisorUnit = 13,
		Any = 14,
	}

	public enum UtilsCV_VillageSize
	{
		Tiny = 0,
		Small = 1,
		Large = 2,
		Huge = 3,
	}

	public enum UtilsCV_VillageType
	{
		Balanced = 0,
		Infantry = 1,
		Ranged = 2,
		Cavalry = 3,
		Siege = 4,
		Econ = 5,
		Priest = 6,
	}

	public enum timeOfDay
	{
		eTimeOfDayMorning = 0,
		eTimeOfDayNoon = 1,
		eTimeOfDayAfternoon = 2,
		eTimeOfDayEvening = 3,
		eTimeOfDayRandom = 4,
		/// <summary>
		/// Equals the number of entries above it, so it serves as a count rather than a time.
		/// </summary>
		eNumTimesOfDay = 5,
	}
}
