using System.Collections.Generic;
using System.Linq;
using Xunit;

public class VillageTests
{
	[Fact]
	public void LocationStringsUseTheZScaleOnAMapLongerInX()
	{
		RMScript script = Setup.Script();
		Game.XMeters = 400f;
		Game.ZMeters = 200f;
		string expected = RandomMap.GetTriggerLocationString(100f, 150f);
		List<int> conquerers = new List<int> { 1, 2 };
		RMScript.UtilsCV_VillageDataSet data = new RMScript.UtilsCV_VillageDataSet { VillageSize = 16 };

		script.UtilsNC_CreateLoopingNodeCapture("Node", conquerers, 5, 0, 0.25f, 0.75f, data,
			new List<List<int>> { new List<int> { 1 }, new List<int> { 2 } }, null, "Hero", -1);
		script.UtilsCV_CreateVillageTriggersFromArmyNames("Plain", conquerers, 3, 5, 0, 1, 0.25f, 0.75f, data, false, null, null);
		script.UtilsCV_CreateLoopingVillageTriggersFromArmyNames("Looping", conquerers, 3, 5, 0, 1, 0.25f, 0.75f, data, false, null, null, true);
		script.UtilsCV_PlaceVillage(conquerers, 3, 5, 0.25f, 0.75f, data);

		Assert.Equal(expected, Setup.Trigger("NodeFlareMinimap").Effects.Single().Params["Position"]);
		Assert.Equal(expected, Setup.Trigger("Plain Player 2 Conquer").Effects.Single(e => e.Name == "Unit Create").Params["Location"]);
		Assert.Equal(expected, Setup.Trigger("Looping Player 2 Conquer").Effects.Single(e => e.Name == "Unit Create").Params["Location"]);
		Assert.Equal(expected, Setup.Trigger("Village 0 Army Defend").Effects.Single().Params["Area"]);
	}
}
