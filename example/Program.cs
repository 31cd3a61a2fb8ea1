// Starts one scene as the engine would:
//   dotnet run --project example -- Play1|Play2|Play3 [Key=Value ...]
// Key=Value pairs go into PlayerPrefs first (what a menu leaves there: BaiChon, EasyMode, Piano...).
// Then one command a line on standard input: tap N, wait S, esc, click NAME (Resume, Home, RePlay,
// Quit, Share, Rate, MoreGame, Top). The screen is printed after the load and after each command.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

if (args.Length == 0 || !Stage.Scenes.Contains(args[0]))
{
	Console.Error.WriteLine("usage: dotnet run --project example -- Play1|Play2|Play3 [Key=Value ...]");
	return 2;
}
foreach (string pair in args.Skip(1))
{
	string[] kv = pair.Split('=');
	PlayerPrefs.SetInt(kv[0], int.Parse(kv[1]));
}
Stage.Load(args[0]);
Console.Write(Stage.Print());

string line;
while (Stage.Ended == null && (line = Console.ReadLine()) != null)
{
	string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (w.Length == 0)
		continue;
	switch (w[0])
	{
		case "tap" when w.Length == 2: Stage.Tap(int.Parse(w[1])); break;
		case "wait" when w.Length == 2: Stage.Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
		case "esc": Stage.Esc(); break;
		case "click" when w.Length == 2: Stage.Click(w[1]); break;
		default:
			Console.Error.WriteLine("unknown command: " + line);
			continue;
	}
	Console.WriteLine("> " + line);
	Console.Write(Stage.Print());
}
return 0;
