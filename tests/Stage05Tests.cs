// Stage 05, the treasure, the timer and the lever.
using System.Globalization;
using System.Linq;
using Xunit;

public class Stage05Tests
{
	/// <summary>
	/// There are twelve pieces of treasure, in the five kinds that the gui tallies: boxes, gems,
	/// ores, ingots and coins.
	/// </summary>
	private static readonly string[] Treasure =
		{ "box1", "box2", "box3", "dm1", "dm2", "tama1", "tama2", "junkin1", "junkin2", "coin1", "coin2", "coin3" };

	/// <summary>
	/// Each name becomes a trigger contact with the hero, and each contact runs one frame.
	/// </summary>
	private static string[] Pick(params string[] treasure) => treasure.Select(t => "enter " + t + " hero").ToArray();

	[Fact]
	public void TreasureLeverTimerWaterAndEscape()
	{
		var game = new Game("stage05");
		// The timer reads 119 at 0.1 s and 118 at 1.1 s. The last test finds it at 0 after about
		// 120.1 s.
		Assert.Contains("残り時間 ： 119", game.Do("wait 0.1"));
		Assert.Contains("残り時間 ： 118", game.Do("wait 1"));
		var first = game.Do("enter box1 hero");
		Assert.Contains("sound otakaraSE", first);
		Assert.StartsWith("gui 宝箱 : 1 | 宝石 : 0", Game.LastGui(first));
		Assert.Contains("error no object box1", game.Do("show box1"));
		// The remaining eleven pieces each play otakaraSE once and complete every kind.
		var all = game.Do(Pick(Treasure.Skip(1).ToArray()));
		Assert.Equal(11, Game.Count(all, "sound otakaraSE"));
		Assert.StartsWith("gui 宝箱 : COMPLETE！ | 宝石 : COMPLETE！ | 鉱石 : COMPLETE！ | 金塊 : COMPLETE！ | コイン : COMPLETE！", Game.LastGui(all));

		// Within 0.4 s the lever logs and plays its animation, and by then the door is gone.
		Game.InOrder(game.Do("enter lever_trigger hero", "wait 0.4"),
			"sound reverSE", "log testesR", "animation move_left", "log todoita", "animation idle_left");
		Assert.Contains("error no object door", game.Do("show door"));
		// The jewel turns 0.1 degree a frame (its spd), 51 frames between the two shows.
		float Turned(string show) => float.Parse(show.Split(" rotation (")[1].Split(',')[0], CultureInfo.InvariantCulture);
		// Reads the first Euler angle printed after "rotation (".
		var jewel = Turned(game.Do("show jewel"));
		Assert.InRange(Turned(game.Do("wait 1", "show jewel")) - jewel, 5.05, 5.15);

		Assert.Contains("| [脱出してゲームを終了する] |", Game.LastGui(game.Do("enter goal hero")));
		Game.InOrder(game.Do("click 脱出してゲームを終了する"), "sound pushSE", "level ed00");
		// A fresh game in which the hero falls in the water. The splash appears at the origin,
		// where the hero stands, and the hero is gone.
		var water = Game.Play("stage05", "enter water hero", "show splash(Clone)", "show hero", "click リトライ");
		Game.InOrder(water, "sound waterSE", "error no object hero", "level stage05");
		Assert.Contains("splash(Clone): position (0.00, 0.00, 0.00)", water);
	}

	[Fact]
	public void EscapingWithOneKindIncompleteEndsAtEd04b()
	{
		var game = new Game("stage05");
		// Take(11) leaves out coin3, so the coins are not complete and the escape ends at ed04b.
		game.Do(Pick(Treasure.Take(11).ToArray()));
		Game.InOrder(game.Do("enter goal hero", "click 脱出してゲームを終了する"), "sound pushSE", "level ed04b");
	}

	[Fact]
	public void LeverActsOnce()
	{
		// The second contact, after the hero leaves and comes back, must not work the lever again.
		var lever = Game.Play("stage05", "enter lever_trigger hero", "wait 0.5", "exit lever_trigger hero", "enter lever_trigger hero", "wait 0.5");
		Assert.Equal(1, Game.Count(lever, "sound reverSE"));
		Assert.Equal(1, Game.Count(lever, "log testesR"));
		Assert.DoesNotContain("error", lever);
	}

	[Fact]
	public void TimerAtZeroRemovesTheHeroAndShowsTheRetryButtons()
	{
		var game = new Game("stage05");
		// At 119.9 s there are no retry buttons yet. 0.2 s later the timer shows 0 with the
		// buttons, and the hero is gone.
		Assert.DoesNotContain("[リトライ]", game.Do("wait 119.9"));
		Assert.Contains("残り時間 ： 0 | [リトライ] | [あきらめる]", Game.LastGui(game.Do("wait 0.2")));
		Assert.Contains("error no object hero", game.Do("show hero"));
		Assert.Contains("level stage05", game.Do("click リトライ"));
	}
}
