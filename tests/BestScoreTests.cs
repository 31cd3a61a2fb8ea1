/*
 * Checks how the three scenes keep a best score. Each test loads a scene with chosen PlayerPrefs,
 * plays it through Choi's taps and waits, then reads the EasyGO and ScoreGO texts, the stored
 * HighScorePlay key and the host's log.
 */
using Stubs;
using UnityEngine;
using Xunit;

public class BestScoreTests
{
	[Theory, InlineData("Play1", "HighScorePlay1"), InlineData("Play3", "HighScorePlay5")]
	public void AFallingTileSceneShowsTheStoredBestAtTheStart(string scene, string key)
	{
		Choi.Load(scene, ("BaiChon", 1), (key, 120));
		Assert.Equal("BEST SCORE: 120", Stage.Text("EasyGO"));
	}

	[Fact]
	public void APlay2SongFinishedFromAFreshStartIsTheBestAndASlowerOneKeepsIt()
	{
		// With no HighScorePlay2 stored the text shows dashes, and tapping the lowest row with no
		// pause plays the whole song.
		Play2Script play = Choi.Load<Play2Script>(("BaiChon", 8));
		Assert.Equal("BEST SCORE: ---", Stage.Text("EasyGO"));
		while (!play.KetThuc)
			Choi.TapLowest();
		int best = PlayerPrefs.GetInt("HighScorePlay2");
		Assert.Equal(best.ToString(), Stage.Text("ScoreGO"));
		Assert.Equal("NEW BEST SCORE", Stage.Text("EasyGO"));
		Assert.Contains("audio best", Host.Log);

		Stage.Click("RePlay");
		play = (Play2Script)Stage.Script;
		Assert.Equal("BEST SCORE: " + best, Stage.Text("EasyGO"));
		int truoc = Host.Log.Count;
		while (!play.KetThuc)
		{
			Choi.TapLowest();
			// The extra 0.1 s per step makes this run slower, and its CrScore is larger; the
			// stored best stays, so a lower Play2 score counts as better.
			Stage.Wait(0.1f);
		}
		Assert.True(play.CrScore > best);
		Assert.Equal(best, PlayerPrefs.GetInt("HighScorePlay2"));
		Assert.Equal("BEST SCORE: " + best, Stage.Text("EasyGO"));
		Assert.Contains("audio finish", Choi.Since(truoc));
	}

	[Theory, InlineData(1, true), InlineData(2, false)]
	public void APlay1RoundLostAboveTheStoredBestReplacesItAndATieDoesNot(int stored, bool newBest)
	{
		Play1Script play = Choi.Load<Play1Script>(("BaiChon", 1), ("HighScorePlay1", stored));
		// These taps score two before the round is lost. With 1 stored, 2 is a new best; with 2
		// stored, the tie keeps the old text and sounds fail.
		Stage.Tap(6);
		Stage.Tap(11);
		Stage.Tap(5);
		Stage.Wait(0.05f);
		Assert.Equal(2, play.CrScore);
		Assert.Equal(2, PlayerPrefs.GetInt("HighScorePlay1"));
		Assert.Equal(newBest ? "NEW BEST SCORE" : "BEST SCORE: 2", Stage.Text("EasyGO"));
		Assert.Contains(newBest ? "audio best" : "audio fail", Host.Log);
	}

	[Theory, InlineData("Play1"), InlineData("Play2"), InlineData("Play3")]
	public void Achievements10And11AreNotReportedOnAFreshStartAfterSignIn(string scene)
	{
		Choi.Load(scene, ("BaiChon", 1), ("DaLogin", 1));
		Assert.DoesNotContain(Host.Log, e => e.StartsWith("achievement ACHIEVEMENT_ID_10") || e.StartsWith("achievement ACHIEVEMENT_ID_11"));
	}
}
