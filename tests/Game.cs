// Plays a level of the example through its commands, as a player types them, and reads the lines it prints.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Console.Out is shared by the whole process, so capturing it only works with test parallelization
/// turned off, as the assembly attribute above does.
/// </summary>
public sealed class Game
{
	private readonly StringWriter output = new StringWriter();

	public Game(string level) => Capture(() => Program.Start(level));

	public string Lines => output.ToString();

	// Runs the commands and returns the lines that they printed.
	public string Do(params string[] commands)
	{
		// The length is taken before the commands run, so only their lines are returned, while
		// Lines keeps everything since the level started.
		var from = output.GetStringBuilder().Length;
		Capture(() => Array.ForEach(commands, Program.Run));
		return output.ToString().Substring(from);
	}

	public static string Play(string level, params string[] commands)
	{
		var game = new Game(level);
		game.Do(commands);
		return game.Lines;
	}

	private void Capture(Action run)
	{
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			run();
		}
		finally
		{
			// Restored in finally, so a command that throws still gives the console back for later
			// tests.
			Console.SetOut(console);
		}
	}

	// Each line stands whole in the output, in this order.
	public static void InOrder(string output, params string[] lines)
	{
		// Lines are compared whole, after a trailing \r is dropped, so CRLF output matches too.
		var all = output.Split('\n').Select(l => l.TrimEnd('\r')).ToList();
		var at = 0;
		foreach (var line in lines)
		{
			// The search starts just past the last match, so a line listed twice must be printed
			// twice.
			var i = all.IndexOf(line, at);
			Assert.True(i >= 0, "missing, in order: " + line + "\n" + output);
			at = i + 1;
		}
	}

	public static int Count(string output, string line) => output.Split('\n').Count(l => l.TrimEnd('\r') == line);

	/// <summary>
	/// Last throws when no gui line was printed.
	/// </summary>
	public static string LastGui(string output) => output.Split('\n').Last(l => l.StartsWith("gui")).TrimEnd('\r');

	// x, y and z of a `show` line.
	public static float[] Position(string show)
	{
		var m = Regex.Match(show, @"position \(([-\d.]+), ([-\d.]+), ([-\d.]+)\)");
		Assert.True(m.Success, show);
		// Invariant culture, because the printed numbers always use a point as the decimal
		// separator.
		return new[] { 1, 2, 3 }.Select(i => float.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture)).ToArray();
	}
}
