using System.Linq;
using Xunit;

public class TriggerBuildingTests
{
	[Fact]
	public void FiveAndSixArgumentFormsSetTheirFlagsAndOrTriggersLoseAlways()
	{
		RMScript script = Setup.Script();

		int five = script.CreateTrigger("Five", false, true, true, 4);
		int six = script.CreateTrigger("Six", true, false, false, 3, true);
		script.CreateTrigger("Or", true, false, false, 2, false, true);

		Trigger t5 = Game.Triggers[five];
		Assert.Equal(new object[] { false, true, true, 4, false, false }, new object[] { t5.Active, t5.RunImmediately, t5.Loop, t5.Priority, t5.Not, t5.Or });
		Trigger t6 = Game.Triggers[six];
		Assert.Equal(new object[] { true, false, false, 3, true, false }, new object[] { t6.Active, t6.RunImmediately, t6.Loop, t6.Priority, t6.Not, t6.Or });
		Assert.Equal(new[] { "Always" }, t6.Conditions.Select(c => c.Name));
		Assert.Empty(Setup.Trigger("Or").Conditions);
	}

	[Fact]
	public void DestroyAllUnitsAndDestroyAllBuildingsAreTwoEffects()
	{
		RMScript script = Setup.Script();
		script.CreateTrigger("Destroy", true, true);

		script.TriggerEffect_PlayerDestroyAllUnits(2);
		script.TriggerEffect_PlayerDestroyAllBuildings(2);

		Assert.Equal(new[] { "Player Destroy All Units", "Player Destroy All Buildings" }, Setup.Trigger("Destroy").Effects.Select(e => e.Name));
	}
}
