// The stage banners, the hero's control, and stages 01, 02 and 04.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StagesTests
{
	/// <summary>
	/// Every stage shows its banner for 5 s, except stage03, which shows it for 3 s.
	/// </summary>
	[Theory]
	[InlineData("stage01", "Stage 01　- 向こう岸へ渡れ！ -", 5)]
	[InlineData("stage02", "Stage 02　- 暗闇の迷路を抜けろ！ -", 5)]
	[InlineData("stage03", "Stage 03　- 吊り橋を投剣で切り抜けろ！ -", 3)]
	[InlineData("stage04", "Stage 04　- 仕掛けをくぐり抜けろ！ -", 5)]
	[InlineData("stage05", "Stage 05　- 財宝を回収して脱出しろ！ -", 5)]
	public void BannerShowsTheStageTitleUntilItsTimeIsOver(string level, string title, int seconds)
	{
		var game = new Game(level);
		// Checking 0.1 s before and 0.1 s after the banner's time brackets the moment it goes.
		Assert.Contains(title, Game.LastGui(game.Do("wait " + (seconds - 0.1))));
		Assert.DoesNotContain(title, Game.LastGui(game.Do("wait 0.2")));
	}

	[Fact]
	public void HeroWalksRunsJumpsAndAttacksAsTheCameraFollows()
	{
		var game = new Game("stage01");
		// The first frames run Start before any input arrives.
		game.Do("wait 0.1");
		// The axis command runs one frame and the wait about fifty more, during which walkSE
		// sounds twice.
		var walk = game.Do("axis Vertical 1", "wait 1");
		Assert.Contains("animation walk", walk);
		Assert.Equal(2, Game.Count(walk, "sound walkSE"));
		var hero = Game.Position(game.Do("show hero"));
		var camera = Game.Position(game.Do("show camera"));
		// After about 1 s of walking, the hero has covered 9 to 11 units in +z.
		Assert.InRange(hero[2], 9, 11);
		// The camera follows from behind and above.
		Assert.True(camera[2] < hero[2] && camera[1] > hero[1]);

		var run = game.Do("hold Fire3", "wait 0.7");
		Assert.Contains("animation run", run);
		Assert.Equal(2, Game.Count(run, "sound runSE"));
		// About 0.7 s of running adds more than 10 units in z.
		Assert.True(Game.Position(game.Do("show hero"))[2] - hero[2] > 10);

		// A jump taken while running plays highjumpSE.
		Game.InOrder(game.Do("press Jump"), "sound highjumpSE", "animation jump");
		var high = Game.Position(game.Do("wait 0.3", "show hero"))[1];
		Assert.Contains("sound tyakutiSE", game.Do("release Fire3", "axis Vertical 0", "wait 1"));
		// CharacterController.Move stops y at 0, so after landing the height is exactly 0.
		Assert.Equal(0, Game.Position(game.Do("show hero"))[1]);
		// Searches the whole run for the last animation line and expects an idle animation.
		Assert.Contains("animation idle", game.Lines.Split('\n').Last(l => l.StartsWith("animation")));

		Game.InOrder(game.Do("press Jump"), "sound jumpSE", "animation jump");
		var low = Game.Position(game.Do("wait 0.3", "show hero"))[1];
		// A jump without Fire3 is lower than the running jump. Both heights are sampled 0.3 s
		// after the press.
		Assert.True(low > 0 && high > low);
		Assert.Contains("sound tyakutiSE", game.Do("wait 1"));

		// Pressing right turns the hero to a yaw of 90 degrees.
		Assert.Contains("rotation (0.00, 90.00, 0.00)", game.Do("axis Horizontal 1", "show hero"));
		Assert.Contains("animation attack", game.Do("axis Horizontal 0", "press X"));
	}

	[Fact]
	public void Stage01RiverGoalAndTablet()
	{
		var game = new Game("stage01");
		var bridge = Game.Position(game.Do("show bridge"))[2];
		Assert.True(Game.Position(game.Do("wait 1", "show bridge"))[2] < bridge);
		var hero = game.Do("show hero");
		var river = game.Do("enter river hero");
		Assert.Contains("sound waterSE", river);
		Assert.StartsWith("gui [リトライ] | [あきらめる]", Game.LastGui(river));
		// The hero stood still, so the splash copies the position shown just before the river
		// contact.
		Assert.Equal(Game.Position(hero), Game.Position(game.Do("show splash(Clone)")));
		Assert.Contains("error no object hero", game.Do("show hero"));
		Assert.Contains("level stage01", game.Do("click リトライ"));

		// Reaching the tablet offers a read button, and reading it shows the code.
		Game.InOrder(game.Do("enter sekihi hero"), "gui 石碑が立っている… | [石碑を読む] | Stage 01　- 向こう岸へ渡れ！ -");
		Game.InOrder(game.Do("click 石碑を読む", "wait 0.1"), "sound pushSE", "gui あ　―　１ | Stage 01　- 向こう岸へ渡れ！ -");
		Game.InOrder(game.Do("enter goal hero"), "gui [次のステージへ進む] | あ　―　１ | Stage 01　- 向こう岸へ渡れ！ -");
		Game.InOrder(game.Do("click 次のステージへ進む"), "sound pushSE", "level stage01b");
		// Giving up after drowning loads the title.
		Assert.Contains("level title", Game.Play("stage01", "enter river hero", "click あきらめる"));
	}

	[Theory]
	[InlineData("stage01")]
	[InlineData("stage02")]
	[InlineData("stage04")]
	public void LeavingTheGoalHidesItsButton(string level)
	{
		var game = new Game(level);
		// The wait of 5.1 s gets past the banner before the hero reaches the goal.
		Assert.Contains("[次のステージへ進む]", game.Do("wait 5.1", "enter goal hero"));
		// Leaving the goal draws nothing more, so the last gui line is just "gui".
		Assert.Equal("gui", Game.LastGui(game.Do("exit goal hero")));
		// A click that no button takes prints its error at the end of the frame, and Engine clears
		// it then.
		Assert.Contains("error no button", game.Do("click 次のステージへ進む"));
	}

	[Theory]
	[InlineData("stage01", "あ　―　１")]
	[InlineData("stage02", "き　―　４")]
	[InlineData("stage03", "つ　―　３")]
	[InlineData("stage04", "ざ　―　６")]
	[InlineData("stage05", "か　―　２")]
	public void LeavingATabletHidesItsCode(string level, string code)
	{
		var game = new Game(level);
		game.Do("wait 5.1", "enter sekihi hero", "click 石碑を読む");
		// One show of the code needs a short wait after the click.
		Assert.Contains(code, Game.LastGui(game.Do("wait 0.1")));
		var left = Game.LastGui(game.Do("exit sekihi hero"));
		Assert.DoesNotContain(code, left);
		Assert.DoesNotContain("石碑", left);
	}

	[Fact]
	public void Stage02SpikesPitLightsGoalAndTablet()
	{
		var game = new Game("stage02");
		// The shows fall at about 1.1 s, 3.12 s, 5.14 s and 6.16 s, and the last show comes at
		// 6.18 s. Lights 2, 0 and 1 are dark at the first three, and lights 2 and 0 are lit at the
		// end.
		var lights = game.Do("wait 1.1", "show light2", "wait 2", "show light0", "wait 2", "show light1", "wait 1", "show light2", "show light0");
		// Takes the first word after " renderer " in each light line: shows or hidden.
		Assert.Equal(new[] { "hidden", "hidden", "hidden", "shows", "shows" },
			lights.Split('\n').Where(l => l.StartsWith("light")).Select(l => l.Split(" renderer ")[1].Split(' ')[0]));

		// A spike ball kills the hero with damageSE and a blood copy.
		Game.InOrder(game.Do("enter spikeball03 hero"), "sound damageSE", "gui [リトライ] | [あきらめる]");
		Assert.Contains("blood(Clone): position", game.Do("show blood(Clone)"));
		Assert.Contains("error no object hero", game.Do("show hero"));
		Assert.Contains("level stage02", game.Do("click リトライ"));

		Game.InOrder(game.Do("wait 5.1", "enter pit hero"), "sound fallSE", "gui [リトライ] | [あきらめる]");
		Assert.Contains("error no object hero", game.Do("show hero"));
		Assert.Contains("level title", game.Do("click あきらめる"));

		Assert.Contains("level stage02b", Game.Play("stage02", "enter goal hero", "click 次のステージへ進む"));
		Assert.Contains("き　―　４", Game.Play("stage02", "enter sekihi hero", "click 石碑を読む", "wait 0.1"));
	}

	[Theory]
	[InlineData("spikeball01", 2, 180, 220)]
	[InlineData("spikeball02", 0, -40, 65)]
	[InlineData("spikeball03", 0, 75, 103)]
	[InlineData("spikeball04", 2, 120, 190)]
	[InlineData("spikeball05", 2, 55, 110)]
	public void SpikeBallTurnsBackAtItsTurningPoints(string ball, int axis, float low, float high)
	{
		var game = new Game("stage02");
		// Each show runs one frame, so the 2500 samples cover about 50 s of one coordinate along
		// the ball's path.
		var path = Enumerable.Range(0, 2500).Select(_ => Game.Position(game.Do("show " + ball))[axis]).ToList();
		// The extremes of the path match the turning points within one unit.
		Assert.InRange(path.Max(), high - 1, high + 1);
		Assert.InRange(path.Min(), low - 1, low + 1);
		// It rolls on by its rtt, 0.12 degree a frame.
		var before = Engine.Find(ball).transform.rotation;
		game.Do("wait 0.02");
		// For a unit quaternion the conjugate is the inverse. This product is therefore the turn
		// made during the one frame of the wait.
		var turn = new Quaternion(-before.x, -before.y, -before.z, before.w) * Engine.Find(ball).transform.rotation;
		// The angle of a unit quaternion is 2·atan2(|v|, |w|). Using |w| gives the shorter of the
		// two ways round.
		var degrees = 2 * Math.Atan2(Math.Sqrt(turn.x * turn.x + turn.y * turn.y + turn.z * turn.z), Math.Abs(turn.w)) * 180 / Math.PI;
		Assert.InRange(degrees, 0.11, 0.13);
	}

	[Fact]
	public void Stage04BladesPitGoalAndTablet()
	{
		var game = new Game("stage04");
		// Sixty shows cover sixty frames. The upright blade moves between y 111 and 130, and the
		// crossing blade between x 14 and 35.
		var upright = Enumerable.Range(0, 60).Select(_ => Game.Position(game.Do("show maruba_tate"))[1]).ToList();
		var across = Enumerable.Range(0, 60).Select(_ => Game.Position(game.Do("show maruba_yoko"))[0]).ToList();
		Assert.InRange(upright.Min(), 111, 112);
		Assert.InRange(upright.Max(), 129, 130);
		Assert.InRange(across.Min(), 14, 15);
		Assert.InRange(across.Max(), 34, 35);

		// Touching a blade kills the hero with marubadmgSE and leaves blood.
		var blade = game.Do("enter maruba_tate hero");
		Assert.Contains("sound marubadmgSE", blade);
		Assert.StartsWith("gui [リトライ] | [あきらめる]", Game.LastGui(blade));
		Assert.Contains("blood(Clone): position", game.Do("show blood(Clone)"));
		Assert.Contains("level stage04", game.Do("click リトライ"));

		Game.InOrder(game.Do("wait 5.1", "enter pit hero"), "sound fallSE", "gui [リトライ] | [あきらめる]");
		Assert.Contains("error no object hero", game.Do("show hero"));
		Game.InOrder(game.Do("click あきらめる"), "sound pushSE", "level title");

		Assert.Contains("level stage04b", Game.Play("stage04", "enter goal hero", "click 次のステージへ進む"));
		Assert.Contains("ざ　―　６", Game.Play("stage04", "enter sekihi hero", "click 石碑を読む", "wait 0.1"));
		// The plain blade and the crossing blade hurt the hero too.
		Assert.Contains("sound marubadmgSE", Game.Play("stage04", "enter maruba hero"));
		Assert.Contains("sound marubadmgSE", Game.Play("stage04", "enter maruba_yoko hero"));
	}
}
