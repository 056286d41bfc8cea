/*
 * Tests the lighting chosen by SetTimeOfDay and the day-night cycle triggers built by
 * UtilsCT_StartDayNightCycle. Results are read from Game.LightingSets, the list of lighting sets
 * applied at once, and from triggers that Setup.Render prints on one line each. Random cases run
 * forty seeds and require all four times of day to appear among the draws.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class DayNightTests
{
	[Fact]
	public void RandomTimeOfDayWithoutAListDrawsEachOfTheFourTimes()
	{
		HashSet<string> drawn = new HashSet<string>();
		// The check depends on these forty seeds drawing each of the four times at least once.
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
		// The second call, with a different stage, adds nothing: there is still one Morning
		// trigger and only the first call's Noon lighting.
		script.UtilsCT_StartDayNightCycle(3);

		Assert.Single(Game.Triggers, t => t.Name == "UtilsCT_SET_Morning");
		Assert.Equal(new[] { "Noon" }, Game.LightingSets);
	}

	[Fact]
	public void DayNightCycleShowsTheStartingStageAndRingsThroughTheFour()
	{
		// Stage 2 sets Noon at once. A start trigger fades to Afternoon after Timer 120 and fires
		// event 3. Each stage trigger then waits, 230 for the day stages and 350 for Evening, and
		// hands on to the next, with Evening looping back to Morning through event 1.
		Setup.Script().UtilsCT_StartDayNightCycle(2);

		Assert.Equal(new[]
		{
			"UtilsCT_SET_StartLighting active p0 | if Always() | if Timer(Param1=120) | then Set Lighting(SetName=Afternoon, FadeTime=19) | then Fire Event(EventID=3)",
			"UtilsCT_SET_Morning p0 | if Always() | if Timer(Param1=230) | then Set Lighting(SetName=Noon, FadeTime=19) | then Fire Event(EventID=2)",
			"UtilsCT_SET_Noon p0 | if Always() | if Timer(Param1=230) | then Set Lighting(SetName=Afternoon, FadeTime=19) | then Fire Event(EventID=3)",
			"UtilsCT_SET_Afternoon p0 | if Always() | if Timer(Param1=230) | then Set Lighting(SetName=Evening, FadeTime=19) | then Fire Event(EventID=4)",
			"UtilsCT_SET_Evening p0 | if Always() | if Timer(Param1=350) | then Set Lighting(SetName=Morning, FadeTime=19) | then Fire Event(EventID=1)",
		}, Game.Triggers.Select(Setup.Render));
		Assert.Equal(new[] { "Noon" }, Game.LightingSets);
	}

	[Fact]
	public void DayNightStageIsClampedOrDrawnAndCreteMorningsAreMinoan()
	{
		RMScript script = Setup.Script();
		Game.Variables["region"] = "Minoan Crete";

		// Stage 9 is clamped to Evening. With the first float at 0, the start trigger has no
		// timer. The second float sets the day-stage timers (100) and the third sets the Evening
		// timer (200). In the Crete region, Morning becomes MinoanMorning.
		script.UtilsCT_StartDayNightCycle(9, 0f, 100f, 200f);

		Assert.Equal("UtilsCT_SET_StartLighting active p0 | if Always() | then Set Lighting(SetName=MinoanMorning, FadeTime=19) | then Fire Event(EventID=1)",
			Setup.Render("UtilsCT_SET_StartLighting"));
		Assert.Equal("UtilsCT_SET_Evening p0 | if Always() | if Timer(Param1=200) | then Set Lighting(SetName=MinoanMorning, FadeTime=19) | then Fire Event(EventID=1)",
			Setup.Render("UtilsCT_SET_Evening"));
		Assert.Equal("Timer(Param1=100)", Setup.Render(Setup.Trigger("UtilsCT_SET_Noon").Conditions[1]));
		Assert.Equal(new[] { "Evening" }, Game.LightingSets);

		HashSet<string> drawn = new HashSet<string>();
		for (int seed = 0; seed < 40; seed++)
		{
			// Stage 0 draws a starting stage at random.
			Setup.Script(seed).UtilsCT_StartDayNightCycle(0);
			drawn.Add(Game.LightingSets.Single());
		}
		Assert.Equal(new[] { "Afternoon", "Evening", "Morning", "Noon" }, drawn.OrderBy(name => name));
	}

	[Fact]
	public void FixedTimeOfDayIgnoresTheListAndRandomDrawsFromIt()
	{
		RMScript script = Setup.Script();
		List<RMScript.timeOfDay> evening = new List<RMScript.timeOfDay> { RMScript.timeOfDay.eTimeOfDayEvening };

		// A fixed time ignores the list. Random with a one-item list draws Evening from it.
		script.SetTimeOfDay(RMScript.timeOfDay.eTimeOfDayNoon, evening);
		script.SetTimeOfDay(RMScript.timeOfDay.eTimeOfDayMorning, null);
		script.SetTimeOfDay(RMScript.timeOfDay.eTimeOfDayRandom, evening);
		script.SetTimeOfDay(RMScript.timeOfDay.eTimeOfDayAfternoon, null);

		Assert.Equal(new[] { "Noon", "Morning", "Evening", "Afternoon" }, Game.LightingSets);
	}
}
