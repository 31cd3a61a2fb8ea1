/*
 * Checks Play2, whose board does not fall. Tapping a row's black tile turns it blue, sounds its
 * note a couple of frames later and shifts the rows down. A white tile, or one tile of a two-tile
 * row, ends the round.
 */
using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

public class Play2Tests
{
	[Fact]
	public void ARoundStartsOnTheBlackTileStepsDownAfterItsNoteAndEndsOnAWhiteTile()
	{
		Play2Script play = Choi.Load<Play2Script>(("BaiChon", 1));
		Sprite[] hangTren = Enumerable.Range(9, 4).Select(Stage.Tile).ToArray();

		Stage.Tap(6);
		Assert.True(play.BatDau);
		Assert.Same(play.BlueS, Stage.Tile(6));
		// The note comes between 0.03 s and 0.06 s after the tap, so about two frames later.
		Stage.Wait(0.03f);
		Assert.Empty(Choi.Sounds());
		Stage.Wait(0.03f);
		Assert.Equal(new[] { "g26.wav" }, Choi.Sounds());
		Assert.Equal(hangTren, Enumerable.Range(5, 4).Select(Stage.Tile));

		int trang = Enumerable.Range(5, 4).First(i => Stage.Tile(i) == play.WhiteS);
		int truoc = Host.Log.Count;
		Stage.Tap(trang);
		Assert.True(play.KetThuc);
		Assert.Equal(new[] { "g11.wav", "g21.wav", "g31.wav" }, Choi.Sounds(truoc));
		Assert.Equal("audio fail", Host.Log.Last());
		// Integer percent of the steps done: one step of a 50-step song gives 100 * 1 / 50 = 2%.
		Assert.Equal(100 * 1 / play.DoDaiBai + "%", Stage.Text("ScoreGO"));
	}

	[Fact]
	public void ATwoTileRowTappedOnceEndsTheRoundWithTheOtherTileBlinking()
	{
		Play2Script play = Choi.Load<Play2Script>(("BaiChon", 1), ("Piano", 1));
		int[] hai = Choi.PlayToChord();
		Stage.Tap(hai[0]);
		int truoc = Host.Log.Count;
		Stage.Wait(0.15f);
		Assert.False(play.KetThuc);
		Stage.Wait(0.1f);
		Assert.True(play.KetThuc);
		Assert.Equal(new[] { "s11.wav", "s21.wav", "s31.wav" }, Choi.Sounds(truoc));
		Assert.Contains("audio fail", Choi.Since(truoc));
		Assert.Equal(100 * play.BienChay / play.DoDaiBai + "%", Stage.Text("ScoreGO"));
		// Seven samples taken 0.05 s apart must show black and red on the untapped tile and
		// nothing else.
		Sprite[] blink = new Sprite[7];
		for (int i = 0; i < blink.Length; i++)
		{
			blink[i] = Stage.Tile(hai[1]);
			Stage.Wait(0.05f);
		}
		Assert.Equal(new[] { play.BlackS, play.RedS }.OrderBy(s => s.name), blink.Distinct().OrderBy(s => s.name));
		Assert.Same(play.BlueS, Stage.Tile(hai[0]));
	}
}
