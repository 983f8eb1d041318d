// The host's console: reads commands from standard input, one a line, and plays them.
using System;

public static class Program
{
	public static void Main()
	{
		Runner runner = new Runner();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				runner.Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}
}
