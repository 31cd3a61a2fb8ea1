/*
 * Plays Play1 and Play3 from their first frame and checks how DiChuyenScript and the scene work
 * together: a tapped row moves the song on, an untapped black tile reaching Button100 ends the
 * round, a chord needs both taps, and a Play3 rest leaves a row white. The scripts' fields are
 * read through dynamic, so a renamed field fails only when the test runs.
 */
using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

/// <summary>Play1 and Play3: the tiles fall (DiChuyenScript) and are tapped from the lowest.</summary>
public class FallingTilesTests
{
	[Theory, InlineData("Play1"), InlineData("Play3")]
	public void ARoundTappedFromTheLowestBlackTilesGoesOnSoundingEachStep(string scene)
	{
		dynamic play = Choi.Load(scene, ("BaiChon", 1));
		int taps = 0;
		for (int hang = 0; hang < 24; hang++)
		{
			// Each TapLowest must move the step on; 24 steps is more than the five rows on the
			// board, so rows are moved back to the top as they pass.
			int buoc = play.BienChay;
			taps += Choi.TapLowest();
			Assert.NotEqual(buoc, (int)play.BienChay);
		}
		Assert.False(play.KetThuc);
		Assert.True(play.BienChay >= 24);
		Assert.Equal(taps, (int)play.CrScore);
		Assert.Equal(Choi.Notes(scene, 1, play.BienChay), Choi.Sounds());
	}

	[Theory, InlineData("Play1"), InlineData("Play3")]
	public void ABlackTileThatFallsToButton100EndsTheRound(string scene)
	{
		dynamic play = Choi.Load(scene, ("BaiChon", 1));
		// Only the starting tile is tapped, so Button11's row reaches Button100 within 1.1 s, and
		// the board is lifted until Button9's row is back at 240.
		Stage.Tap(6);
		int truoc = Host.Log.Count;
		Stage.Wait(1.1f);
		Assert.True(play.KetThuc);
		Assert.Equal("Button11", play.ButtonBiBlink);
		Assert.Equal(240f, Choi.Y(9), 3);
		Assert.Contains(Stage.Tile(11), new[] { (Sprite)play.BlackS, play.RedS });
		Assert.Equal(new[] { "g11.wav", "g21.wav", "g31.wav" }, Choi.Sounds(truoc));
		Stage.Wait(1.3f);
		Assert.False(Stage.On("CanvasGO"));
		Stage.Wait(0.2f);
		Assert.True(Stage.On("CanvasGO"));
		Assert.False(Stage.On("CanvasPlay"));
	}

	[Theory, InlineData("Play1"), InlineData("Play3")]
	public void AChordInHardModeComesAsTwoBlackTilesThatBothNeedATap(string scene)
	{
		dynamic play = Choi.Load(scene, ("BaiChon", 1));
		int[] hai = Choi.PlayToChord();
		Assert.Equal(2, play.MotHai[play.BienChay]);
		// Encodes the two lanes, counted from 0, as 10 × first + second. For buttons 9 and 11: 0 *
		// 10 + 2 = 2 (lanes 1 and 3); 3 is lanes 1 and 4, and 13 is lanes 2 and 4.
		Assert.Contains((hai[0] - 1) % 4 * 10 + (hai[1] - 1) % 4, new[] { 2, 3, 13 });

		Stage.Tap(hai[0]);
		Stage.Wait(0.15f);
		Assert.False(play.KetThuc);
		Stage.Wait(0.1f);
		Assert.True(play.KetThuc);
		Assert.Equal("Button" + hai[1], play.ButtonBiBlink);
	}

	static int TopRow() => Enumerable.Range(0, 5).Select(r => 4 * r + 1).OrderBy(Choi.Y).Last();

	[Fact]
	public void Play3LaysNoBlackTileOnARestAndGoesOnPastIt()
	{
		Play3Script play = Choi.Load<Play3Script>(("BaiChon", 1));
		// Step 4 of song 1 is a rest in Play3; waiting one frame at a time stops just after that
		// row has moved to the top.
		Assert.Equal("", play.BaiDuocChon[4]);
		Choi.TapLowest();
		while (play.BienChayMau < 4)
			Stage.Wait(1f / 60f);
		Assert.All(Enumerable.Range(TopRow(), 4), n => Assert.Same(play.WhiteS, Stage.Tile(n)));
		while (play.BienChayMau < 5)
			Stage.Wait(1f / 60f);
		Assert.Same(play.BlackS, Stage.Tile(TopRow() + play.RanDArray[play.PosRD] - 1));

		while (play.BienChay < 6)
			Choi.TapLowest();
		Assert.False(play.KetThuc);
		Assert.Equal(Choi.Notes("Play3", 1, 6), Choi.Sounds());
	}
}
