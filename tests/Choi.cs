using System.Collections.Generic;
using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene through the example's layout, with what a menu leaves in PlayerPrefs.</summary>
static class Choi
{
	public static T Load<T>(params (string key, int value)[] prefs) where T : MonoBehaviour
	{
		Stage.Reset();
		foreach (var (key, value) in prefs)
			PlayerPrefs.SetInt(key, value);
		return (T)Stage.Load(typeof(T).Name.Replace("Script", ""));
	}

	/// <summary>The files sounded since the log held <paramref name="from"/> entries.</summary>
	public static List<string> Sounds(int from = 0) =>
		Host.Log.Skip(from).Where(e => e.StartsWith("sound ")).Select(e => e.Substring(6)).ToList();
}
