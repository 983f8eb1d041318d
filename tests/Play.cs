using System;
using System.IO;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Types commands into a fresh host, as at its console, and gives back what it printed.
/// </summary>
public class Play
{
	readonly Runner runner = new Runner();

	public string Run(params string[] lines)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string line in lines)
				runner.Run(line);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
