// Plays the engine's part: dotnet run --project example -- SCENE [STEP ...]
using System;
using System.Linq;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length == 0) {
			Console.WriteLine("usage: SCENE [click:NAME | touch:NAME | hold:SECONDS | axis:VALUE:SECONDS | drag:X1,Y1,X2,Y2 | jump | wait:SECONDS ...]");
			return 1;
		}
		Scenes.Register();
		try {
			Steps.Load(args[0]);
			foreach (string step in args.Skip(1)) Steps.Run(step);
		} catch (ArgumentException e) {
			Console.WriteLine(e.Message);
			return 1;
		}
		Steps.Report();
		return 0;
	}
}
