using System;

// The start: loads the menu and plays the typed commands read from standard input. The one argument,
// if given, seeds Random.
public static class Program {
	public static void Main(string[] args) {
		if(args.Length > 0) UnityEngine.Random.seed = int.Parse(args[0]);
		Host.start();
		string line;
		while((line = Console.ReadLine()) != null && Host.run(line)) {
		}
	}
}
