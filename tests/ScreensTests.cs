// The title, the opening, the stage clear screens, the endings and the gem spawner.
using UnityEngine;
using Xunit;

/// <summary>
/// Every Game restarts the one static Engine through Program.Start. The tests in this class
/// therefore share that state, which is why Game.cs turns off parallel test runs.
/// </summary>
public class ScreensTests
{
	[Fact]
	public void TitleStartsTheOpeningOnFire1()
	{
		var game = new Game("title");
		PushSEPlaysOnIntoTheNextLevel(game, "title");
		Game.InOrder(game.Lines, "level title",
			"gui <title> | >>画面クリックでゲーム開始<< | Copyright© 2013, Studio Example", "sound pushSE", "level op01");
	}

	// Fire1 on a screen whose pushSE lasts 0.5 s: the screen stops, and stays until its sound is over.
	private static void PushSEPlaysOnIntoTheNextLevel(Game game, string screen)
	{
		// GetComponent<MonoBehaviour> takes the first behaviour on the object, so the screen's
		// script must come first. If pushSE is not a public instance field, GetField gives null
		// and the next call throws.
		var script = Engine.Find(screen).GetComponent<MonoBehaviour>();
		((AudioClip)script.GetType().GetField("pushSE").GetValue(script)).length = 0.5f;
		// The wait lets Start run before input arrives. press holds Fire1 for exactly one frame
		// and then releases it, without a second frame.
		game.Do("wait 0.1", "press Fire1");
		// show prints before it runs its frame, so an empty error list means the screen object
		// still exists right after the press.
		Assert.DoesNotContain("error", game.Do("show " + screen));
		Assert.DoesNotContain("画面クリック", Game.LastGui(game.Lines));
		// After 0.5 s the 0.5 s clip is over and the object is gone. A show that finds nothing
		// prints its error and runs no frame.
		Assert.Contains("error no object " + screen, game.Do("wait 0.5", "show " + screen));
	}

	[Fact]
	public void OpeningPlaysItsThreeScenesThenStage01()
	{
		var op01 = new Game("op01");
		var hero = op01.Do("wait 1", "show hero");
		Assert.Contains("playing walk speed 0.5", hero);
		Assert.True(Game.Position(hero)[0] < 0);
		// Each wait runs round(seconds / deltaTime) frames and each show runs one more. Here the
		// clock reaches about 15.92 s, and the next wait reaches 16.12 s, which brackets the
		// change to op02.
		Assert.DoesNotContain("level", op01.Do("wait 14.9"));
		op01.Do("wait 0.2");
		// Counts walkSE over the whole run, about 16 s of walking, with a tolerance of one step
		// either side.
		Assert.InRange(Game.Count(op01.Lines, "sound walkSE"), 30, 32);
		Game.InOrder(op01.Lines, "animation walk", "gui とある人の依頼を受けて、俺はこの遺跡へ来た。", "gui",
			"gui これまでに誰ひとり無事帰った者はいないというこの遺跡。", "gui", "level op02");

		var op02 = new Game("op02");
		var camera = Game.Position(op02.Do("show camera"));
		Assert.DoesNotContain("level", op02.Do("wait 16.4"));
		// The camera pans toward −x during the scene.
		Assert.True(Game.Position(op02.Do("show camera"))[0] < camera[0]);
		// Joining the earlier lines with the new ones lets InOrder check the whole run in one
		// order.
		Game.InOrder(op02.Lines + op02.Do("wait 0.2"), "gui 最深部にある宝石を取ると、", "gui 何やら仕掛けが発動するという噂だったのだが…",
			"gui なるほどこの遺跡、来た時とはまるで違う構造になっている。", "level op03");

		var op03 = new Game("op03");
		// show adds a frame, so the clock here is about 10.58 s. The next wait of 8 s leaves op03
		// still running, and 0.2 s more reaches stage01.
		Assert.Contains("playing modori speed 0.5", op03.Do("wait 10.56", "show hero"));
		Assert.DoesNotContain("level", op03.Do("wait 8"));
		Game.InOrder(op03.Lines + op03.Do("wait 0.2"), "gui 宝石で獲物をおびき寄せ、", "gui 持ち出そうとした者を遺跡に閉じ込めるという仕掛けか。",
			"animation modori", "sound fukuSE", "animation idle02", "gui おもしろい、試されてやるよ。", "level stage01");
	}

	[Theory]
	[InlineData("stage01b", "Stage 01 Clear !！", "stage02")]
	[InlineData("stage02b", "Stage 02 Clear !！", "stage03")]
	[InlineData("stage03b", "Stage 03 Clear !！", "stage04")]
	[InlineData("stage04b", "Stage 04 Clear !！", "stage05")]
	public void StageClearScreenGoesOnToTheNextStageOnFire1(string level, string title, string next)
	{
		var game = new Game(level);
		// Every clear screen carries its script on an object found as "screen", by tag or by name.
		PushSEPlaysOnIntoTheNextLevel(game, "screen");
		Game.InOrder(game.Lines,
			"gui " + title + " | >>画面クリックで次のステージへ移動<<", "sound pushSE", "level " + next);
	}

	[Fact]
	public void EndingsRunFromTheTreasureBackToTheTitle()
	{
		var game = new Game("ed00");
		PushSEPlaysOnIntoTheNextLevel(game, "screen");
		// With the 0.52 s that the check above runs past the click (its last show finds nothing and runs no frame): 0.62 s.
		game.Do("wait 0.1");
		// At 0.62 s after the start, the camera stands at x 0.5.
		Assert.Equal(0.5f, Game.Position(game.Do("show camera"))[0]);
		Assert.True(Game.Position(game.Do("show twel"))[2] < 0);
		// The four waits add up to 27.7 s. That is enough for ed00 through ed04 to hand over to
		// the title.
		game.Do("wait 2.4", "wait 6.6", "wait 11.6", "wait 7.1");
		Game.InOrder(game.Lines, "gui 財宝 COMPLETE！！ | 隠された最後の暗号　：　い　―　５　―　８ | >>画面クリックでゲームを終了する<<",
			"sound pushSE", "level ed01", "sound jumpSE", "sound closeSE", "level ed02", "gui 間に合った…", "animation idle03",
			"level ed03", "gui 外の、光…。", "gui 仕事は終わった、帰ろう。", "level ed04", "gui Game Cleared !！ | To Be Continued...", "level title");

		var escaped = new Game("ed04b");
		// ed04b is still showing at about 6.9 s and hands over to the title by 7.1 s.
		Assert.DoesNotContain("level", escaped.Do("wait 6.9"));
		Game.InOrder(escaped.Lines + escaped.Do("wait 0.2"), "gui 脱出に成功した… | GAME END", "level title");
	}

	[Fact]
	public void GemSpawnerCopiesTheGemOfTheKeyHeldNearIt()
	{
		var game = new Game("gems");
		// hold runs one frame, the wait runs about five more and release runs one, so key 1 is
		// down for several frames. The clone must appear within 5 units of the origin; the test
		// compares the squared distance with 25.
		var gem = Game.Position(game.Do("hold 1", "wait 0.1", "release 1", "show gem1(Clone)"));
		Assert.True(gem[0] * gem[0] + gem[1] * gem[1] + gem[2] * gem[2] <= 25);
		// Key 2 was never pressed, so no second gem exists. The failed show runs no frame.
		Assert.Contains("error no object gem2(Clone)", game.Do("show gem2(Clone)"));
		Assert.Contains("gem2(Clone): position", game.Do("press 2", "show gem2(Clone)"));
	}

	[Fact]
	public void UnknownCommandOrObjectPrintsAnErrorAndPlayGoesOn()
	{
		// The bad command and the missing object each print an error and run no frame, and play
		// still goes on to op01.
		Game.InOrder(Game.Play("title", "jump", "show nobody", "wait 0.1", "press Fire1"),
			"error unknown command jump", "error no object nobody", "sound pushSE", "level op01");
	}
}
