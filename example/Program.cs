using System;

/// <summary>The start: plays Unity's player for scene N (default 0), one frame for each line typed.</summary>
public static class Program
{
	public static void Main(string[] args)
	{
		var typed = new Typed(Console.Out);
		typed.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while (!UnityEngine.Player.quit && (line = Console.ReadLine()) != null)
			typed.Line(line);
	}
}
