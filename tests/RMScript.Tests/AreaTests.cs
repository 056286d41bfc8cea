using System.Linq;
using Xunit;

public class AreaTests
{
	[Fact]
	public void PlayerAreaIsPlacedAtCentreUnderItsOwnName()
	{
		RMScript script = Setup.Script();
		Game.Players[1].Human = false;
		Game.Players[3].Human = true;
		Game.ExternalObjects.Add(new ExternalObject { Area = "Player1", Data = "Gr_Inf_Hoplite", Name = "guards", Count = 2 });

		Setup.Private(script, "CreatePlayerAreas", new Class("player areas"), 100);
		Setup.Private(script, "PlaceExternalObjects", null, 0f);

		Assert.Equal(3, RandomMap.FindArea("Player1").PlayerID);
		Assert.Equal(new[] { "Player1" }, RandomMap.mQuestTargetPlaceAtCenter.Keys);
		Placement guards = Game.Placements.Single();
		Assert.Null(guards.Area);
		Assert.Equal(Game.Players[3].XFraction, guards.XFraction);
		Assert.Equal(2, guards.UnitIds.Count);
	}
}
