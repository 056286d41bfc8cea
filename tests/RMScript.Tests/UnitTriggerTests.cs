using System.Linq;
using Xunit;

public class UnitTriggerTests
{
	[Fact]
	public void RecruitBuildingMarksTheBuildingCentre()
	{
		RMScript script = Setup.Script();

		int deploy = script.UtilsCT_CreateRecruitBuildingAndTriggers("Camp", 1, 0, "Hero", 0.5f, 0.25f, "Bldg_Camp", "Gr_Inf_Hoplite", 10f, 5);

		Assert.Equal(RandomMap.GetTriggerLocationString(200f, 100f), Setup.Trigger("Camp_ArrowSpawn").Effects.First().Params["Location"]);
		Assert.Equal(RandomMap.GetTriggerLocationString(195f, 95f), Game.Triggers[deploy].Effects.Single().Params["Location"]);
	}
}
