using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts and plays a scene through the example's layout, as a player would.</summary>
static class Choi
{
	/// <summary>The order of the songs' note letters: letter k sounds file k + 1 of the sample set.</summary>
	const string NoteOrder = "1!2@34$5%6^78*9(0qQwWeErtTyYuiIoOpPasSdDfgGhHjJklLzZxcCvVbBnmM?";

	/// <summary>Loads the scene with what a menu leaves in PlayerPrefs.</summary>
	public static dynamic Load(string scene, params (string key, int value)[] prefs)
	{
		Stage.Reset();
		foreach (var (key, value) in prefs)
			PlayerPrefs.SetInt(key, value);
		return Stage.Load(scene);
	}

	public static T Load<T>(params (string key, int value)[] prefs) where T : MonoBehaviour =>
		(T)Load(typeof(T).Name.Replace("Script", ""), prefs);

	/// <summary>The outside effects since the log held <paramref name="from"/> entries.</summary>
	public static List<string> Since(int from) => Host.Log.GetRange(from, Host.Log.Count - from);

	/// <summary>The files sounded since the log held <paramref name="from"/> entries.</summary>
	public static List<string> Sounds(int from = 0) =>
		Since(from).Where(e => e.StartsWith("sound ")).Select(e => e.Substring(6)).ToList();

	/// <summary>A field of the scene's script as written (a song Bai1.., a title TenBai1.., subject, body).</summary>
	public static T Written<T>(string scene, string field)
	{
		Type type = typeof(Stage).Assembly.GetType(scene + "Script");
		return (T)type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Activator.CreateInstance(type));
	}

	/// <summary>The g-sample files of the first steps of song n as the scene's script writes it.</summary>
	public static List<string> Notes(string scene, int n, int steps) =>
		Written<string[]>(scene, "Bai" + n).Take(steps).SelectMany(b => b).Select(c => "g" + (NoteOrder.IndexOf(c) + 1) + ".wav").ToList();

	public static float Y(int button) => GameObject.Find("Button" + button).transform.position.y;

	/// <summary>The black tiles of the lowest row that has one (none if no row has).</summary>
	public static int[] LowestBlack()
	{
		Sprite black = ((dynamic)Stage.Script).BlackS;
		return Enumerable.Range(0, 5).Select(r => Enumerable.Range(4 * r + 1, 4).Where(n => GameObject.Find("Button" + n) != null && Stage.Tile(n) == black).ToArray())
			.Where(row => row.Length > 0).OrderBy(row => Y(row[0])).FirstOrDefault(new int[0]);
	}

	/// <summary>Taps the lowest black tile(s) once they are on the screen, then waits a little.</summary>
	public static int TapLowest()
	{
		while (LowestBlack().Length == 0 || Y(LowestBlack()[0]) > Screen.height)
			Stage.Wait(0.05f);
		int[] tiles = LowestBlack();
		foreach (int n in tiles)
			Stage.Tap(n);
		Stage.Wait(0.1f);
		return tiles.Length;
	}

	/// <summary>Plays from the start until the lowest row with a black tile has two (a chord in hard mode).</summary>
	public static int[] PlayToChord()
	{
		while (LowestBlack().Length != 2)
		{
			if (LowestBlack().Length == 0)
				Stage.Wait(0.05f);
			else
				TapLowest();
		}
		return LowestBlack();
	}
}
