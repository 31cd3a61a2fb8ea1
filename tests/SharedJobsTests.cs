/*
 * Runs the same checks on Play1, Play2 and Play3, each case starting a fresh run through
 * Choi.Load, so PlayerPrefs and the log start empty. The expected titles, song lengths and share
 * texts are read from the script's own fields through Choi.Written, so the tests follow whatever
 * the script holds. Timing rests on Stage's 1/60 s frames, and the pause test relies on frames
 * moving time by their length times timeScale.
 */
using System.Collections.Generic;
using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

/// <summary>The jobs each of the three scenes has its own copy of: one grouped test a job.</summary>
public class SharedJobsTests
{
	/// <summary>
	/// Makes each scene name one row of arguments for the theories below.
	/// </summary>
	public static IEnumerable<object[]> Scenes => Stage.Scenes.Select(s => new object[] { s });

	[Theory, MemberData(nameof(Scenes))]
	public void SceneSetupPicksTheSongModeAndSamples(string scene)
	{
		// BaiChon 1 to 15 picks song n: the shown title and DoDaiBai must match TenBai n and the
		// length of Bai n.
		for (int bai = 1; bai <= 15; bai++)
		{
			dynamic chon = Choi.Load(scene, ("BaiChon", bai));
			Assert.Equal(Choi.Written<string>(scene, "TenBai" + bai), Stage.Text("TextSong"));
			Assert.Equal(Choi.Written<string[]>(scene, "Bai" + bai).Length, (int)chon.DoDaiBai);
		}
		// With no BaiChon and only Buy5 set, song 5 is chosen. With Buy2 and Buy9 set, thirty
		// loads must show both titles and no other, so the choice is made at random among those
		// songs.
		Choi.Load(scene, ("Buy5", 1));
		Assert.Equal(Choi.Written<string>(scene, "TenBai5"), Stage.Text("TextSong"));
		HashSet<string> titles = new HashSet<string>();
		for (int i = 0; i < 30; i++)
		{
			Choi.Load(scene, ("Buy2", 1), ("Buy9", 1));
			titles.Add(Stage.Text("TextSong"));
		}
		Assert.Equal(new[] { "TenBai2", "TenBai9" }.Select(t => Choi.Written<string>(scene, t)).OrderBy(t => t), titles.OrderBy(t => t));

		// The easy-mode best is kept under a different key in each scene.
		string easyKey = new Dictionary<string, string> { ["Play1"] = "HighScorePlay0", ["Play2"] = "HighScorePlay3", ["Play3"] = "HighScorePlay4" }[scene];
		// Piano 1 picks the s samples: the pool of 16 streams comes first, then s1.wav to s61.wav.
		// Their ids are stored as InitSound0 to InitSound60, are all different and equal the
		// script's s array. Easy mode makes every MotHai entry 1, so there are no chords.
		dynamic play = Choi.Load(scene, ("BaiChon", 1), ("EasyMode", 1), (easyKey, 77), ("Piano", 1));
		Assert.Equal("Tiles Easy", Stage.Text("TextMode"));
		Assert.Equal("BEST SCORE: 77", Stage.Text("EasyGO"));
		Assert.All((int[])play.MotHai, n => Assert.Equal(1, n));
		Assert.Equal("pool 16", Host.Log[0]);
		Assert.Equal(Enumerable.Range(1, 61).Select(i => "load s" + i + ".wav"), Host.Log.Where(e => e.StartsWith("load ")));
		int[] ids = Enumerable.Range(0, 61).Select(i => PlayerPrefs.GetInt("InitSound" + i)).ToArray();
		Assert.Equal(ids, (int[])play.s);
		Assert.Equal(61, ids.Distinct().Count());
		Assert.Equal(1, PlayerPrefs.GetInt("SoLanPlayNew"));

		// RePlay reloads the scene; the new script must reuse the stored ids with no new pool or
		// sample loads, and the play count goes from 1 to 2.
		int truoc = Host.Log.Count;
		Stage.Click("RePlay");
		Assert.NotSame(play, Stage.Script);
		Assert.Equal(ids, (int[])((dynamic)Stage.Script).s);
		Assert.DoesNotContain(Choi.Since(truoc), e => e.StartsWith("load ") && e != "load scene " + scene || e.StartsWith("pool"));
		Assert.Equal(2, PlayerPrefs.GetInt("SoLanPlayNew"));

		// Piano 0 loads the g samples instead, starting with g1.wav.
		Choi.Load(scene, ("BaiChon", 1), ("Piano", 0));
		Assert.Equal("Tiles Hard", Stage.Text("TextMode"));
		Assert.Equal("load g1.wav", Host.Log.First(e => e.StartsWith("load ")));
	}

	[Theory, MemberData(nameof(Scenes))]
	public void AdsShowABannerAndAfterALostRoundTheWaitCanvasAndOneInterstitial(string scene)
	{
		// Runs once with ads (DaNoAds 0) and once without them.
		foreach (int noAds in new[] { 0, 1 })
		{
			dynamic play = Choi.Load(scene, ("BaiChon", 1), ("DaNoAds", noAds));
			Assert.Equal(1, Host.Log.Count(e => e == "ad banner"));
			Stage.Tap(6);
			Stage.Tap(5);
			Assert.True(play.KetThuc);
			bool waitSeen = false;
			// Over 150 frames (2.5 s), t is the time since BDDemBlink. CanvasWait may be on only
			// between about 0.8 s and 1.5 s, and the one interstitial comes after 1.3 s. Frames
			// within 0.01 s of 1.3 s are not checked, since such a frame may fall on either side.
			for (int frame = 1; frame <= 150; frame++)
			{
				Stage.Wait(1f / 60f);
				float t = Time.time - (float)play.BDDemBlink;
				waitSeen |= Stage.On("CanvasWait");
				if (Stage.On("CanvasWait"))
					Assert.InRange(t, 0.79f, 1.51f);
				int ads = Host.Log.Count(e => e == "ad interstitial");
				if (t < 1.29f || t > 1.32f)
					Assert.Equal(noAds == 0 && t > 1.3f ? 1 : 0, ads);
			}
			Assert.Equal(noAds == 0, waitSeen);
		}
	}

	[Theory, MemberData(nameof(Scenes))]
	public void EscapePausesUntilEscapeOrResumeAndQuitEnds(string scene)
	{
		dynamic play = Choi.Load(scene, ("BaiChon", 1));
		// After one tap on a chord, the round would end about 0.25 s later. That makes it a moment
		// where time passing during the pause would show.
		int[] hai = Choi.PlayToChord();
		Stage.Tap(hai[0]);
		int truoc = Host.Log.Count;
		Stage.Esc();
		Assert.True(Stage.On("CanvasQuit"));
		Assert.Equal(new[] { "audio click" }, Choi.Since(truoc));
		float t = Time.time;
		// A second of frames while paused must not move Time.time, so the frames scale by a
		// timeScale of 0, and the half-tapped chord has not ended the round.
		Stage.Wait(1f);
		Assert.Equal(t, Time.time);
		Assert.False(play.KetThuc);
		Stage.Esc();
		Assert.False(Stage.On("CanvasQuit"));
		Stage.Tap(hai[1]);
		Stage.Wait(0.3f);
		Assert.False(play.KetThuc);
		Assert.True(Time.time > t);

		// Resume must also close CanvasQuit and set timeScale back to 1; Quit ends the run through
		// Application.Quit.
		Stage.Esc();
		Stage.Click("Resume");
		Assert.False(Stage.On("CanvasQuit"));
		Assert.Equal(1f, Time.timeScale);
		Stage.Esc();
		Stage.Click("Quit");
		Assert.Equal("Quit", Stage.Ended);
		Assert.Equal("quit", Host.Log.Last());
	}

	[Theory, MemberData(nameof(Scenes))]
	public void HomeFreesTheSamplesForTheMenuAndReplayStartsTheSceneAnew(string scene)
	{
		Choi.Load(scene, ("BaiChon", 1));
		// Taps 6 and then 5 lose the round at once; the 2 s wait covers the blink and the
		// game-over canvas before RePlay.
		Stage.Tap(6);
		Stage.Tap(5);
		Stage.Wait(2f);
		MonoBehaviour old = Stage.Script;
		Stage.Click("RePlay");
		dynamic play = Stage.Script;
		Assert.NotSame(old, play);
		Assert.Equal("load scene " + scene, Host.Log.Last(e => e.StartsWith("load scene")));
		Assert.False(play.BatDau || play.KetThuc);
		Assert.True(Stage.On("CanvasPlay") && Stage.On("CanvasGuide") && !Stage.On("CanvasGO"));
		Assert.Same(play.BlackS, Stage.Tile(6));

		int truoc = Host.Log.Count;
		// Home unloads the 61 g samples, releases the pool and asks for Menu last; Stage ends the
		// run there because Menu is not one of its scenes.
		Stage.Click("Home");
		List<string> home = Choi.Since(truoc);
		Assert.Equal(61, home.Count(e => e.StartsWith("unload g")));
		Assert.Contains("release pool", home);
		Assert.Equal("load scene Menu", home.Last());
		Assert.Equal("Menu", Stage.Ended);
	}

	[Theory, MemberData(nameof(Scenes))]
	public void ShareHandsAChooserATextIntentAndRateAndMoreGamesOpenTheirAddresses(string scene)
	{
		Choi.Load(scene, ("BaiChon", 1));
		int truoc = Host.Log.Count;
		Stage.Click("Share");
		// The expected lines are the Android calls the stub logs, in order, with the script's own
		// subject and body.
		string subject = Choi.Written<string>(scene, "subject"), body = Choi.Written<string>(scene, "body");
		Assert.Equal(new[]
		{
			"audio click",
			"java android.content.Intent().setAction(android.content.Intent.ACTION_SEND)",
			"java android.content.Intent().setType(text/plain)",
			"java android.content.Intent().putExtra(android.content.Intent.EXTRA_SUBJECT, " + subject + ")",
			"java android.content.Intent().putExtra(android.content.Intent.EXTRA_TEXT, " + body + ")",
			"java android.content.Intent.createChooser(android.content.Intent(), Share Via)",
			"java com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent.createChooser(android.content.Intent(), Share Via))",
		}, Choi.Since(truoc));

		Stage.Click("Rate");
		Assert.StartsWith("url market://details?id=", Host.Log.Last());
		Stage.Click("MoreGame");
		Assert.StartsWith("url https://play.google.com/store/apps/developer?id=", Host.Log.Last());
	}

	[Theory, MemberData(nameof(Scenes))]
	public void TopReportsTheSixBestsShowsTheLeaderboardsAndSignsIn(string scene)
	{
		// Bests 10 to 15 under the six keys must each be reported once, to six different boards,
		// and sign-in must leave DaLogin and PlayGame at 1.
		Choi.Load(scene, ("BaiChon", 1), ("HighScorePlay0", 10), ("HighScorePlay1", 11), ("HighScorePlay2", 12),
			("HighScorePlay3", 13), ("HighScorePlay4", 14), ("HighScorePlay5", 15));
		int truoc = Host.Log.Count;
		Stage.Click("Top");
		List<string> top = Choi.Since(truoc);
		Assert.Equal(Enumerable.Range(10, 6), top.Where(e => e.StartsWith("score ")).Select(e => int.Parse(e.Split(' ')[1])));
		Assert.Equal(6, top.Where(e => e.StartsWith("score ")).Select(e => e.Split(' ')[2]).Distinct().Count());
		Assert.Contains("leaderboards shown", top);
		Assert.Equal(1, PlayerPrefs.GetInt("DaLogin"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayGame"));
	}

	[Theory, MemberData(nameof(Scenes))]
	public void Achievement1IsReportedOncePastTenPlaysAfterSignIn(string scene)
	{
		// With SoLanPlayNew at 10 and no sign-in, nothing is reported. Signed in, the load, which
		// adds one play, reports ACHIEVEMENT_ID_1 at 100, and RePlay does not report it again.
		Choi.Load(scene, ("BaiChon", 1), ("SoLanPlayNew", 10));
		Assert.DoesNotContain(Host.Log, e => e.StartsWith("achievement "));

		Choi.Load(scene, ("BaiChon", 1), ("SoLanPlayNew", 10), ("DaLogin", 1));
		Assert.Equal(new[] { "achievement ACHIEVEMENT_ID_1 100" }, Host.Log.Where(e => e.StartsWith("achievement ")));
		Stage.Click("RePlay");
		Assert.Single(Host.Log, e => e.StartsWith("achievement "));
	}
}
