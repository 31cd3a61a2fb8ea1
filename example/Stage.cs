using System;
using System.Linq;
using System.Text;
using Stubs;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part for one scene: it lays out the objects the scene's script looks up, adds the
/// script, runs frames of 1/60 s, delivers taps and the Escape key, follows scene loads and prints
/// the screen. The tests use it as the example does.
/// </summary>
public static class Stage
{
	public static readonly string[] Scenes = { "Play1", "Play2", "Play3" };
	static readonly string[] SpriteNames = { "Black", "White", "Tran", "Blue", "Red", "Green" };
	static readonly string[] Texts = { "TextSong", "TextDiamonds", "TextMode", "EasyGO", "ScoreGO" };
	static readonly string[] Canvases = { "CanvasGO", "CanvasWait", "CanvasPlay", "CanvasGuide", "CanvasQuit", "CanvasNen" };
	static int printed;

	/// <summary>The loaded scene's script (Play1Script, Play2Script or Play3Script).</summary>
	public static MonoBehaviour Script { get; private set; }

	/// <summary>Set when the run ends: "Quit", or the scene asked for that is not here (Menu).</summary>
	public static string Ended { get; private set; }

	/// <summary>
	/// Lays the scene out on a screen 1920 high and runs its first frame. PlayerPrefs are kept.
	/// Buttons come in rows of four 480 apart, Button1-4 the bottom row at y 240; Button100 (the
	/// falling-tile scenes) is one row below it.
	/// </summary>
	public static MonoBehaviour Load(string scene)
	{
		Host.UnloadScene();
		Sprite[] sprites = SpriteNames.Select(n => new Sprite { name = n }).ToArray();
		bool play2 = scene == "Play2";
		for (int i = 1; i <= (play2 ? 16 : 20); i++)
		{
			GameObject button = new GameObject("Button" + i);
			button.transform.position = new Vector3(135 + 270 * ((i - 1) % 4), 240 + 480 * ((i - 1) / 4), 0);
			button.AddComponent<Image>().sprite = sprites[1];
		}
		if (!play2)
			new GameObject("Button100").transform.position = new Vector3(0, -240, 0);
		foreach (string name in Canvases.Where(c => play2 || c != "CanvasNen"))
			new GameObject(name).AddComponent<Canvas>();
		foreach (string name in Texts)
			new GameObject(name).AddComponent<Text>();
		new GameObject("ImageGO").AddComponent<Image>();
		new GameObject("TextGO");
		new GameObject("HardGO");

		GameObject go = new GameObject(scene);
		foreach (string name in new[] { "click", "finish", "fail", "best" })
			go.AddComponent<AudioSource>().name = name;
		Type type = typeof(Stage).Assembly.GetType(scene + "Script");
		Script = (MonoBehaviour)go.AddComponent(type);
		for (int k = 0; k < sprites.Length; k++)
			type.GetField(SpriteNames[k] + "S").SetValue(Script, sprites[k]);
		if (!play2)
			go.AddComponent<DiChuyenScript>();
		Frame();
		return Script;
	}

	/// <summary>The click of ButtonN, as the scene's button gives it.</summary>
	public static void Tap(int n) => Frame(() => Host.Call(Script, "Button" + n + "Click"));

	/// <summary>The click of Resume, Home, RePlay, Quit, Share, Rate, MoreGame or Top.</summary>
	public static void Click(string name) => Frame(() => Host.Call(Script, name + "Click"));

	public static void Esc() => Frame(null, KeyCode.Escape);

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60) && Ended == null; i++)
			Frame();
	}

	static void Frame(Action input = null, KeyCode? key = null)
	{
		Host.Frame(1f / 60f, input, key);
		if (Host.QuitRequested)
			Ended = "Quit";
		else if (Scenes.Contains(Host.SceneRequested))
			Load(Host.SceneRequested);
		else if (Host.SceneRequested != null)
			Ended = Host.SceneRequested;
	}

	/// <summary>A new run: PlayerPrefs empty, time at 0, nothing ended.</summary>
	public static void Reset()
	{
		Host.Reset();
		Ended = null;
		printed = 0;
	}

	public static Sprite Tile(int n) => GameObject.Find("Button" + n).GetComponent<Image>().sprite;

	public static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

	public static bool On(string canvas) => GameObject.Find(canvas).GetComponent<Canvas>().enabled;

	/// <summary>
	/// The board (rows from top to bottom, each tile with its button number and sprite), the texts,
	/// the canvases that are on and the outside effects since the last print.
	/// </summary>
	public static string Print()
	{
		StringBuilder sb = new StringBuilder();
		sb.AppendLine($"time {Time.time:0.000}" + (Ended != null ? ", run ended: " + Ended : ""));
		if (Ended == null)
		{
			var rows = Host.Objects.Where(o => o.name.StartsWith("Button") && o.name != "Button100")
				.GroupBy(o => (int.Parse(o.name.Substring(6)) - 1) / 4)
				.OrderByDescending(r => r.First().transform.position.y);
			foreach (var row in rows)
				sb.AppendLine($"  y {row.First().transform.position.y,6:0}: "
					+ string.Join("  ", row.Select(o => $"{o.name.Substring(6),2} {o.GetComponent<Image>().sprite?.name,-5}")));
			foreach (string name in Texts)
				sb.AppendLine($"  {name}: {Text(name)}");
			sb.AppendLine("  ImageGO: " + GameObject.Find("ImageGO").GetComponent<Image>().sprite?.name);
			sb.AppendLine("  canvases on: " + string.Join(", ", Canvases.Where(c => GameObject.Find(c) != null && On(c))));
		}
		foreach (string effect in Host.Log.Skip(printed))
			sb.AppendLine("  > " + effect);
		printed = Host.Log.Count;
		return sb.ToString();
	}
}
