// Stand-in for the sign-in and leaderboard service (GooglePlayGames.PlayGamesPlatform and the
// engine's Social API). It is not the service: every sign-in answers signed in, and each report
// and each leaderboard request is recorded in the host's log.
using System;
using Stubs;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public static class PlayGamesPlatform
	{
		public static void Activate() => Host.Log.Add("play games activated");
	}
}

namespace UnityEngine.SocialPlatforms
{
	public class LocalUser
	{
		public void Authenticate(Action<bool> callback)
		{
			Host.Log.Add("sign-in");
			callback(true);
		}
	}
}

namespace UnityEngine
{
	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Host.Log.Add("achievement " + achievementID + " " + progress);
			callback(true);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Host.Log.Add("score " + score + " " + board);
			callback(true);
		}

		public static void ShowLeaderboardUI() => Host.Log.Add("leaderboards shown");
	}
}
