using System.Collections.Generic;
using System.Linq;
using Xunit;

public class DayNightTests
{
	[Fact]
	public void RandomTimeOfDayWithoutAListDrawsEachOfTheFourTimes()
	{
		HashSet<string> drawn = new HashSet<string>();
		for (int seed = 0; seed < 40; seed++)
		{
			Setup.Script(seed).SetTimeOfDay(RMScript.timeOfDay.eTimeOfDayRandom, null);
			drawn.Add(Game.LightingSets.Single());
		}

		Assert.Equal(new[] { "Afternoon", "Evening", "Morning", "Noon" }, drawn.OrderBy(name => name));
	}

	[Fact]
	public void DayNightCycleIsBuiltOnlyOnce()
	{
		RMScript script = Setup.Script();

		script.UtilsCT_StartDayNightCycle(2);
		script.UtilsCT_StartDayNightCycle(3);

		Assert.Single(Game.Triggers, t => t.Name == "UtilsCT_SET_Morning");
		Assert.Equal(new[] { "Noon" }, Game.LightingSets);
	}
}
