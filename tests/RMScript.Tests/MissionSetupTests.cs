using System.Linq;
using Xunit;

public class MissionSetupTests
{
	[Fact]
	public void EveryLevelTriggerCallsTheSameAIFunction()
	{
		Setup.Script().UtilsGT_Init();

		foreach (Trigger trigger in Game.Triggers.Where(t => t.Name.StartsWith("UtilsGT_PlayerLevel_") || t.Name.StartsWith("UtilsGT_SetPlayerTier_")))
		{
			Assert.Equal(new[] { "RMUpdate_SetPlayerLevel" }, trigger.Effects.Where(e => e.Name == "AI Func").Select(e => e.Params["FnName"]).Distinct());
		}
	}

	[Fact]
	public void ForcedPlayerLevelAtTheStartLevelGivesTierOne()
	{
		RMScript script = Setup.Script();
		Game.Variables["ForcedPlayerLevel"] = "20";

		script.UtilsGT_Init();

		TriggerItem tier = Setup.Trigger("UtilsGT_ForcedPlayerLevel").Effects.First();
		Assert.Equal("Quest Var Modify", tier.Name);
		Assert.Equal(new[] { "GT_PlayerTier", "=", "1" }, tier.Params.Values);
	}
}
