// Stand-in for the native audio plug-in (a device). It plays nothing, but keeps the pool's
// bookkeeping for real: while a pool is made, load gives each file a new id; play of a loaded id
// gives a stream id and records the file that sounds; unload and releasePool forget them; play of
// an unknown id sounds nothing.
using System;
using System.Collections.Generic;
using Stubs;

public static class AndroidNativeAudio
{
	static bool pool;
	static int lastId;
	static int lastStream;
	static readonly Dictionary<int, string> files = new Dictionary<int, string>();

	public static void makePool(int maxStreams)
	{
		pool = true;
		Host.Log.Add("pool " + maxStreams);
	}

	public static int load(string audio, bool usePersistentDataPath, Action<int> callback = null)
	{
		if (!pool)
			return -1;
		files[++lastId] = audio;
		Host.Log.Add("load " + audio);
		return lastId;
	}

	public static int play(int fileID, float leftVolume, float rightVolume, int priority, int loop, float rate)
	{
		if (!files.TryGetValue(fileID, out string audio))
			return -1;
		Host.Log.Add("sound " + audio);
		return ++lastStream;
	}

	public static void unload(int fileID)
	{
		if (files.Remove(fileID, out string audio))
			Host.Log.Add("unload " + audio);
	}

	public static void releasePool()
	{
		pool = false;
		files.Clear();
		Host.Log.Add("release pool");
	}

	internal static void Reset()
	{
		pool = false;
		files.Clear();
	}
}
