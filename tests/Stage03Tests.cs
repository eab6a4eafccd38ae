// Stage 03, the owls on the bridge.
using Xunit;

public class Stage03Tests
{
	[Fact]
	public void KnivesOwlsDamageAndTheEndOfTheGame()
	{
		var game = new Game("stage03");
		var camera = Game.Position(game.Do("show camera"));
		game.Do("wait 3");
		// Over 3 s the camera advances in +z.
		Assert.True(Game.Position(game.Do("show camera"))[2] > camera[2]);
		var owl = Game.Position(game.Do("show fukuro"));
		// The owl flies toward −z, toward the camera.
		Assert.True(Game.Position(game.Do("wait 0.5", "show fukuro"))[2] < owl[2]);

		// The pointer is set at 640, 360 before Fire1 is pressed, and the knife is thrown on that
		// frame.
		Assert.Contains("sound knifeSE", game.Do("mouse 640 360", "press Fire1"));
		var knife = Game.Position(game.Do("show knife"));
		// The two shows are one frame apart, and the knife has moved on in +z.
		Assert.True(Game.Position(game.Do("show knife"))[2] > knife[2]);
		// hit sends OnCollisionEnter to both objects, each with the other as the collision's
		// gameObject.
		var kill = game.Do("hit knife fukuro");
		Assert.Contains("sound fukurodieSE", kill);
		Assert.Contains("| 仕留めた数: 1", Game.LastGui(kill));
		Assert.Contains("feather(Clone): position", game.Do("show feather(Clone)"));
		Assert.Contains("error no object knife", game.Do("show knife"));

		// enter sends OnTriggerEnter both ways, passing each object the other's Collider. A
		// Collider is added to an object that has none.
		var hurt = game.Do("enter fukuro hero");
		Assert.Contains("sound fukuroatkSE", hurt);
		Assert.Contains("bTexture 315x15", Game.LastGui(hurt));
		var hero = game.Do("show hero");
		Assert.Contains("scale (1.50, 1.50, 1.50)", hero);
		Assert.Matches(@"color RGBA\([\d.]+, 0\.00, 0\.00, ", hero);
		// The camera's x changes between two shows taken 0.1 s apart, so the camera shakes after
		// the hit.
		Assert.NotEqual(Game.Position(game.Do("show camera"))[0], Game.Position(game.Do("wait 0.1", "show camera"))[0]);
		// About 0.4 s after the hit, the hero's colour is back to white and the renderer shows.
		Assert.Contains("scale (1.50, 1.50, 1.50) renderer shows color RGBA(1.00, 1.00, 1.00, 1.00)", game.Do("wait 0.3", "show hero"));

		var end = game.Do("wait 92");
		Game.InOrder(end, "gui 生き延びた…", "gui", "gui 仕留めた数 1 匹 | [もう一度やる] | [次のステージへ進む]");
		Assert.DoesNotContain("error", end);
		// Once the stage has ended, Fire1 throws no knife and the generator object is gone.
		Assert.DoesNotContain("sound knifeSE", game.Do("press Fire1"));
		Assert.Contains("error no object Generator01", game.Do("show Generator01"));
		Game.InOrder(game.Do("click 次のステージへ進む"), "sound pushSE", "level stage03b");
	}

	[Fact]
	public void LifeAtZeroShowsTheRetryButtons()
	{
		var game = new Game("stage03");
		// The first 3 s are the banner, and the extra 0.1 s carries play past it.
		game.Do("wait 3.1");
		// The first nine contacts leave life above zero. The tenth empties the bar to width 0 and
		// brings up the retry buttons.
		for (var i = 0; i < 9; i++) Assert.DoesNotContain("[リトライ]", game.Do("enter fukuro hero"));
		Assert.Equal("gui aTexture 407x25 | bTexture 0x15 | [リトライ] | [あきらめる] | HP | 仕留めた数: 0", Game.LastGui(game.Do("enter fukuro hero")));
		Game.InOrder(game.Do("click リトライ"), "sound pushSE", "level stage03");
	}

	[Theory]
	[InlineData(169, "gui 仕留めた数 169 匹 | [もう一度やる] | [次のステージへ進む]")]
	[InlineData(170, "gui 仕留めた数 170 匹 | 隠された暗号　：　よ　―　７ | [もう一度やる] | [次のステージへ進む]")]
	public void HiddenCodeShowsFrom170Owls(int owls, string result)
	{
		var game = new Game("stage03");
		// A kill counts only when fukurodieSE prints. Otherwise the knife or the owl was not
		// ready, so the loop waits 0.1 s and tries again.
		for (var kills = 0; kills < owls;)
			if (game.Do("press Fire1", "hit knife fukuro").Contains("sound fukurodieSE")) kills++;
			else game.Do("wait 0.1");
		// With 169 kills the result shows no code, and with 170 the hidden code appears.
		Game.InOrder(game.Do("wait 90"), "gui 生き延びた…", result);
	}
}
