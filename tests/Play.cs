using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty PlayerPrefs and plays a level of the example's registration with
/// input lines, as a player would.
/// </summary>
public abstract class Play
{
	protected Play()
	{
		PlayerPrefs.DeleteAll();
	}

	// Plays the steps: input lines, and actions that a tester does between two frames. Returns
	// what the run printed.
	protected static string Run(string level, params object[] steps)
	{
		Program.Register();
		var output = new StringWriter();
		PlayerLoop.Run(level, new Steps(steps), output);
		return output.ToString();
	}

	protected static T Find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static string[] Repeat(string line, int times)
	{
		return Enumerable.Repeat(line, times).ToArray();
	}

	protected static int Count(string output, string text)
	{
		return output.Split('\n').Count(line => line.Contains(text));
	}

	// The printed line that starts with start.
	protected static string Line(string output, string start)
	{
		return output.Substring(output.IndexOf(start)).Split('\n')[0];
	}

	class Steps : TextReader
	{
		readonly Queue<object> steps;

		public Steps(object[] steps)
		{
			this.steps = new Queue<object>(steps.SelectMany(s => s as string[] ?? new[] { s }));
		}

		public override string ReadLine()
		{
			while (steps.Count > 0 && steps.Peek() is Action)
				((Action)steps.Dequeue())();
			return steps.Count > 0 ? (string)steps.Dequeue() : null;
		}
	}
}
