/*
 * Checks RMScript's per-axis meter/fraction conversion, its vector distance, and its attack-order
 * shuffle. Map sizes are set on the shared Game state before any conversion is called.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class VectorTests
{
	[Fact]
	public void VectorsConvertEachAxisWithItsOwnScale()
	{
		RMScript script = Setup.Script();
		Game.XMeters = 500f;
		Game.ZMeters = 250f;

		RMScript.Vector<float> fraction = script.VectorMetersToFraction(new RMScript.Vector<float>(100f, 100f));
		RMScript.Vector<float> meters = script.VectorFractionToMeters(new RMScript.Vector<float>(0.5f, 0.5f));

		// X is scaled by 500 and Z by 250, so 100 m gives 0.2 and 0.4, and 0.5 gives 250 m and 125
		// m.
		Assert.Equal(new[] { 0.2f, 0.4f, 250f, 125f }, new[] { fraction.X, fraction.Z, meters.X, meters.Z });
		// The deltas are 3 and 4, so the distance is 5.
		Assert.Equal(5f, script.VectorDistance(new RMScript.Vector<float>(1f, 2f), new RMScript.Vector<float>(4f, 6f)));
	}

	[Fact]
	public void AttackOrderIsAShuffleOfEveryIndex()
	{
		HashSet<string> orders = new HashSet<string>();
		for (int seed = 0; seed < 10; seed++)
		{
			List<int> order = Setup.Script(seed).GenerateRandomAttackIndexList(5);
			Assert.Equal(new[] { 0, 1, 2, 3, 4 }, order.OrderBy(i => i));
			orders.Add(string.Join(",", order));
		}

		// Ten seeds must produce at least two different orders.
		Assert.True(orders.Count > 1);
		Assert.Empty(Setup.Script().GenerateRandomAttackIndexList(0));
	}
}
