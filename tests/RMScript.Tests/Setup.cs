using System;
using System.Linq;
using System.Reflection;
using Xunit;

// The engine stand-in keeps the game and its record in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static class Setup
{
	// A fresh default game (see Game.Reset) and a new script over it.
	public static RMScript Script(int seed = 1)
	{
		Game.Reset(seed);
		return new RMScript();
	}

	// Calls a private method as a map script of the same partial class would, picking the
	// overload whose parameter count and types fit the arguments.
	public static object Private(RMScript script, string name, params object[] args)
	{
		MethodInfo method = typeof(RMScript).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
			.Single(m => m.Name == name && m.GetParameters().Length == args.Length
				&& m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
		try
		{
			return method.Invoke(script, args);
		}
		catch (TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}

	// "Name(Key=value, ...)" for one condition or effect.
	public static string Render(TriggerItem item)
	{
		return item.Name + "(" + string.Join(", ", item.Params.Select(p => p.Key + "=" + p.Value)) + ")";
	}

	// The trigger's name, the flags that are set and its priority, then "if" its conditions and
	// "then" its effects, all on one line.
	public static string Render(Trigger trigger)
	{
		string flags = (trigger.Active ? " active" : "") + (trigger.RunImmediately ? " now" : "") + (trigger.Loop ? " loop" : "")
			+ (trigger.Not ? " not" : "") + (trigger.Or ? " or" : "") + " p" + trigger.Priority;
		return trigger.Name + flags + trigger.Conditions.Select(c => " | if " + Render(c)).Aggregate("", string.Concat)
			+ trigger.Effects.Select(e => " | then " + Render(e)).Aggregate("", string.Concat);
	}

	public static string Render(string triggerName)
	{
		return Render(Trigger(triggerName));
	}

	public static Trigger Trigger(string name)
	{
		Trigger trigger = Game.FindTrigger(name);
		Assert.True(trigger != null, "no trigger " + name);
		return trigger;
	}
}
