using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty PlayerPrefs and runs a level of the example's registration with
/// input lines, as a player would.
/// </summary>
public abstract class Play
{
	protected Play()
	{
		PlayerPrefs.DeleteAll();
	}

	// What the run printed.
	protected static string Run(string level, params string[] lines)
	{
		Program.Register();
		var output = new StringWriter();
		PlayerLoop.Run(level, new StringReader(string.Join("\n", lines)), output);
		return output.ToString();
	}

	protected static T Find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
