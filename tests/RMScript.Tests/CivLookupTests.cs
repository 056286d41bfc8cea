using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

public class CivLookupTests
{
	[Fact]
	public void FactoryRowsFollowTheSubTypeEnumForEveryCiv()
	{
		List<RMScript.FactoryTechInfo>[] factories = (List<RMScript.FactoryTechInfo>[])typeof(RMScript)
			.GetField("m_MILITARY_FACTORIES", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

		Assert.Equal(8, factories.Length);
		foreach (List<RMScript.FactoryTechInfo> civ in factories)
		{
			for (int row = 0; row <= (int)RMScript.FactorySubType.FORT; row++)
			{
				Assert.Equal((RMScript.FactorySubType)row, civ[row].SubType);
			}
		}
		Assert.Equal(17, factories[7].Count);
	}

	[Fact]
	public void IndianFactoriesAndUnitsComeFromTheirOwnBuildings()
	{
		RMScript script = Setup.Script();
		Game.Players[1].Civ = "Indian";

		Assert.Equal("In_Bldg_ArcheryRange", script.UtilsCH_GetCivFactory_ARC01(1));
		Assert.Equal("In_Bldg_Stables", script.UtilsCH_GetCivFactory_CAV01(1));
		Assert.Equal("In_Bldg_Monastery", script.UtilsCH_GetCivFactory_SPC01(1));
		Assert.Equal("In_Bldg_Fortress", script.UtilsCH_GetCivFactory_FORT(1));
		Assert.Equal("Gr_Bldg_ArcheryRange", script.UtilsCH_GetCivFactory_ARC01(2));
		Assert.Contains(script.UtilsCH_GetCivUnitBuiltBy_ARC01(1, 1, 4), new[] { "In_Arc_Bowman", "In_Arc_Ranger" });

		script.UtilsCH_EnableFactoryAndUnits_ARC01(1, -1, 4);

		Assert.Equal(new[] { "In_Bldg_ArcheryRange", "In_Arc_Bowman", "In_Arc_Ranger" },
			Game.Triggers.Single().Effects.Select(e => e.Params["ProtoUnit"]));
	}
}
