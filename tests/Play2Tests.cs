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
	}
}
