// Stand-in for the game engine's map objects: classes, constraints, object definitions, nuggets,
// groupings and areas. Nothing is laid out on a real map; each object notes its setter calls in
// Calls, and each placement is put in the game's record with a new unit id for every placed unit.
using System;
using System.Collections.Generic;

public abstract class MapObject
{
	public string Name;
	public List<string> Calls = new List<string>();

	protected MapObject(string name)
	{
		Name = name;
		Game.Objects.Add(this);
	}

	protected void Note(string method, params object[] args)
	{
		Calls.Add(method + "(" + string.Join(", ", Array.ConvertAll(args, Game.Text)) + ")");
	}

	public override string ToString()
	{
		return Name;
	}
}

public class Class : MapObject
{
	public static readonly Class All = new Class("All");

	public Class(string name) : base(name)
	{
	}
}

public class Constraint : MapObject
{
	public MapObject Target;
	public float Distance;

	public Constraint(string name, MapObject target, float distance) : base(name)
	{
		Target = target;
		Distance = distance;
	}

	public override string ToString()
	{
		return Name + "<" + Target + " " + Game.Text(Distance) + ">";
	}
}

public class ClassDistanceConstraint : Constraint
{
	public ClassDistanceConstraint(string name, Class target, float distance) : base(name, target, distance)
	{
	}
}

public class EdgeDistanceConstraint : Constraint
{
	public EdgeDistanceConstraint(string name, Area target, float distance) : base(name, target, distance)
	{
	}
}

public class EdgeMaxDistanceConstraint : Constraint
{
	public EdgeMaxDistanceConstraint(string name, Area target, float distance) : base(name, target, distance)
	{
	}
}

public enum GroupingRotationType
{
	None,
	M_90,
}

// What ObjectDef, Nugget and Grouping share: the three placements and the units they placed.
public abstract class Placeable : MapObject
{
	protected List<int> placedUnits = new List<int>();

	protected Placeable(string name) : base(name)
	{
	}

	protected abstract string Item { get; }

	protected abstract int UnitsPerCopy { get; }

	public void AddToClass(Class cls)
	{
		Note("AddToClass", cls);
	}

	public void AddConstraint(Constraint constraint)
	{
		Note("AddConstraint", constraint);
	}

	public int PlaceAtLoc(int player, float xFraction, float zFraction, int count)
	{
		return Place(player, xFraction, zFraction, null, count);
	}

	public int PlaceInArea(int player, Area area, int count)
	{
		float x = 0f, z = 0f;
		area.GetLocation(ref x, ref z);
		return Place(player, x, z, area.Name, count);
	}

	// Places at the area's location point, so the record names no area.
	public int PlaceAtAreaLoc(int player, Area area, int count)
	{
		float x = 0f, z = 0f;
		area.GetLocation(ref x, ref z);
		return Place(player, x, z, null, count);
	}

	public int GetUnitPlaced(int index)
	{
		return index < placedUnits.Count ? placedUnits[index] : -1;
	}

	private int Place(int player, float xFraction, float zFraction, string area, int count)
	{
		Placement placement = new Placement();
		placement.Def = Name;
		placement.Item = Item;
		placement.Player = player;
		placement.XFraction = xFraction;
		placement.ZFraction = zFraction;
		placement.Area = area;
		int copies = (UnitsPerCopy > 0 && count > 0) ? count : 0;
		Game.PlaceUnits(placement, copies * UnitsPerCopy);
		placedUnits.AddRange(placement.UnitIds);
		return copies;
	}
}

public class ObjectDef : Placeable
{
	public int mID;
	protected List<KeyValuePair<string, int>> items = new List<KeyValuePair<string, int>>();

	public ObjectDef(string name) : base(name)
	{
		mID = Game.NextObjectDefID++;
	}

	protected override string Item
	{
		get { return string.Join("+", items.ConvertAll(item => item.Key)); }
	}

	protected override int UnitsPerCopy
	{
		get
		{
			int units = 0;
			foreach (KeyValuePair<string, int> item in items)
			{
				units += item.Value;
			}
			return units;
		}
	}

	internal List<int> PlacedUnits
	{
		get { return placedUnits; }
	}

	public bool AddItem(string proto, int count, float clusterDistance = 0f)
	{
		Note("AddItem", proto, count, clusterDistance);
		if (string.IsNullOrEmpty(proto))
		{
			return false;
		}
		items.Add(new KeyValuePair<string, int>(proto, count));
		return true;
	}

	public void SetMinDistance(float distance)
	{
		Note("SetMinDistance", distance);
	}

	public void SetMaxDistance(float distance)
	{
		Note("SetMaxDistance", distance);
	}

	public void SetCreateHerd(bool herd)
	{
		Note("SetCreateHerd", herd);
	}

	public void SetSpecificPlacementAngle(float radians)
	{
		Note("SetSpecificPlacementAngle", radians);
	}

	public void SetQuestTargetIndicator(string effect)
	{
		Note("SetQuestTargetIndicator", effect);
	}
}

// A nugget definition of the given index; only indices below Game.NuggetCount exist.
public class Nugget : ObjectDef
{
	private int index;

	public Nugget(int index) : base("Nugget" + index)
	{
		this.index = index;
		if (IsValid())
		{
			items.Add(new KeyValuePair<string, int>("Nugget" + index, 1));
		}
	}

	public bool IsValid()
	{
		return index >= 0 && index < Game.NuggetCount;
	}
}

// A grouping file; each placed copy stands for the file's contents as one unit.
public class Grouping : Placeable
{
	public string File;

	public Grouping(string name, string file) : base(name)
	{
		File = file;
	}

	protected override string Item
	{
		get { return File; }
	}

	protected override int UnitsPerCopy
	{
		get { return string.IsNullOrEmpty(File) ? 0 : 1; }
	}

	public void SetGroupingPlaceOffMapOK(bool ok)
	{
		Note("SetGroupingPlaceOffMapOK", ok);
	}

	public void SetRotationType(GroupingRotationType type)
	{
		Note("SetRotationType", type);
	}

	public void SetRotateUnitOrientations(bool rotate)
	{
		Note("SetRotateUnitOrientations", rotate);
	}
}

public class Area : MapObject
{
	public int PlayerID = -1;
	private float x = 0.5f;
	private float z = 0.5f;

	public Area(string name) : base(name)
	{
	}

	public void SetAsPlayersArea(int player)
	{
		Note("SetAsPlayersArea", player);
		PlayerID = player;
	}

	public void SetLocation(float xFraction, float zFraction)
	{
		Note("SetLocation", xFraction, zFraction);
		x = xFraction;
		z = zFraction;
	}

	public void SetToPlayerLoc(int player)
	{
		Note("SetToPlayerLoc", player);
		x = RandomMap.PlayerLocXFraction(player);
		z = RandomMap.PlayerLocZFraction(player);
	}

	public void GetLocation(ref float xFraction, ref float zFraction)
	{
		xFraction = x;
		zFraction = z;
	}

	public void SetSize(float minFraction, float maxFraction)
	{
		Note("SetSize", minFraction, maxFraction);
	}

	public void SetCoherence(float coherence)
	{
		Note("SetCoherence", coherence);
	}

	public void SetTerrainType(string terrain)
	{
		Note("SetTerrainType", terrain);
	}

	public void SetMinBlobs(int blobs)
	{
		Note("SetMinBlobs", blobs);
	}

	public void SetMaxBlobs(int blobs)
	{
		Note("SetMaxBlobs", blobs);
	}

	public void SetWarnFailure(bool warn)
	{
		Note("SetWarnFailure", warn);
	}

	public void SetQuest(bool quest)
	{
		Note("SetQuest", quest);
	}

	public void SetSmoothDistance(float distance)
	{
		Note("SetSmoothDistance", distance);
	}

	public void SetConstraintBufferParameters(float buffer, float min, float max)
	{
		Note("SetConstraintBufferParameters", buffer, min, max);
	}

	public void AddToClass(Class cls)
	{
		Note("AddToClass", cls);
	}

	public void AddConstraint(Constraint constraint)
	{
		Note("AddConstraint", constraint);
	}

	public bool Build()
	{
		Note("Build");
		Game.Areas[Name] = this;
		return true;
	}
}
